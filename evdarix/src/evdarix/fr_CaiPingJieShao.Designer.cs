namespace evdarix
{
    partial class fr_CaiPingJieShao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pb_pic = new System.Windows.Forms.PictureBox();
            this.tb_note = new System.Windows.Forms.TextBox();
            this.btn_close = new CommonClass.myLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_pic
            // 
            this.pb_pic.Location = new System.Drawing.Point(15, 15);
            this.pb_pic.Name = "pb_pic";
            this.pb_pic.Size = new System.Drawing.Size(570, 320);
            this.pb_pic.TabIndex = 0;
            this.pb_pic.TabStop = false;
            // 
            // tb_note
            // 
            this.tb_note.Location = new System.Drawing.Point(15, 350);
            this.tb_note.Multiline = true;
            this.tb_note.Name = "tb_note";
            this.tb_note.ReadOnly = true;
            this.tb_note.Size = new System.Drawing.Size(570, 140);
            this.tb_note.TabIndex = 1;
            // 
            // btn_close
            // 
            this.btn_close.AutoSize = true;
            this.btn_close.Location = new System.Drawing.Point(225, 505);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(53, 12);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "myLabel1";
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_CaiPingJieShao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ClientSize = new System.Drawing.Size(600, 560);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.tb_note);
            this.Controls.Add(this.pb_pic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_CaiPingJieShao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.fr_CaiPingJieShao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pb_pic;
        private System.Windows.Forms.TextBox tb_note;
        private CommonClass.myLabel btn_close;
    }
}
