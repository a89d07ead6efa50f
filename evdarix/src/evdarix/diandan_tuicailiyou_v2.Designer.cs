namespace evdarix
{
    partial class diandan_tuicailiyou_v2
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
            this.mlb_liyou = new CommonClass.myLabel();
            this.liyou_pl = new System.Windows.Forms.Panel();
            this.mlb_fensu = new CommonClass.myLabel();
            this.btn_jian = new CommonClass.myLabel();
            this.tb_fensu = new System.Windows.Forms.TextBox();
            this.btn_jia = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // mlb_liyou
            // 
            this.mlb_liyou.AutoSize = true;
            this.mlb_liyou.Location = new System.Drawing.Point(15, 15);
            this.mlb_liyou.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_liyou.Name = "mlb_liyou";
            this.mlb_liyou.Size = new System.Drawing.Size(53, 12);
            this.mlb_liyou.TabIndex = 0;
            this.mlb_liyou.Text = "myLabel1";
            // 
            // liyou_pl
            // 
            this.liyou_pl.Location = new System.Drawing.Point(15, 35);
            this.liyou_pl.Name = "liyou_pl";
            this.liyou_pl.Size = new System.Drawing.Size(490, 260);
            this.liyou_pl.TabIndex = 1;
            // 
            // mlb_fensu
            // 
            this.mlb_fensu.AutoSize = true;
            this.mlb_fensu.Location = new System.Drawing.Point(15, 318);
            this.mlb_fensu.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_fensu.Name = "mlb_fensu";
            this.mlb_fensu.Size = new System.Drawing.Size(53, 12);
            this.mlb_fensu.TabIndex = 2;
            this.mlb_fensu.Text = "myLabel1";
            // 
            // btn_jian
            // 
            this.btn_jian.AutoSize = true;
            this.btn_jian.Location = new System.Drawing.Point(70, 314);
            this.btn_jian.Margin = new System.Windows.Forms.Padding(0);
            this.btn_jian.Name = "btn_jian";
            this.btn_jian.Size = new System.Drawing.Size(30, 30);
            this.btn_jian.TabIndex = 3;
            // 
            // tb_fensu
            // 
            this.tb_fensu.Location = new System.Drawing.Point(106, 318);
            this.tb_fensu.Name = "tb_fensu";
            this.tb_fensu.Size = new System.Drawing.Size(80, 21);
            this.tb_fensu.TabIndex = 4;
            // 
            // btn_jia
            // 
            this.btn_jia.AutoSize = true;
            this.btn_jia.Location = new System.Drawing.Point(192, 314);
            this.btn_jia.Margin = new System.Windows.Forms.Padding(0);
            this.btn_jia.Name = "btn_jia";
            this.btn_jia.Size = new System.Drawing.Size(30, 30);
            this.btn_jia.TabIndex = 5;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(355, 365);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 7;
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
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // diandan_tuicailiyou_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_jia);
            this.Controls.Add(this.tb_fensu);
            this.Controls.Add(this.btn_jian);
            this.Controls.Add(this.mlb_fensu);
            this.Controls.Add(this.liyou_pl);
            this.Controls.Add(this.mlb_liyou);
            this.Name = "diandan_tuicailiyou_v2";
            this.Size = new System.Drawing.Size(520, 420);
            this.Load += new System.EventHandler(this.diandan_tuicailiyou_v2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel mlb_liyou;
        private System.Windows.Forms.Panel liyou_pl;
        private CommonClass.myLabel mlb_fensu;
        private CommonClass.myLabel btn_jian;
        private System.Windows.Forms.TextBox tb_fensu;
        private CommonClass.myLabel btn_jia;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
    }
}
