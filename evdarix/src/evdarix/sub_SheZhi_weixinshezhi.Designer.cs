namespace evdarix
{
    partial class sub_SheZhi_weixinshezhi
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
            this.pl_advcontent = new System.Windows.Forms.Panel();
            this.pb_advbmp = new System.Windows.Forms.PictureBox();
            this.myLabel5 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.btn_selectfile = new CommonClass.myLabel();
            this.cb_text_show = new System.Windows.Forms.CheckBox();
            this.cb_bmp_show = new System.Windows.Forms.CheckBox();
            this.tb_advtext = new System.Windows.Forms.TextBox();
            this.btn_save = new CommonClass.myLabel();
            this.gb_bottom = new System.Windows.Forms.GroupBox();
            this.pl_advcontent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_advbmp)).BeginInit();
            this.gb_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl_advcontent
            // 
            this.pl_advcontent.Controls.Add(this.pb_advbmp);
            this.pl_advcontent.Controls.Add(this.myLabel5);
            this.pl_advcontent.Controls.Add(this.myLabel4);
            this.pl_advcontent.Controls.Add(this.btn_selectfile);
            this.pl_advcontent.Controls.Add(this.cb_text_show);
            this.pl_advcontent.Controls.Add(this.cb_bmp_show);
            this.pl_advcontent.Controls.Add(this.tb_advtext);
            this.pl_advcontent.Location = new System.Drawing.Point(6, 20);
            this.pl_advcontent.Name = "pl_advcontent";
            this.pl_advcontent.Size = new System.Drawing.Size(737, 445);
            this.pl_advcontent.TabIndex = 0;
            // 
            // pb_advbmp
            // 
            this.pb_advbmp.Location = new System.Drawing.Point(174, 43);
            this.pb_advbmp.Name = "pb_advbmp";
            this.pb_advbmp.Size = new System.Drawing.Size(419, 144);
            this.pb_advbmp.TabIndex = 5;
            this.pb_advbmp.TabStop = false;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(42, 224);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(113, 24);
            this.myLabel5.TabIndex = 0;
            this.myLabel5.Text = "积分码在结账打印时\r\n会自动生成";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(42, 43);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(113, 24);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "请根据打印机宽度\r\n制作相应大小的图片";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_selectfile
            // 
            this.btn_selectfile.AutoSize = true;
            this.btn_selectfile.Location = new System.Drawing.Point(172, 19);
            this.btn_selectfile.Margin = new System.Windows.Forms.Padding(0);
            this.btn_selectfile.Name = "btn_selectfile";
            this.btn_selectfile.Size = new System.Drawing.Size(89, 12);
            this.btn_selectfile.TabIndex = 0;
            this.btn_selectfile.Text = "更换微信二维码";
            this.btn_selectfile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_text_show
            // 
            this.cb_text_show.AutoSize = true;
            this.cb_text_show.Location = new System.Drawing.Point(23, 195);
            this.cb_text_show.Name = "cb_text_show";
            this.cb_text_show.Size = new System.Drawing.Size(96, 16);
            this.cb_text_show.TabIndex = 3;
            this.cb_text_show.Text = "显示会员折扣";
            this.cb_text_show.UseVisualStyleBackColor = true;
            this.cb_text_show.CheckedChanged += new System.EventHandler(this.cb_text_show_CheckedChanged);
            // 
            // cb_bmp_show
            // 
            this.cb_bmp_show.AutoSize = true;
            this.cb_bmp_show.Location = new System.Drawing.Point(23, 18);
            this.cb_bmp_show.Name = "cb_bmp_show";
            this.cb_bmp_show.Size = new System.Drawing.Size(108, 16);
            this.cb_bmp_show.TabIndex = 3;
            this.cb_bmp_show.Text = "显示微信二维码";
            this.cb_bmp_show.UseVisualStyleBackColor = true;
            this.cb_bmp_show.CheckedChanged += new System.EventHandler(this.cb_bmp_show_CheckedChanged);
            // 
            // tb_advtext
            // 
            this.tb_advtext.Location = new System.Drawing.Point(174, 193);
            this.tb_advtext.Multiline = true;
            this.tb_advtext.Name = "tb_advtext";
            this.tb_advtext.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_advtext.Size = new System.Drawing.Size(419, 193);
            this.tb_advtext.TabIndex = 2;
            // 
            // btn_save
            // 
            this.btn_save.AutoSize = true;
            this.btn_save.Location = new System.Drawing.Point(34, 597);
            this.btn_save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(53, 12);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "保存修改";
            this.btn_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_bottom
            // 
            this.gb_bottom.Controls.Add(this.pl_advcontent);
            this.gb_bottom.Location = new System.Drawing.Point(36, 50);
            this.gb_bottom.Name = "gb_bottom";
            this.gb_bottom.Size = new System.Drawing.Size(749, 471);
            this.gb_bottom.TabIndex = 5;
            this.gb_bottom.TabStop = false;
            this.gb_bottom.Text = "当前收银条尾部微信设置";
            // 
            // sub_SheZhi_weixinshezhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_bottom);
            this.Controls.Add(this.btn_save);
            this.Name = "sub_SheZhi_weixinshezhi";
            this.Size = new System.Drawing.Size(829, 625);
            this.Load += new System.EventHandler(this.sub_SheZhi_weixinshezhi_Load);
            this.pl_advcontent.ResumeLayout(false);
            this.pl_advcontent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_advbmp)).EndInit();
            this.gb_bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pb_advbmp;
        private System.Windows.Forms.Panel pl_advcontent;
        private CommonClass.myLabel myLabel5;
        private CommonClass.myLabel myLabel4;
        private CommonClass.myLabel btn_selectfile;
        private System.Windows.Forms.CheckBox cb_text_show;
        private System.Windows.Forms.CheckBox cb_bmp_show;
        private System.Windows.Forms.TextBox tb_advtext;
        private CommonClass.myLabel btn_save;
        private System.Windows.Forms.GroupBox gb_bottom;
    }
}
