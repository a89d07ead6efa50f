namespace evdarix
{
    partial class diancai_bixuanxiang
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
            this.content_pl = new System.Windows.Forms.Panel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // content_pl
            // 
            this.content_pl.Location = new System.Drawing.Point(0, 0);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(420, 390);
            this.content_pl.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(255, 405);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(15, 405);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // diancai_bixuanxiang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.content_pl);
            this.Name = "diancai_bixuanxiang";
            this.Size = new System.Drawing.Size(420, 460);
            this.Load += new System.EventHandler(this.diancai_bixuanxiang_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel content_pl;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
    }
}
