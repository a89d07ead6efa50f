namespace evdarix
{
    partial class sub_SheZhi_other_v2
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
            this.gb_workday = new System.Windows.Forms.GroupBox();
            this.lb_begintime = new CommonClass.myLabel();
            this.dtp_begintime = new System.Windows.Forms.DateTimePicker();
            this.btn_workday_save = new CommonClass.myLabel();
            this.gb_fuwufei = new System.Windows.Forms.GroupBox();
            this.dgv_fuwufei = new System.Windows.Forms.DataGridView();
            this.col_sjclname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_starttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_endtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_baifenbi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_fuwufei_save = new CommonClass.myLabel();
            this.gb_workday.SuspendLayout();
            this.gb_fuwufei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fuwufei)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_workday
            // 
            this.gb_workday.Controls.Add(this.btn_workday_save);
            this.gb_workday.Controls.Add(this.dtp_begintime);
            this.gb_workday.Controls.Add(this.lb_begintime);
            this.gb_workday.Location = new System.Drawing.Point(20, 20);
            this.gb_workday.Name = "gb_workday";
            this.gb_workday.Size = new System.Drawing.Size(920, 100);
            this.gb_workday.TabIndex = 0;
            this.gb_workday.TabStop = false;
            this.gb_workday.Text = "设置营业时间";
            // 
            // lb_begintime
            // 
            this.lb_begintime.AutoSize = true;
            this.lb_begintime.Location = new System.Drawing.Point(140, 40);
            this.lb_begintime.Margin = new System.Windows.Forms.Padding(0);
            this.lb_begintime.Name = "lb_begintime";
            this.lb_begintime.Size = new System.Drawing.Size(161, 12);
            this.lb_begintime.TabIndex = 0;
            this.lb_begintime.Text = "每个营业日的开始时间（时:分）：";
            this.lb_begintime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtp_begintime
            // 
            this.dtp_begintime.CustomFormat = "HH:mm";
            this.dtp_begintime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_begintime.Location = new System.Drawing.Point(311, 36);
            this.dtp_begintime.Name = "dtp_begintime";
            this.dtp_begintime.ShowUpDown = true;
            this.dtp_begintime.Size = new System.Drawing.Size(100, 21);
            this.dtp_begintime.TabIndex = 1;
            // 
            // btn_workday_save
            // 
            this.btn_workday_save.AutoSize = true;
            this.btn_workday_save.Location = new System.Drawing.Point(630, 40);
            this.btn_workday_save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_workday_save.Name = "btn_workday_save";
            this.btn_workday_save.Size = new System.Drawing.Size(59, 12);
            this.btn_workday_save.TabIndex = 2;
            this.btn_workday_save.Text = "myLabel2";
            this.btn_workday_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_fuwufei
            // 
            this.gb_fuwufei.Controls.Add(this.btn_fuwufei_save);
            this.gb_fuwufei.Controls.Add(this.dgv_fuwufei);
            this.gb_fuwufei.Location = new System.Drawing.Point(20, 140);
            this.gb_fuwufei.Name = "gb_fuwufei";
            this.gb_fuwufei.Size = new System.Drawing.Size(920, 500);
            this.gb_fuwufei.TabIndex = 3;
            this.gb_fuwufei.TabStop = false;
            this.gb_fuwufei.Text = "设置服务费";
            // 
            // dgv_fuwufei
            // 
            this.dgv_fuwufei.AllowUserToAddRows = false;
            this.dgv_fuwufei.AllowUserToDeleteRows = false;
            this.dgv_fuwufei.AllowUserToOrderColumns = false;
            this.dgv_fuwufei.BackgroundColor = System.Drawing.Color.White;
            this.dgv_fuwufei.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_fuwufei.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_sjclname,
            this.col_starttime,
            this.col_endtime,
            this.col_baifenbi});
            this.dgv_fuwufei.Location = new System.Drawing.Point(140, 40);
            this.dgv_fuwufei.MultiSelect = false;
            this.dgv_fuwufei.Name = "dgv_fuwufei";
            this.dgv_fuwufei.RowHeadersVisible = false;
            this.dgv_fuwufei.RowTemplate.Height = 23;
            this.dgv_fuwufei.Size = new System.Drawing.Size(640, 400);
            this.dgv_fuwufei.TabIndex = 4;
            // 
            // col_sjclname
            // 
            this.col_sjclname.HeaderText = "菜类";
            this.col_sjclname.Name = "col_sjclname";
            this.col_sjclname.ReadOnly = true;
            this.col_sjclname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_starttime
            // 
            this.col_starttime.HeaderText = "开始时间（时:分）";
            this.col_starttime.MaxInputLength = 5;
            this.col_starttime.Name = "col_starttime";
            this.col_starttime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_endtime
            // 
            this.col_endtime.HeaderText = "结束时间（时:分）";
            this.col_endtime.MaxInputLength = 5;
            this.col_endtime.Name = "col_endtime";
            this.col_endtime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_baifenbi
            // 
            this.col_baifenbi.HeaderText = "服务费（%）";
            this.col_baifenbi.MaxInputLength = 6;
            this.col_baifenbi.Name = "col_baifenbi";
            this.col_baifenbi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_fuwufei_save
            // 
            this.btn_fuwufei_save.AutoSize = true;
            this.btn_fuwufei_save.Location = new System.Drawing.Point(630, 455);
            this.btn_fuwufei_save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_fuwufei_save.Name = "btn_fuwufei_save";
            this.btn_fuwufei_save.Size = new System.Drawing.Size(59, 12);
            this.btn_fuwufei_save.TabIndex = 5;
            this.btn_fuwufei_save.Text = "myLabel3";
            this.btn_fuwufei_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_SheZhi_other_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_fuwufei);
            this.Controls.Add(this.gb_workday);
            this.Name = "sub_SheZhi_other_v2";
            this.Size = new System.Drawing.Size(960, 660);
            this.Load += new System.EventHandler(this.sub_SheZhi_other_v2_Load);
            this.gb_workday.ResumeLayout(false);
            this.gb_workday.PerformLayout();
            this.gb_fuwufei.ResumeLayout(false);
            this.gb_fuwufei.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fuwufei)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_workday;
        private CommonClass.myLabel lb_begintime;
        private System.Windows.Forms.DateTimePicker dtp_begintime;
        private CommonClass.myLabel btn_workday_save;
        private System.Windows.Forms.GroupBox gb_fuwufei;
        private System.Windows.Forms.DataGridView dgv_fuwufei;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sjclname;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_starttime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_endtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_baifenbi;
        private CommonClass.myLabel btn_fuwufei_save;
    }
}
