namespace evdarix
{
    partial class sub_baobiao_xiaopiao
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtp_starttime = new System.Windows.Forms.DateTimePicker();
            this.dtp_endtime = new System.Windows.Forms.DateTimePicker();
            this.item_ico_4 = new CommonClass.myLabel();
            this.item_ico_3 = new CommonClass.myLabel();
            this.item_ico_2 = new CommonClass.myLabel();
            this.item_caileimingxi = new CommonClass.myLabel();
            this.item_caipingmingxi = new CommonClass.myLabel();
            this.item_riyingyeshouru = new CommonClass.myLabel();
            this.item_yingyezhonghe = new CommonClass.myLabel();
            this.myLabel2 = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.item_ico_1 = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // dtp_starttime
            // 
            this.dtp_starttime.CustomFormat = "yyyy-MM-dd";
            this.dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_starttime.Location = new System.Drawing.Point(119, 30);
            this.dtp_starttime.Name = "dtp_starttime";
            this.dtp_starttime.Size = new System.Drawing.Size(121, 21);
            this.dtp_starttime.TabIndex = 2;
            // 
            // dtp_endtime
            // 
            this.dtp_endtime.CustomFormat = "yyyy-MM-dd";
            this.dtp_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_endtime.Location = new System.Drawing.Point(353, 30);
            this.dtp_endtime.Name = "dtp_endtime";
            this.dtp_endtime.Size = new System.Drawing.Size(121, 21);
            this.dtp_endtime.TabIndex = 2;
            // 
            // item_ico_4
            // 
            this.item_ico_4.AutoSize = true;
            this.item_ico_4.Location = new System.Drawing.Point(51, 195);
            this.item_ico_4.Margin = new System.Windows.Forms.Padding(0);
            this.item_ico_4.Name = "item_ico_4";
            this.item_ico_4.Size = new System.Drawing.Size(65, 12);
            this.item_ico_4.TabIndex = 1;
            this.item_ico_4.Text = "item_ico_4";
            this.item_ico_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_ico_3
            // 
            this.item_ico_3.AutoSize = true;
            this.item_ico_3.Location = new System.Drawing.Point(51, 156);
            this.item_ico_3.Margin = new System.Windows.Forms.Padding(0);
            this.item_ico_3.Name = "item_ico_3";
            this.item_ico_3.Size = new System.Drawing.Size(65, 12);
            this.item_ico_3.TabIndex = 1;
            this.item_ico_3.Text = "item_ico_3";
            this.item_ico_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_ico_2
            // 
            this.item_ico_2.AutoSize = true;
            this.item_ico_2.Location = new System.Drawing.Point(51, 109);
            this.item_ico_2.Margin = new System.Windows.Forms.Padding(0);
            this.item_ico_2.Name = "item_ico_2";
            this.item_ico_2.Size = new System.Drawing.Size(65, 12);
            this.item_ico_2.TabIndex = 1;
            this.item_ico_2.Text = "item_ico_2";
            this.item_ico_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_caileimingxi
            // 
            this.item_caileimingxi.AutoSize = true;
            this.item_caileimingxi.Location = new System.Drawing.Point(126, 195);
            this.item_caileimingxi.Margin = new System.Windows.Forms.Padding(0);
            this.item_caileimingxi.Name = "item_caileimingxi";
            this.item_caileimingxi.Size = new System.Drawing.Size(65, 12);
            this.item_caileimingxi.TabIndex = 0;
            this.item_caileimingxi.Text = "item_ico_1";
            this.item_caileimingxi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_caipingmingxi
            // 
            this.item_caipingmingxi.AutoSize = true;
            this.item_caipingmingxi.Location = new System.Drawing.Point(126, 156);
            this.item_caipingmingxi.Margin = new System.Windows.Forms.Padding(0);
            this.item_caipingmingxi.Name = "item_caipingmingxi";
            this.item_caipingmingxi.Size = new System.Drawing.Size(65, 12);
            this.item_caipingmingxi.TabIndex = 0;
            this.item_caipingmingxi.Text = "item_ico_1";
            this.item_caipingmingxi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_riyingyeshouru
            // 
            this.item_riyingyeshouru.AutoSize = true;
            this.item_riyingyeshouru.Location = new System.Drawing.Point(126, 109);
            this.item_riyingyeshouru.Margin = new System.Windows.Forms.Padding(0);
            this.item_riyingyeshouru.Name = "item_riyingyeshouru";
            this.item_riyingyeshouru.Size = new System.Drawing.Size(65, 12);
            this.item_riyingyeshouru.TabIndex = 0;
            this.item_riyingyeshouru.Text = "item_ico_1";
            this.item_riyingyeshouru.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_yingyezhonghe
            // 
            this.item_yingyezhonghe.AutoSize = true;
            this.item_yingyezhonghe.Location = new System.Drawing.Point(126, 66);
            this.item_yingyezhonghe.Margin = new System.Windows.Forms.Padding(0);
            this.item_yingyezhonghe.Name = "item_yingyezhonghe";
            this.item_yingyezhonghe.Size = new System.Drawing.Size(65, 12);
            this.item_yingyezhonghe.TabIndex = 0;
            this.item_yingyezhonghe.Text = "item_ico_1";
            this.item_yingyezhonghe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(285, 34);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "结束时间：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(51, 34);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "开始时间：";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // item_ico_1
            // 
            this.item_ico_1.AutoSize = true;
            this.item_ico_1.Location = new System.Drawing.Point(51, 66);
            this.item_ico_1.Margin = new System.Windows.Forms.Padding(0);
            this.item_ico_1.Name = "item_ico_1";
            this.item_ico_1.Size = new System.Drawing.Size(65, 12);
            this.item_ico_1.TabIndex = 0;
            this.item_ico_1.Text = "item_ico_1";
            this.item_ico_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_baobiao_xiaopiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtp_endtime);
            this.Controls.Add(this.dtp_starttime);
            this.Controls.Add(this.item_ico_4);
            this.Controls.Add(this.item_ico_3);
            this.Controls.Add(this.item_ico_2);
            this.Controls.Add(this.item_caileimingxi);
            this.Controls.Add(this.item_caipingmingxi);
            this.Controls.Add(this.item_riyingyeshouru);
            this.Controls.Add(this.item_yingyezhonghe);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.item_ico_1);
            this.Name = "sub_baobiao_xiaopiao";
            this.Size = new System.Drawing.Size(561, 404);
            this.Load += new System.EventHandler(this.sub_baobiao_xiaopiao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel item_ico_1;
        private CommonClass.myLabel item_ico_2;
        private CommonClass.myLabel item_ico_3;
        private CommonClass.myLabel item_yingyezhonghe;
        private CommonClass.myLabel item_riyingyeshouru;
        private CommonClass.myLabel item_caipingmingxi;
        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel myLabel2;
        private System.Windows.Forms.DateTimePicker dtp_starttime;
        private System.Windows.Forms.DateTimePicker dtp_endtime;
        private CommonClass.myLabel item_caileimingxi;
        private CommonClass.myLabel item_ico_4;
    }
}
