namespace evdarix
{
    partial class sub_zhuche
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_tishi = new CommonClass.myLabel();
            this.info_pl = new System.Windows.Forms.Panel();
            this.btn_shopinfo = new CommonClass.myLabel();
            this.btn_mobile = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // lb_tishi
            // 
            this.lb_tishi.Location = new System.Drawing.Point(20, 20);
            this.lb_tishi.Margin = new System.Windows.Forms.Padding(0);
            this.lb_tishi.Name = "lb_tishi";
            this.lb_tishi.Size = new System.Drawing.Size(660, 100);
            this.lb_tishi.TabIndex = 0;
            this.lb_tishi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // info_pl
            // 
            this.info_pl.Location = new System.Drawing.Point(20, 140);
            this.info_pl.Name = "info_pl";
            this.info_pl.Size = new System.Drawing.Size(660, 320);
            this.info_pl.TabIndex = 1;
            // 
            // btn_shopinfo
            // 
            this.btn_shopinfo.Location = new System.Drawing.Point(530, 500);
            this.btn_shopinfo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_shopinfo.Name = "btn_shopinfo";
            this.btn_shopinfo.Size = new System.Drawing.Size(150, 40);
            this.btn_shopinfo.TabIndex = 3;
            this.btn_shopinfo.Text = "修改店铺信息";
            this.btn_shopinfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_mobile
            // 
            this.btn_mobile.Location = new System.Drawing.Point(360, 500);
            this.btn_mobile.Margin = new System.Windows.Forms.Padding(0);
            this.btn_mobile.Name = "btn_mobile";
            this.btn_mobile.Size = new System.Drawing.Size(150, 40);
            this.btn_mobile.TabIndex = 2;
            this.btn_mobile.Text = "短信激活";
            this.btn_mobile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_zhuche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_mobile);
            this.Controls.Add(this.btn_shopinfo);
            this.Controls.Add(this.info_pl);
            this.Controls.Add(this.lb_tishi);
            this.Name = "sub_zhuche";
            this.Size = new System.Drawing.Size(700, 560);
            this.Load += new System.EventHandler(this.sub_zhuche_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonClass.myLabel lb_tishi;
        private System.Windows.Forms.Panel info_pl;
        private CommonClass.myLabel btn_shopinfo;
        private CommonClass.myLabel btn_mobile;
    }
}
