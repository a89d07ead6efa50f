namespace evdarix
{
    partial class cailei_detail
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lb_bianhao = new CommonClass.myLabel();
            this.tb_bianhao = new System.Windows.Forms.TextBox();
            this.lb_name = new CommonClass.myLabel();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.lb_dalei = new CommonClass.myLabel();
            this.cbb_dalei = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // lb_bianhao
            // 
            this.lb_bianhao.AutoSize = true;
            this.lb_bianhao.Location = new System.Drawing.Point(28, 29);
            this.lb_bianhao.Margin = new System.Windows.Forms.Padding(0);
            this.lb_bianhao.Name = "lb_bianhao";
            this.lb_bianhao.Size = new System.Drawing.Size(65, 12);
            this.lb_bianhao.TabIndex = 0;
            this.lb_bianhao.Text = "菜类编号：";
            this.lb_bianhao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_bianhao
            // 
            this.tb_bianhao.Location = new System.Drawing.Point(96, 26);
            this.tb_bianhao.MaxLength = 20;
            this.tb_bianhao.Name = "tb_bianhao";
            this.tb_bianhao.Size = new System.Drawing.Size(270, 21);
            this.tb_bianhao.TabIndex = 1;
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Location = new System.Drawing.Point(28, 61);
            this.lb_name.Margin = new System.Windows.Forms.Padding(0);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(65, 12);
            this.lb_name.TabIndex = 0;
            this.lb_name.Text = "菜类名称：";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(96, 58);
            this.tb_name.MaxLength = 20;
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(270, 21);
            this.tb_name.TabIndex = 2;
            // 
            // lb_dalei
            // 
            this.lb_dalei.AutoSize = true;
            this.lb_dalei.Location = new System.Drawing.Point(28, 93);
            this.lb_dalei.Margin = new System.Windows.Forms.Padding(0);
            this.lb_dalei.Name = "lb_dalei";
            this.lb_dalei.Size = new System.Drawing.Size(65, 12);
            this.lb_dalei.TabIndex = 0;
            this.lb_dalei.Text = "一级菜类：";
            this.lb_dalei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_dalei
            // 
            this.cbb_dalei.FormattingEnabled = true;
            this.cbb_dalei.Location = new System.Drawing.Point(96, 90);
            this.cbb_dalei.Name = "cbb_dalei";
            this.cbb_dalei.Size = new System.Drawing.Size(270, 20);
            this.cbb_dalei.TabIndex = 3;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(15, 150);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "myLabel4";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(320, 150);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "myLabel5";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cailei_detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.cbb_dalei);
            this.Controls.Add(this.lb_dalei);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.tb_bianhao);
            this.Controls.Add(this.lb_bianhao);
            this.Name = "cailei_detail";
            this.Size = new System.Drawing.Size(400, 195);
            this.Load += new System.EventHandler(this.cailei_detail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel lb_bianhao;
        private System.Windows.Forms.TextBox tb_bianhao;
        private CommonClass.myLabel lb_name;
        private System.Windows.Forms.TextBox tb_name;
        private CommonClass.myLabel lb_dalei;
        private System.Windows.Forms.ComboBox cbb_dalei;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
