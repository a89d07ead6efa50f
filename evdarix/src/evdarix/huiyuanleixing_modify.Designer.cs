namespace evdarix
{
    partial class huiyuanleixing_modify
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
            this.myLabel1 = new CommonClass.myLabel();
            this.myLabel2 = new CommonClass.myLabel();
            this.myLabel3 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.myLabel5 = new CommonClass.myLabel();
            this.tb_xuhao = new System.Windows.Forms.TextBox();
            this.tb_typename = new System.Windows.Forms.TextBox();
            this.tb_chushijifen = new System.Windows.Forms.TextBox();
            this.tb_xiaofeijinger = new System.Windows.Forms.TextBox();
            this.myLabel6 = new CommonClass.myLabel();
            this.tb_xiaofeijifen = new System.Windows.Forms.TextBox();
            this.myLabel7 = new CommonClass.myLabel();
            this.tb_zhekou = new System.Windows.Forms.TextBox();
            this.myLabel8 = new CommonClass.myLabel();
            this.myLabel9 = new CommonClass.myLabel();
            this.tb_touzhierdu = new System.Windows.Forms.TextBox();
            this.myLabel10 = new CommonClass.myLabel();
            this.gb_money = new System.Windows.Forms.GroupBox();
            this.tb_chushijinger = new System.Windows.Forms.TextBox();
            this.myLabel12 = new CommonClass.myLabel();
            this.myLabel11 = new CommonClass.myLabel();
            this.cb_congzhi = new System.Windows.Forms.CheckBox();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.gb_money.SuspendLayout();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(28, 29);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "排序序号：";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(28, 55);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "类型名称：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(28, 83);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(65, 12);
            this.myLabel3.TabIndex = 0;
            this.myLabel3.Text = "初始积分：";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(52, 109);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(41, 12);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "每消费";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(16, 136);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(77, 12);
            this.myLabel5.TabIndex = 0;
            this.myLabel5.Text = "折扣百分比：";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_xuhao
            // 
            this.tb_xuhao.Location = new System.Drawing.Point(96, 26);
            this.tb_xuhao.Name = "tb_xuhao";
            this.tb_xuhao.Size = new System.Drawing.Size(169, 21);
            this.tb_xuhao.TabIndex = 1;
            // 
            // tb_typename
            // 
            this.tb_typename.Location = new System.Drawing.Point(96, 52);
            this.tb_typename.Name = "tb_typename";
            this.tb_typename.Size = new System.Drawing.Size(169, 21);
            this.tb_typename.TabIndex = 1;
            // 
            // tb_chushijifen
            // 
            this.tb_chushijifen.Location = new System.Drawing.Point(96, 79);
            this.tb_chushijifen.Name = "tb_chushijifen";
            this.tb_chushijifen.Size = new System.Drawing.Size(169, 21);
            this.tb_chushijifen.TabIndex = 1;
            this.tb_chushijifen.Text = "0";
            this.tb_chushijifen.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // tb_xiaofeijinger
            // 
            this.tb_xiaofeijinger.Location = new System.Drawing.Point(96, 106);
            this.tb_xiaofeijinger.Name = "tb_xiaofeijinger";
            this.tb_xiaofeijinger.Size = new System.Drawing.Size(36, 21);
            this.tb_xiaofeijinger.TabIndex = 1;
            this.tb_xiaofeijinger.Text = "0";
            this.tb_xiaofeijinger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_xiaofeijinger.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(135, 109);
            this.myLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.TabIndex = 0;
            this.myLabel6.Text = "元，获得";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_xiaofeijifen
            // 
            this.tb_xiaofeijifen.Location = new System.Drawing.Point(191, 106);
            this.tb_xiaofeijifen.Name = "tb_xiaofeijifen";
            this.tb_xiaofeijifen.Size = new System.Drawing.Size(36, 21);
            this.tb_xiaofeijifen.TabIndex = 1;
            this.tb_xiaofeijifen.Text = "0";
            this.tb_xiaofeijifen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_xiaofeijifen.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(230, 109);
            this.myLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(29, 12);
            this.myLabel7.TabIndex = 0;
            this.myLabel7.Text = "积分";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_zhekou
            // 
            this.tb_zhekou.Location = new System.Drawing.Point(96, 133);
            this.tb_zhekou.Name = "tb_zhekou";
            this.tb_zhekou.Size = new System.Drawing.Size(169, 21);
            this.tb_zhekou.TabIndex = 1;
            this.tb_zhekou.Text = "100";
            this.tb_zhekou.TextChanged += new System.EventHandler(this.tb_zhekou_TextChanged);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(94, 157);
            this.myLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(161, 12);
            this.myLabel8.TabIndex = 0;
            this.myLabel8.Text = "提示：输入0到100之间的数字";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(9, 27);
            this.myLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(65, 12);
            this.myLabel9.TabIndex = 0;
            this.myLabel9.Text = "透支额度：";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_touzhierdu
            // 
            this.tb_touzhierdu.Location = new System.Drawing.Point(77, 24);
            this.tb_touzhierdu.Name = "tb_touzhierdu";
            this.tb_touzhierdu.Size = new System.Drawing.Size(169, 21);
            this.tb_touzhierdu.TabIndex = 1;
            this.tb_touzhierdu.Text = "0";
            this.tb_touzhierdu.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(249, 27);
            this.myLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(17, 12);
            this.myLabel10.TabIndex = 0;
            this.myLabel10.Text = "元";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_money
            // 
            this.gb_money.Controls.Add(this.tb_chushijinger);
            this.gb_money.Controls.Add(this.myLabel12);
            this.gb_money.Controls.Add(this.tb_touzhierdu);
            this.gb_money.Controls.Add(this.myLabel11);
            this.gb_money.Controls.Add(this.myLabel9);
            this.gb_money.Controls.Add(this.myLabel10);
            this.gb_money.Location = new System.Drawing.Point(304, 55);
            this.gb_money.Name = "gb_money";
            this.gb_money.Size = new System.Drawing.Size(283, 93);
            this.gb_money.TabIndex = 2;
            this.gb_money.TabStop = false;
            this.gb_money.Text = "金额";
            // 
            // tb_chushijinger
            // 
            this.tb_chushijinger.Location = new System.Drawing.Point(77, 50);
            this.tb_chushijinger.Name = "tb_chushijinger";
            this.tb_chushijinger.Size = new System.Drawing.Size(169, 21);
            this.tb_chushijinger.TabIndex = 1;
            this.tb_chushijinger.Text = "0";
            this.tb_chushijinger.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(9, 53);
            this.myLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(65, 12);
            this.myLabel12.TabIndex = 0;
            this.myLabel12.Text = "初始金额：";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(249, 53);
            this.myLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(17, 12);
            this.myLabel11.TabIndex = 0;
            this.myLabel11.Text = "元";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_congzhi
            // 
            this.cb_congzhi.AutoSize = true;
            this.cb_congzhi.Location = new System.Drawing.Point(312, 28);
            this.cb_congzhi.Name = "cb_congzhi";
            this.cb_congzhi.Size = new System.Drawing.Size(96, 16);
            this.cb_congzhi.TabIndex = 3;
            this.cb_congzhi.Text = "同时用于支付";
            this.cb_congzhi.UseVisualStyleBackColor = true;
            this.cb_congzhi.CheckedChanged += new System.EventHandler(this.cb_congzhi_CheckedChanged);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(64, 206);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "myLabel13";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(481, 206);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "myLabel13";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // huiyuanleixing_modify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.cb_congzhi);
            this.Controls.Add(this.gb_money);
            this.Controls.Add(this.tb_xiaofeijifen);
            this.Controls.Add(this.tb_xiaofeijinger);
            this.Controls.Add(this.tb_zhekou);
            this.Controls.Add(this.tb_chushijifen);
            this.Controls.Add(this.tb_typename);
            this.Controls.Add(this.tb_xuhao);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Name = "huiyuanleixing_modify";
            this.Size = new System.Drawing.Size(603, 248);
            this.Load += new System.EventHandler(this.huiyuanleixing_modify_Load);
            this.gb_money.ResumeLayout(false);
            this.gb_money.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel myLabel2;
        private CommonClass.myLabel myLabel3;
        private CommonClass.myLabel myLabel4;
        private CommonClass.myLabel myLabel5;
        private System.Windows.Forms.TextBox tb_xuhao;
        private System.Windows.Forms.TextBox tb_typename;
        private System.Windows.Forms.TextBox tb_chushijifen;
        private System.Windows.Forms.TextBox tb_xiaofeijinger;
        private CommonClass.myLabel myLabel6;
        private System.Windows.Forms.TextBox tb_xiaofeijifen;
        private CommonClass.myLabel myLabel7;
        private System.Windows.Forms.TextBox tb_zhekou;
        private CommonClass.myLabel myLabel8;
        private CommonClass.myLabel myLabel9;
        private System.Windows.Forms.TextBox tb_touzhierdu;
        private CommonClass.myLabel myLabel10;
        private System.Windows.Forms.GroupBox gb_money;
        private System.Windows.Forms.CheckBox cb_congzhi;
        private System.Windows.Forms.TextBox tb_chushijinger;
        private CommonClass.myLabel myLabel12;
        private CommonClass.myLabel myLabel11;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
