/*
 * A user control that lists member spending records from processor.getHY_moneyrecode in a paged
 * grid, filtered by a start and end time and an optional keyword in a chosen column, and can
 * export every matching row to an Excel file. Load sizes the control to its parent, lays out the
 * panels and buttons, then runs the first query. Paging is driven by the page combo box: a
 * selection change made by the user calls getorders, which binds one page and starts a thread
 * that, about a second later, refreshes the total label and page list on the UI thread.
 * currentPage_order_new and flag_justfreshctl_order_new are the state shared by those two paths,
 * and the four page links use LinkVisited as their disabled state. Export copies the filter values
 * on the UI thread and then fetches pages of 100 rows on a worker thread.
 */
namespace evdarix
{
    using CommonClass;
    using evdarix.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the filter panel, the page bar and the grid; the grid is built in the constructor
    /// rather than in InitializeComponent, so it only exists inside baobiao_detail_pl after the
    /// constructor runs.
    /// </summary>
    public class sub_HuiYuan_XiaoFeiMingXi : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Zero-based index of the page shown in the grid. It is passed as the page argument of the
        /// query and must stay in step with the page combo box's SelectedIndex.
        /// </summary>
        private int currentPage_order_new;
        private DataGridView dgv_order_new = new DataGridView();
        private DateTimePicker dtp_starttime;
        private Panel baobiao_detail_pl;
        private myLabel btn_query;
        private DateTimePicker dtp_endtime;
        private Panel workbtns_pl;
        private Panel btns_pl;
        /// <summary>
        /// Parallel to ccb_key's items: entry i holds the grid column Name whose header text is
        /// item i, so a SelectedIndex of the combo maps straight to the column name the query
        /// needs.
        /// </summary>
        private List<string> columnname_lst = new List<string>();
        private TextBox tb_condition;
        private ComboBox ccb_key;
        private Label label4;
        private Label label5;
        private Label label3;
        private Panel requestparam_pl;
        private Label label2;
        private Label label1;
        private LinkLabel order_new_llb_firstpage;
        private LinkLabel order_new_llb_prepage;
        private LinkLabel order_new_llb_nextpage;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer6;
        private Panel panel1;
        private Label order_new_lb_totalorders;
        private ComboBox order_new_cbb_currentpage;
        private LinkLabel order_new_llb_endpage;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Set to true just before the page list rebuild sets SelectedIndex, so the
        /// SelectedIndexChanged handler it raises re-enables the page controls instead of running
        /// another query.
        /// </summary>
        private bool flag_justfreshctl_order_new;

        public sub_HuiYuan_XiaoFeiMingXi()
        {
            this.InitializeComponent();
            this.dgv_order_new.ReadOnly = true;
            this.dgv_order_new.BackgroundColor = Color.White;
            this.dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_order_new.AllowUserToAddRows = false;
            this.dgv_order_new.AllowUserToDeleteRows = false;
            this.dgv_order_new.AllowUserToOrderColumns = true;
            this.dgv_order_new.MultiSelect = false;
            this.dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_order_new.Dock = DockStyle.Fill;
            this.dgv_order_new.Location = new System.Drawing.Point(0, 0);
            // 0x17 is a row height of 23 pixels.
            this.dgv_order_new.RowTemplate.Height = 0x17;
            this.dgv_order_new.TabIndex = 0;
            this.dgv_order_new.CurrentCellChanged += new EventHandler(this.dgv_order_new_CurrentCellChanged);
            this.dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_order_new_CellDoubleClick);
            this.dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgv_order_new_CellMouseDown);
            this.baobiao_detail_pl.Controls.Add(this.dgv_order_new);
            // Default range: from the current time six months ago up to the end of today.
            this.dtp_starttime.Value = DateTime.Now.AddMonths(-6);
            // Midnight tomorrow minus one second is 23:59:59 today; the picker shows only minutes,
            // so the text later passed to the query reads 23:59.
            this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            this.btn_query_click();
        }

        /// <summary>
        /// Restarts from page one. Clear leaves SelectedIndex at -1, so setting it to 0 is a real
        /// change that raises SelectedIndexChanged, and with the refresh flag false that handler
        /// runs getorders. The single "1/1" item is a placeholder until the page list is rebuilt
        /// from the total count.
        /// </summary>
        private void btn_query_click()
        {
            this.order_new_cbb_currentpage.Items.Clear();
            this.order_new_cbb_currentpage.Items.Add("1/1");
            this.order_new_cbb_currentpage.SelectedIndex = this.currentPage_order_new = 0;
        }

        /// <summary>
        /// Fills the keyword combo on its first click only; once it holds items, later clicks
        /// return at once, so columns made visible or hidden afterwards are not picked up. If the
        /// grid has no columns yet, the combo stays empty and the next click tries again.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < this.ccb_key.Items.Count)
            {
                return;
            }
            this.ccb_key.Items.Clear();
            this.columnname_lst.Clear();
            // Header texts and column names are added in the same pass, which keeps their indexes
            // aligned with columnname_lst.
            List<string> list = new List<string>();
            for (int i = 0; i < this.dgv_order_new.Columns.Count; i++)
            {
                if (this.dgv_order_new.Columns[i].Visible)
                {
                    list.Add(this.dgv_order_new.Columns[i].HeaderText);
                    this.columnname_lst.Add(this.dgv_order_new.Columns[i].Name);
                }
            }
            this.ccb_key.Items.AddRange(list.ToArray());
            this.ccb_key.DroppedDown = true;
        }

        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// A right click on a data cell makes that cell current, so the selected row follows the
        /// right click. Header clicks report a row or column index of -1 and are ignored.
        /// </summary>
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((System.Windows.Forms.MouseButtons.Right == e.Button) && (0 <= e.RowIndex) && (0 <= e.ColumnIndex))
            {
                this.dgv_order_new.CurrentCell = this.dgv_order_new[e.ColumnIndex, e.RowIndex];
            }
        }

        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the column map and reads the keyword column and filter texts here on the UI
        /// thread, then hands them to exportExcel_thread, so the worker reads no control values.
        /// </summary>
        private void exportExcel()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            dialog.Filter = "*.xls|*.xls";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                string filename = dialog.FileName;
                dlg_ProgressBar pb = new dlg_ProgressBar();
                pb.Show();
                // Maps column Name to header text for visible columns only, so hidden columns such
                // as totalcount are left out of the column map handed to the Excel export.
                Dictionary<string, string> dic_colname = new Dictionary<string, string>();
                for (int i = 0; i < this.dgv_order_new.Columns.Count; i++)
                {
                    if (this.dgv_order_new.Columns[i].Visible)
                    {
                        dic_colname.Add(this.dgv_order_new.Columns[i].Name, this.dgv_order_new.Columns[i].HeaderText);
                    }
                }
                string keyname = string.Empty;
                if (0 <= this.ccb_key.SelectedIndex)
                {
                    keyname = this.columnname_lst[this.ccb_key.SelectedIndex];
                }
                // The array order must match the indexes unpacked in exportExcel_thread: file
                // name, progress dialog, column map, keyword column, start text, end text, keyword
                // text.
                Thread thread_doexport = new Thread(exportExcel_thread);
                thread_doexport.Start(new object[] {
                filename,pb,dic_colname,keyname,
                this.dtp_starttime.Text,this.dtp_endtime.Text,this.tb_condition.Text
                });
            }
        }

        /// <summary>
        /// Runs on a worker thread. It fetches pages of 100 with page index getCount until a page
        /// comes back short, joins them into one table, then writes the file and opens it. A
        /// negative count from the query closes the progress dialog and ends the export with no
        /// message.
        /// </summary>
        private void exportExcel_thread(object _para)
        {
            object[] paras = _para as object[];
            string filename = (string)paras[0];
            dlg_ProgressBar pb = paras[1] as dlg_ProgressBar;
            Dictionary<string, string> dic_colname = paras[2] as Dictionary<string, string>;
            string keyname = (string)paras[3];
            string starttime = paras[4] as string;
            string endtime = paras[5] as string;
            string queryKey = paras[6] as string;
            DataTable dataExport = null;
            int pagesize = 100;
            int totalExportCount = 0;
            // Page index, not a row count: 0, 1, 2 and so on are passed as the page argument with
            // a page size of 100.
            int getCount = 0;
            while (true)
            {
                DataTable dt_orders = new DataTable();
                int ret = processor.getHY_moneyrecode("", starttime, endtime, keyname, queryKey, getCount.ToString(), pagesize.ToString(), ref dt_orders);
                if (0 > ret)
                {
                    pb.closedlg();
                    return;
                }
                pb.progress_incre();
                totalExportCount += ret;
                // The first page's table becomes the result table; later pages are copied in by
                // value through ItemArray, since a DataRow that belongs to one table cannot be
                // added to another.
                if (null == dataExport)
                {
                    dataExport = dt_orders;
                }
                else
                {
                    foreach (DataRow dr in dt_orders.Rows)
                    {
                        dataExport.Rows.Add(dr.ItemArray);
                    }
                    pb.progress_incre();
                }
                // Example: 250 matching rows return 100, 100 and 50, so the loop stops after the
                // third call with 250 in total. With exactly 200, a third call returns 0 and ends
                // the loop.
                if (ret < pagesize)
                {
                    break;
                }
                getCount++;
            }
            // A zero total means even the first page was empty; no file is written and a "no data"
            // message is shown.
            if (0 == totalExportCount)
            {
                pb.closedlg();
                MessageBox.Show(Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
            }
            else
            {
                commonFunction.exportExcel(filename, dataExport, dic_colname);
                pb.progress_incre();
                pb.closedlg();
                MessageBox.Show(Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + filename + "]");
                commonFunction.startProc(filename);
            }
        }

        /// <summary>
        /// Loads the page at currentPage_order_new with the page size from sysInfo.orderspagesize,
        /// binds it to the grid, then renames the known columns. The total row count is read from
        /// the totalCount column of the first row and drives the page controls.
        /// </summary>
        private void getorders()
        {
            DataTable part = new DataTable();
            int ret = 0;
            ComboBox cbb_currentpage = null;
            DataGridView dgv = null;
            cbb_currentpage = this.order_new_cbb_currentpage;
            dgv = this.dgv_order_new;
            string queryKeyName = string.Empty;//查询关键字名称
            // No keyword column chosen leaves the name empty, and the keyword text is still passed
            // along.
            if (0 <= this.ccb_key.SelectedIndex)
            {
                queryKeyName = this.columnname_lst[this.ccb_key.SelectedIndex];
            }
            // Dates are sent as the pickers' displayed text in yyyy-MM-dd HH:mm form, so seconds
            // are dropped.
            ret = processor.getHY_moneyrecode("", this.dtp_starttime.Text, this.dtp_endtime.Text,
                queryKeyName, this.tb_condition.Text, this.currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref part);
            // An empty result on a later page jumps back to page one; that selection change raises
            // SelectedIndexChanged, which queries again. An empty result on page one is bound to
            // the grid as is.
            if ((0 >= ret) && (0 < cbb_currentpage.SelectedIndex))
            {
                cbb_currentpage.SelectedIndex = 0;
            }
            else
            {
                dgv.DataSource = part;
                try
                {
                    // An empty table makes Rows[0] throw; the catch skips the page refresh, so the
                    // total label and page list are left as they were.
                    this.initPagectls(Convert.ToInt32(part.Rows[0]["totalCount"].ToString()));
                }
                catch
                {
                }
                // Columns are looked up by name; the first missing one throws, and the catch then
                // skips every rename after it.
                try
                {
                    dgv.Columns["totalcount"].Visible = false;
                    dgv.Columns["checkdate"].HeaderText = Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                    dgv.Columns["xiaofei"].HeaderText = Resources.sub_HuiYuan_XiaoFeiMingXi_getorders_xiaofei;
                    dgv.Columns["danhao"].HeaderText = Resources.sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao;
                    dgv.Columns["congzhi"].HeaderText = Resources.conzhi_chongzhi;
                    dgv.Columns["kahao"].HeaderText = Resources.sub_HuiYuan_Congzhi_getorders_huiyuankahao;
                    dgv.Columns["yuer"].HeaderText = Resources.sub_HuiYuan_Congzhi_getorders_yue;
                    dgv.Columns["note"].HeaderText = Resources.sub_HuiYuan_Congzhi_getorders_beizhu;
                }
                catch
                {
                }
                dgv.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the page list as "n/total" items using ceiling division. Example: 45 rows with
        /// a page size of 20 give 2 full pages plus a remainder of 5, so 3 pages and the items
        /// "1/3", "2/3", "3/3". A count of 0 leaves the list empty.
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            int totalpages = count / sysInfo.orderspagesize;
            if (0 < (count % sysInfo.orderspagesize))
            {
                totalpages++;
            }
            for (int l = 1; l <= totalpages; l++)
            {
                cbb.Items.Add(l.ToString() + "/" + totalpages.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.dtp_starttime = new System.Windows.Forms.DateTimePicker();
            this.baobiao_detail_pl = new System.Windows.Forms.Panel();
            this.btn_query = new CommonClass.myLabel();
            this.dtp_endtime = new System.Windows.Forms.DateTimePicker();
            this.workbtns_pl = new System.Windows.Forms.Panel();
            this.btns_pl = new System.Windows.Forms.Panel();
            this.tb_condition = new System.Windows.Forms.TextBox();
            this.ccb_key = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.requestparam_pl = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.order_new_lb_totalorders = new System.Windows.Forms.Label();
            this.order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.workbtns_pl.SuspendLayout();
            this.requestparam_pl.SuspendLayout();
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
            // dtp_starttime
            // 
            this.dtp_starttime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_starttime.Location = new System.Drawing.Point(70, 9);
            this.dtp_starttime.Name = "dtp_starttime";
            this.dtp_starttime.Size = new System.Drawing.Size(144, 21);
            this.dtp_starttime.TabIndex = 1;
            // 
            // baobiao_detail_pl
            // 
            this.baobiao_detail_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baobiao_detail_pl.Location = new System.Drawing.Point(0, 0);
            this.baobiao_detail_pl.Name = "baobiao_detail_pl";
            this.baobiao_detail_pl.Size = new System.Drawing.Size(774, 344);
            this.baobiao_detail_pl.TabIndex = 0;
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
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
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
            // btns_pl
            // 
            this.btns_pl.Location = new System.Drawing.Point(411, 20);
            this.btns_pl.Name = "btns_pl";
            this.btns_pl.Size = new System.Drawing.Size(107, 25);
            this.btns_pl.TabIndex = 4;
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "包含：";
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
            this.splitContainer1.Size = new System.Drawing.Size(774, 394);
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
            this.splitContainer6.Size = new System.Drawing.Size(774, 46);
            this.splitContainer6.SplitterDistance = 553;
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
            this.panel1.Size = new System.Drawing.Size(553, 46);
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
            this.splitContainer2.Size = new System.Drawing.Size(774, 465);
            this.splitContainer2.SplitterDistance = 67;
            this.splitContainer2.TabIndex = 5;
            // 
            // sub_HuiYuan_XiaoFeiMingXi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "sub_HuiYuan_XiaoFeiMingXi";
            this.Size = new System.Drawing.Size(774, 465);
            this.Load += new System.EventHandler(this.sub_HuiYuan_XiaoFeiMingXi_Load);
            this.workbtns_pl.ResumeLayout(false);
            this.workbtns_pl.PerformLayout();
            this.requestparam_pl.ResumeLayout(false);
            this.requestparam_pl.PerformLayout();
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

        /// <summary>
        /// Runs the page refresh on its own thread so getorders returns without waiting for the
        /// delay in initPagectls_order_new.
        /// </summary>
        private void initPagectls(int count)
        {
            Thread thread_initpagectls_waiting = new Thread(initPagectls_order_new);
            thread_initpagectls_waiting.Start(count);
        }

        /// <summary>
        /// Waits about one second in five 200 ms steps, then updates the total label and rebuilds
        /// the page list through appFunction.invokeUnlessClosed, since controls may only be changed
        /// on the UI thread.
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(200);
            }

            int count = (int)para;
            MyInvoke waiting = delegate
            {
                this.order_new_lb_totalorders.Text = "(" + Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count + Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + ")";
            };
            // If the first invoke reports false, the page list is not rebuilt.
            if (!appFunction.invokeUnlessClosed(this, this.order_new_lb_totalorders, waiting))
            {
                return;
            }
            MyInvoke waiting1 = delegate
            {
                this.initCbb_currentpage(this.order_new_cbb_currentpage, count);
                // Restores the current page only if it still exists in the rebuilt list; the flag
                // marks the resulting SelectedIndexChanged as a refresh, not a user page change.
                if (this.order_new_cbb_currentpage.Items.Count > this.currentPage_order_new)
                {
                    this.flag_justfreshctl_order_new = true;
                    this.order_new_cbb_currentpage.SelectedIndex = this.currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, this.order_new_cbb_currentpage, waiting1);
        }

        /// <summary>
        /// Creates the print preview, print and excel buttons in a row inside btns_pl. Each
        /// button's Name is the key that menuBtnclick matches on.
        /// </summary>
        private void loadBtns()
        {
            this.btns_pl.Controls.Clear();
            int getlen_actarea = ctlLayout.getLength(10);
            int mywidth = ctlLayout.getLength(60);
            int myheight = ctlLayout.getLength(0x48);
            List<Control> li_ctl = new List<Control>();
            // btnheight is used as the running button index: it is stored in Tag and then
            // incremented.
            int btnheight = 0;
            myLabel mlb = new myLabel();
            mlb.Tag = btnheight++;
            mlb.Name = "打印预览";
            mlb.setWidth(mywidth);
            mlb.setHeight(myheight);
            mlb.Top = 0;
            // Left is the index times button width plus gap: 0 for the first button, mywidth + gap
            // for the second, twice that for the third.
            mlb.Left = (mywidth + getlen_actarea) * (btnheight - 1);
            mlb.setBg(global::evdarix.Properties.Resources.baobiao_btn_dayingyuluan, global::evdarix.Properties.Resources.baobiao_btn_dayingyuluan_down,
                global::evdarix.Properties.Resources.baobiao_btn_dayingyuluan_cover);
            mlb.Click += new System.EventHandler(this.menu_Click);
            li_ctl.Add(mlb);
            mlb = new myLabel();
            mlb.Tag = btnheight++;
            mlb.Name = "打印";
            mlb.setWidth(mywidth);
            mlb.setHeight(myheight);
            mlb.Top = 0;
            mlb.Left = (mywidth + getlen_actarea) * (btnheight - 1);
            mlb.setBg(global::evdarix.Properties.Resources.baobiao_btn_daying, global::evdarix.Properties.Resources.baobiao_btn_daying_down,
                global::evdarix.Properties.Resources.baobiao_btn_daying_cover);
            mlb.Click += new System.EventHandler(this.menu_Click);
            li_ctl.Add(mlb);
            mlb = new myLabel();
            mlb.Tag = btnheight++;
            mlb.Name = "excel";
            mlb.setWidth(mywidth);
            mlb.setHeight(myheight);
            mlb.Top = 0;
            mlb.Left = (mywidth + getlen_actarea) * (btnheight - 1);
            mlb.setBg(global::evdarix.Properties.Resources.baobiao_btn_excel, global::evdarix.Properties.Resources.baobiao_btn_excel_down,
                global::evdarix.Properties.Resources.baobiao_btn_excel_cover);
            mlb.Click += new System.EventHandler(this.menu_Click);
            li_ctl.Add(mlb);
            this.btns_pl.Controls.AddRange(li_ctl.ToArray());
        }

        /// <summary>
        /// Lays out the filter area from the parents' current sizes, so it must run after the
        /// control is parented and sized, as Load does: the time panel on the left, the keyword
        /// panel filling the rest, and the action buttons aligned right.
        /// </summary>
        public void loadControls()
        {
            Color bkcolor = Color.FromArgb(242, 242, 242);
            this.requestparam_pl.Height = this.requestparam_pl.Parent.Height;
            this.requestparam_pl.Top = 0;
            this.requestparam_pl.Left = 0;
            this.requestparam_pl.BackColor = bkcolor;
            this.workbtns_pl.Width = this.workbtns_pl.Parent.Width - this.requestparam_pl.Width;
            this.workbtns_pl.Height = this.workbtns_pl.Parent.Height;
            this.workbtns_pl.Top = 0;
            this.workbtns_pl.Left = this.requestparam_pl.Right;
            this.workbtns_pl.BackColor = bkcolor;
            this.btn_query.setText("");
            this.btn_query.Width = ctlLayout.getLength(0x49);
            this.btn_query.Height = ctlLayout.getLength(0x49);
            // Centres the query button vertically in its panel.
            this.btn_query.Top = (this.btn_query.Parent.Height - this.btn_query.Height) / 2;
            this.btn_query.setBg(global::evdarix.Properties.Resources.baobiao_btn_find, global::evdarix.Properties.Resources.baobiao_btn_find_down
                , global::evdarix.Properties.Resources.baobiao_btn_find_cover);
            this.btns_pl.Width = ctlLayout.getLength(200);
            this.btns_pl.Height = this.btns_pl.Parent.Height;
            // The panel is as tall as its parent, so this Top works out to 0.
            this.btns_pl.Top = (this.btns_pl.Parent.Height - this.btns_pl.Height) / 2;
            this.btns_pl.Left = this.btns_pl.Parent.Width - this.btns_pl.Width;

            this.loadBtns();
        }

        private void menu_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            this.menuBtnclick(name);
        }

        /// <summary>
        /// Dispatches on the button Name set in loadBtns; only "excel" has an action here.
        /// </summary>
        private void menuBtnclick(string btnname)
        {
            if (btnname.CompareTo("打印预览") == 0)
            {
            }
            else if (btnname.CompareTo("打印") == 0)
            {
            }
            else if (btnname.CompareTo("excel") == 0)
            {
                this.exportExcel();
            }
        }

        /// <summary>
        /// Raised both by user page changes and by the page list refresh. Every call first marks
        /// all four links as visited and disables the combo, which blocks further paging while a
        /// query runs.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.currentPage_order_new = this.order_new_cbb_currentpage.SelectedIndex;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_endpage.LinkVisited = true;
            this.order_new_cbb_currentpage.Enabled = false;
            // Refresh path: enable all controls, then disable first/previous on page one and
            // next/last on the final page. With one page, all four links stay disabled.
            if (this.flag_justfreshctl_order_new)
            {
                this.order_new_llb_firstpage.LinkVisited = false;
                this.order_new_llb_prepage.LinkVisited = false;
                this.order_new_llb_nextpage.LinkVisited = false;
                this.order_new_llb_endpage.LinkVisited = false;
                this.order_new_cbb_currentpage.Enabled = true;
                if (this.currentPage_order_new == 0)
                {
                    this.order_new_llb_firstpage.LinkVisited = true;
                    this.order_new_llb_prepage.LinkVisited = true;
                }
                if (this.currentPage_order_new == (this.order_new_cbb_currentpage.Items.Count - 1))
                {
                    this.order_new_llb_nextpage.LinkVisited = true;
                    this.order_new_llb_endpage.LinkVisited = true;
                }
                this.flag_justfreshctl_order_new = false;
            }
            else
            {
                // User path: clear the total label and load the new page; the later refresh
                // re-enables the controls.
                this.order_new_lb_totalorders.Text = "";
                this.getorders();
            }
        }

        /// <summary>
        /// Each page link acts only while LinkVisited is false, which serves as its enabled state,
        /// and marks itself visited at once so a second click cannot fire again before the refresh.
        /// </summary>
        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.order_new_llb_endpage.LinkVisited)
            {
                this.order_new_llb_endpage.LinkVisited = true;
                this.order_new_cbb_currentpage.SelectedIndex = this.order_new_cbb_currentpage.Items.Count - 1;
            }
        }

        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.order_new_llb_firstpage.LinkVisited)
            {
                this.order_new_llb_firstpage.LinkVisited = true;
                this.order_new_cbb_currentpage.SelectedIndex = 0;
            }
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.order_new_llb_nextpage.LinkVisited)
            {
                this.order_new_llb_nextpage.LinkVisited = true;
                // The next link is enabled only when not on the last page, so the increment stays
                // within the item list.
                this.order_new_cbb_currentpage.SelectedIndex++;
            }
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.order_new_llb_prepage.LinkVisited)
            {
                this.order_new_llb_prepage.LinkVisited = true;
                // The previous link is enabled only when not on page one, so the index does not
                // drop below 0.
                this.order_new_cbb_currentpage.SelectedIndex--;
            }
        }

        /// <summary>
        /// Needs a parent at load time, since it copies the parent's size before laying out the
        /// controls and running the first query.
        /// </summary>
        private void sub_HuiYuan_XiaoFeiMingXi_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            this.loadControls();
            this.btn_query_click();
        }

        /// <summary>
        /// Parameterless delegate for the UI-thread updates passed to
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();

        /// <summary>
        /// The dayingyuruan, daying and excel values equal the Name strings given to the buttons in
        /// loadBtns and matched in menuBtnclick.
        /// </summary>
        private class Btns
        {
            public const string add = "新增";
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string del = "删除";
            public const string excel = "excel";
            public const string modify = "修改";
        }
    }
}
