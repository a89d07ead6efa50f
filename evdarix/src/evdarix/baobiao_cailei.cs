/*
 * Shows a paged report grid filtered by a start/end time and an optional keyword on one chosen
 * column, and exports the full result to an Excel file. Load lays out the panels, then runs the
 * query, which selects page 0 in the page combo box; that selection calls getorders, which fetches
 * one page through processor.report_cailei and binds it to the grid. getorders then starts a
 * thread that waits, posts the total row count back to the UI and rebuilds the page combo box. It
 * sets flag_justfreshctl_order_new first, so the reselection only refreshes the paging links
 * instead of querying again. The Excel export reads every page on a worker thread and merges them
 * before writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    public class baobiao_cailei : UserControl
    {
        /// <summary>
        /// Parameterless delegate used to wrap the UI updates that the paging thread hands to
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();

        public baobiao_cailei()
        {
            InitializeComponent();

            // dgv_order_new is created by its field initializer, which runs before this
            // constructor body, so it can be configured here and then added to baobiao_detail_pl
            // after InitializeComponent has created that panel.
            dgv_order_new.ReadOnly = true;
            dgv_order_new.BackgroundColor = Color.White;
            dgv_order_new.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_order_new.AllowUserToAddRows = false;
            dgv_order_new.AllowUserToDeleteRows = false;
            dgv_order_new.AllowUserToOrderColumns = true;
            dgv_order_new.MultiSelect = false;
            dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_new.Dock = DockStyle.Fill;
            dgv_order_new.Location = new Point(0, 0);
            dgv_order_new.RowTemplate.Height = 23;
            dgv_order_new.TabIndex = 0;
            // These handlers are attached in code because the grid is not part of the designer
            // code.
            dgv_order_new.CurrentCellChanged += new EventHandler(dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick +=new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);
            
            
            this.baobiao_detail_pl.Controls.Add(this.dgv_order_new);

            // Each picker's value comes from formatting the current time with a commonDefine
            // pattern and parsing the text back into a DateTime.
            dtp_starttime.Value = DateTime.Parse(DateTime.Now.ToString(commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(DateTime.Now.ToString(commonDefine.dateTime_formatString_today_end));
        }

        #region 组件设计器生成的代码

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
            this.baobiao_detail_pl = new System.Windows.Forms.Panel();
            this.tb_condition = new System.Windows.Forms.TextBox();
            this.ccb_key = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.order_new_lb_totalorders = new System.Windows.Forms.Label();
            this.order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.requestparam_pl = new System.Windows.Forms.Panel();
            this.dtp_starttime = new System.Windows.Forms.DateTimePicker();
            this.dtp_endtime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.workbtns_pl = new System.Windows.Forms.Panel();
            this.btns_pl = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btn_query = new CommonClass.myLabel();
            this.panel1.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.requestparam_pl.SuspendLayout();
            this.workbtns_pl.SuspendLayout();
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
            this.baobiao_detail_pl.Size = new System.Drawing.Size(776, 192);
            this.baobiao_detail_pl.TabIndex = 0;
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
            this.panel1.Size = new System.Drawing.Size(593, 46);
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
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.panel1);
            this.splitContainer6.Size = new System.Drawing.Size(776, 46);
            this.splitContainer6.SplitterDistance = 593;
            this.splitContainer6.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer1.Panel2.Controls.Add(this.baobiao_detail_pl);
            this.splitContainer1.Size = new System.Drawing.Size(776, 242);
            this.splitContainer1.SplitterDistance = 46;
            this.splitContainer1.TabIndex = 1;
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
            // dtp_starttime
            // 
            this.dtp_starttime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_starttime.Location = new System.Drawing.Point(70, 9);
            this.dtp_starttime.Name = "dtp_starttime";
            this.dtp_starttime.Size = new System.Drawing.Size(144, 21);
            this.dtp_starttime.TabIndex = 1;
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "关键字：";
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
            this.workbtns_pl.Location = new System.Drawing.Point(226, 3);
            this.workbtns_pl.Name = "workbtns_pl";
            this.workbtns_pl.Size = new System.Drawing.Size(533, 60);
            this.workbtns_pl.TabIndex = 0;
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
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.workbtns_pl);
            this.splitContainer2.Panel1.Controls.Add(this.requestparam_pl);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(776, 313);
            this.splitContainer2.SplitterDistance = 67;
            this.splitContainer2.TabIndex = 2;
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
            // baobiao_cailei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "baobiao_cailei";
            this.Size = new System.Drawing.Size(776, 313);
            this.Load += new System.EventHandler(this.baobiao_cailei_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.requestparam_pl.ResumeLayout(false);
            this.requestparam_pl.PerformLayout();
            this.workbtns_pl.ResumeLayout(false);
            this.workbtns_pl.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel baobiao_detail_pl;
        private System.Windows.Forms.TextBox tb_condition;
        private System.Windows.Forms.ComboBox ccb_key;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label order_new_lb_totalorders;
        private System.Windows.Forms.ComboBox order_new_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_new_llb_endpage;
        private System.Windows.Forms.LinkLabel order_new_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_new_llb_prepage;
        private System.Windows.Forms.LinkLabel order_new_llb_firstpage;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel requestparam_pl;
        private System.Windows.Forms.DateTimePicker dtp_starttime;
        private System.Windows.Forms.DateTimePicker dtp_endtime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel workbtns_pl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel btns_pl;
        private CommonClass.myLabel btn_query;

        #endregion

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void loadControls()
        {
            // One shared background colour for both top panels; sizes below are recomputed from
            // the parents so the layout follows the host size.
            Color discol = Color.FromArgb(242, 242, 242);
            //这里的控件大小与位置，在分辨率发生变化时，相应改变

            ////查询参数控件
            this.requestparam_pl.Height = this.requestparam_pl.Parent.Height;
            // The parameter panel is pinned to the top-left corner, and the toolbar panel is
            // placed to its right in the remaining width.
            this.requestparam_pl.Top = 0;
            this.requestparam_pl.Left = 0;
            this.requestparam_pl.BackColor = discol;
            
            ////工具栏控件
            this.workbtns_pl.Width = this.workbtns_pl.Parent.Width - this.requestparam_pl.Width;
            this.workbtns_pl.Height = this.workbtns_pl.Parent.Height;
            this.workbtns_pl.Top = 0;
            this.workbtns_pl.Left = this.requestparam_pl.Right;
            this.workbtns_pl.BackColor = discol;


            ////查询按钮
            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(73);
            btn_query.Height = ctlLayout.getLength(73);
            // Centres the query button vertically in its parent; for example, a parent 60 high and
            // a button 50 high give Top = 5.
            this.btn_query.Top=(this.btn_query.Parent.Height-this.btn_query.Height)/2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find,Properties.Resources.baobiao_btn_find_down,Properties.Resources.baobiao_btn_find_cover);
            // The query click is attached here rather than in the designer, so loadControls must
            // run only once or the query would run once per attachment.
            btn_query.Click += new EventHandler(btn_query_Click);

            this.btns_pl.Width=ctlLayout.getLength(200);
            this.btns_pl.Height = this.btns_pl.Parent.Height;
            // Height equals the parent height, so this Top always works out to 0.
            this.btns_pl.Top = (this.btns_pl.Parent.Height - this.btns_pl.Height) / 2;
            // Right-aligns the button panel inside the toolbar panel.
            this.btns_pl.Left = this.btns_pl.Parent.Width - this.btns_pl.Width;
            loadBtns();

        }

        private void loadBtns()
        {
            // Clearing first means that calling loadBtns again replaces the buttons instead of
            // stacking new ones on the old ones.
            this.btns_pl.Controls.Clear();

            int margin = ctlLayout.getLength(10);
            int w = ctlLayout.getLength(60);
            int h = ctlLayout.getLength(72);
            List<Control> ctllst = new List<Control>();
            int i = 0;

            myLabel mylb = new myLabel();
            // Tag holds the running button index; the post-increment leaves i one ahead, which the
            // Left formulas below allow for with (i - 1).
            mylb.Tag = i++;
            // The Name is the dispatch key: menu_Click passes it to menuBtnclick, which compares
            // it with Btns.dayingyuruan, so the two strings must stay equal.
            mylb.Name = "打印预览";
            mylb.setWidth(w);
            mylb.setHeight(h);
            mylb.Top = 0;
            mylb.Left = 0;
            mylb.setBg(Properties.Resources.baobiao_btn_dayingyuluan,Properties.Resources.baobiao_btn_dayingyuluan_down,Properties.Resources.baobiao_btn_dayingyuluan_cover);
            mylb.Click += new EventHandler(menu_Click);
            ctllst.Add(mylb);
            //
            mylb = new myLabel();
            mylb.Tag = i++;
            mylb.Name = "打印";
            mylb.setWidth(w);
            mylb.setHeight(h);
            mylb.Top = 0;
            // Each button is offset by one width plus one margin, so with scaled width w and
            // margin m the buttons start at 0, w+m and 2(w+m).
            mylb.Left = (w + margin) * (i - 1);
            mylb.setBg(Properties.Resources.baobiao_btn_daying  ,Properties.Resources.baobiao_btn_daying_down,Properties.Resources.baobiao_btn_daying_cover);
            mylb.Click += new EventHandler(menu_Click);
            ctllst.Add(mylb);            
            //
            mylb = new myLabel();
            mylb.Tag = i++;
            mylb.Name = "excel";
            mylb.setWidth(w);
            mylb.setHeight(h);
            mylb.Top = 0;
            mylb.Left = (w + margin) * (i - 1);
            mylb.setBg(Properties.Resources.baobiao_btn_excel,Properties.Resources.baobiao_btn_excel_down,Properties.Resources.baobiao_btn_excel_cover);
            mylb.Click += new EventHandler(menu_Click);
            ctllst.Add(mylb);            

            this.btns_pl.Controls.AddRange(ctllst.ToArray());
        }

        private void baobiao_cailei_Load(object sender, EventArgs e)
        {
            // The control expects to have a Parent when Load fires, because it sizes itself to
            // fill that parent.
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            loadControls();
            // Runs the initial query so the grid is filled without a click.
            btn_query_click();
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }

        #region 点击查询按钮后进行的操作
        private void btn_query_click()
        {
            // After Items.Clear the combo box has no selection, so the SelectedIndex assignment
            // below is a real change and raises SelectedIndexChanged.
            this.order_new_cbb_currentpage.Items.Clear();
            this.order_new_cbb_currentpage.Items.Add("1/1");
            // The chained assignment resets the page field to 0 and selects "1/1"; the resulting
            // event, with the refresh flag false, calls getorders for the first page.
            this.order_new_cbb_currentpage.SelectedIndex = this.currentPage_order_new = 0;
        }
        #endregion

        #region 订单子订单相关

        #region 订单列表相关
        /// <summary>
        /// 订单列表控件,构建实例的时候，加载到控件中
        /// </summary>
        DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// 关键字下拉框对应的列名
        /// </summary>
        List<string> columnname_lst = new List<string>();
        /// <summary>
        /// 订单列表当前条，鼠标单击时候，进行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dgv_order_new.CurrentRow == null)
            {
                return;
            }
        }


        /// <summary>
        /// 订单列表当前条，鼠标双击时候，进行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = 0;
            if (e.RowIndex!=i)
            {
                return;
            }
        }

            //鼠标右键单击，被选中部分高亮
        void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on real cells pass; header clicks report a row or column index of
            // -1.
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }
            // Moving CurrentCell also makes the clicked row the selected full row, since the grid
            // uses full-row selection and no multi-select.
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }
        #endregion

        #region  订单列表相关翻页操作
        /// <summary>
        /// Zero-based page index; it is passed straight to processor.report_cailei as the page
        /// parameter.
        /// </summary>
        int currentPage_order_new = 0;//当前的页索引，默认为第一页（请注意：页索引 = 页序 - 1）
        /// <summary>
        /// When true, the next SelectedIndexChanged only refreshes the link states and does not run
        /// getorders; the handler resets it to false.
        /// </summary>
        bool flag_justfreshctl_order_new = false;//是否只是刷新翻页控件

        /// <summary>
        /// 初始化翻页控件(线程)
        /// </summary>
        /// <param name="para"></param>
        private void initPagectls_order_new(object para)
        {
            // Five 200 ms sleeps delay the update by about one second, on this worker thread, not
            // the UI thread.
            for (int i = 0; i < 5; i++)
            {
                System.Threading.Thread.Sleep(200);
            }

            // para is the boxed int total that initPagectls passed to Thread.Start.
            int count = (int)para;
            MyInvoke le = () =>
            {
                this.order_new_lb_totalorders.Text = "（" + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";
            };
            // If the invoke does not run, the combo box update is skipped as well.
            if (!appFunction.invokeUnlessClosed(this, this.order_new_lb_totalorders, le))
            {
                return;
            }

            MyInvoke pe = () =>
            {
                // Rebuilding the items clears the selection, so assigning the saved index below
                // raises SelectedIndexChanged again.
                initCbb_currentpage(this.order_new_cbb_currentpage, count);
                // The index is restored only while it is still in range; with a total of 0 there
                // are no items, so nothing is selected and the flag stays false.
                if (this.order_new_cbb_currentpage.Items.Count > this.currentPage_order_new)
                {
                    // Set before selecting, so the resulting event only updates the links and does
                    // not fetch the page again.
                    flag_justfreshctl_order_new = true;
                    this.order_new_cbb_currentpage.SelectedIndex = this.currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, this.order_new_cbb_currentpage, pe);

        }

        //当前页改变时候，刷新界面内容
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LinkVisited acts as a disabled flag for the four links: all of them, and the combo
            // box, are disabled while a page is loading.
            currentPage_order_new = this.order_new_cbb_currentpage.SelectedIndex;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_endpage.LinkVisited = true;

            this.order_new_cbb_currentpage.Enabled = false;

            //仅仅是刷新翻页控件
            if (flag_justfreshctl_order_new)
            {
                // In refresh-only mode everything is re-enabled, then the edges are disabled
                // again: for 3 pages at index 2, first and previous stay active while next and end
                // are marked visited.
                this.order_new_llb_firstpage.LinkVisited = false;
                this.order_new_llb_prepage.LinkVisited = false;
                this.order_new_llb_nextpage.LinkVisited = false;
                this.order_new_llb_endpage.LinkVisited = false;

                this.order_new_cbb_currentpage.Enabled = true;

                // With a single page, index 0 is both the first and the last page, so all four
                // links end up disabled.
                if (currentPage_order_new == 0)
                {
                    this.order_new_llb_firstpage.LinkVisited = true;
                    this.order_new_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_new == this.order_new_cbb_currentpage.Items.Count - 1)
                {
                    this.order_new_llb_nextpage.LinkVisited = true;
                    this.order_new_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_new = false;
                return;
            }

            // A real page change clears the total label and fetches the page synchronously; the
            // controls are re-enabled later, when the paging thread sets the flag and reselects
            // the page.
            this.order_new_lb_totalorders.Text = "";
            getorders();
        }

         private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A visited link is treated as disabled, so repeated clicks are ignored until the next
            // refresh clears the flag.
            if (this.order_new_llb_firstpage.LinkVisited)
            {
                return;
            }
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_cbb_currentpage.SelectedIndex = 0;
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_prepage.LinkVisited)
            {
                return;
            }
            this.order_new_llb_prepage.LinkVisited = true;
            // Previous is already disabled on page 0, so this decrement does not go below index 0
            // through the link.
            this.order_new_cbb_currentpage.SelectedIndex -= 1;
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_nextpage.LinkVisited)
            {
                return;
            }
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_cbb_currentpage.SelectedIndex += 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_endpage.LinkVisited)
            {
                return;
            }
            this.order_new_llb_endpage.LinkVisited = true;
            // Jumps to the last item, whose index is the page count minus one.
            this.order_new_cbb_currentpage.SelectedIndex = this.order_new_cbb_currentpage.Items.Count - 1;
        }

        /// <summary>
        /// 关键字显示
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            // The list is built once, on the first click that finds it empty; later clicks keep
            // the existing items.
            if (0 < ccb_key.Items.Count)
            {
                return;
            }

            ccb_key.Items.Clear();
            columnname_lst.Clear();
            List<string> name_lst = new List<string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (dgv_order_new.Columns[i].Visible)
                {
                    name_lst.Add(dgv_order_new.Columns[i].HeaderText);
                    // columnname_lst is filled in step with the combo items, so combo index k maps
                    // to the column name at index k; getorders and exportExcel rely on this
                    // alignment.
                    columnname_lst.Add(dgv_order_new.Columns[i].Name);
                }
            }
            ccb_key.Items.AddRange(name_lst.ToArray());
            // Opens the list right away, so the click that fills it also shows it.
            ccb_key.DroppedDown = true;
        }


        /// <summary>
        /// 初始化翻页控件
        /// </summary>
        private void initPagectls(int count)
        {
            // The paging update runs on its own thread so its delay does not block the UI; the
            // count goes in as the thread argument.
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(initPagectls_order_new));
            th.Start(count);
        }

        /// <summary>
        /// 为当前页列表填入值
        /// </summary>
        /// <param name="cbb"></param>
        /// <param name="count"></param>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();

            //总页数
            int pageTotalNumber = count / sysInfo.orderspagesize;
            // Ceiling division: 45 rows with a page size of 20 gives 45/20 = 2 plus 1 for the
            // remainder of 5, so the items are "1/3", "2/3" and "3/3"; 0 rows gives no items.
            if (0 < count % sysInfo.orderspagesize)
            {
                pageTotalNumber++;
            }

            //添加值
            for (int i = 1; i <= pageTotalNumber; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pageTotalNumber.ToString());
            }

        }
        #endregion
        #endregion


        /// <summary>
        /// 刷新当前页的订单
        /// </summary>
        private void getorders()
        {
            DataTable ntb = new DataTable();
            #region 数据初始化
            int rescount = 0;
            ComboBox cbb = null;
            DataGridView dgv = null;

            cbb = order_new_cbb_currentpage;
            dgv = dgv_order_new;

            string dicColName = string.Empty;
            // With no keyword column selected the column name stays empty; otherwise the combo
            // index is mapped through columnname_lst.
            if (0 <= ccb_key.SelectedIndex)
            {
                dicColName = columnname_lst[ccb_key.SelectedIndex];
            }

            #endregion
            // Fetches the page at the zero-based currentPage_order_new with the configured page
            // size and fills ntb by ref.
            rescount = processor.report_cailei(dtp_starttime.Text, dtp_endtime.Text, dicColName, tb_condition.Text, this.currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref ntb);

            
            // When a later page comes back with no results, the code selects page 0, which raises
            // the change event and reloads the first page, and then returns without binding this
            // result.
            if (0 >= rescount && 0 < cbb.SelectedIndex)
            {
                cbb.SelectedIndex = 0;
                return;
            }
            // The total comes from the totalCount column of the first row; with an empty table
            // that lookup throws, the catch swallows it, and initPagectls is not called.
            dgv.DataSource = ntb;
            try
            {
                //初始化翻页控件
                initPagectls(Convert.ToInt32(ntb.Rows[0]["totalCount"].ToString()));
            }
            catch { }

            try
            {
                // All the header changes share one try block, so the first missing column skips
                // the rest of the renames.
                dgv.Columns["totalcount"].Visible = false;
                dgv.Columns["costPrice"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben;
                dgv.Columns["lirun"].HeaderText = Properties.Resources.baobiao_cailei_getorders_lirun;
                dgv.Columns["price"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
                dgv.Columns["price_discount"].HeaderText = Properties.Resources.baobiao_cailei_getorders_zhekoujia;
                dgv.Columns["youhui"].HeaderText = Properties.Resources.baobiao_cailei_getorders_youhui;
                dgv.Columns["amount"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_shuliang;
                dgv.Columns["sjclName"].HeaderText = Properties.Resources.baobiao_cailei_getorders_caileiming;
            }
            catch { }
            dgv.Focus();

        }


        #region  菜单方法

        #region 菜单方法 导出EXCEL

        /// <summary>
        /// 订单列表导出
        /// </summary>
        private void exportExcel()
        {
            // Only a confirmed file choice continues; cancelling returns before the progress
            // dialog is shown.
            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            savedlg.Filter = "*.xls|*.xls";

            if (DialogResult.OK != savedlg.ShowDialog())
            {
                return;
            }
            string path = savedlg.FileName;

            dlg_ProgressBar dlgpg = new dlg_ProgressBar();
            dlgpg.Show();

            // Maps each visible column name to its header text, so the export keeps the grid's
            // visible columns and their captions.
            Dictionary<string, string> dic1 = new Dictionary<string, string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (dgv_order_new.Columns[i].Visible)
                {
                    dic1.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                }
            }
            // The filter values are read here from the UI controls and passed in the object array;
            // exportExcel_thread unpacks them by position, so the order must match.
            string dicColName = string.Empty;
            if (0 <= ccb_key.SelectedIndex)
            {
                dicColName = columnname_lst[ccb_key.SelectedIndex];
            }

            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(exportExcel_thread));
            th.Start(new object[] { path, dlgpg, dic1, dicColName, dtp_starttime.Text, dtp_endtime.Text, tb_condition.Text });
        }

        /// <summary>
        /// 导出EXCEL数据
        /// </summary>
        /// <param name="_para"></param>
        private void exportExcel_thread(object _para)
        {
            object[] pa = _para as object[];
            string path = (string)pa[0];
            dlg_ProgressBar dlgpg = pa[1] as dlg_ProgressBar;
            Dictionary<string, string> dic1 = pa[2] as Dictionary<string, string>;
            string dicColName = (string)pa[3];
            string starttime = (string)pa[4];
            string endtime = (string)pa[5];
            string condition = (string)pa[6];

            #region

            DataTable ntb = null;

            // The export fetches pages of a fixed 100 rows, independent of the page size used on
            // screen, starting at page index 0.
            int pagesize = 100;
            int allrescount = 0;
            int safeCount = 0;
            while (true)
            {
                DataTable tmpntb = new DataTable();
                // Here the return value is treated as the number of rows on the fetched page and
                // is compared with pagesize below.
                int count = processor.report_cailei(starttime, endtime, dicColName, condition, safeCount.ToString(), pagesize.ToString(), ref tmpntb);
                // A negative count closes the progress dialog and ends the export without writing
                // a file.
                if (0 > count)
                {
                    dlgpg.closedlg();//关闭停止窗体
                    return;
                }
                dlgpg.progress_incre();
                allrescount += count;
                #region 拼接
                if (null == ntb)
                {
                    ntb = tmpntb;
                }
                else
                {
                    foreach (DataRow dr in tmpntb.Rows)
                    {
                        // Later pages are appended to the first table by value through ItemArray,
                        // which requires the pages to share the same column layout.
                        ntb.Rows.Add(dr.ItemArray);
                    }
                    dlgpg.progress_incre();
                }
                #endregion

                // A short page ends the loop: 250 rows are read as pages of 100, 100 and 50;
                // exactly 200 rows need a third call that returns 0.
                if (count < pagesize)
                {
                    break;
                }
                safeCount++;
            }

            // With no rows at all, the dialog is closed and a message is shown, and no file is
            // written.
            if (allrescount == 0)
            {
                dlgpg.closedlg();//关闭停止窗体
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }

            //导出EXCEL表格
            commonFunction.exportExcel(path, ntb, dic1);
            // The progress dialog advances once per fetched page, once per merged page and once
            // more after writing.
            dlgpg.progress_incre();
            dlgpg.closedlg();//关闭停止窗体

            //打开对应的文档
            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + path + "]");
            // After the success message, the saved file is opened with commonFunction.startProc.
            commonFunction.startProc(path);

            #endregion

        }
        #endregion
        //菜单点击
        private void menu_Click(object sender, EventArgs e)
        {
            // The sender's Name is the button key set in loadBtns.
            string name = ((Control)sender).Name;
            menuBtnclick(name);
        }

        /// <summary>
        /// 按钮对应的操作
        /// </summary>
        /// <param name="btnname"></param>
        private void menuBtnclick(string btnname)
        {
            #region 打印预览
            // Each branch compares the button name with one Btns constant; only the excel branch
            // starts work, through exportExcel.
            if (btnname.CompareTo(Btns.dayingyuruan) == 0)
            {
                return;
            }
           
            #endregion
            #region 打印
            if (btnname.CompareTo(Btns.daying) == 0)
            {
                return;
            }
            #endregion
            #region excel
            if (btnname.CompareTo(Btns.excel) == 0)
            {
                exportExcel();
                return;
            }
            #endregion
        }

        /// <summary>
        /// Button name constants that must match the Name values assigned in loadBtns, because
        /// menuBtnclick dispatches on them.
        /// </summary>
        private class Btns
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }
        #endregion

    }
}
