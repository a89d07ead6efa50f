namespace evdarix
{
    partial class dlg_TMPL2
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
            this.title_pl = new System.Windows.Forms.Panel();
            this.title = new CommonClass.myLabel();
            this.btn_close = new CommonClass.myLabel();
            this.content_pl = new System.Windows.Forms.Panel();
            this.title_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // title_pl
            // 
            this.title_pl.Controls.Add(this.btn_close);
            this.title_pl.Controls.Add(this.title);
            this.title_pl.Location = new System.Drawing.Point(0, 0);
            this.title_pl.Name = "title_pl";
            this.title_pl.Size = new System.Drawing.Size(400, 40);
            this.title_pl.TabIndex = 0;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(8, 9);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(103, 22);
            this.title.TabIndex = 0;
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(362, 2);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(36, 36);
            this.btn_close.TabIndex = 1;
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // content_pl
            // 
            this.content_pl.Location = new System.Drawing.Point(0, 40);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(400, 260);
            this.content_pl.TabIndex = 1;
            // 
            // dlg_TMPL2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.content_pl);
            this.Controls.Add(this.title_pl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dlg_TMPL2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.dlg_TMPL2_Load);
            this.title_pl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel title_pl;
        private CommonClass.myLabel title;
        private CommonClass.myLabel btn_close;
        private System.Windows.Forms.Panel content_pl;
    }
}
