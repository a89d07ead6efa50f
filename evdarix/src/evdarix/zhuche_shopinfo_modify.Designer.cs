namespace evdarix
{
    partial class zhuche_shopinfo_modify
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
            this.lb_shopname = new CommonClass.myLabel();
            this.lb_shopaddr = new CommonClass.myLabel();
            this.lb_shoptype = new CommonClass.myLabel();
            this.lb_shoptel = new CommonClass.myLabel();
            this.lb_man = new CommonClass.myLabel();
            this.lb_qq = new CommonClass.myLabel();
            this.tb_shopname = new System.Windows.Forms.TextBox();
            this.tb_shopaddr = new System.Windows.Forms.TextBox();
            this.tb_shoptel = new System.Windows.Forms.TextBox();
            this.tb_man = new System.Windows.Forms.TextBox();
            this.tb_qq = new System.Windows.Forms.TextBox();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.ccb_shoptype = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lb_shopname
            // 
            this.lb_shopname.AutoSize = true;
            this.lb_shopname.Location = new System.Drawing.Point(41, 40);
            this.lb_shopname.Margin = new System.Windows.Forms.Padding(0);
            this.lb_shopname.Name = "lb_shopname";
            this.lb_shopname.Size = new System.Drawing.Size(53, 12);
            this.lb_shopname.TabIndex = 0;
            this.lb_shopname.Text = "myLabel1";
            this.lb_shopname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_shopaddr
            // 
            this.lb_shopaddr.AutoSize = true;
            this.lb_shopaddr.Location = new System.Drawing.Point(41, 84);
            this.lb_shopaddr.Margin = new System.Windows.Forms.Padding(0);
            this.lb_shopaddr.Name = "lb_shopaddr";
            this.lb_shopaddr.Size = new System.Drawing.Size(53, 12);
            this.lb_shopaddr.TabIndex = 0;
            this.lb_shopaddr.Text = "myLabel1";
            this.lb_shopaddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_shoptype
            // 
            this.lb_shoptype.AutoSize = true;
            this.lb_shoptype.Location = new System.Drawing.Point(41, 132);
            this.lb_shoptype.Margin = new System.Windows.Forms.Padding(0);
            this.lb_shoptype.Name = "lb_shoptype";
            this.lb_shoptype.Size = new System.Drawing.Size(53, 12);
            this.lb_shoptype.TabIndex = 0;
            this.lb_shoptype.Text = "myLabel1";
            this.lb_shoptype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_shoptel
            // 
            this.lb_shoptel.AutoSize = true;
            this.lb_shoptel.Location = new System.Drawing.Point(41, 177);
            this.lb_shoptel.Margin = new System.Windows.Forms.Padding(0);
            this.lb_shoptel.Name = "lb_shoptel";
            this.lb_shoptel.Size = new System.Drawing.Size(53, 12);
            this.lb_shoptel.TabIndex = 0;
            this.lb_shoptel.Text = "myLabel1";
            this.lb_shoptel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_man
            // 
            this.lb_man.AutoSize = true;
            this.lb_man.Location = new System.Drawing.Point(41, 224);
            this.lb_man.Margin = new System.Windows.Forms.Padding(0);
            this.lb_man.Name = "lb_man";
            this.lb_man.Size = new System.Drawing.Size(53, 12);
            this.lb_man.TabIndex = 0;
            this.lb_man.Text = "myLabel1";
            this.lb_man.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_qq
            // 
            this.lb_qq.AutoSize = true;
            this.lb_qq.Location = new System.Drawing.Point(41, 267);
            this.lb_qq.Margin = new System.Windows.Forms.Padding(0);
            this.lb_qq.Name = "lb_qq";
            this.lb_qq.Size = new System.Drawing.Size(53, 12);
            this.lb_qq.TabIndex = 0;
            this.lb_qq.Text = "myLabel1";
            this.lb_qq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_shopname
            // 
            this.tb_shopname.Location = new System.Drawing.Point(155, 29);
            this.tb_shopname.Name = "tb_shopname";
            this.tb_shopname.Size = new System.Drawing.Size(237, 21);
            this.tb_shopname.TabIndex = 1;
            // 
            // tb_shopaddr
            // 
            this.tb_shopaddr.Location = new System.Drawing.Point(155, 73);
            this.tb_shopaddr.Name = "tb_shopaddr";
            this.tb_shopaddr.Size = new System.Drawing.Size(237, 21);
            this.tb_shopaddr.TabIndex = 2;
            // 
            // tb_shoptel
            // 
            this.tb_shoptel.Location = new System.Drawing.Point(155, 166);
            this.tb_shoptel.Name = "tb_shoptel";
            this.tb_shoptel.Size = new System.Drawing.Size(237, 21);
            this.tb_shoptel.TabIndex = 2;
            // 
            // tb_man
            // 
            this.tb_man.Location = new System.Drawing.Point(155, 213);
            this.tb_man.Name = "tb_man";
            this.tb_man.Size = new System.Drawing.Size(237, 21);
            this.tb_man.TabIndex = 2;
            // 
            // tb_qq
            // 
            this.tb_qq.Location = new System.Drawing.Point(155, 264);
            this.tb_qq.Name = "tb_qq";
            this.tb_qq.Size = new System.Drawing.Size(237, 21);
            this.tb_qq.TabIndex = 2;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(41, 327);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(339, 327);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ccb_shoptype
            // 
            this.ccb_shoptype.FormattingEnabled = true;
            this.ccb_shoptype.Location = new System.Drawing.Point(155, 124);
            this.ccb_shoptype.Name = "ccb_shoptype";
            this.ccb_shoptype.Size = new System.Drawing.Size(237, 20);
            this.ccb_shoptype.TabIndex = 3;
            // 
            // zhuche_shopinfo_modify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ccb_shoptype);
            this.Controls.Add(this.tb_qq);
            this.Controls.Add(this.tb_man);
            this.Controls.Add(this.tb_shoptel);
            this.Controls.Add(this.tb_shopaddr);
            this.Controls.Add(this.tb_shopname);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lb_qq);
            this.Controls.Add(this.lb_man);
            this.Controls.Add(this.lb_shoptel);
            this.Controls.Add(this.lb_shoptype);
            this.Controls.Add(this.lb_shopaddr);
            this.Controls.Add(this.lb_shopname);
            this.Name = "zhuche_shopinfo_modify";
            this.Size = new System.Drawing.Size(437, 378);
            this.Load += new System.EventHandler(this.zhuche_shopinfo_modify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
       
        
        #endregion

        private CommonClass.myLabel lb_shopname;
        private CommonClass.myLabel lb_shopaddr;
        private CommonClass.myLabel lb_shoptype;
        private CommonClass.myLabel lb_shoptel;
        private CommonClass.myLabel lb_man;
        private CommonClass.myLabel lb_qq;
        private System.Windows.Forms.TextBox tb_shopname;
        private System.Windows.Forms.TextBox tb_shopaddr;
        private System.Windows.Forms.TextBox tb_shoptel;
        private System.Windows.Forms.TextBox tb_man;
        private System.Windows.Forms.TextBox tb_qq;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
        private System.Windows.Forms.ComboBox ccb_shoptype;
        private LitJson.JsonData shopinfo = new LitJson.JsonData();
    }
}
