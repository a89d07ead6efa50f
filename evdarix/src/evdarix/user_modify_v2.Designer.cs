namespace evdarix
{
    partial class user_modify_v2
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
            this.lb_loginname = new CommonClass.myLabel();
            this.tb_loginname = new System.Windows.Forms.TextBox();
            this.lb_password = new CommonClass.myLabel();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.lb_username = new CommonClass.myLabel();
            this.tb_username = new System.Windows.Forms.TextBox();
            this.lb_tel = new CommonClass.myLabel();
            this.tb_tel = new System.Windows.Forms.TextBox();
            this.lb_entrytime = new CommonClass.myLabel();
            this.dtp_entrytime = new System.Windows.Forms.DateTimePicker();
            this.lb_qq = new CommonClass.myLabel();
            this.tb_qq = new System.Windows.Forms.TextBox();
            this.lb_state = new CommonClass.myLabel();
            this.cbb_state = new System.Windows.Forms.ComboBox();
            this.lb_note = new CommonClass.myLabel();
            this.tb_note = new System.Windows.Forms.TextBox();
            this.lb_usertype = new CommonClass.myLabel();
            this.clb_usertype = new System.Windows.Forms.CheckedListBox();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // lb_loginname
            // 
            this.lb_loginname.AutoSize = true;
            this.lb_loginname.Location = new System.Drawing.Point(40, 29);
            this.lb_loginname.Margin = new System.Windows.Forms.Padding(0);
            this.lb_loginname.Name = "lb_loginname";
            this.lb_loginname.Size = new System.Drawing.Size(53, 12);
            this.lb_loginname.TabIndex = 0;
            this.lb_loginname.Text = "登录名：";
            this.lb_loginname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_loginname
            // 
            this.tb_loginname.Location = new System.Drawing.Point(96, 26);
            this.tb_loginname.MaxLength = 20;
            this.tb_loginname.Name = "tb_loginname";
            this.tb_loginname.Size = new System.Drawing.Size(250, 21);
            this.tb_loginname.TabIndex = 1;
            // 
            // lb_password
            // 
            this.lb_password.AutoSize = true;
            this.lb_password.Location = new System.Drawing.Point(52, 61);
            this.lb_password.Margin = new System.Windows.Forms.Padding(0);
            this.lb_password.Name = "lb_password";
            this.lb_password.Size = new System.Drawing.Size(41, 12);
            this.lb_password.TabIndex = 0;
            this.lb_password.Text = "密码：";
            this.lb_password.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(96, 58);
            this.tb_password.MaxLength = 20;
            this.tb_password.PasswordChar = '*';
            this.tb_password.Name = "tb_password";
            this.tb_password.Size = new System.Drawing.Size(250, 21);
            this.tb_password.TabIndex = 2;
            // 
            // lb_username
            // 
            this.lb_username.AutoSize = true;
            this.lb_username.Location = new System.Drawing.Point(52, 93);
            this.lb_username.Margin = new System.Windows.Forms.Padding(0);
            this.lb_username.Name = "lb_username";
            this.lb_username.Size = new System.Drawing.Size(41, 12);
            this.lb_username.TabIndex = 0;
            this.lb_username.Text = "姓名：";
            this.lb_username.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_username
            // 
            this.tb_username.Location = new System.Drawing.Point(96, 90);
            this.tb_username.MaxLength = 20;
            this.tb_username.Name = "tb_username";
            this.tb_username.Size = new System.Drawing.Size(250, 21);
            this.tb_username.TabIndex = 3;
            // 
            // lb_tel
            // 
            this.lb_tel.AutoSize = true;
            this.lb_tel.Location = new System.Drawing.Point(52, 125);
            this.lb_tel.Margin = new System.Windows.Forms.Padding(0);
            this.lb_tel.Name = "lb_tel";
            this.lb_tel.Size = new System.Drawing.Size(41, 12);
            this.lb_tel.TabIndex = 0;
            this.lb_tel.Text = "电话：";
            this.lb_tel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_tel
            // 
            this.tb_tel.Location = new System.Drawing.Point(96, 122);
            this.tb_tel.MaxLength = 20;
            this.tb_tel.Name = "tb_tel";
            this.tb_tel.Size = new System.Drawing.Size(250, 21);
            this.tb_tel.TabIndex = 4;
            // 
            // lb_entrytime
            // 
            this.lb_entrytime.AutoSize = true;
            this.lb_entrytime.Location = new System.Drawing.Point(28, 157);
            this.lb_entrytime.Margin = new System.Windows.Forms.Padding(0);
            this.lb_entrytime.Name = "lb_entrytime";
            this.lb_entrytime.Size = new System.Drawing.Size(65, 12);
            this.lb_entrytime.TabIndex = 0;
            this.lb_entrytime.Text = "入职时间：";
            this.lb_entrytime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtp_entrytime
            // 
            this.dtp_entrytime.Location = new System.Drawing.Point(96, 154);
            this.dtp_entrytime.CustomFormat = "yyyy-MM-dd";
            this.dtp_entrytime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_entrytime.ShowCheckBox = true;
            this.dtp_entrytime.Name = "dtp_entrytime";
            this.dtp_entrytime.Size = new System.Drawing.Size(250, 21);
            this.dtp_entrytime.TabIndex = 5;
            // 
            // lb_qq
            // 
            this.lb_qq.AutoSize = true;
            this.lb_qq.Location = new System.Drawing.Point(64, 189);
            this.lb_qq.Margin = new System.Windows.Forms.Padding(0);
            this.lb_qq.Name = "lb_qq";
            this.lb_qq.Size = new System.Drawing.Size(29, 12);
            this.lb_qq.TabIndex = 0;
            this.lb_qq.Text = "QQ：";
            this.lb_qq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_qq
            // 
            this.tb_qq.Location = new System.Drawing.Point(96, 186);
            this.tb_qq.MaxLength = 20;
            this.tb_qq.Name = "tb_qq";
            this.tb_qq.Size = new System.Drawing.Size(250, 21);
            this.tb_qq.TabIndex = 6;
            // 
            // lb_state
            // 
            this.lb_state.AutoSize = true;
            this.lb_state.Location = new System.Drawing.Point(52, 221);
            this.lb_state.Margin = new System.Windows.Forms.Padding(0);
            this.lb_state.Name = "lb_state";
            this.lb_state.Size = new System.Drawing.Size(41, 12);
            this.lb_state.TabIndex = 0;
            this.lb_state.Text = "状态：";
            this.lb_state.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_state
            // 
            this.cbb_state.Location = new System.Drawing.Point(96, 218);
            this.cbb_state.FormattingEnabled = true;
            this.cbb_state.Name = "cbb_state";
            this.cbb_state.Size = new System.Drawing.Size(250, 20);
            this.cbb_state.TabIndex = 7;
            // 
            // lb_note
            // 
            this.lb_note.AutoSize = true;
            this.lb_note.Location = new System.Drawing.Point(52, 253);
            this.lb_note.Margin = new System.Windows.Forms.Padding(0);
            this.lb_note.Name = "lb_note";
            this.lb_note.Size = new System.Drawing.Size(41, 12);
            this.lb_note.TabIndex = 0;
            this.lb_note.Text = "备注：";
            this.lb_note.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_note
            // 
            this.tb_note.Location = new System.Drawing.Point(96, 250);
            this.tb_note.MaxLength = 50;
            this.tb_note.Name = "tb_note";
            this.tb_note.Size = new System.Drawing.Size(250, 21);
            this.tb_note.TabIndex = 8;
            // 
            // lb_usertype
            // 
            this.lb_usertype.AutoSize = true;
            this.lb_usertype.Location = new System.Drawing.Point(380, 29);
            this.lb_usertype.Margin = new System.Windows.Forms.Padding(0);
            this.lb_usertype.Name = "lb_usertype";
            this.lb_usertype.Size = new System.Drawing.Size(41, 12);
            this.lb_usertype.TabIndex = 0;
            this.lb_usertype.Text = "角色：";
            this.lb_usertype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clb_usertype
            // 
            this.clb_usertype.CheckOnClick = true;
            this.clb_usertype.FormattingEnabled = true;
            this.clb_usertype.Location = new System.Drawing.Point(424, 26);
            this.clb_usertype.Name = "clb_usertype";
            this.clb_usertype.Size = new System.Drawing.Size(190, 244);
            this.clb_usertype.TabIndex = 9;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(15, 305);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "myLabel10";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(560, 305);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "myLabel11";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // user_modify_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.clb_usertype);
            this.Controls.Add(this.lb_usertype);
            this.Controls.Add(this.tb_note);
            this.Controls.Add(this.lb_note);
            this.Controls.Add(this.cbb_state);
            this.Controls.Add(this.lb_state);
            this.Controls.Add(this.tb_qq);
            this.Controls.Add(this.lb_qq);
            this.Controls.Add(this.dtp_entrytime);
            this.Controls.Add(this.lb_entrytime);
            this.Controls.Add(this.tb_tel);
            this.Controls.Add(this.lb_tel);
            this.Controls.Add(this.tb_username);
            this.Controls.Add(this.lb_username);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.lb_password);
            this.Controls.Add(this.tb_loginname);
            this.Controls.Add(this.lb_loginname);
            this.Name = "user_modify_v2";
            this.Size = new System.Drawing.Size(640, 350);
            this.Load += new System.EventHandler(this.user_modify_v2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel lb_loginname;
        private System.Windows.Forms.TextBox tb_loginname;
        private CommonClass.myLabel lb_password;
        private System.Windows.Forms.TextBox tb_password;
        private CommonClass.myLabel lb_username;
        private System.Windows.Forms.TextBox tb_username;
        private CommonClass.myLabel lb_tel;
        private System.Windows.Forms.TextBox tb_tel;
        private CommonClass.myLabel lb_entrytime;
        private System.Windows.Forms.DateTimePicker dtp_entrytime;
        private CommonClass.myLabel lb_qq;
        private System.Windows.Forms.TextBox tb_qq;
        private CommonClass.myLabel lb_state;
        private System.Windows.Forms.ComboBox cbb_state;
        private CommonClass.myLabel lb_note;
        private System.Windows.Forms.TextBox tb_note;
        private CommonClass.myLabel lb_usertype;
        private System.Windows.Forms.CheckedListBox clb_usertype;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
