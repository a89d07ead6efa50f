namespace evdarix
{
    partial class baobiao_yuebaobiao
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
            baobiao_detail_pl = new System.Windows.Forms.Panel();
            workbtns_pl = new System.Windows.Forms.Panel();
            btn_query = new CommonClass.myLabel();
            btns_pl = new System.Windows.Forms.Panel();
            requestparam_pl = new System.Windows.Forms.Panel();
            dtp_starttime = new System.Windows.Forms.DateTimePicker();
            dtp_endtime = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            order_new_lb_totalorders = new System.Windows.Forms.Label();
            order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer6 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            workbtns_pl.SuspendLayout();
            requestparam_pl.SuspendLayout();
            panel1.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            SuspendLayout();
            // 
            // baobiao_detail_pl
            // 
            baobiao_detail_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            baobiao_detail_pl.Location = new System.Drawing.Point(0, 0);
            baobiao_detail_pl.Name = "baobiao_detail_pl";
            baobiao_detail_pl.Size = new System.Drawing.Size(777, 153);
            baobiao_detail_pl.TabIndex = 0;
            // 
            // workbtns_pl
            // 
            workbtns_pl.Controls.Add(btn_query);
            workbtns_pl.Controls.Add(btns_pl);
            workbtns_pl.Location = new System.Drawing.Point(226, 3);
            workbtns_pl.Name = "workbtns_pl";
            workbtns_pl.Size = new System.Drawing.Size(537, 60);
            workbtns_pl.TabIndex = 0;
            // 
            // btn_query
            // 
            btn_query.Location = new System.Drawing.Point(17, 18);
            btn_query.Margin = new System.Windows.Forms.Padding(0);
            btn_query.Name = "btn_query";
            btn_query.Size = new System.Drawing.Size(41, 33);
            btn_query.TabIndex = 8;
            btn_query.Text = "myLabel1";
            // 
            // btns_pl
            // 
            btns_pl.Location = new System.Drawing.Point(371, 16);
            btns_pl.Name = "btns_pl";
            btns_pl.Size = new System.Drawing.Size(89, 25);
            btns_pl.TabIndex = 7;
            // 
            // requestparam_pl
            // 
            requestparam_pl.Controls.Add(dtp_starttime);
            requestparam_pl.Controls.Add(dtp_endtime);
            requestparam_pl.Controls.Add(label2);
            requestparam_pl.Controls.Add(label1);
            requestparam_pl.Location = new System.Drawing.Point(3, 3);
            requestparam_pl.Name = "requestparam_pl";
            requestparam_pl.Size = new System.Drawing.Size(217, 60);
            requestparam_pl.TabIndex = 0;
            // 
            // dtp_starttime
            // 
            dtp_starttime.CustomFormat = "yyyy-MM";
            dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtp_starttime.Location = new System.Drawing.Point(83, 9);
            dtp_starttime.Name = "dtp_starttime";
            dtp_starttime.Size = new System.Drawing.Size(122, 21);
            dtp_starttime.TabIndex = 1;
            // 
            // dtp_endtime
            // 
            dtp_endtime.CustomFormat = "yyyy-MM";
            dtp_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtp_endtime.Location = new System.Drawing.Point(83, 36);
            dtp_endtime.Name = "dtp_endtime";
            dtp_endtime.Size = new System.Drawing.Size(122, 21);
            dtp_endtime.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 39);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 0;
            label2.Text = "结束时间：";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 12);
            label1.TabIndex = 0;
            label1.Text = "年份：";
            // 
            // panel1
            // 
            panel1.Controls.Add(order_new_lb_totalorders);
            panel1.Controls.Add(order_new_cbb_currentpage);
            panel1.Controls.Add(order_new_llb_endpage);
            panel1.Controls.Add(order_new_llb_nextpage);
            panel1.Controls.Add(order_new_llb_prepage);
            panel1.Controls.Add(order_new_llb_firstpage);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(593, 58);
            panel1.TabIndex = 0;
            // 
            // order_new_lb_totalorders
            // 
            order_new_lb_totalorders.AutoSize = true;
            order_new_lb_totalorders.Location = new System.Drawing.Point(243, 18);
            order_new_lb_totalorders.Name = "order_new_lb_totalorders";
            order_new_lb_totalorders.Size = new System.Drawing.Size(41, 12);
            order_new_lb_totalorders.TabIndex = 8;
            order_new_lb_totalorders.Text = "label1";
            // 
            // order_new_cbb_currentpage
            // 
            order_new_cbb_currentpage.FormattingEnabled = true;
            order_new_cbb_currentpage.Location = new System.Drawing.Point(175, 14);
            order_new_cbb_currentpage.Name = "order_new_cbb_currentpage";
            order_new_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            order_new_cbb_currentpage.TabIndex = 7;
            order_new_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(order_new_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_new_llb_endpage
            // 
            order_new_llb_endpage.AutoSize = true;
            order_new_llb_endpage.LinkVisited = true;
            order_new_llb_endpage.Location = new System.Drawing.Point(140, 18);
            order_new_llb_endpage.Name = "order_new_llb_endpage";
            order_new_llb_endpage.Size = new System.Drawing.Size(29, 12);
            order_new_llb_endpage.TabIndex = 6;
            order_new_llb_endpage.TabStop = true;
            order_new_llb_endpage.Text = "末页";
            order_new_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            order_new_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(order_new_llb_endpage_LinkClicked);
            // 
            // order_new_llb_nextpage
            // 
            order_new_llb_nextpage.AutoSize = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_nextpage.Location = new System.Drawing.Point(93, 18);
            order_new_llb_nextpage.Name = "order_new_llb_nextpage";
            order_new_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            order_new_llb_nextpage.TabIndex = 3;
            order_new_llb_nextpage.TabStop = true;
            order_new_llb_nextpage.Text = "下一页";
            order_new_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            order_new_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(order_new_llb_nextpage_LinkClicked);
            // 
            // order_new_llb_prepage
            // 
            order_new_llb_prepage.AutoSize = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_prepage.Location = new System.Drawing.Point(47, 18);
            order_new_llb_prepage.Name = "order_new_llb_prepage";
            order_new_llb_prepage.Size = new System.Drawing.Size(41, 12);
            order_new_llb_prepage.TabIndex = 4;
            order_new_llb_prepage.TabStop = true;
            order_new_llb_prepage.Text = "上一页";
            order_new_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            order_new_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(order_new_llb_prepage_LinkClicked);
            // 
            // order_new_llb_firstpage
            // 
            order_new_llb_firstpage.AutoSize = true;
            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_firstpage.Location = new System.Drawing.Point(12, 18);
            order_new_llb_firstpage.Name = "order_new_llb_firstpage";
            order_new_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            order_new_llb_firstpage.TabIndex = 5;
            order_new_llb_firstpage.TabStop = true;
            order_new_llb_firstpage.Text = "首页";
            order_new_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            order_new_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(order_new_llb_firstpage_LinkClicked);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer6);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(baobiao_detail_pl);
            splitContainer1.Size = new System.Drawing.Size(777, 215);
            splitContainer1.SplitterDistance = 58;
            splitContainer1.TabIndex = 1;
            // 
            // splitContainer6
            // 
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.Location = new System.Drawing.Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Panel1.Controls.Add(panel1);
            splitContainer6.Size = new System.Drawing.Size(777, 58);
            splitContainer6.SplitterDistance = 593;
            splitContainer6.TabIndex = 0;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(workbtns_pl);
            splitContainer2.Panel1.Controls.Add(requestparam_pl);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer1);
            splitContainer2.Size = new System.Drawing.Size(777, 290);
            splitContainer2.SplitterDistance = 71;
            splitContainer2.TabIndex = 4;
            // 
            // baobiao_yuebaobiao
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainer2);
            Name = "baobiao_yuebaobiao";
            Size = new System.Drawing.Size(777, 290);
            Load += new System.EventHandler(baobiao_yuebaobiao_Load);
            workbtns_pl.ResumeLayout(false);
            requestparam_pl.ResumeLayout(false);
            requestparam_pl.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel baobiao_detail_pl;
        private System.Windows.Forms.Panel workbtns_pl;
        private System.Windows.Forms.Panel requestparam_pl;
        private System.Windows.Forms.DateTimePicker dtp_starttime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label order_new_lb_totalorders;
        private System.Windows.Forms.ComboBox order_new_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_new_llb_endpage;
        private System.Windows.Forms.LinkLabel order_new_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_new_llb_prepage;
        private System.Windows.Forms.LinkLabel order_new_llb_firstpage;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DateTimePicker dtp_endtime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel btns_pl;
        private CommonClass.myLabel btn_query;
    }
}
