namespace evdarix
{
    partial class sub_ZaiXianDianDan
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.lb_shopname = new System.Windows.Forms.Label();
            this.btn_order_details = new System.Windows.Forms.Button();
            this.btn_report_month = new System.Windows.Forms.Button();
            this.btn_report_day = new System.Windows.Forms.Button();
            this.btn_getneworders = new System.Windows.Forms.Button();
            this.tbc_orders = new System.Windows.Forms.TabControl();
            this.tbp_neworder = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.order_new_lb_totalorders = new System.Windows.Forms.Label();
            this.order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.pl_order_new = new System.Windows.Forms.Panel();
            this.tbp_order_ok = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.order_ok_lb_totalorders = new System.Windows.Forms.Label();
            this.order_ok_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_ok_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_ok_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_ok_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_ok_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.pl_order_ok = new System.Windows.Forms.Panel();
            this.tbp_order_cancel = new System.Windows.Forms.TabPage();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.order_cancel_lb_totalorders = new System.Windows.Forms.Label();
            this.order_cancel_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_cancel_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_cancel_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_cancel_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_cancel_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.pl_order_cancel = new System.Windows.Forms.Panel();
            this.cms_orders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rightMenu_order_details = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tbc_orders.SuspendLayout();
            this.tbp_neworder.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tbp_order_ok.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tbp_order_cancel.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.cms_orders.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.lb_shopname);
            this.splitContainer5.Panel1.Controls.Add(this.btn_order_details);
            this.splitContainer5.Panel1.Controls.Add(this.btn_report_month);
            this.splitContainer5.Panel1.Controls.Add(this.btn_report_day);
            this.splitContainer5.Panel1.Controls.Add(this.btn_getneworders);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.tbc_orders);
            this.splitContainer5.Size = new System.Drawing.Size(417, 435);
            this.splitContainer5.SplitterDistance = 64;
            this.splitContainer5.TabIndex = 2;
            // 
            // lb_shopname
            // 
            this.lb_shopname.AutoSize = true;
            this.lb_shopname.Location = new System.Drawing.Point(12, 43);
            this.lb_shopname.Name = "lb_shopname";
            this.lb_shopname.Size = new System.Drawing.Size(29, 12);
            this.lb_shopname.TabIndex = 2;
            this.lb_shopname.Text = "店名";
            // 
            // btn_order_details
            // 
            this.btn_order_details.Location = new System.Drawing.Point(83, 9);
            this.btn_order_details.Name = "btn_order_details";
            this.btn_order_details.Size = new System.Drawing.Size(86, 25);
            this.btn_order_details.TabIndex = 1;
            this.btn_order_details.Text = "查看订单详情";
            this.btn_order_details.UseVisualStyleBackColor = true;
            this.btn_order_details.Click += new System.EventHandler(this.btn_order_details_Click);
            // 
            // btn_report_month
            // 
            this.btn_report_month.Location = new System.Drawing.Point(254, 9);
            this.btn_report_month.Name = "btn_report_month";
            this.btn_report_month.Size = new System.Drawing.Size(73, 25);
            this.btn_report_month.TabIndex = 1;
            this.btn_report_month.Text = "导出月报表";
            this.btn_report_month.UseVisualStyleBackColor = true;
            this.btn_report_month.Click += new System.EventHandler(this.btn_report_month_Click);
            // 
            // btn_report_day
            // 
            this.btn_report_day.Location = new System.Drawing.Point(175, 9);
            this.btn_report_day.Name = "btn_report_day";
            this.btn_report_day.Size = new System.Drawing.Size(73, 25);
            this.btn_report_day.TabIndex = 1;
            this.btn_report_day.Text = "导出日报表";
            this.btn_report_day.UseVisualStyleBackColor = true;
            this.btn_report_day.Click += new System.EventHandler(this.btn_report_day_Click);
            // 
            // btn_getneworders
            // 
            this.btn_getneworders.Location = new System.Drawing.Point(4, 9);
            this.btn_getneworders.Name = "btn_getneworders";
            this.btn_getneworders.Size = new System.Drawing.Size(73, 25);
            this.btn_getneworders.TabIndex = 1;
            this.btn_getneworders.Text = "获取新订单";
            this.btn_getneworders.UseVisualStyleBackColor = true;
            this.btn_getneworders.Click += new System.EventHandler(this.btn_getneworders_Click);
            // 
            // tbc_orders
            // 
            this.tbc_orders.Controls.Add(this.tbp_neworder);
            this.tbc_orders.Controls.Add(this.tbp_order_ok);
            this.tbc_orders.Controls.Add(this.tbp_order_cancel);
            this.tbc_orders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_orders.Location = new System.Drawing.Point(0, 0);
            this.tbc_orders.Name = "tbc_orders";
            this.tbc_orders.SelectedIndex = 0;
            this.tbc_orders.Size = new System.Drawing.Size(413, 363);
            this.tbc_orders.TabIndex = 0;
            this.tbc_orders.SelectedIndexChanged += new System.EventHandler(this.tbc_orders_SelectedIndexChanged);
            // 
            // tbp_neworder
            // 
            this.tbp_neworder.Controls.Add(this.splitContainer6);
            this.tbp_neworder.Location = new System.Drawing.Point(4, 21);
            this.tbp_neworder.Name = "tbp_neworder";
            this.tbp_neworder.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_neworder.Size = new System.Drawing.Size(405, 338);
            this.tbp_neworder.TabIndex = 0;
            this.tbp_neworder.Tag = "tbp_neworder";
            this.tbp_neworder.Text = "新订单";
            this.tbp_neworder.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(3, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.order_new_lb_totalorders);
            this.splitContainer6.Panel1.Controls.Add(this.order_new_cbb_currentpage);
            this.splitContainer6.Panel1.Controls.Add(this.order_new_llb_endpage);
            this.splitContainer6.Panel1.Controls.Add(this.order_new_llb_nextpage);
            this.splitContainer6.Panel1.Controls.Add(this.order_new_llb_prepage);
            this.splitContainer6.Panel1.Controls.Add(this.order_new_llb_firstpage);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.pl_order_new);
            this.splitContainer6.Size = new System.Drawing.Size(399, 332);
            this.splitContainer6.SplitterDistance = 29;
            this.splitContainer6.TabIndex = 1;
            // 
            // order_new_lb_totalorders
            // 
            this.order_new_lb_totalorders.AutoSize = true;
            this.order_new_lb_totalorders.Location = new System.Drawing.Point(236, 9);
            this.order_new_lb_totalorders.Name = "order_new_lb_totalorders";
            this.order_new_lb_totalorders.Size = new System.Drawing.Size(41, 12);
            this.order_new_lb_totalorders.TabIndex = 2;
            this.order_new_lb_totalorders.Text = "label1";
            // 
            // order_new_cbb_currentpage
            // 
            this.order_new_cbb_currentpage.FormattingEnabled = true;
            this.order_new_cbb_currentpage.Location = new System.Drawing.Point(168, 5);
            this.order_new_cbb_currentpage.Name = "order_new_cbb_currentpage";
            this.order_new_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            this.order_new_cbb_currentpage.TabIndex = 1;
            this.order_new_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(this.order_new_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_new_llb_endpage
            // 
            this.order_new_llb_endpage.AutoSize = true;
            this.order_new_llb_endpage.Location = new System.Drawing.Point(133, 9);
            this.order_new_llb_endpage.Name = "order_new_llb_endpage";
            this.order_new_llb_endpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_endpage.TabIndex = 0;
            this.order_new_llb_endpage.TabStop = true;
            this.order_new_llb_endpage.Text = "末页";
            this.order_new_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_endpage_LinkClicked);
            // 
            // order_new_llb_nextpage
            // 
            this.order_new_llb_nextpage.AutoSize = true;
            this.order_new_llb_nextpage.Location = new System.Drawing.Point(86, 9);
            this.order_new_llb_nextpage.Name = "order_new_llb_nextpage";
            this.order_new_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_nextpage.TabIndex = 0;
            this.order_new_llb_nextpage.TabStop = true;
            this.order_new_llb_nextpage.Text = "下一页";
            this.order_new_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_nextpage_LinkClicked);
            // 
            // order_new_llb_prepage
            // 
            this.order_new_llb_prepage.AutoSize = true;
            this.order_new_llb_prepage.Location = new System.Drawing.Point(40, 9);
            this.order_new_llb_prepage.Name = "order_new_llb_prepage";
            this.order_new_llb_prepage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_prepage.TabIndex = 0;
            this.order_new_llb_prepage.TabStop = true;
            this.order_new_llb_prepage.Text = "上一页";
            this.order_new_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_prepage_LinkClicked);
            // 
            // order_new_llb_firstpage
            // 
            this.order_new_llb_firstpage.AutoSize = true;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_firstpage.Location = new System.Drawing.Point(5, 9);
            this.order_new_llb_firstpage.Name = "order_new_llb_firstpage";
            this.order_new_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_firstpage.TabIndex = 0;
            this.order_new_llb_firstpage.TabStop = true;
            this.order_new_llb_firstpage.Text = "首页";
            this.order_new_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_firstpage_LinkClicked);
            // 
            // pl_order_new
            // 
            this.pl_order_new.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pl_order_new.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_order_new.Location = new System.Drawing.Point(0, 0);
            this.pl_order_new.Name = "pl_order_new";
            this.pl_order_new.Size = new System.Drawing.Size(399, 299);
            this.pl_order_new.TabIndex = 0;
            // 
            // tbp_order_ok
            // 
            this.tbp_order_ok.Controls.Add(this.splitContainer7);
            this.tbp_order_ok.Location = new System.Drawing.Point(4, 21);
            this.tbp_order_ok.Name = "tbp_order_ok";
            this.tbp_order_ok.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_order_ok.Size = new System.Drawing.Size(405, 338);
            this.tbp_order_ok.TabIndex = 1;
            this.tbp_order_ok.Text = "已处理的订单";
            this.tbp_order_ok.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(3, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.order_ok_lb_totalorders);
            this.splitContainer7.Panel1.Controls.Add(this.order_ok_cbb_currentpage);
            this.splitContainer7.Panel1.Controls.Add(this.order_ok_llb_endpage);
            this.splitContainer7.Panel1.Controls.Add(this.order_ok_llb_nextpage);
            this.splitContainer7.Panel1.Controls.Add(this.order_ok_llb_prepage);
            this.splitContainer7.Panel1.Controls.Add(this.order_ok_llb_firstpage);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.pl_order_ok);
            this.splitContainer7.Size = new System.Drawing.Size(399, 332);
            this.splitContainer7.SplitterDistance = 29;
            this.splitContainer7.TabIndex = 2;
            // 
            // order_ok_lb_totalorders
            // 
            this.order_ok_lb_totalorders.AutoSize = true;
            this.order_ok_lb_totalorders.Location = new System.Drawing.Point(236, 9);
            this.order_ok_lb_totalorders.Name = "order_ok_lb_totalorders";
            this.order_ok_lb_totalorders.Size = new System.Drawing.Size(41, 12);
            this.order_ok_lb_totalorders.TabIndex = 2;
            this.order_ok_lb_totalorders.Text = "label1";
            // 
            // order_ok_cbb_currentpage
            // 
            this.order_ok_cbb_currentpage.FormattingEnabled = true;
            this.order_ok_cbb_currentpage.Location = new System.Drawing.Point(168, 5);
            this.order_ok_cbb_currentpage.Name = "order_ok_cbb_currentpage";
            this.order_ok_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            this.order_ok_cbb_currentpage.TabIndex = 1;
            this.order_ok_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(this.order_ok_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_ok_llb_endpage
            // 
            this.order_ok_llb_endpage.AutoSize = true;
            this.order_ok_llb_endpage.Location = new System.Drawing.Point(133, 9);
            this.order_ok_llb_endpage.Name = "order_ok_llb_endpage";
            this.order_ok_llb_endpage.Size = new System.Drawing.Size(29, 12);
            this.order_ok_llb_endpage.TabIndex = 0;
            this.order_ok_llb_endpage.TabStop = true;
            this.order_ok_llb_endpage.Text = "末页";
            this.order_ok_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_ok_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_ok_llb_endpage_LinkClicked);
            // 
            // order_ok_llb_nextpage
            // 
            this.order_ok_llb_nextpage.AutoSize = true;
            this.order_ok_llb_nextpage.Location = new System.Drawing.Point(86, 9);
            this.order_ok_llb_nextpage.Name = "order_ok_llb_nextpage";
            this.order_ok_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            this.order_ok_llb_nextpage.TabIndex = 0;
            this.order_ok_llb_nextpage.TabStop = true;
            this.order_ok_llb_nextpage.Text = "下一页";
            this.order_ok_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_ok_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_ok_llb_nextpage_LinkClicked);
            // 
            // order_ok_llb_prepage
            // 
            this.order_ok_llb_prepage.AutoSize = true;
            this.order_ok_llb_prepage.Location = new System.Drawing.Point(40, 9);
            this.order_ok_llb_prepage.Name = "order_ok_llb_prepage";
            this.order_ok_llb_prepage.Size = new System.Drawing.Size(41, 12);
            this.order_ok_llb_prepage.TabIndex = 0;
            this.order_ok_llb_prepage.TabStop = true;
            this.order_ok_llb_prepage.Text = "上一页";
            this.order_ok_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_ok_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_ok_llb_prepage_LinkClicked);
            // 
            // order_ok_llb_firstpage
            // 
            this.order_ok_llb_firstpage.AutoSize = true;
            this.order_ok_llb_firstpage.LinkVisited = true;
            this.order_ok_llb_firstpage.Location = new System.Drawing.Point(5, 9);
            this.order_ok_llb_firstpage.Name = "order_ok_llb_firstpage";
            this.order_ok_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            this.order_ok_llb_firstpage.TabIndex = 0;
            this.order_ok_llb_firstpage.TabStop = true;
            this.order_ok_llb_firstpage.Text = "首页";
            this.order_ok_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_ok_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_ok_llb_firstpage_LinkClicked);
            // 
            // pl_order_ok
            // 
            this.pl_order_ok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pl_order_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_order_ok.Location = new System.Drawing.Point(0, 0);
            this.pl_order_ok.Name = "pl_order_ok";
            this.pl_order_ok.Size = new System.Drawing.Size(399, 299);
            this.pl_order_ok.TabIndex = 0;
            // 
            // tbp_order_cancel
            // 
            this.tbp_order_cancel.Controls.Add(this.splitContainer8);
            this.tbp_order_cancel.Location = new System.Drawing.Point(4, 21);
            this.tbp_order_cancel.Name = "tbp_order_cancel";
            this.tbp_order_cancel.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_order_cancel.Size = new System.Drawing.Size(405, 338);
            this.tbp_order_cancel.TabIndex = 2;
            this.tbp_order_cancel.Text = "问题订单";
            this.tbp_order_cancel.UseVisualStyleBackColor = true;
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(3, 3);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.order_cancel_lb_totalorders);
            this.splitContainer8.Panel1.Controls.Add(this.order_cancel_cbb_currentpage);
            this.splitContainer8.Panel1.Controls.Add(this.order_cancel_llb_endpage);
            this.splitContainer8.Panel1.Controls.Add(this.order_cancel_llb_nextpage);
            this.splitContainer8.Panel1.Controls.Add(this.order_cancel_llb_prepage);
            this.splitContainer8.Panel1.Controls.Add(this.order_cancel_llb_firstpage);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.pl_order_cancel);
            this.splitContainer8.Size = new System.Drawing.Size(399, 332);
            this.splitContainer8.SplitterDistance = 29;
            this.splitContainer8.TabIndex = 2;
            // 
            // order_cancel_lb_totalorders
            // 
            this.order_cancel_lb_totalorders.AutoSize = true;
            this.order_cancel_lb_totalorders.Location = new System.Drawing.Point(236, 9);
            this.order_cancel_lb_totalorders.Name = "order_cancel_lb_totalorders";
            this.order_cancel_lb_totalorders.Size = new System.Drawing.Size(41, 12);
            this.order_cancel_lb_totalorders.TabIndex = 2;
            this.order_cancel_lb_totalorders.Text = "label1";
            // 
            // order_cancel_cbb_currentpage
            // 
            this.order_cancel_cbb_currentpage.FormattingEnabled = true;
            this.order_cancel_cbb_currentpage.Location = new System.Drawing.Point(168, 5);
            this.order_cancel_cbb_currentpage.Name = "order_cancel_cbb_currentpage";
            this.order_cancel_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            this.order_cancel_cbb_currentpage.TabIndex = 1;
            this.order_cancel_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(this.order_cancel_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_cancel_llb_endpage
            // 
            this.order_cancel_llb_endpage.AutoSize = true;
            this.order_cancel_llb_endpage.Location = new System.Drawing.Point(133, 9);
            this.order_cancel_llb_endpage.Name = "order_cancel_llb_endpage";
            this.order_cancel_llb_endpage.Size = new System.Drawing.Size(29, 12);
            this.order_cancel_llb_endpage.TabIndex = 0;
            this.order_cancel_llb_endpage.TabStop = true;
            this.order_cancel_llb_endpage.Text = "末页";
            this.order_cancel_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_cancel_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_cancel_llb_endpage_LinkClicked);
            // 
            // order_cancel_llb_nextpage
            // 
            this.order_cancel_llb_nextpage.AutoSize = true;
            this.order_cancel_llb_nextpage.Location = new System.Drawing.Point(86, 9);
            this.order_cancel_llb_nextpage.Name = "order_cancel_llb_nextpage";
            this.order_cancel_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            this.order_cancel_llb_nextpage.TabIndex = 0;
            this.order_cancel_llb_nextpage.TabStop = true;
            this.order_cancel_llb_nextpage.Text = "下一页";
            this.order_cancel_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_cancel_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_cancel_llb_nextpage_LinkClicked);
            // 
            // order_cancel_llb_prepage
            // 
            this.order_cancel_llb_prepage.AutoSize = true;
            this.order_cancel_llb_prepage.Location = new System.Drawing.Point(40, 9);
            this.order_cancel_llb_prepage.Name = "order_cancel_llb_prepage";
            this.order_cancel_llb_prepage.Size = new System.Drawing.Size(41, 12);
            this.order_cancel_llb_prepage.TabIndex = 0;
            this.order_cancel_llb_prepage.TabStop = true;
            this.order_cancel_llb_prepage.Text = "上一页";
            this.order_cancel_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_cancel_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_cancel_llb_prepage_LinkClicked);
            // 
            // order_cancel_llb_firstpage
            // 
            this.order_cancel_llb_firstpage.AutoSize = true;
            this.order_cancel_llb_firstpage.LinkVisited = true;
            this.order_cancel_llb_firstpage.Location = new System.Drawing.Point(5, 9);
            this.order_cancel_llb_firstpage.Name = "order_cancel_llb_firstpage";
            this.order_cancel_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            this.order_cancel_llb_firstpage.TabIndex = 0;
            this.order_cancel_llb_firstpage.TabStop = true;
            this.order_cancel_llb_firstpage.Text = "首页";
            this.order_cancel_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_cancel_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_cancel_llb_firstpage_LinkClicked);
            // 
            // pl_order_cancel
            // 
            this.pl_order_cancel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pl_order_cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_order_cancel.Location = new System.Drawing.Point(0, 0);
            this.pl_order_cancel.Name = "pl_order_cancel";
            this.pl_order_cancel.Size = new System.Drawing.Size(399, 299);
            this.pl_order_cancel.TabIndex = 0;
            // 
            // cms_orders
            // 
            this.cms_orders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_order_details});
            this.cms_orders.Name = "cms_orders";
            this.cms_orders.Size = new System.Drawing.Size(119, 26);
            // 
            // rightMenu_order_details
            // 
            this.rightMenu_order_details.Name = "rightMenu_order_details";
            this.rightMenu_order_details.Size = new System.Drawing.Size(118, 22);
            this.rightMenu_order_details.Text = "查看详情";
            this.rightMenu_order_details.Click += new System.EventHandler(this.rightMenu_order_details_Click);
            // 
            // sub_ZaiXianDianDan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer5);
            this.Name = "sub_ZaiXianDianDan";
            this.Size = new System.Drawing.Size(417, 435);
            this.Load += new System.EventHandler(this.sub_ZaiXianDianDan_Load);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.tbc_orders.ResumeLayout(false);
            this.tbp_neworder.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.tbp_order_ok.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel1.PerformLayout();
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.tbp_order_cancel.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.ResumeLayout(false);
            this.cms_orders.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Button btn_order_details;
        private System.Windows.Forms.Button btn_getneworders;
        private System.Windows.Forms.TabControl tbc_orders;
        private System.Windows.Forms.TabPage tbp_neworder;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Label order_new_lb_totalorders;
        private System.Windows.Forms.ComboBox order_new_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_new_llb_endpage;
        private System.Windows.Forms.LinkLabel order_new_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_new_llb_prepage;
        private System.Windows.Forms.LinkLabel order_new_llb_firstpage;
        private System.Windows.Forms.Panel pl_order_new;
        private System.Windows.Forms.TabPage tbp_order_ok;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Label order_ok_lb_totalorders;
        private System.Windows.Forms.ComboBox order_ok_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_ok_llb_endpage;
        private System.Windows.Forms.LinkLabel order_ok_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_ok_llb_prepage;
        private System.Windows.Forms.LinkLabel order_ok_llb_firstpage;
        private System.Windows.Forms.Panel pl_order_ok;
        private System.Windows.Forms.TabPage tbp_order_cancel;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.Label order_cancel_lb_totalorders;
        private System.Windows.Forms.ComboBox order_cancel_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_cancel_llb_endpage;
        private System.Windows.Forms.LinkLabel order_cancel_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_cancel_llb_prepage;
        private System.Windows.Forms.LinkLabel order_cancel_llb_firstpage;
        private System.Windows.Forms.Panel pl_order_cancel;
        private System.Windows.Forms.Button btn_report_month;
        private System.Windows.Forms.Button btn_report_day;
        private System.Windows.Forms.Label lb_shopname;
        private System.Windows.Forms.ContextMenuStrip cms_orders;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_order_details;
    }
}
