namespace evdarix
{
    partial class huiyuan_modify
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
            this.tb_telnum = new System.Windows.Forms.TextBox();
            this.tb_huiyuankahao = new System.Windows.Forms.TextBox();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.tb_danwei = new System.Windows.Forms.TextBox();
            this.tb_addr = new System.Windows.Forms.TextBox();
            this.tb_qq = new System.Windows.Forms.TextBox();
            this.tb_weibo = new System.Windows.Forms.TextBox();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.tb_zhekou = new System.Windows.Forms.TextBox();
            this.tb_jifen = new System.Windows.Forms.TextBox();
            this.tb_money = new System.Windows.Forms.TextBox();
            this.tb_touzhierdu = new System.Windows.Forms.TextBox();
            this.cbb_huiyuantype = new System.Windows.Forms.ComboBox();
            this.cbb_state = new System.Windows.Forms.ComboBox();
            this.tb_beizhu = new System.Windows.Forms.TextBox();
            this.tb_shengfenzhen = new System.Windows.Forms.TextBox();
            this.tb_paixuid = new System.Windows.Forms.TextBox();
            this.dtp_borthday = new System.Windows.Forms.DateTimePicker();
            this.cbb_sex = new System.Windows.Forms.ComboBox();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.myLabel20 = new CommonClass.myLabel();
            this.myLabel16 = new CommonClass.myLabel();
            this.myLabel18 = new CommonClass.myLabel();
            this.myLabel17 = new CommonClass.myLabel();
            this.myLabel15 = new CommonClass.myLabel();
            this.myLabel14 = new CommonClass.myLabel();
            this.myLabel13 = new CommonClass.myLabel();
            this.myLabel19 = new CommonClass.myLabel();
            this.myLabel12 = new CommonClass.myLabel();
            this.myLabel11 = new CommonClass.myLabel();
            this.myLabel10 = new CommonClass.myLabel();
            this.myLabel9 = new CommonClass.myLabel();
            this.myLabel8 = new CommonClass.myLabel();
            this.myLabel7 = new CommonClass.myLabel();
            this.myLabel6 = new CommonClass.myLabel();
            this.myLabel21 = new CommonClass.myLabel();
            this.myLabel31 = new CommonClass.myLabel();
            this.myLabel32 = new CommonClass.myLabel();
            this.myLabel30 = new CommonClass.myLabel();
            this.myLabel29 = new CommonClass.myLabel();
            this.myLabel28 = new CommonClass.myLabel();
            this.myLabel27 = new CommonClass.myLabel();
            this.myLabel26 = new CommonClass.myLabel();
            this.myLabel25 = new CommonClass.myLabel();
            this.myLabel23 = new CommonClass.myLabel();
            this.myLabel22 = new CommonClass.myLabel();
            this.myLabel5 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.myLabel3 = new CommonClass.myLabel();
            this.btn_selectHuiYuanKa = new CommonClass.myLabel();
            this.myLabel2 = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // tb_telnum
            // 
            this.tb_telnum.Location = new System.Drawing.Point(95, 62);
            this.tb_telnum.Name = "tb_telnum";
            this.tb_telnum.Size = new System.Drawing.Size(182, 21);
            this.tb_telnum.TabIndex = 1;
            this.tb_telnum.TextChanged += new System.EventHandler(this.tb_telnum_TextChanged);
            this.tb_telnum.Leave += new System.EventHandler(this.tb_telnum_Leave);
            // 
            // tb_huiyuankahao
            // 
            this.tb_huiyuankahao.Location = new System.Drawing.Point(416, 36);
            this.tb_huiyuankahao.Name = "tb_huiyuankahao";
            this.tb_huiyuankahao.Size = new System.Drawing.Size(182, 21);
            this.tb_huiyuankahao.TabIndex = 1;
            this.tb_huiyuankahao.TextChanged += new System.EventHandler(this.tb_huiyuankahao_TextChanged);
            this.tb_huiyuankahao.Leave += new System.EventHandler(this.tb_huiyuankahao_Leave);
            this.tb_huiyuankahao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_huiyuankahao_KeyUp);
            this.tb_huiyuankahao.Enter += new System.EventHandler(this.tb_huiyuankahao_Enter);
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(95, 143);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(182, 21);
            this.tb_name.TabIndex = 1;
            // 
            // tb_danwei
            // 
            this.tb_danwei.Location = new System.Drawing.Point(95, 223);
            this.tb_danwei.Name = "tb_danwei";
            this.tb_danwei.Size = new System.Drawing.Size(182, 21);
            this.tb_danwei.TabIndex = 1;
            // 
            // tb_addr
            // 
            this.tb_addr.Location = new System.Drawing.Point(95, 250);
            this.tb_addr.Name = "tb_addr";
            this.tb_addr.Size = new System.Drawing.Size(182, 21);
            this.tb_addr.TabIndex = 1;
            // 
            // tb_qq
            // 
            this.tb_qq.Location = new System.Drawing.Point(95, 277);
            this.tb_qq.Name = "tb_qq";
            this.tb_qq.Size = new System.Drawing.Size(182, 21);
            this.tb_qq.TabIndex = 1;
            // 
            // tb_weibo
            // 
            this.tb_weibo.Location = new System.Drawing.Point(95, 304);
            this.tb_weibo.Name = "tb_weibo";
            this.tb_weibo.Size = new System.Drawing.Size(182, 21);
            this.tb_weibo.TabIndex = 1;
            // 
            // tb_email
            // 
            this.tb_email.Location = new System.Drawing.Point(95, 331);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(182, 21);
            this.tb_email.TabIndex = 1;
            // 
            // tb_zhekou
            // 
            this.tb_zhekou.Enabled = false;
            this.tb_zhekou.Location = new System.Drawing.Point(416, 116);
            this.tb_zhekou.Name = "tb_zhekou";
            this.tb_zhekou.Size = new System.Drawing.Size(182, 21);
            this.tb_zhekou.TabIndex = 1;
            this.tb_zhekou.Text = "100";
            this.tb_zhekou.TextChanged += new System.EventHandler(this.tb_zhekou_TextChanged);
            // 
            // tb_jifen
            // 
            this.tb_jifen.Enabled = false;
            this.tb_jifen.Location = new System.Drawing.Point(416, 143);
            this.tb_jifen.Name = "tb_jifen";
            this.tb_jifen.Size = new System.Drawing.Size(182, 21);
            this.tb_jifen.TabIndex = 1;
            this.tb_jifen.Text = "0";
            this.tb_jifen.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // tb_money
            // 
            this.tb_money.Enabled = false;
            this.tb_money.Location = new System.Drawing.Point(416, 170);
            this.tb_money.Name = "tb_money";
            this.tb_money.Size = new System.Drawing.Size(182, 21);
            this.tb_money.TabIndex = 1;
            this.tb_money.Text = "0";
            this.tb_money.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // tb_touzhierdu
            // 
            this.tb_touzhierdu.Enabled = false;
            this.tb_touzhierdu.Location = new System.Drawing.Point(416, 197);
            this.tb_touzhierdu.Name = "tb_touzhierdu";
            this.tb_touzhierdu.Size = new System.Drawing.Size(182, 21);
            this.tb_touzhierdu.TabIndex = 1;
            this.tb_touzhierdu.Text = "0";
            this.tb_touzhierdu.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // cbb_huiyuantype
            // 
            this.cbb_huiyuantype.FormattingEnabled = true;
            this.cbb_huiyuantype.Location = new System.Drawing.Point(95, 116);
            this.cbb_huiyuantype.Name = "cbb_huiyuantype";
            this.cbb_huiyuantype.Size = new System.Drawing.Size(182, 20);
            this.cbb_huiyuantype.TabIndex = 2;
            this.cbb_huiyuantype.SelectedIndexChanged += new System.EventHandler(this.cbb_huiyuantype_SelectedIndexChanged);
            this.cbb_huiyuantype.Click += new System.EventHandler(this.cbb_huiyuantype_Click);
            // 
            // cbb_state
            // 
            this.cbb_state.FormattingEnabled = true;
            this.cbb_state.Location = new System.Drawing.Point(416, 90);
            this.cbb_state.Name = "cbb_state";
            this.cbb_state.Size = new System.Drawing.Size(182, 20);
            this.cbb_state.TabIndex = 2;
            this.cbb_state.Click += new System.EventHandler(this.cbb_state_Click);
            // 
            // tb_beizhu
            // 
            this.tb_beizhu.Location = new System.Drawing.Point(416, 224);
            this.tb_beizhu.Multiline = true;
            this.tb_beizhu.Name = "tb_beizhu";
            this.tb_beizhu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_beizhu.Size = new System.Drawing.Size(182, 103);
            this.tb_beizhu.TabIndex = 1;
            // 
            // tb_shengfenzhen
            // 
            this.tb_shengfenzhen.Location = new System.Drawing.Point(95, 89);
            this.tb_shengfenzhen.Name = "tb_shengfenzhen";
            this.tb_shengfenzhen.Size = new System.Drawing.Size(182, 21);
            this.tb_shengfenzhen.TabIndex = 1;
            this.tb_shengfenzhen.Leave += new System.EventHandler(this.tb_shengfenzhen_Leave);
            // 
            // tb_paixuid
            // 
            this.tb_paixuid.Location = new System.Drawing.Point(95, 35);
            this.tb_paixuid.Name = "tb_paixuid";
            this.tb_paixuid.Size = new System.Drawing.Size(182, 21);
            this.tb_paixuid.TabIndex = 1;
            this.tb_paixuid.Text = "1";
            // 
            // dtp_borthday
            // 
            this.dtp_borthday.CustomFormat = "yyyy-MM-dd";
            this.dtp_borthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_borthday.Location = new System.Drawing.Point(95, 196);
            this.dtp_borthday.Name = "dtp_borthday";
            this.dtp_borthday.Size = new System.Drawing.Size(182, 21);
            this.dtp_borthday.TabIndex = 4;
            // 
            // cbb_sex
            // 
            this.cbb_sex.FormattingEnabled = true;
            this.cbb_sex.Location = new System.Drawing.Point(95, 170);
            this.cbb_sex.Name = "cbb_sex";
            this.cbb_sex.Size = new System.Drawing.Size(182, 20);
            this.cbb_sex.TabIndex = 2;
            this.cbb_sex.Click += new System.EventHandler(this.cbb_sex_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(571, 387);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "myLabel19";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(52, 387);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "myLabel19";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel20
            // 
            this.myLabel20.AutoSize = true;
            this.myLabel20.Location = new System.Drawing.Point(372, 227);
            this.myLabel20.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel20.Name = "myLabel20";
            this.myLabel20.Size = new System.Drawing.Size(41, 12);
            this.myLabel20.TabIndex = 0;
            this.myLabel20.Text = "备注：";
            this.myLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Location = new System.Drawing.Point(348, 200);
            this.myLabel16.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.Size = new System.Drawing.Size(65, 12);
            this.myLabel16.TabIndex = 0;
            this.myLabel16.Text = "透支额度：";
            this.myLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel18
            // 
            this.myLabel18.AutoSize = true;
            this.myLabel18.Location = new System.Drawing.Point(601, 200);
            this.myLabel18.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.Size = new System.Drawing.Size(17, 12);
            this.myLabel18.TabIndex = 0;
            this.myLabel18.Text = "元";
            this.myLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Location = new System.Drawing.Point(601, 173);
            this.myLabel17.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.Size = new System.Drawing.Size(17, 12);
            this.myLabel17.TabIndex = 0;
            this.myLabel17.Text = "元";
            this.myLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(348, 173);
            this.myLabel15.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.Size = new System.Drawing.Size(65, 12);
            this.myLabel15.TabIndex = 0;
            this.myLabel15.Text = "当前金额：";
            this.myLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(348, 146);
            this.myLabel14.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.Size = new System.Drawing.Size(65, 12);
            this.myLabel14.TabIndex = 0;
            this.myLabel14.Text = "当前积分：";
            this.myLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(372, 121);
            this.myLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new System.Drawing.Size(41, 12);
            this.myLabel13.TabIndex = 0;
            this.myLabel13.Text = "折扣：";
            this.myLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.Location = new System.Drawing.Point(414, 60);
            this.myLabel19.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.Size = new System.Drawing.Size(245, 12);
            this.myLabel19.TabIndex = 0;
            this.myLabel19.Text = "卡号如果不存在，系统会创建一张新的会员卡";
            this.myLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(372, 93);
            this.myLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(41, 12);
            this.myLabel12.TabIndex = 0;
            this.myLabel12.Text = "状态：";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(27, 334);
            this.myLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(65, 12);
            this.myLabel11.TabIndex = 0;
            this.myLabel11.Text = "邮箱地址：";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(27, 307);
            this.myLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(65, 12);
            this.myLabel10.TabIndex = 0;
            this.myLabel10.Text = "新浪微博：";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(63, 280);
            this.myLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(29, 12);
            this.myLabel9.TabIndex = 0;
            this.myLabel9.Text = "QQ：";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(27, 253);
            this.myLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(65, 12);
            this.myLabel8.TabIndex = 0;
            this.myLabel8.Text = "联系地址：";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(51, 226);
            this.myLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(41, 12);
            this.myLabel7.TabIndex = 0;
            this.myLabel7.Text = "单位：";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(51, 199);
            this.myLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(41, 12);
            this.myLabel6.TabIndex = 0;
            this.myLabel6.Text = "生日：";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel21
            // 
            this.myLabel21.AutoSize = true;
            this.myLabel21.Location = new System.Drawing.Point(27, 92);
            this.myLabel21.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel21.Name = "myLabel21";
            this.myLabel21.Size = new System.Drawing.Size(65, 12);
            this.myLabel21.TabIndex = 0;
            this.myLabel21.Text = "身份证号：";
            this.myLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel31
            // 
            this.myLabel31.AutoSize = true;
            this.myLabel31.ForeColor = System.Drawing.Color.Red;
            this.myLabel31.Location = new System.Drawing.Point(619, 200);
            this.myLabel31.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel31.Name = "myLabel31";
            this.myLabel31.Size = new System.Drawing.Size(11, 12);
            this.myLabel31.TabIndex = 0;
            this.myLabel31.Text = "*";
            this.myLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel32
            // 
            this.myLabel32.AutoSize = true;
            this.myLabel32.ForeColor = System.Drawing.Color.Red;
            this.myLabel32.Location = new System.Drawing.Point(601, 41);
            this.myLabel32.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel32.Name = "myLabel32";
            this.myLabel32.Size = new System.Drawing.Size(11, 12);
            this.myLabel32.TabIndex = 0;
            this.myLabel32.Text = "*";
            this.myLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel30
            // 
            this.myLabel30.AutoSize = true;
            this.myLabel30.ForeColor = System.Drawing.Color.Red;
            this.myLabel30.Location = new System.Drawing.Point(619, 173);
            this.myLabel30.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel30.Name = "myLabel30";
            this.myLabel30.Size = new System.Drawing.Size(11, 12);
            this.myLabel30.TabIndex = 0;
            this.myLabel30.Text = "*";
            this.myLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel29
            // 
            this.myLabel29.AutoSize = true;
            this.myLabel29.ForeColor = System.Drawing.Color.Red;
            this.myLabel29.Location = new System.Drawing.Point(601, 146);
            this.myLabel29.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel29.Name = "myLabel29";
            this.myLabel29.Size = new System.Drawing.Size(11, 12);
            this.myLabel29.TabIndex = 0;
            this.myLabel29.Text = "*";
            this.myLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel28
            // 
            this.myLabel28.AutoSize = true;
            this.myLabel28.ForeColor = System.Drawing.Color.Red;
            this.myLabel28.Location = new System.Drawing.Point(601, 119);
            this.myLabel28.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel28.Name = "myLabel28";
            this.myLabel28.Size = new System.Drawing.Size(11, 12);
            this.myLabel28.TabIndex = 0;
            this.myLabel28.Text = "*";
            this.myLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel27
            // 
            this.myLabel27.AutoSize = true;
            this.myLabel27.ForeColor = System.Drawing.Color.Red;
            this.myLabel27.Location = new System.Drawing.Point(601, 93);
            this.myLabel27.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel27.Name = "myLabel27";
            this.myLabel27.Size = new System.Drawing.Size(11, 12);
            this.myLabel27.TabIndex = 0;
            this.myLabel27.Text = "*";
            this.myLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel26
            // 
            this.myLabel26.AutoSize = true;
            this.myLabel26.ForeColor = System.Drawing.Color.Red;
            this.myLabel26.Location = new System.Drawing.Point(280, 146);
            this.myLabel26.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel26.Name = "myLabel26";
            this.myLabel26.Size = new System.Drawing.Size(11, 12);
            this.myLabel26.TabIndex = 0;
            this.myLabel26.Text = "*";
            this.myLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel25
            // 
            this.myLabel25.AutoSize = true;
            this.myLabel25.ForeColor = System.Drawing.Color.Red;
            this.myLabel25.Location = new System.Drawing.Point(280, 119);
            this.myLabel25.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel25.Name = "myLabel25";
            this.myLabel25.Size = new System.Drawing.Size(11, 12);
            this.myLabel25.TabIndex = 0;
            this.myLabel25.Text = "*";
            this.myLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel23
            // 
            this.myLabel23.AutoSize = true;
            this.myLabel23.ForeColor = System.Drawing.Color.Red;
            this.myLabel23.Location = new System.Drawing.Point(280, 65);
            this.myLabel23.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel23.Name = "myLabel23";
            this.myLabel23.Size = new System.Drawing.Size(11, 12);
            this.myLabel23.TabIndex = 0;
            this.myLabel23.Text = "*";
            this.myLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel22
            // 
            this.myLabel22.AutoSize = true;
            this.myLabel22.Location = new System.Drawing.Point(39, 38);
            this.myLabel22.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel22.Name = "myLabel22";
            this.myLabel22.Size = new System.Drawing.Size(53, 12);
            this.myLabel22.TabIndex = 0;
            this.myLabel22.Text = "排序号：";
            this.myLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(51, 173);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(41, 12);
            this.myLabel5.TabIndex = 0;
            this.myLabel5.Text = "性别：";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(39, 65);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "手机号：";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(51, 146);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(41, 12);
            this.myLabel3.TabIndex = 0;
            this.myLabel3.Text = "姓名：";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_selectHuiYuanKa
            // 
            this.btn_selectHuiYuanKa.AutoSize = true;
            this.btn_selectHuiYuanKa.Location = new System.Drawing.Point(619, 41);
            this.btn_selectHuiYuanKa.Margin = new System.Windows.Forms.Padding(0);
            this.btn_selectHuiYuanKa.Name = "btn_selectHuiYuanKa";
            this.btn_selectHuiYuanKa.Size = new System.Drawing.Size(65, 12);
            this.btn_selectHuiYuanKa.TabIndex = 0;
            this.btn_selectHuiYuanKa.Text = "绑定会员卡";
            this.btn_selectHuiYuanKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_selectHuiYuanKa.Visible = false;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(348, 41);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "会员卡号：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(27, 123);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "会员类型：";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // huiyuan_modify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtp_borthday);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.cbb_state);
            this.Controls.Add(this.cbb_sex);
            this.Controls.Add(this.cbb_huiyuantype);
            this.Controls.Add(this.tb_email);
            this.Controls.Add(this.tb_weibo);
            this.Controls.Add(this.tb_qq);
            this.Controls.Add(this.tb_addr);
            this.Controls.Add(this.tb_danwei);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.tb_beizhu);
            this.Controls.Add(this.tb_touzhierdu);
            this.Controls.Add(this.tb_money);
            this.Controls.Add(this.tb_jifen);
            this.Controls.Add(this.tb_zhekou);
            this.Controls.Add(this.tb_huiyuankahao);
            this.Controls.Add(this.myLabel20);
            this.Controls.Add(this.tb_shengfenzhen);
            this.Controls.Add(this.tb_paixuid);
            this.Controls.Add(this.tb_telnum);
            this.Controls.Add(this.myLabel16);
            this.Controls.Add(this.myLabel18);
            this.Controls.Add(this.myLabel17);
            this.Controls.Add(this.myLabel15);
            this.Controls.Add(this.myLabel14);
            this.Controls.Add(this.myLabel13);
            this.Controls.Add(this.myLabel19);
            this.Controls.Add(this.myLabel12);
            this.Controls.Add(this.myLabel11);
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel21);
            this.Controls.Add(this.myLabel31);
            this.Controls.Add(this.myLabel32);
            this.Controls.Add(this.myLabel30);
            this.Controls.Add(this.myLabel29);
            this.Controls.Add(this.myLabel28);
            this.Controls.Add(this.myLabel27);
            this.Controls.Add(this.myLabel26);
            this.Controls.Add(this.myLabel25);
            this.Controls.Add(this.myLabel23);
            this.Controls.Add(this.myLabel22);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.btn_selectHuiYuanKa);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Name = "huiyuan_modify";
            this.Size = new System.Drawing.Size(710, 439);
            this.Load += new System.EventHandler(this.huiyuan_modify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel myLabel2;
        private CommonClass.myLabel myLabel3;
        private CommonClass.myLabel myLabel4;
        private CommonClass.myLabel myLabel5;
        private CommonClass.myLabel myLabel6;
        private CommonClass.myLabel myLabel7;
        private CommonClass.myLabel myLabel8;
        private CommonClass.myLabel myLabel9;
        private CommonClass.myLabel myLabel10;
        private CommonClass.myLabel myLabel11;
        private CommonClass.myLabel myLabel12;
        private CommonClass.myLabel myLabel13;
        private CommonClass.myLabel myLabel14;
        private CommonClass.myLabel myLabel15;
        private CommonClass.myLabel myLabel16;
        private System.Windows.Forms.TextBox tb_telnum;
        private System.Windows.Forms.TextBox tb_huiyuankahao;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.TextBox tb_danwei;
        private System.Windows.Forms.TextBox tb_addr;
        private System.Windows.Forms.TextBox tb_qq;
        private System.Windows.Forms.TextBox tb_weibo;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.TextBox tb_zhekou;
        private System.Windows.Forms.TextBox tb_jifen;
        private System.Windows.Forms.TextBox tb_money;
        private System.Windows.Forms.TextBox tb_touzhierdu;
        private CommonClass.myLabel myLabel17;
        private CommonClass.myLabel myLabel18;
        private System.Windows.Forms.ComboBox cbb_huiyuantype;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
        private System.Windows.Forms.ComboBox cbb_state;
        private CommonClass.myLabel myLabel19;
        private CommonClass.myLabel btn_selectHuiYuanKa;
        private CommonClass.myLabel myLabel20;
        private System.Windows.Forms.TextBox tb_beizhu;
        private CommonClass.myLabel myLabel21;
        private System.Windows.Forms.TextBox tb_shengfenzhen;
        private CommonClass.myLabel myLabel22;
        private System.Windows.Forms.TextBox tb_paixuid;
        private System.Windows.Forms.DateTimePicker dtp_borthday;
        private CommonClass.myLabel myLabel23;
        private CommonClass.myLabel myLabel25;
        private CommonClass.myLabel myLabel26;
        private System.Windows.Forms.ComboBox cbb_sex;
        private CommonClass.myLabel myLabel27;
        private CommonClass.myLabel myLabel28;
        private CommonClass.myLabel myLabel29;
        private CommonClass.myLabel myLabel30;
        private CommonClass.myLabel myLabel31;
        private CommonClass.myLabel myLabel32;
    }
}
