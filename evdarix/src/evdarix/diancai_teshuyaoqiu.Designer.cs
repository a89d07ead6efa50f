namespace evdarix
{
    partial class diancai_teshuyaoqiu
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
            this.mlb_foodname = new CommonClass.myLabel();
            this.te_pl = new System.Windows.Forms.Panel();
            this.mlb_beizhu = new CommonClass.myLabel();
            this.tb_beizhu = new System.Windows.Forms.TextBox();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // mlb_foodname
            // 
            this.mlb_foodname.AutoSize = true;
            this.mlb_foodname.Location = new System.Drawing.Point(15, 15);
            this.mlb_foodname.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_foodname.Name = "mlb_foodname";
            this.mlb_foodname.Size = new System.Drawing.Size(53, 12);
            this.mlb_foodname.TabIndex = 0;
            this.mlb_foodname.Text = "myLabel1";
            // 
            // te_pl
            // 
            this.te_pl.Location = new System.Drawing.Point(15, 45);
            this.te_pl.Name = "te_pl";
            this.te_pl.Size = new System.Drawing.Size(490, 250);
            this.te_pl.TabIndex = 1;
            // 
            // mlb_beizhu
            // 
            this.mlb_beizhu.AutoSize = true;
            this.mlb_beizhu.Location = new System.Drawing.Point(15, 318);
            this.mlb_beizhu.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_beizhu.Name = "mlb_beizhu";
            this.mlb_beizhu.Size = new System.Drawing.Size(53, 12);
            this.mlb_beizhu.TabIndex = 2;
            this.mlb_beizhu.Text = "myLabel1";
            // 
            // tb_beizhu
            // 
            this.tb_beizhu.Location = new System.Drawing.Point(70, 314);
            this.tb_beizhu.Name = "tb_beizhu";
            this.tb_beizhu.Size = new System.Drawing.Size(435, 21);
            this.tb_beizhu.TabIndex = 3;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(355, 365);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(15, 365);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // diancai_teshuyaoqiu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.tb_beizhu);
            this.Controls.Add(this.mlb_beizhu);
            this.Controls.Add(this.te_pl);
            this.Controls.Add(this.mlb_foodname);
            this.Name = "diancai_teshuyaoqiu";
            this.Size = new System.Drawing.Size(520, 420);
            this.Load += new System.EventHandler(this.diancai_teshuyaoqiu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel mlb_foodname;
        private System.Windows.Forms.Panel te_pl;
        private CommonClass.myLabel mlb_beizhu;
        private System.Windows.Forms.TextBox tb_beizhu;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
    }
}
