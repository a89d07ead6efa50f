namespace evdarix
{
    partial class huiyuanka_modify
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
            this.tb_huiyuankahao = new System.Windows.Forms.TextBox();
            this.tb_count = new System.Windows.Forms.TextBox();
            this.cbb_state = new System.Windows.Forms.ComboBox();
            this.tb_touzhierdu = new System.Windows.Forms.TextBox();
            this.tb_money = new System.Windows.Forms.TextBox();
            this.tb_jifen = new System.Windows.Forms.TextBox();
            this.tb_zhekou = new System.Windows.Forms.TextBox();
            this.cbb_huiyuantype = new System.Windows.Forms.ComboBox();
            this.tb_beizhu = new System.Windows.Forms.TextBox();
            this.tb_paixuid = new System.Windows.Forms.TextBox();
            this.myLabel19 = new CommonClass.myLabel();
            this.myLabel11 = new CommonClass.myLabel();
            this.myLabel10 = new CommonClass.myLabel();
            this.myLabel9 = new CommonClass.myLabel();
            this.myLabel8 = new CommonClass.myLabel();
            this.myLabel7 = new CommonClass.myLabel();
            this.myLabel6 = new CommonClass.myLabel();
            this.myLabel23 = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_read = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.myLabel20 = new CommonClass.myLabel();
            this.myLabel16 = new CommonClass.myLabel();
            this.myLabel18 = new CommonClass.myLabel();
            this.myLabel17 = new CommonClass.myLabel();
            this.myLabel15 = new CommonClass.myLabel();
            this.lb_count_thishi = new CommonClass.myLabel();
            this.lb_count = new CommonClass.myLabel();
            this.myLabel14 = new CommonClass.myLabel();
            this.myLabel13 = new CommonClass.myLabel();
            this.myLabel5 = new CommonClass.myLabel();
            this.myLabel12 = new CommonClass.myLabel();
            this.myLabel2 = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // tb_huiyuankahao
            // 
            this.tb_huiyuankahao.Location = new System.Drawing.Point(97, 46);
            this.tb_huiyuankahao.Name = "tb_huiyuankahao";
            this.tb_huiyuankahao.Size = new System.Drawing.Size(182, 21);
            this.tb_huiyuankahao.TabIndex = 17;
            this.tb_huiyuankahao.TextChanged += new System.EventHandler(this.tb_huiyuankahao_TextChanged);
            this.tb_huiyuankahao.Leave += new System.EventHandler(this.tb_huiyuankahao_Leave);
            this.tb_huiyuankahao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_huiyuankahao_KeyUp);
            this.tb_huiyuankahao.Enter += new System.EventHandler(this.tb_huiyuankahao_Enter);
            // 
            // tb_count
            // 
            this.tb_count.Location = new System.Drawing.Point(97, 73);
            this.tb_count.Name = "tb_count";
            this.tb_count.Size = new System.Drawing.Size(182, 21);
            this.tb_count.TabIndex = 18;
            this.tb_count.Text = "1";
            this.tb_count.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // cbb_state
            // 
            this.cbb_state.FormattingEnabled = true;
            this.cbb_state.Location = new System.Drawing.Point(97, 129);
            this.cbb_state.Name = "cbb_state";
            this.cbb_state.Size = new System.Drawing.Size(182, 20);
            this.cbb_state.TabIndex = 30;
            this.cbb_state.Click += new System.EventHandler(this.cbb_state_Click);
            // 
            // tb_touzhierdu
            // 
            this.tb_touzhierdu.Enabled = false;
            this.tb_touzhierdu.Location = new System.Drawing.Point(379, 180);
            this.tb_touzhierdu.Name = "tb_touzhierdu";
            this.tb_touzhierdu.Size = new System.Drawing.Size(182, 21);
            this.tb_touzhierdu.TabIndex = 29;
            this.tb_touzhierdu.Text = "0";
            this.tb_touzhierdu.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // tb_money
            // 
            this.tb_money.Enabled = false;
            this.tb_money.Location = new System.Drawing.Point(379, 153);
            this.tb_money.Name = "tb_money";
            this.tb_money.Size = new System.Drawing.Size(182, 21);
            this.tb_money.TabIndex = 28;
            this.tb_money.Text = "0";
            this.tb_money.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // tb_jifen
            // 
            this.tb_jifen.Enabled = false;
            this.tb_jifen.Location = new System.Drawing.Point(379, 126);
            this.tb_jifen.Name = "tb_jifen";
            this.tb_jifen.Size = new System.Drawing.Size(182, 21);
            this.tb_jifen.TabIndex = 27;
            this.tb_jifen.Text = "0";
            this.tb_jifen.TextChanged += new System.EventHandler(this.tb_int_TextChanged);
            // 
            // tb_zhekou
            // 
            this.tb_zhekou.Enabled = false;
            this.tb_zhekou.Location = new System.Drawing.Point(379, 99);
            this.tb_zhekou.Name = "tb_zhekou";
            this.tb_zhekou.Size = new System.Drawing.Size(182, 21);
            this.tb_zhekou.TabIndex = 26;
            this.tb_zhekou.Text = "100";
            this.tb_zhekou.TextChanged += new System.EventHandler(this.tb_zhekou_TextChanged);
            // 
            // cbb_huiyuantype
            // 
            this.cbb_huiyuantype.FormattingEnabled = true;
            this.cbb_huiyuantype.Location = new System.Drawing.Point(379, 73);
            this.cbb_huiyuantype.Name = "cbb_huiyuantype";
            this.cbb_huiyuantype.Size = new System.Drawing.Size(182, 20);
            this.cbb_huiyuantype.TabIndex = 31;
            this.cbb_huiyuantype.SelectedIndexChanged += new System.EventHandler(this.cbb_huiyuantype_SelectedIndexChanged);
            this.cbb_huiyuantype.Click += new System.EventHandler(this.cbb_huiyuantype_Click);
            // 
            // tb_beizhu
            // 
            this.tb_beizhu.Location = new System.Drawing.Point(97, 155);
            this.tb_beizhu.Multiline = true;
            this.tb_beizhu.Name = "tb_beizhu";
            this.tb_beizhu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_beizhu.Size = new System.Drawing.Size(182, 103);
            this.tb_beizhu.TabIndex = 34;
            // 
            // tb_paixuid
            // 
            this.tb_paixuid.Location = new System.Drawing.Point(97, 19);
            this.tb_paixuid.Name = "tb_paixuid";
            this.tb_paixuid.Size = new System.Drawing.Size(182, 21);
            this.tb_paixuid.TabIndex = 1;
            this.tb_paixuid.Text = "1";
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.ForeColor = System.Drawing.Color.Red;
            this.myLabel19.Location = new System.Drawing.Point(282, 132);
            this.myLabel19.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.Size = new System.Drawing.Size(11, 12);
            this.myLabel19.TabIndex = 25;
            this.myLabel19.Text = "*";
            this.myLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.ForeColor = System.Drawing.Color.Red;
            this.myLabel11.Location = new System.Drawing.Point(581, 184);
            this.myLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(11, 12);
            this.myLabel11.TabIndex = 25;
            this.myLabel11.Text = "*";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.ForeColor = System.Drawing.Color.Red;
            this.myLabel10.Location = new System.Drawing.Point(581, 158);
            this.myLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(11, 12);
            this.myLabel10.TabIndex = 25;
            this.myLabel10.Text = "*";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.ForeColor = System.Drawing.Color.Red;
            this.myLabel9.Location = new System.Drawing.Point(564, 132);
            this.myLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(11, 12);
            this.myLabel9.TabIndex = 25;
            this.myLabel9.Text = "*";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.Color.Red;
            this.myLabel8.Location = new System.Drawing.Point(564, 103);
            this.myLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(11, 12);
            this.myLabel8.TabIndex = 25;
            this.myLabel8.Text = "*";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Red;
            this.myLabel7.Location = new System.Drawing.Point(564, 76);
            this.myLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(11, 12);
            this.myLabel7.TabIndex = 25;
            this.myLabel7.Text = "*";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Red;
            this.myLabel6.Location = new System.Drawing.Point(282, 78);
            this.myLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(11, 12);
            this.myLabel6.TabIndex = 25;
            this.myLabel6.Text = "*";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel23
            // 
            this.myLabel23.AutoSize = true;
            this.myLabel23.ForeColor = System.Drawing.Color.Red;
            this.myLabel23.Location = new System.Drawing.Point(282, 51);
            this.myLabel23.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel23.Name = "myLabel23";
            this.myLabel23.Size = new System.Drawing.Size(11, 12);
            this.myLabel23.TabIndex = 25;
            this.myLabel23.Text = "*";
            this.myLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(537, 304);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 24;
            this.btn_ok.Text = "myLabel19";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(18, 304);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 23;
            this.btn_cancel.Text = "myLabel19";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_read
            // 
            this.btn_read.AutoSize = true;
            this.btn_read.Location = new System.Drawing.Point(296, 51);
            this.btn_read.Margin = new System.Windows.Forms.Padding(0);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(29, 12);
            this.btn_read.TabIndex = 21;
            this.btn_read.Text = "读卡";
            this.btn_read.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_read.Visible = false;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(311, 77);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.TabIndex = 21;
            this.myLabel1.Text = "会员类型：";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel20
            // 
            this.myLabel20.AutoSize = true;
            this.myLabel20.Location = new System.Drawing.Point(53, 158);
            this.myLabel20.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel20.Name = "myLabel20";
            this.myLabel20.Size = new System.Drawing.Size(41, 12);
            this.myLabel20.TabIndex = 13;
            this.myLabel20.Text = "备注：";
            this.myLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Location = new System.Drawing.Point(311, 184);
            this.myLabel16.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.Size = new System.Drawing.Size(65, 12);
            this.myLabel16.TabIndex = 12;
            this.myLabel16.Text = "透支额度：";
            this.myLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel18
            // 
            this.myLabel18.AutoSize = true;
            this.myLabel18.Location = new System.Drawing.Point(564, 184);
            this.myLabel18.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.Size = new System.Drawing.Size(17, 12);
            this.myLabel18.TabIndex = 5;
            this.myLabel18.Text = "元";
            this.myLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Location = new System.Drawing.Point(564, 157);
            this.myLabel17.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.Size = new System.Drawing.Size(17, 12);
            this.myLabel17.TabIndex = 6;
            this.myLabel17.Text = "元";
            this.myLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(311, 157);
            this.myLabel15.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.Size = new System.Drawing.Size(65, 12);
            this.myLabel15.TabIndex = 3;
            this.myLabel15.Text = "当前金额：";
            this.myLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_count_thishi
            // 
            this.lb_count_thishi.AutoSize = true;
            this.lb_count_thishi.Location = new System.Drawing.Point(95, 97);
            this.lb_count_thishi.Margin = new System.Windows.Forms.Padding(0);
            this.lb_count_thishi.Name = "lb_count_thishi";
            this.lb_count_thishi.Size = new System.Drawing.Size(179, 12);
            this.lb_count_thishi.TabIndex = 9;
            this.lb_count_thishi.Text = "数量如果大于1张，卡号自动增大";
            this.lb_count_thishi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_count
            // 
            this.lb_count.AutoSize = true;
            this.lb_count.Location = new System.Drawing.Point(53, 78);
            this.lb_count.Margin = new System.Windows.Forms.Padding(0);
            this.lb_count.Name = "lb_count";
            this.lb_count.Size = new System.Drawing.Size(41, 12);
            this.lb_count.TabIndex = 9;
            this.lb_count.Text = "数量：";
            this.lb_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(311, 130);
            this.myLabel14.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.Size = new System.Drawing.Size(65, 12);
            this.myLabel14.TabIndex = 4;
            this.myLabel14.Text = "当前积分：";
            this.myLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(335, 105);
            this.myLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new System.Drawing.Size(41, 12);
            this.myLabel13.TabIndex = 9;
            this.myLabel13.Text = "折扣：";
            this.myLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(29, 24);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(53, 12);
            this.myLabel5.TabIndex = 11;
            this.myLabel5.Text = "排序号：";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(53, 132);
            this.myLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(41, 12);
            this.myLabel12.TabIndex = 7;
            this.myLabel12.Text = "状态：";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(29, 51);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.TabIndex = 11;
            this.myLabel2.Text = "会员卡号：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // huiyuanka_modify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_beizhu);
            this.Controls.Add(this.tb_paixuid);
            this.Controls.Add(this.cbb_huiyuantype);
            this.Controls.Add(this.cbb_state);
            this.Controls.Add(this.tb_touzhierdu);
            this.Controls.Add(this.tb_money);
            this.Controls.Add(this.tb_jifen);
            this.Controls.Add(this.tb_zhekou);
            this.Controls.Add(this.myLabel19);
            this.Controls.Add(this.myLabel11);
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel23);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_read);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.tb_count);
            this.Controls.Add(this.tb_huiyuankahao);
            this.Controls.Add(this.myLabel20);
            this.Controls.Add(this.myLabel16);
            this.Controls.Add(this.myLabel18);
            this.Controls.Add(this.myLabel17);
            this.Controls.Add(this.myLabel15);
            this.Controls.Add(this.lb_count_thishi);
            this.Controls.Add(this.lb_count);
            this.Controls.Add(this.myLabel14);
            this.Controls.Add(this.myLabel13);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel12);
            this.Controls.Add(this.myLabel2);
            this.Name = "huiyuanka_modify";
            this.Size = new System.Drawing.Size(619, 352);
            this.Load += new System.EventHandler(this.huiyuanka_modify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tb_huiyuankahao;
        private CommonClass.myLabel myLabel20;
        private CommonClass.myLabel myLabel16;
        private CommonClass.myLabel myLabel18;
        private CommonClass.myLabel myLabel17;
        private CommonClass.myLabel myLabel15;
        private CommonClass.myLabel myLabel14;
        private CommonClass.myLabel myLabel13;
        private CommonClass.myLabel myLabel12;
        private CommonClass.myLabel myLabel2;
        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel lb_count;
        private System.Windows.Forms.TextBox tb_count;
        private CommonClass.myLabel lb_count_thishi;
        private CommonClass.myLabel btn_read;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel myLabel5;
        private CommonClass.myLabel myLabel23;
        private CommonClass.myLabel myLabel6;
        private CommonClass.myLabel myLabel7;
        private CommonClass.myLabel myLabel8;
        private CommonClass.myLabel myLabel9;
        private CommonClass.myLabel myLabel10;
        private CommonClass.myLabel myLabel11;
        private CommonClass.myLabel myLabel19;
        private System.Windows.Forms.ComboBox cbb_state;
        private System.Windows.Forms.TextBox tb_touzhierdu;
        private System.Windows.Forms.TextBox tb_money;
        private System.Windows.Forms.TextBox tb_jifen;
        private System.Windows.Forms.TextBox tb_zhekou;
        private System.Windows.Forms.ComboBox cbb_huiyuantype;
        private System.Windows.Forms.TextBox tb_beizhu;
        private System.Windows.Forms.TextBox tb_paixuid;
    }
}
