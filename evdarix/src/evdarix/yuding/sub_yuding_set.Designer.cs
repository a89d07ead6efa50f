namespace evdarix.yuding
{
    partial class sub_yuding_set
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
            this.cbb_tiqian_time = new System.Windows.Forms.ComboBox();
            this.cbb_yanchi_time = new System.Windows.Forms.ComboBox();
            this.myLabel2 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.myLabel3 = new CommonClass.myLabel();
            this.btn_save = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // cbb_tiqian_time
            // 
            this.cbb_tiqian_time.FormattingEnabled = true;
            this.cbb_tiqian_time.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cbb_tiqian_time.Location = new System.Drawing.Point(179, 76);
            this.cbb_tiqian_time.Name = "cbb_tiqian_time";
            this.cbb_tiqian_time.Size = new System.Drawing.Size(121, 20);
            this.cbb_tiqian_time.TabIndex = 1;
            this.cbb_tiqian_time.Text = "3";
            this.cbb_tiqian_time.TextChanged += new System.EventHandler(this.cbb_tiqian_time_TextChanged);
            // 
            // cbb_yanchi_time
            // 
            this.cbb_yanchi_time.FormattingEnabled = true;
            this.cbb_yanchi_time.Items.AddRange(new object[] {
            "0.5",
            "1",
            "1.5",
            "2",
            "2.5",
            "3"});
            this.cbb_yanchi_time.Location = new System.Drawing.Point(177, 160);
            this.cbb_yanchi_time.Name = "cbb_yanchi_time";
            this.cbb_yanchi_time.Size = new System.Drawing.Size(121, 20);
            this.cbb_yanchi_time.TabIndex = 1;
            this.cbb_yanchi_time.Text = "0.5";
            this.cbb_yanchi_time.TextChanged += new System.EventHandler(this.cbb_yanchi_time_TextChanged);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(85, 163);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(89, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "预订延迟时间：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(312, 163);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(29, 12);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "小时";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(312, 79);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(29, 12);
            this.myLabel3.TabIndex = 0;
            this.myLabel3.Text = "小时";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_save
            // 
            this.btn_save.AutoSize = true;
            this.btn_save.Location = new System.Drawing.Point(128, 266);
            this.btn_save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(53, 12);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "保存设置";
            this.btn_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(85, 79);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(89, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "预订提前时间：";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_yuding_set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbb_yanchi_time);
            this.Controls.Add(this.cbb_tiqian_time);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.myLabel1);
            this.Name = "sub_yuding_set";
            this.Size = new System.Drawing.Size(637, 398);
            this.Load += new System.EventHandler(this.sub_yuding_set_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbb_tiqian_time;
        private System.Windows.Forms.ComboBox cbb_yanchi_time;
        private CommonClass.myLabel myLabel3;
        private CommonClass.myLabel myLabel4;
        private CommonClass.myLabel btn_save;
        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel myLabel2;
    }
}
