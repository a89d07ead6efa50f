namespace evdarix
{
    partial class congzhi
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
            this.tb_sex = new System.Windows.Forms.TextBox();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.tb_beizhu = new System.Windows.Forms.TextBox();
            this.tb_money_new = new System.Windows.Forms.TextBox();
            this.tb_money = new System.Windows.Forms.TextBox();
            this.tb_huiyuankahao = new System.Windows.Forms.TextBox();
            this.tb_congzhijinger = new System.Windows.Forms.TextBox();
            this.tb_shengfenzhen = new System.Windows.Forms.TextBox();
            this.tb_telnum = new System.Windows.Forms.TextBox();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.myLabel21 = new CommonClass.myLabel();
            this.myLabel5 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.myLabel3 = new CommonClass.myLabel();
            this.btn_read = new CommonClass.myLabel();
            this.myLabel11 = new CommonClass.myLabel();
            this.myLabel6 = new CommonClass.myLabel();
            this.myLabel20 = new CommonClass.myLabel();
            this.myLabel15 = new CommonClass.myLabel();
            this.myLabel10 = new CommonClass.myLabel();
            this.myLabel9 = new CommonClass.myLabel();
            this.myLabel8 = new CommonClass.myLabel();
            this.myLabel7 = new CommonClass.myLabel();
            this.myLabel2 = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // tb_sex
            // 
            this.tb_sex.Enabled = false;
            this.tb_sex.Location = new System.Drawing.Point(119, 230);
            this.tb_sex.Name = "tb_sex";
            this.tb_sex.Size = new System.Drawing.Size(182, 21);
            this.tb_sex.TabIndex = 59;
            // 
            // tb_name
            // 
            this.tb_name.Enabled = false;
            this.tb_name.Location = new System.Drawing.Point(119, 203);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(182, 21);
            this.tb_name.TabIndex = 60;
            // 
            // tb_beizhu
            // 
            this.tb_beizhu.Location = new System.Drawing.Point(119, 257);
            this.tb_beizhu.Multiline = true;
            this.tb_beizhu.Name = "tb_beizhu";
            this.tb_beizhu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_beizhu.Size = new System.Drawing.Size(182, 85);
            this.tb_beizhu.TabIndex = 47;
            // 
            // tb_money_new
            // 
            this.tb_money_new.Enabled = false;
            this.tb_money_new.Location = new System.Drawing.Point(406, 230);
            this.tb_money_new.Name = "tb_money_new";
            this.tb_money_new.Size = new System.Drawing.Size(182, 21);
            this.tb_money_new.TabIndex = 48;
            this.tb_money_new.Visible = false;
            // 
            // tb_money
            // 
            this.tb_money.Enabled = false;
            this.tb_money.Location = new System.Drawing.Point(406, 203);
            this.tb_money.Name = "tb_money";
            this.tb_money.Size = new System.Drawing.Size(182, 21);
            this.tb_money.TabIndex = 49;
            // 
            // tb_huiyuankahao
            // 
            this.tb_huiyuankahao.Location = new System.Drawing.Point(119, 95);
            this.tb_huiyuankahao.Name = "tb_huiyuankahao";
            this.tb_huiyuankahao.Size = new System.Drawing.Size(182, 21);
            this.tb_huiyuankahao.TabIndex = 0;
            this.tb_huiyuankahao.TextChanged += new System.EventHandler(this.tb_huiyuankahao_TextChanged);
            this.tb_huiyuankahao.Leave += new System.EventHandler(this.tb_huiyuankahao_Leave);
            this.tb_huiyuankahao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_huiyuankahao_KeyUp);
            this.tb_huiyuankahao.Enter += new System.EventHandler(this.tb_huiyuankahao_Enter);
            // 
            // tb_congzhijinger
            // 
            this.tb_congzhijinger.Location = new System.Drawing.Point(253, 35);
            this.tb_congzhijinger.Name = "tb_congzhijinger";
            this.tb_congzhijinger.Size = new System.Drawing.Size(182, 21);
            this.tb_congzhijinger.TabIndex = 1;
            this.tb_congzhijinger.Text = "0";
            this.tb_congzhijinger.TextChanged += new System.EventHandler(this.tb_congzhijinger_TextChanged);
            // 
            // tb_shengfenzhen
            // 
            this.tb_shengfenzhen.Location = new System.Drawing.Point(119, 149);
            this.tb_shengfenzhen.Name = "tb_shengfenzhen";
            this.tb_shengfenzhen.Size = new System.Drawing.Size(182, 21);
            this.tb_shengfenzhen.TabIndex = 66;
            this.tb_shengfenzhen.Leave += new System.EventHandler(this.tb_shengfenzhen_Leave);
            this.tb_shengfenzhen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_shengfenzhen_KeyUp);
            // 
            // tb_telnum
            // 
            this.tb_telnum.Location = new System.Drawing.Point(119, 122);
            this.tb_telnum.Name = "tb_telnum";
            this.tb_telnum.Size = new System.Drawing.Size(182, 21);
            this.tb_telnum.TabIndex = 65;
            this.tb_telnum.Leave += new System.EventHandler(this.tb_telnum_Leave);
            this.tb_telnum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_telnum_KeyUp);
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(545, 399);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 64;
            this.btn_ok.Text = "myLabel19";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(26, 399);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 63;
            this.btn_cancel.Text = "myLabel19";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel21
            // 
            this.myLabel21.AutoSize = true;
            this.myLabel21.Location = new System.Drawing.Point(51, 152);
            this.myLabel21.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel21.Name = "myLabel21";
            this.myLabel21.Size = new System.Drawing.Size(65, 12);
            this.myLabel21.TabIndex = 56;
            this.myLabel21.Text = "身份证号：";
            this.myLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(75, 233);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(41, 12);
            this.myLabel5.TabIndex = 55;
            this.myLabel5.Text = "性别：";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(63, 125);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.TabIndex = 57;
            this.myLabel4.Text = "手机号：";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(75, 206);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(41, 12);
            this.myLabel3.TabIndex = 58;
            this.myLabel3.Text = "姓名：";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_read
            // 
            this.btn_read.AutoSize = true;
            this.btn_read.Location = new System.Drawing.Point(304, 100);
            this.btn_read.Margin = new System.Windows.Forms.Padding(0);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(29, 12);
            this.btn_read.TabIndex = 52;
            this.btn_read.Text = "读卡";
            this.btn_read.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_read.Visible = false;
            // 
            // myLabel11
            // 
            this.myLabel11.Location = new System.Drawing.Point(327, 131);
            this.myLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(182, 33);
            this.myLabel11.TabIndex = 53;
            this.myLabel11.Text = "您可以通过会员卡、手机号、身份证号进行充值。";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(326, 233);
            this.myLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(77, 12);
            this.myLabel6.TabIndex = 43;
            this.myLabel6.Text = "充值后金额：";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLabel6.Visible = false;
            // 
            // myLabel20
            // 
            this.myLabel20.AutoSize = true;
            this.myLabel20.Location = new System.Drawing.Point(75, 260);
            this.myLabel20.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel20.Name = "myLabel20";
            this.myLabel20.Size = new System.Drawing.Size(41, 12);
            this.myLabel20.TabIndex = 46;
            this.myLabel20.Text = "备注：";
            this.myLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(338, 206);
            this.myLabel15.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.Size = new System.Drawing.Size(65, 12);
            this.myLabel15.TabIndex = 42;
            this.myLabel15.Text = "当前金额：";
            this.myLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(591, 233);
            this.myLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(17, 12);
            this.myLabel10.TabIndex = 45;
            this.myLabel10.Text = "元";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLabel10.Visible = false;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(591, 206);
            this.myLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(17, 12);
            this.myLabel9.TabIndex = 45;
            this.myLabel9.Text = "元";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(438, 40);
            this.myLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(17, 12);
            this.myLabel8.TabIndex = 45;
            this.myLabel8.Text = "元";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(185, 40);
            this.myLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(65, 12);
            this.myLabel7.TabIndex = 45;
            this.myLabel7.Text = "充值金额：";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(51, 100);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.TabIndex = 45;
            this.myLabel2.Text = "会员卡号：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // congzhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_shengfenzhen);
            this.Controls.Add(this.tb_telnum);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.tb_sex);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.myLabel21);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.btn_read);
            this.Controls.Add(this.myLabel11);
            this.Controls.Add(this.tb_beizhu);
            this.Controls.Add(this.tb_money_new);
            this.Controls.Add(this.tb_money);
            this.Controls.Add(this.tb_congzhijinger);
            this.Controls.Add(this.tb_huiyuankahao);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel20);
            this.Controls.Add(this.myLabel15);
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel2);
            this.Name = "congzhi";
            this.Size = new System.Drawing.Size(635, 437);
            this.Load += new System.EventHandler(this.congzhi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tb_sex;
        private System.Windows.Forms.TextBox tb_name;
        private CommonClass.myLabel myLabel21;
        private CommonClass.myLabel myLabel5;
        private CommonClass.myLabel myLabel4;
        private CommonClass.myLabel myLabel3;
        private CommonClass.myLabel btn_read;
        private System.Windows.Forms.TextBox tb_beizhu;
        private System.Windows.Forms.TextBox tb_money_new;
        private System.Windows.Forms.TextBox tb_money;
        private System.Windows.Forms.TextBox tb_huiyuankahao;
        private CommonClass.myLabel myLabel6;
        private CommonClass.myLabel myLabel20;
        private CommonClass.myLabel myLabel15;
        private CommonClass.myLabel myLabel2;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel myLabel7;
        private System.Windows.Forms.TextBox tb_congzhijinger;
        private CommonClass.myLabel myLabel8;
        private CommonClass.myLabel myLabel9;
        private CommonClass.myLabel myLabel10;
        private CommonClass.myLabel myLabel11;
        private System.Windows.Forms.TextBox tb_shengfenzhen;
        private System.Windows.Forms.TextBox tb_telnum;
    }
}
