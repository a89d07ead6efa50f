namespace evdarix.yuding
{
    partial class sub_yuding_record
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
            this.query_pl = new System.Windows.Forms.Panel();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.cbb_state = new System.Windows.Forms.ComboBox();
            this.btn_query = new CommonClass.myLabel();
            this.btn_set = new CommonClass.myLabel();
            this.yuding_pl = new System.Windows.Forms.Panel();
            this.page_pl = new System.Windows.Forms.Panel();
            this.edit_pl = new System.Windows.Forms.Panel();
            this.lb_name = new CommonClass.myLabel();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.lb_tel = new CommonClass.myLabel();
            this.tb_tel = new System.Windows.Forms.TextBox();
            this.lb_renshu = new CommonClass.myLabel();
            this.nud_renshu = new System.Windows.Forms.NumericUpDown();
            this.lb_time = new CommonClass.myLabel();
            this.dtp_time = new System.Windows.Forms.DateTimePicker();
            this.lb_beizhu = new CommonClass.myLabel();
            this.tb_beizhu = new System.Windows.Forms.TextBox();
            this.lb_desk = new CommonClass.myLabel();
            this.dgv_desk = new System.Windows.Forms.DataGridView();
            this.btn_save = new CommonClass.myLabel();
            this.query_pl.SuspendLayout();
            this.edit_pl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_renshu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_desk)).BeginInit();
            this.SuspendLayout();
            // 
            // query_pl
            // 
            this.query_pl.Controls.Add(this.dtp_date);
            this.query_pl.Controls.Add(this.cbb_state);
            this.query_pl.Controls.Add(this.btn_query);
            this.query_pl.Controls.Add(this.btn_set);
            this.query_pl.Location = new System.Drawing.Point(0, 0);
            this.query_pl.Name = "query_pl";
            this.query_pl.Size = new System.Drawing.Size(600, 60);
            this.query_pl.TabIndex = 0;
            // 
            // dtp_date
            // 
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_date.CustomFormat = "yyyy-MM-dd";
            this.dtp_date.Location = new System.Drawing.Point(15, 18);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(130, 21);
            this.dtp_date.TabIndex = 0;
            // 
            // cbb_state
            // 
            this.cbb_state.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_state.FormattingEnabled = true;
            this.cbb_state.Items.AddRange(new object[] {
            "全部",
            "客未到",
            "客已到",
            "预订时间已过,顾客未到"});
            this.cbb_state.Location = new System.Drawing.Point(160, 18);
            this.cbb_state.Name = "cbb_state";
            this.cbb_state.Size = new System.Drawing.Size(170, 20);
            this.cbb_state.TabIndex = 1;
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(345, 0);
            this.btn_query.Margin = new System.Windows.Forms.Padding(0);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(60, 60);
            this.btn_query.TabIndex = 2;
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // btn_set
            // 
            this.btn_set.Location = new System.Drawing.Point(420, 10);
            this.btn_set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(150, 40);
            this.btn_set.TabIndex = 3;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // yuding_pl
            // 
            this.yuding_pl.BackColor = System.Drawing.Color.White;
            this.yuding_pl.Location = new System.Drawing.Point(0, 60);
            this.yuding_pl.Name = "yuding_pl";
            this.yuding_pl.Size = new System.Drawing.Size(600, 400);
            this.yuding_pl.TabIndex = 1;
            // 
            // page_pl
            // 
            this.page_pl.Location = new System.Drawing.Point(0, 460);
            this.page_pl.Name = "page_pl";
            this.page_pl.Size = new System.Drawing.Size(600, 40);
            this.page_pl.TabIndex = 2;
            // 
            // edit_pl
            // 
            this.edit_pl.Controls.Add(this.lb_name);
            this.edit_pl.Controls.Add(this.tb_name);
            this.edit_pl.Controls.Add(this.lb_tel);
            this.edit_pl.Controls.Add(this.tb_tel);
            this.edit_pl.Controls.Add(this.lb_renshu);
            this.edit_pl.Controls.Add(this.nud_renshu);
            this.edit_pl.Controls.Add(this.lb_time);
            this.edit_pl.Controls.Add(this.dtp_time);
            this.edit_pl.Controls.Add(this.lb_beizhu);
            this.edit_pl.Controls.Add(this.tb_beizhu);
            this.edit_pl.Controls.Add(this.lb_desk);
            this.edit_pl.Controls.Add(this.dgv_desk);
            this.edit_pl.Controls.Add(this.btn_save);
            this.edit_pl.Location = new System.Drawing.Point(600, 0);
            this.edit_pl.Name = "edit_pl";
            this.edit_pl.Size = new System.Drawing.Size(400, 500);
            this.edit_pl.TabIndex = 3;
            // 
            // lb_name
            // 
            this.lb_name.Location = new System.Drawing.Point(15, 20);
            this.lb_name.Margin = new System.Windows.Forms.Padding(0);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(90, 21);
            this.lb_name.TabIndex = 0;
            this.lb_name.Text = "姓名：";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(110, 20);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(200, 21);
            this.tb_name.TabIndex = 1;
            // 
            // lb_tel
            // 
            this.lb_tel.Location = new System.Drawing.Point(15, 55);
            this.lb_tel.Margin = new System.Windows.Forms.Padding(0);
            this.lb_tel.Name = "lb_tel";
            this.lb_tel.Size = new System.Drawing.Size(90, 21);
            this.lb_tel.TabIndex = 2;
            this.lb_tel.Text = "联系电话：";
            this.lb_tel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_tel
            // 
            this.tb_tel.Location = new System.Drawing.Point(110, 55);
            this.tb_tel.Name = "tb_tel";
            this.tb_tel.Size = new System.Drawing.Size(200, 21);
            this.tb_tel.TabIndex = 3;
            // 
            // lb_renshu
            // 
            this.lb_renshu.Location = new System.Drawing.Point(15, 90);
            this.lb_renshu.Margin = new System.Windows.Forms.Padding(0);
            this.lb_renshu.Name = "lb_renshu";
            this.lb_renshu.Size = new System.Drawing.Size(90, 21);
            this.lb_renshu.TabIndex = 4;
            this.lb_renshu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_renshu
            // 
            this.nud_renshu.Location = new System.Drawing.Point(110, 90);
            this.nud_renshu.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nud_renshu.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_renshu.Name = "nud_renshu";
            this.nud_renshu.Size = new System.Drawing.Size(80, 21);
            this.nud_renshu.TabIndex = 5;
            this.nud_renshu.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lb_time
            // 
            this.lb_time.Location = new System.Drawing.Point(15, 125);
            this.lb_time.Margin = new System.Windows.Forms.Padding(0);
            this.lb_time.Name = "lb_time";
            this.lb_time.Size = new System.Drawing.Size(90, 21);
            this.lb_time.TabIndex = 6;
            this.lb_time.Text = "预订时间：";
            this.lb_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtp_time
            // 
            this.dtp_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_time.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_time.Location = new System.Drawing.Point(110, 125);
            this.dtp_time.Name = "dtp_time";
            this.dtp_time.Size = new System.Drawing.Size(200, 21);
            this.dtp_time.TabIndex = 7;
            // 
            // lb_beizhu
            // 
            this.lb_beizhu.Location = new System.Drawing.Point(15, 160);
            this.lb_beizhu.Margin = new System.Windows.Forms.Padding(0);
            this.lb_beizhu.Name = "lb_beizhu";
            this.lb_beizhu.Size = new System.Drawing.Size(90, 21);
            this.lb_beizhu.TabIndex = 8;
            this.lb_beizhu.Text = "备注：";
            this.lb_beizhu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_beizhu
            // 
            this.tb_beizhu.Location = new System.Drawing.Point(110, 160);
            this.tb_beizhu.Name = "tb_beizhu";
            this.tb_beizhu.Size = new System.Drawing.Size(200, 21);
            this.tb_beizhu.TabIndex = 9;
            // 
            // lb_desk
            // 
            this.lb_desk.Location = new System.Drawing.Point(15, 195);
            this.lb_desk.Margin = new System.Windows.Forms.Padding(0);
            this.lb_desk.Name = "lb_desk";
            this.lb_desk.Size = new System.Drawing.Size(90, 21);
            this.lb_desk.TabIndex = 10;
            this.lb_desk.Text = "预订桌台：";
            this.lb_desk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgv_desk
            // 
            this.dgv_desk.AllowUserToAddRows = false;
            this.dgv_desk.AllowUserToDeleteRows = false;
            this.dgv_desk.BackgroundColor = System.Drawing.Color.White;
            this.dgv_desk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_desk.Location = new System.Drawing.Point(15, 225);
            this.dgv_desk.MultiSelect = false;
            this.dgv_desk.Name = "dgv_desk";
            this.dgv_desk.RowHeadersVisible = false;
            this.dgv_desk.RowTemplate.Height = 23;
            this.dgv_desk.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_desk.Size = new System.Drawing.Size(370, 200);
            this.dgv_desk.TabIndex = 11;
            this.dgv_desk.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_desk_CellContentClick);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(235, 440);
            this.btn_save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(150, 40);
            this.btn_save.TabIndex = 12;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // sub_yuding_record
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.query_pl);
            this.Controls.Add(this.yuding_pl);
            this.Controls.Add(this.page_pl);
            this.Controls.Add(this.edit_pl);
            this.Name = "sub_yuding_record";
            this.Size = new System.Drawing.Size(1000, 500);
            this.Load += new System.EventHandler(this.sub_yuding_record_Load);
            this.query_pl.ResumeLayout(false);
            this.edit_pl.ResumeLayout(false);
            this.edit_pl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_renshu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_desk)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel query_pl;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private System.Windows.Forms.ComboBox cbb_state;
        private CommonClass.myLabel btn_query;
        private CommonClass.myLabel btn_set;
        private System.Windows.Forms.Panel yuding_pl;
        private System.Windows.Forms.Panel page_pl;
        private System.Windows.Forms.Panel edit_pl;
        private CommonClass.myLabel lb_name;
        private System.Windows.Forms.TextBox tb_name;
        private CommonClass.myLabel lb_tel;
        private System.Windows.Forms.TextBox tb_tel;
        private CommonClass.myLabel lb_renshu;
        private System.Windows.Forms.NumericUpDown nud_renshu;
        private CommonClass.myLabel lb_time;
        private System.Windows.Forms.DateTimePicker dtp_time;
        private CommonClass.myLabel lb_beizhu;
        private System.Windows.Forms.TextBox tb_beizhu;
        private CommonClass.myLabel lb_desk;
        private System.Windows.Forms.DataGridView dgv_desk;
        private CommonClass.myLabel btn_save;
    }
}
