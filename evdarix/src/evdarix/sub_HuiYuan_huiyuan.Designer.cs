namespace evdarix
{
    partial class sub_HuiYuan_huiyuan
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.baobiao_detail_pl = new System.Windows.Forms.Panel();
            this.dtp_starttime = new System.Windows.Forms.DateTimePicker();
            this.requestparam_pl = new System.Windows.Forms.Panel();
            this.dtp_endtime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btns_pl = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.workbtns_pl = new System.Windows.Forms.Panel();
            this.btn_query = new CommonClass.myLabel();
            this.tb_condition = new System.Windows.Forms.TextBox();
            this.ccb_key = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.order_new_lb_totalorders = new System.Windows.Forms.Label();
            this.order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.requestparam_pl.SuspendLayout();
            this.workbtns_pl.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baobiao_detail_pl
            // 
            this.baobiao_detail_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baobiao_detail_pl.Location = new System.Drawing.Point(0, 0);
            this.baobiao_detail_pl.Name = "baobiao_detail_pl";
            this.baobiao_detail_pl.Size = new System.Drawing.Size(771, 245);
            this.baobiao_detail_pl.TabIndex = 0;
            // 
            // dtp_starttime
            // 
            this.dtp_starttime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_starttime.Location = new System.Drawing.Point(70, 9);
            this.dtp_starttime.Name = "dtp_starttime";
            this.dtp_starttime.Size = new System.Drawing.Size(144, 21);
            this.dtp_starttime.TabIndex = 1;
            // 
            // requestparam_pl
            // 
            this.requestparam_pl.Controls.Add(this.dtp_starttime);
            this.requestparam_pl.Controls.Add(this.dtp_endtime);
            this.requestparam_pl.Controls.Add(this.label2);
            this.requestparam_pl.Controls.Add(this.label1);
            this.requestparam_pl.Location = new System.Drawing.Point(3, 3);
            this.requestparam_pl.Name = "requestparam_pl";
            this.requestparam_pl.Size = new System.Drawing.Size(217, 60);
            this.requestparam_pl.TabIndex = 0;
            // 
            // dtp_endtime
            // 
            this.dtp_endtime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_endtime.Location = new System.Drawing.Point(70, 36);
            this.dtp_endtime.Name = "dtp_endtime";
            this.dtp_endtime.Size = new System.Drawing.Size(144, 21);
            this.dtp_endtime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "结束时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始时间：";
            // 
            // btns_pl
            // 
            this.btns_pl.Location = new System.Drawing.Point(411, 20);
            this.btns_pl.Name = "btns_pl";
            this.btns_pl.Size = new System.Drawing.Size(107, 25);
            this.btns_pl.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "包含：";
            // 
            // workbtns_pl
            // 
            this.workbtns_pl.Controls.Add(this.btn_query);
            this.workbtns_pl.Controls.Add(this.btns_pl);
            this.workbtns_pl.Controls.Add(this.tb_condition);
            this.workbtns_pl.Controls.Add(this.ccb_key);
            this.workbtns_pl.Controls.Add(this.label4);
            this.workbtns_pl.Controls.Add(this.label5);
            this.workbtns_pl.Controls.Add(this.label3);
            this.workbtns_pl.Location = new System.Drawing.Point(226, 5);
            this.workbtns_pl.Name = "workbtns_pl";
            this.workbtns_pl.Size = new System.Drawing.Size(533, 60);
            this.workbtns_pl.TabIndex = 0;
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(324, 18);
            this.btn_query.Margin = new System.Windows.Forms.Padding(0);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(60, 32);
            this.btn_query.TabIndex = 5;
            this.btn_query.Text = "myLabel1";
            this.btn_query.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_condition
            // 
            this.tb_condition.Location = new System.Drawing.Point(206, 29);
            this.tb_condition.Name = "tb_condition";
            this.tb_condition.Size = new System.Drawing.Size(99, 21);
            this.tb_condition.TabIndex = 2;
            // 
            // ccb_key
            // 
            this.ccb_key.FormattingEnabled = true;
            this.ccb_key.Location = new System.Drawing.Point(64, 30);
            this.ccb_key.Name = "ccb_key";
            this.ccb_key.Size = new System.Drawing.Size(89, 20);
            this.ccb_key.TabIndex = 1;
            this.ccb_key.Click += new System.EventHandler(this.ccb_key_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(257, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "选择一个字段作为关键字，查询包含内容的数据";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "关键字：";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.baobiao_detail_pl);
            this.splitContainer1.Size = new System.Drawing.Size(771, 295);
            this.splitContainer1.SplitterDistance = 46;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.panel1);
            this.splitContainer6.Size = new System.Drawing.Size(771, 46);
            this.splitContainer6.SplitterDistance = 552;
            this.splitContainer6.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.order_new_lb_totalorders);
            this.panel1.Controls.Add(this.order_new_cbb_currentpage);
            this.panel1.Controls.Add(this.order_new_llb_endpage);
            this.panel1.Controls.Add(this.order_new_llb_nextpage);
            this.panel1.Controls.Add(this.order_new_llb_prepage);
            this.panel1.Controls.Add(this.order_new_llb_firstpage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 46);
            this.panel1.TabIndex = 0;
            // 
            // order_new_lb_totalorders
            // 
            this.order_new_lb_totalorders.AutoSize = true;
            this.order_new_lb_totalorders.Location = new System.Drawing.Point(243, 18);
            this.order_new_lb_totalorders.Name = "order_new_lb_totalorders";
            this.order_new_lb_totalorders.Size = new System.Drawing.Size(41, 12);
            this.order_new_lb_totalorders.TabIndex = 8;
            this.order_new_lb_totalorders.Text = "label1";
            // 
            // order_new_cbb_currentpage
            // 
            this.order_new_cbb_currentpage.FormattingEnabled = true;
            this.order_new_cbb_currentpage.Location = new System.Drawing.Point(175, 14);
            this.order_new_cbb_currentpage.Name = "order_new_cbb_currentpage";
            this.order_new_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            this.order_new_cbb_currentpage.TabIndex = 7;
            this.order_new_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(this.order_new_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_new_llb_endpage
            // 
            this.order_new_llb_endpage.AutoSize = true;
            this.order_new_llb_endpage.LinkVisited = true;
            this.order_new_llb_endpage.Location = new System.Drawing.Point(140, 18);
            this.order_new_llb_endpage.Name = "order_new_llb_endpage";
            this.order_new_llb_endpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_endpage.TabIndex = 6;
            this.order_new_llb_endpage.TabStop = true;
            this.order_new_llb_endpage.Text = "末页";
            this.order_new_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_endpage_LinkClicked);
            // 
            // order_new_llb_nextpage
            // 
            this.order_new_llb_nextpage.AutoSize = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_nextpage.Location = new System.Drawing.Point(93, 18);
            this.order_new_llb_nextpage.Name = "order_new_llb_nextpage";
            this.order_new_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_nextpage.TabIndex = 3;
            this.order_new_llb_nextpage.TabStop = true;
            this.order_new_llb_nextpage.Text = "下一页";
            this.order_new_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_nextpage_LinkClicked);
            // 
            // order_new_llb_prepage
            // 
            this.order_new_llb_prepage.AutoSize = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_prepage.Location = new System.Drawing.Point(47, 18);
            this.order_new_llb_prepage.Name = "order_new_llb_prepage";
            this.order_new_llb_prepage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_prepage.TabIndex = 4;
            this.order_new_llb_prepage.TabStop = true;
            this.order_new_llb_prepage.Text = "上一页";
            this.order_new_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_prepage_LinkClicked);
            // 
            // order_new_llb_firstpage
            // 
            this.order_new_llb_firstpage.AutoSize = true;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_firstpage.Location = new System.Drawing.Point(12, 18);
            this.order_new_llb_firstpage.Name = "order_new_llb_firstpage";
            this.order_new_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_firstpage.TabIndex = 5;
            this.order_new_llb_firstpage.TabStop = true;
            this.order_new_llb_firstpage.Text = "首页";
            this.order_new_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_firstpage_LinkClicked);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.workbtns_pl);
            this.splitContainer2.Panel1.Controls.Add(this.requestparam_pl);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(771, 366);
            this.splitContainer2.SplitterDistance = 67;
            this.splitContainer2.TabIndex = 3;
            // 
            // sub_HuiYuan_huiyuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "sub_HuiYuan_huiyuan";
            this.Size = new System.Drawing.Size(771, 366);
            this.Load += new System.EventHandler(this.sub_HuiYuan_huiyuan_Load);
            this.requestparam_pl.ResumeLayout(false);
            this.requestparam_pl.PerformLayout();
            this.workbtns_pl.ResumeLayout(false);
            this.workbtns_pl.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel baobiao_detail_pl;
        private System.Windows.Forms.DateTimePicker dtp_starttime;
        private System.Windows.Forms.Panel requestparam_pl;
        private System.Windows.Forms.DateTimePicker dtp_endtime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private CommonClass.myLabel btn_query;
        private System.Windows.Forms.Panel btns_pl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel workbtns_pl;
        private System.Windows.Forms.TextBox tb_condition;
        private System.Windows.Forms.ComboBox ccb_key;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label order_new_lb_totalorders;
        private System.Windows.Forms.ComboBox order_new_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_new_llb_endpage;
        private System.Windows.Forms.LinkLabel order_new_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_new_llb_prepage;
        private System.Windows.Forms.LinkLabel order_new_llb_firstpage;
        private System.Windows.Forms.SplitContainer splitContainer2;



    }
}
