/*
 * Runs a date-ranged, keyword-filtered report page by page, shows it in a grid built in code, and
 * exports the full result to an .xls file. Load sizes the panels and fires a first query through
 * btn_query_click; its selection change on the page combobox calls getorders. getorders passes the
 * total row count to a worker thread, which pauses and then rebuilds the page list on the UI
 * thread with flag_justfreshctl_order_new set, so the resulting selection change only refreshes
 * the paging links. LinkVisited on the four links and Enabled on the combobox act as a lock while
 * a page loads. Export fetches 100-row pages on its own thread until a short page arrives.
 */
using CommonClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace evdarix
{
    public partial class baobiao_caiping : UserControl
    {
        /// <summary>
        /// The grid is created here rather than in the designer; the constructor configures it and
        /// docks it into baobiao_detail_pl.
        /// </summary>
        DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// Zero-based index of the shown page, mirrored from the combobox selection and sent as the
        /// page argument to processor.report_caiping.
        /// </summary>
        int currentPage_order_new = 0;
        /// <summary>
        /// Set just before code changes the combobox selection, so the handler refreshes the links
        /// instead of querying again; the handler clears it.
        /// </summary>
        bool flag_justfreshctl_order_new = false;//判断控件刷新是否由代码引发，进行页码显示等控件位置刷新
        /// <summary>
        /// Holds column Names in the same order as the header texts in ccb_key, so
        /// ccb_key.SelectedIndex maps directly to the column name sent as the query key.
        /// </summary>
        List<string> columnname_lst = new List<string>();//存储查询关键字
        public baobiao_caiping()
        {
            InitializeComponent();

            //订单详情datagridview init
            dgv_order_new.ReadOnly = true;
            dgv_order_new.BackgroundColor = Color.White;
            dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_order_new.AllowUserToAddRows = false;
            dgv_order_new.AllowUserToDeleteRows = false;
            dgv_order_new.AllowUserToOrderColumns = true;
            dgv_order_new.MultiSelect = false;
            dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_new.Dock = DockStyle.Fill;
            dgv_order_new.Location = new System.Drawing.Point(0, 0);
            dgv_order_new.RowTemplate.Height = 23;
            dgv_order_new.TabIndex = 0;
            dgv_order_new.CurrentCellChanged += new System.EventHandler(dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);

            // The current time is formatted with the two format strings and the text is parsed
            // back, so each picker keeps only what those formats keep.
            baobiao_detail_pl.Controls.Add((Control)dgv_order_new);
            System.DateTime currentTime = new System.DateTime();
            currentTime = System.DateTime.Now;
            dtp_starttime.Value = DateTime.Parse(currentTime.ToString(commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(currentTime.ToString(commonDefine.dateTime_formatString_today_end));

        }
        #region 加载控件
        /// <summary>
        /// Reads Parent sizes, so it only works once the control is parented, which is why it runs
        /// from Load rather than the constructor.
        /// </summary>
        private void loadControls()
        {
            Color bgcolor = Color.FromArgb(242, 242, 242);
            requestparam_pl.Height = requestparam_pl.Parent.Height;
            requestparam_pl.Top = 0;
            requestparam_pl.Left = 0;
            requestparam_pl.BackColor = bgcolor;

            // The work-button panel takes whatever width the fixed-width date panel leaves and
            // sits directly to its right.
            workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
            workbtns_pl.Height = workbtns_pl.Parent.Height;
            workbtns_pl.Top = 0;
            workbtns_pl.Left = requestparam_pl.Right;
            workbtns_pl.BackColor = bgcolor;

            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(73);
            btn_query.Height = ctlLayout.getLength(73);
            // Centers the query button vertically within its parent panel.
            btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);

            btns_pl.Width = ctlLayout.getLength(200);
            btns_pl.Height = btns_pl.Parent.Height;
            btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
            // Pins the menu button panel to the right edge of workbtns_pl.
            btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;

            loadBtns();
        }
        #endregion
        #region 加载菜单栏按钮
        /// <summary>
        /// Rebuilds the three menu buttons each time it is called, clearing the old ones first.
        /// Each button's Name is a Btns constant, which menu_Click forwards to menuBtnclick.
        /// </summary>
        private void loadBtns()
        {
            btns_pl.Controls.Clear();
            int distance = ctlLayout.getLength(10);
            int width_item = ctlLayout.getLength(60);
            int height_item = ctlLayout.getLength(72);
            List<Control> conls = new List<Control>();
            int index = 0;
            CommonClass.myLabel btn = new CommonClass.myLabel();
            btn.Tag = index++;
            btn.Name = Btns.dayingyuruan;
            btn.setWidth(width_item);
            btn.setHeight(height_item);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(Properties.Resources.baobiao_btn_dayingyuluan, Properties.Resources.baobiao_btn_dayingyuluan_down, Properties.Resources.baobiao_btn_dayingyuluan_cover);
            btn.Click += new EventHandler(menu_Click);
            conls.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = index++;
            btn.Name = Btns.daying;
            btn.setWidth(width_item);
            btn.setHeight(height_item);
            btn.Top = 0;
            // index has already been incremented, so index - 1 is this button's slot: slot n sits
            // at n * (width_item + distance), giving 0, one step and two steps for the three
            // buttons.
            btn.Left = (width_item + distance) * (index - 1);
            btn.setBg(Properties.Resources.baobiao_btn_daying, Properties.Resources.baobiao_btn_daying_down, Properties.Resources.baobiao_btn_daying_cover);
            btn.Click += new EventHandler(menu_Click);
            conls.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = index++;
            btn.Name = Btns.excel;
            btn.setWidth(width_item);
            btn.setHeight(height_item);
            btn.Top = 0;
            btn.Left = (width_item + distance) * (index - 1);
            btn.setBg(Properties.Resources.baobiao_btn_excel, Properties.Resources.baobiao_btn_excel_down, Properties.Resources.baobiao_btn_excel_cover);
            btn.Click += new EventHandler(menu_Click);
            conls.Add(btn);

            btns_pl.Controls.AddRange(conls.ToArray());
        }
        #endregion
        #region Form载入函数
        /// <summary>
        /// Matches the parent's size before loadControls measures against it, then runs the first
        /// query.
        /// </summary>
        private void baobiao_caiping_Load(object sender, EventArgs e)
        {
            Width = Parent.Width;
            Height = Parent.Height;
            loadControls();
            btn_query_click();
        }
        #endregion


        #region 控件click事件处理函数区

        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }
        #region 菜单栏点击事件
        private void menu_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            menuBtnclick(name);
        }
        #endregion

        /// <summary>
        /// Replaces the page list with a single "1/1" entry. Clearing leaves no selection, so
        /// setting index 0 raises SelectedIndexChanged with the flag false, and that handler runs
        /// getorders on page 0.
        /// </summary>
        private void btn_query_click()
        {
            //分页清0
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }

        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv_order_new.CurrentRow == null)
                return;
        }

        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region 菜单栏事件
        #region 右键选中行
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row or column index means a header or the empty area. Returning early
            // avoids indexing a cell that does not exist.
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
                return;
            //防止在datagridview空白处右键导致报错   
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }
        #endregion
        /// <summary>
        /// The constants are used both as button Names and as the values menuBtnclick compares, so
        /// a new button needs a matching branch there.
        /// </summary>
        class Btns
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }
        #endregion

        /// <summary>
        /// Runs on a worker thread, so every control change goes through invokeUnlessClosed. The
        /// five sleeps add up to a one-second pause before the controls are updated.
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            Thread.Sleep(200);
            Thread.Sleep(200);
            Thread.Sleep(200);
            Thread.Sleep(200);
            Thread.Sleep(200);

            int count = (int)para;
            //显示订单总数
            MyInvoke uiInvoke_00 = new MyInvoke(delegate ()
            {
                order_new_lb_totalorders.Text = "（" + evdarix.Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count.ToString() + evdarix.Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";
            });
            // If this first marshalled call returns false, the page list is not rebuilt.
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, uiInvoke_00))
            {
                return;
            }



            //分页控件init
            MyInvoke uiInvoke_01 = new MyInvoke(delegate ()
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                // The selection is restored only if the rebuilt list still has the current index.
                // The flag makes the handler treat that change as a refresh rather than a new
                // query.
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            });
            appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, uiInvoke_01);
        }
        /// <summary>
        /// Locks every link and the combobox first. A user-driven change then clears the total
        /// label and queries; the lock stays until the worker thread sets the selection again with
        /// the flag on. A code-driven change unlocks everything and then locks the links at the
        /// edges. Example with three pages: at index 0 first and previous stay locked, at index 2
        /// next and last stay locked, and with one page all four stay locked.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;

            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.Enabled = false;

            if (flag_justfreshctl_order_new)//页码变化由函数控制，隐藏页码显示刷新
            {
                order_new_llb_firstpage.LinkVisited = false;
                order_new_llb_prepage.LinkVisited = false;
                order_new_llb_nextpage.LinkVisited = false;
                order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;
                //分页控件判断
                if (0 == currentPage_order_new)
                {
                    order_new_llb_firstpage.LinkVisited = true;
                    order_new_llb_prepage.LinkVisited = true;
                }
                if ((order_new_cbb_currentpage.Items.Count - 1) == currentPage_order_new)
                {
                    order_new_llb_nextpage.LinkVisited = true;
                    order_new_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_new = false;
            }
            else
            {
                order_new_lb_totalorders.Text = "";
                getorders();
            }
        }
        /// <summary>
        /// For all four link handlers, LinkVisited means disabled. Setting it before changing the
        /// selection blocks a second click before the handler runs.
        /// </summary>
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_firstpage.LinkVisited)
                return;
            order_new_llb_firstpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = 0;
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_prepage.LinkVisited)
                return;
            order_new_llb_prepage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex - 1;
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited)
                return;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex + 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited)
                return;
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.Items.Count - 1;
        }

        /// <summary>
        /// Fills the key list only while it is empty, from the grid's visible columns, keeping
        /// header texts and column names in the same order. It then opens the dropdown, because
        /// this click handler ran instead of the normal open.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < ccb_key.Items.Count)
                return;
            ccb_key.Items.Clear();
            columnname_lst.Clear();
            List<string> lst = new List<string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (dgv_order_new.Columns[i].Visible)
                {
                    lst.Add(dgv_order_new.Columns[i].HeaderText);
                    columnname_lst.Add(dgv_order_new.Columns[i].Name);
                }
            }
            ccb_key.Items.AddRange(lst.ToArray());
            ccb_key.DroppedDown = true;
        }

        /// <summary>
        /// Print preview and print return with no action; only the excel name leads to an export.
        /// </summary>
        private void menuBtnclick(string btnname)
        {
            if (0 == btnname.CompareTo(Btns.dayingyuruan))
                return;
            if (0 == btnname.CompareTo(Btns.daying))
                return;
            if (0 == btnname.CompareTo(Btns.excel))
            {
                exportExcel();
            }
        }
        /// <summary>
        /// Moves the delayed paging refresh off the UI thread.
        /// </summary>
        private void initPagectls(int count)
        {
            Thread init = new Thread(new ParameterizedThreadStart(initPagectls_order_new));
            init.Start(count);
        }
        //初始化页码框
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            // Ceiling division. With a page size of 20, a count of 45 gives 2 full pages plus a
            // remainder of 5, so 3 entries ("1/3" to "3/3"); 40 gives 2; 0 gives no entries.
            int pagenum = count / sysInfo.orderspagesize;
            if (0 < count % sysInfo.orderspagesize)
                pagenum++;
            for (int i = 1; i <= pagenum; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pagenum.ToString());
            }
        }

        //datagridview委托
        private delegate void MyInvoke();

        private void getorders()
        {
            DataTable _dtorder_new = new DataTable();
            int totalcount = 0;

            ComboBox cbb_currentpage = order_new_cbb_currentpage;
            DataGridView dgv = dgv_order_new;

            string keyword = string.Empty;
            // A SelectedIndex of -1 means no key column is chosen, so the empty keyword is sent.
            if (0 <= ccb_key.SelectedIndex)
                keyword = columnname_lst[ccb_key.SelectedIndex];
            totalcount = processor.report_caiping(dtp_starttime.Text, dtp_endtime.Text, keyword, tb_condition.Text, currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref _dtorder_new);
            // An empty result on a page after the first moves back to page 0. That selection
            // change runs a new query, so this call stops here.
            if (0 >= totalcount && 0 < cbb_currentpage.SelectedIndex)
            {
                cbb_currentpage.SelectedIndex = 0;
                return;
            }

            dgv.DataSource = _dtorder_new;
            try
            {
                // The paging total comes from the totalCount column of the first row. If the table
                // has no rows or that column is missing, the exception is swallowed and the page
                // list is not rebuilt.
                initPagectls(Convert.ToInt32(_dtorder_new.Rows[0]["totalCount"].ToString()));
            }
            catch { }
            try
            {
                // Hides the helper columns and relabels the rest from resources. If a column is
                // missing, the remaining renames in this block are skipped.
                dgv.Columns["totalcount"].Visible = false;
                dgv.Columns["checkdate"].Visible = false;

                dgv.Columns["amount"].HeaderText = evdarix.Properties.Resources.sub_ZaiXianDianDan_getorders_shuliang;
                dgv.Columns["units"].HeaderText = evdarix.Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
                dgv.Columns["costPrice"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben;
                dgv.Columns["lirun"].HeaderText = evdarix.Properties.Resources.baobiao_cailei_getorders_lirun;
                dgv.Columns["price"].HeaderText = evdarix.Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
                dgv.Columns["shishou"].HeaderText = evdarix.Properties.Resources.baobiao_caiping_getorders_shishou;
                dgv.Columns["sjcpName"].HeaderText = evdarix.Properties.Resources.baobiao_caiping_getorders_caipinming;
                dgv.Columns["yingshou"].HeaderText = evdarix.Properties.Resources.fr_XiaoShouShouYing_yingshou;
                dgv.Columns["youhui"].HeaderText = evdarix.Properties.Resources.baobiao_cailei_getorders_youhui;
            }
            catch { }
            dgv.Focus();
        }

        //导出excel
        private void exportExcel()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = evdarix.Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            sfd.Filter = "*.xls|*.xls";
            if (DialogResult.OK == sfd.ShowDialog())
            {
                // All filter values and the visible columns are read here on the UI thread, before
                // the worker thread starts.
                string excelpath = sfd.FileName;
                dlg_ProgressBar pg = new dlg_ProgressBar();
                pg.Show();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < dgv_order_new.Columns.Count; i++)
                {
                    if (dgv_order_new.Columns[i].Visible)
                    {
                        dic.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                    }
                }

                string keyword = string.Empty;
                if (0 <= ccb_key.SelectedIndex)
                    keyword = columnname_lst[ccb_key.SelectedIndex];

                Thread createexcel_thread = new Thread(new ParameterizedThreadStart(exportExcel_thread));
                // exportExcel_thread unpacks this array by position, so the order of these seven
                // items must match the casts there.
                createexcel_thread.Start(new object[] { excelpath, pg, dic, keyword, dtp_starttime.Text, dtp_endtime.Text, tb_condition.Text });
            }
        }
        //导出excel、_para代表着执行excel所需要的参数
        private void exportExcel_thread(object _para)
        {
            object[] objs = (object[])_para;
            string excelpath = (string)objs[0];
            dlg_ProgressBar pg = (dlg_ProgressBar)objs[1];
            Dictionary<string, string> dic = (Dictionary<string, string>)objs[2];
            string keyword = (string)objs[3];
            string starttime = (string)objs[4];
            string endtime = (string)objs[5];
            string condition = (string)objs[6];

            //创建数据集
            DataTable _dtsale = null;
            // The export uses fixed 100-row pages, separate from the on-screen page size.
            int pagenum_onetime = 100;
            int totalnum = 0;
            int tmpcount = 0;
            int index = 0;

            while (true)
            {
                DataTable tmpDatatable = new DataTable();
                tmpcount = processor.report_caiping(starttime, endtime, keyword, condition, index.ToString(), pagenum_onetime.ToString(), ref tmpDatatable);
                // A negative return from the query closes the progress dialog and ends the export
                // without a message.
                if (0 > tmpcount)
                {
                    pg.closedlg();
                    return;
                }
                pg.progress_incre();
                totalnum += tmpcount;

                if (null == _dtsale)
                    _dtsale = tmpDatatable;
                else
                {
                    foreach (DataRow dr in tmpDatatable.Rows)
                        _dtsale.Rows.Add(dr.ItemArray);
                    pg.progress_incre();
                }
                // The returned number is treated as this page's row count. With 250 rows the calls
                // return 100, 100 and 50, and the short third page ends the loop.
                if (tmpcount < pagenum_onetime)
                {
                    break;
                }
                index++;
            }
            // If nothing was fetched, no file is written.
            if (0 == totalnum)
            {
                pg.closedlg();
                MessageBox.Show(evdarix.Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }
            //导出
            commonFunction.exportExcel(excelpath, _dtsale, dic);
            pg.progress_incre();
            pg.closedlg();
            MessageBox.Show(evdarix.Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + excelpath + "]");
            // Opens the exported file once it has been written and the dialog has closed.
            commonFunction.startProc(excelpath);
        }
    }
}
