namespace evdarix
{
    partial class sub_SheZhi_shouyingtiaoshezhi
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
            this.gb_top = new System.Windows.Forms.GroupBox();
            this.gb_bottom = new System.Windows.Forms.GroupBox();
            this.pl_advcontent = new System.Windows.Forms.Panel();
            this.cbb_imge_weizi = new System.Windows.Forms.ComboBox();
            this.dtp_enddate = new System.Windows.Forms.DateTimePicker();
            this.dtp_startdate = new System.Windows.Forms.DateTimePicker();
            this.pb_advbmp = new System.Windows.Forms.PictureBox();
            this.cb_datetime_show = new System.Windows.Forms.CheckBox();
            this.cb_text_show = new System.Windows.Forms.CheckBox();
            this.cb_bmp_show = new System.Windows.Forms.CheckBox();
            this.tb_advtext = new System.Windows.Forms.TextBox();
            this.myLabel2 = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.myLabel3 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.btn_selectfile = new CommonClass.myLabel();
            this.btn_save = new CommonClass.myLabel();
            this.lb_zhuchetishi = new CommonClass.myLabel();
            this.lb_shopname = new CommonClass.myLabel();
            this.gb_top.SuspendLayout();
            this.gb_bottom.SuspendLayout();
            this.pl_advcontent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_advbmp)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_top
            // 
            this.gb_top.Controls.Add(this.lb_zhuchetishi);
            this.gb_top.Controls.Add(this.lb_shopname);
            this.gb_top.Location = new System.Drawing.Point(36, 34);
            this.gb_top.Name = "gb_top";
            this.gb_top.Size = new System.Drawing.Size(749, 82);
            this.gb_top.TabIndex = 1;
            this.gb_top.TabStop = false;
            this.gb_top.Text = "当前收银条头部信息";
            // 
            // gb_bottom
            // 
            this.gb_bottom.Controls.Add(this.pl_advcontent);
            this.gb_bottom.Location = new System.Drawing.Point(36, 122);
            this.gb_bottom.Name = "gb_bottom";
            this.gb_bottom.Size = new System.Drawing.Size(749, 471);
            this.gb_bottom.TabIndex = 2;
            this.gb_bottom.TabStop = false;
            this.gb_bottom.Text = "当前收银条尾部广告位";
            // 
            // pl_advcontent
            // 
            this.pl_advcontent.Controls.Add(this.cbb_imge_weizi);
            this.pl_advcontent.Controls.Add(this.dtp_enddate);
            this.pl_advcontent.Controls.Add(this.dtp_startdate);
            this.pl_advcontent.Controls.Add(this.pb_advbmp);
            this.pl_advcontent.Controls.Add(this.myLabel2);
            this.pl_advcontent.Controls.Add(this.myLabel1);
            this.pl_advcontent.Controls.Add(this.myLabel3);
            this.pl_advcontent.Controls.Add(this.myLabel4);
            this.pl_advcontent.Controls.Add(this.btn_selectfile);
            this.pl_advcontent.Controls.Add(this.cb_datetime_show);
            this.pl_advcontent.Controls.Add(this.cb_text_show);
            this.pl_advcontent.Controls.Add(this.cb_bmp_show);
            this.pl_advcontent.Controls.Add(this.tb_advtext);
            this.pl_advcontent.Location = new System.Drawing.Point(6, 20);
            this.pl_advcontent.Name = "pl_advcontent";
            this.pl_advcontent.Size = new System.Drawing.Size(737, 445);
            this.pl_advcontent.TabIndex = 0;
            // 
            // cbb_imge_weizi
            // 
            this.cbb_imge_weizi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_imge_weizi.FormattingEnabled = true;
            this.cbb_imge_weizi.Items.AddRange(new object[] {
            "图片在文字上方",
            "图片在文字右侧",
            "图片在文字下方",
            "图片在文字左侧"});
            this.cbb_imge_weizi.Location = new System.Drawing.Point(599, 43);
            this.cbb_imge_weizi.Name = "cbb_imge_weizi";
            this.cbb_imge_weizi.Size = new System.Drawing.Size(135, 20);
            this.cbb_imge_weizi.TabIndex = 7;
            this.cbb_imge_weizi.Visible = false;
            // 
            // dtp_enddate
            // 
            this.dtp_enddate.CustomFormat = "yyyy-MM-dd";
            this.dtp_enddate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_enddate.Location = new System.Drawing.Point(444, 401);
            this.dtp_enddate.Name = "dtp_enddate";
            this.dtp_enddate.Size = new System.Drawing.Size(149, 21);
            this.dtp_enddate.TabIndex = 6;
            // 
            // dtp_startdate
            // 
            this.dtp_startdate.CustomFormat = "yyyy-MM-dd";
            this.dtp_startdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_startdate.Location = new System.Drawing.Point(264, 401);
            this.dtp_startdate.Name = "dtp_startdate";
            this.dtp_startdate.Size = new System.Drawing.Size(149, 21);
            this.dtp_startdate.TabIndex = 6;
            // 
            // pb_advbmp
            // 
            this.pb_advbmp.Location = new System.Drawing.Point(174, 70);
            this.pb_advbmp.Name = "pb_advbmp";
            this.pb_advbmp.Size = new System.Drawing.Size(419, 128);
            this.pb_advbmp.TabIndex = 5;
            this.pb_advbmp.TabStop = false;
            // 
            // cb_datetime_show
            // 
            this.cb_datetime_show.AutoSize = true;
            this.cb_datetime_show.Location = new System.Drawing.Point(174, 379);
            this.cb_datetime_show.Name = "cb_datetime_show";
            this.cb_datetime_show.Size = new System.Drawing.Size(120, 16);
            this.cb_datetime_show.TabIndex = 3;
            this.cb_datetime_show.Text = "显示活动启止时间";
            this.cb_datetime_show.UseVisualStyleBackColor = true;
            this.cb_datetime_show.CheckedChanged += new System.EventHandler(this.cb_datetime_show_CheckedChanged);
            // 
            // cb_text_show
            // 
            this.cb_text_show.AutoSize = true;
            this.cb_text_show.Location = new System.Drawing.Point(174, 220);
            this.cb_text_show.Name = "cb_text_show";
            this.cb_text_show.Size = new System.Drawing.Size(72, 16);
            this.cb_text_show.TabIndex = 3;
            this.cb_text_show.Text = "显示文字";
            this.cb_text_show.UseVisualStyleBackColor = true;
            this.cb_text_show.CheckedChanged += new System.EventHandler(this.cb_text_show_CheckedChanged);
            // 
            // cb_bmp_show
            // 
            this.cb_bmp_show.AutoSize = true;
            this.cb_bmp_show.Location = new System.Drawing.Point(174, 18);
            this.cb_bmp_show.Name = "cb_bmp_show";
            this.cb_bmp_show.Size = new System.Drawing.Size(72, 16);
            this.cb_bmp_show.TabIndex = 3;
            this.cb_bmp_show.Text = "显示图片";
            this.cb_bmp_show.UseVisualStyleBackColor = true;
            this.cb_bmp_show.CheckedChanged += new System.EventHandler(this.cb_bmp_show_CheckedChanged);
            // 
            // tb_advtext
            // 
            this.tb_advtext.Location = new System.Drawing.Point(174, 242);
            this.tb_advtext.Multiline = true;
            this.tb_advtext.Name = "tb_advtext";
            this.tb_advtext.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_advtext.Size = new System.Drawing.Size(419, 117);
            this.tb_advtext.TabIndex = 2;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(420, 406);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(17, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "～";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(172, 405);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(89, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "本活动起止时间";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(597, 22);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.TabIndex = 0;
            this.myLabel3.Text = "图片位置";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLabel3.Visible = false;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(172, 46);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(209, 12);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "请根据打印机宽度制作相应大小的图片";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_selectfile
            // 
            this.btn_selectfile.AutoSize = true;
            this.btn_selectfile.Location = new System.Drawing.Point(526, 49);
            this.btn_selectfile.Margin = new System.Windows.Forms.Padding(0);
            this.btn_selectfile.Name = "btn_selectfile";
            this.btn_selectfile.Size = new System.Drawing.Size(53, 12);
            this.btn_selectfile.TabIndex = 0;
            this.btn_selectfile.Text = "更换图片";
            this.btn_selectfile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_save
            // 
            this.btn_save.AutoSize = true;
            this.btn_save.Location = new System.Drawing.Point(40, 615);
            this.btn_save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(53, 12);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "保存修改";
            this.btn_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_zhuchetishi
            // 
            this.lb_zhuchetishi.AutoSize = true;
            this.lb_zhuchetishi.Location = new System.Drawing.Point(27, 50);
            this.lb_zhuchetishi.Margin = new System.Windows.Forms.Padding(0);
            this.lb_zhuchetishi.Name = "lb_zhuchetishi";
            this.lb_zhuchetishi.Size = new System.Drawing.Size(461, 12);
            this.lb_zhuchetishi.TabIndex = 0;
            this.lb_zhuchetishi.Text = "请在“注册”界面完成注册，即可修改店名。请在“注册”页面修改店名＜如已注册＞";
            this.lb_zhuchetishi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_zhuchetishi.Click += new System.EventHandler(this.lb_zhuchetishi_Click);
            // 
            // lb_shopname
            // 
            this.lb_shopname.AutoSize = true;
            this.lb_shopname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_shopname.Location = new System.Drawing.Point(27, 28);
            this.lb_shopname.Margin = new System.Windows.Forms.Padding(0);
            this.lb_shopname.Name = "lb_shopname";
            this.lb_shopname.Size = new System.Drawing.Size(127, 14);
            this.lb_shopname.TabIndex = 0;
            this.lb_shopname.Text = "当前收银条头部信息：";
            this.lb_shopname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_SheZhi_shouyingtiaoshezhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_bottom);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.gb_top);
            this.Name = "sub_SheZhi_shouyingtiaoshezhi";
            this.Size = new System.Drawing.Size(828, 651);
            this.Load += new System.EventHandler(this.sub_SheZhi_shouyingtiaoshezhi_Load);
            this.gb_top.ResumeLayout(false);
            this.gb_top.PerformLayout();
            this.gb_bottom.ResumeLayout(false);
            this.pl_advcontent.ResumeLayout(false);
            this.pl_advcontent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_advbmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel lb_shopname;
        private CommonClass.myLabel lb_zhuchetishi;
        private System.Windows.Forms.GroupBox gb_top;
        private System.Windows.Forms.GroupBox gb_bottom;
        private System.Windows.Forms.Panel pl_advcontent;
        private System.Windows.Forms.TextBox tb_advtext;
        private CommonClass.myLabel btn_save;
        private System.Windows.Forms.CheckBox cb_bmp_show;
        private System.Windows.Forms.CheckBox cb_datetime_show;
        private System.Windows.Forms.CheckBox cb_text_show;
        private System.Windows.Forms.DateTimePicker dtp_startdate;
        private System.Windows.Forms.PictureBox pb_advbmp;
        private CommonClass.myLabel btn_selectfile;
        private System.Windows.Forms.DateTimePicker dtp_enddate;
        private CommonClass.myLabel myLabel2;
        private CommonClass.myLabel myLabel1;
        private System.Windows.Forms.ComboBox cbb_imge_weizi;
        private CommonClass.myLabel myLabel3;
        private CommonClass.myLabel myLabel4;
    }
}
