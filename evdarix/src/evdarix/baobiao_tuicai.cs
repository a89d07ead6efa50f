/*
 * Shows a paged report in a grid that is built in code, with filters for a date range, report type
 * and a keyword on one column. Load lays out the panels and then calls btn_query_click, which
 * resets the page combo to a single "1/1" entry. That selection change runs getorders, which
 * fetches one page through processor.report_tuicai and binds it. A worker thread then rebuilds the
 * page list from the table's totalCount value and marshals back to the UI thread.
 * currentPage_order_new, flag_justfreshctl_order_new and columnname_lst are shared by the query,
 * paging and export paths, and Excel export fetches every page again on a separate thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using System.Threading;
using System.Web;

namespace evdarix
{
    public partial class baobiao_tuicai : UserControl
    {
        /// <summary>
        /// Each constant is used twice: loadBtns sets it as a toolbar button's Name, and
        /// menuBtnclick compares the clicked button's Name against it to choose the action.
        /// </summary>
        private struct Btns
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }

        /// <summary>
        /// Parameterless delegate used to wrap UI updates that worker threads pass to
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();

        /// <summary>
        /// Runs parallel to ccb_key.Items: entry i is the grid column Name whose header text is
        /// item i. getorders and exportExcel use it to turn ccb_key.SelectedIndex into the column
        /// name sent to the query.
        /// </summary>
        private List<String> columnname_lst = new List<string>();
        /// <summary>
        /// Zero-based index of the page being shown. It is sent as the page number to report_tuicai
        /// and mirrors order_new_cbb_currentpage.SelectedIndex.
        /// </summary>
        private int currentPage_order_new = 0;
        private DataGridView dgv_order_new = new DataGridView();

        /// <summary>
        /// Set just before the worker-thread callback re-selects the current page after rebuilding
        /// the page list. It tells SelectedIndexChanged to re-enable the navigation controls
        /// instead of fetching the same page again.
        /// </summary>
        private bool flag_justfreshctl_order_new = false;

        /// <summary>
        /// Builds the read-only, single-row-select grid in code and docks it into
        /// baobiao_detail_pl. The date pickers then start from today's date, formatted with
        /// commonDefine's two format strings and parsed back.
        /// </summary>
        public baobiao_tuicai()
        {
            InitializeComponent();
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
            dgv_order_new.CurrentCellChanged += new EventHandler(dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);
            baobiao_detail_pl.Controls.Add(dgv_order_new); 
            // The round trip through a format string keeps only the parts of the current time that
            // the format writes out. The start and end pickers therefore open on values built by
            // the two different formats.
            dtp_starttime.Value = DateTime.Parse(System.DateTime.Now.ToString(commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(System.DateTime.Now.ToString(commonDefine.dateTime_formatString_today_end));
        }

        //控件布局
        #region 控件布局
        private void loadControls()
        {
            Color color = Color.FromArgb(242, 242, 242);
            // Places the date panel at the left edge at full height. workbtns_pl then fills the
            // remaining width to its right, so requestparam_pl must be sized first.
            requestparam_pl.Height = requestparam_pl.Parent.Height;
            requestparam_pl.Top = 0;
            requestparam_pl.Left = 0;
            requestparam_pl.BackColor = color;
            workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
            workbtns_pl.Height = workbtns_pl.Parent.Height;
            workbtns_pl.Top = 0;
            workbtns_pl.Left = requestparam_pl.Right;
            workbtns_pl.BackColor = color;

            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(73);
            btn_query.Height = ctlLayout.getLength(73);
            btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);
            // The query handler is attached here rather than in the designer, so loadControls must
            // run only once. A second call would attach it again and run the query twice per
            // click.
            btn_query.Click +=new EventHandler(btn_query_Click);
            //workbtns_pl
            btns_pl.Width = ctlLayout.getLength(200);
            // btns_pl takes the full height of its parent, so the centring offset works out to 0.
            // Left anchors the panel against the right edge of workbtns_pl.
            btns_pl.Height = btns_pl.Parent.Height;
            btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
            btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;
            loadBtns();
        }

        /// <summary>
        /// Recreates the three toolbar buttons (preview, print, Excel) from scratch. Clearing
        /// btns_pl first keeps repeated calls from stacking duplicates. All three share menu_Click,
        /// which tells them apart by Name.
        /// </summary>
        private void loadBtns()
        {

            btns_pl.Controls.Clear();
            int margin = ctlLayout.getLength(10);
            int width = ctlLayout.getLength(60);
            int height = ctlLayout.getLength(72);
            List<Control> lstControl = new List<Control>();
            int n = 0;
            myLabel lb = new myLabel();
            // n is post-incremented, so the Tags come out as 0, 1 and 2. After each increment, (n
            // - 1) is the index of the current button.
            lb.Tag = n++;
            lb.Name = Btns.dayingyuruan;
            lb.setWidth(width);
            lb.setHeight(height);
            lb.Top = 0;
            lb.Left = 0;
            lb.setBg(Properties.Resources.baobiao_btn_dayingyuluan, Properties.Resources.baobiao_btn_dayingyuluan_down, Properties.Resources.baobiao_btn_dayingyuluan_cover);
            lb.Click += new EventHandler(menu_Click);
            lstControl.Add(lb);

            lb = new myLabel();

            lb.Tag = n++;
            lb.Name = Btns.daying;
            lb.setWidth(width);
            lb.setHeight(height);
            lb.Top = 0;
            // Buttons sit in a row with a margin between them. The second starts at width+margin
            // and the third at 2*(width+margin), as computed below.
            lb.Left = (width + margin) * (n - 1);
            lb.setBg(Properties.Resources.baobiao_btn_daying, Properties.Resources.baobiao_btn_daying_down, Properties.Resources.baobiao_btn_daying_cover);
            lb.Click += new EventHandler(menu_Click);
            lstControl.Add(lb);
            lb = new myLabel();
            lb.Tag = n++;
            lb.Name = Btns.excel;
            lb.setWidth(width);
            lb.setHeight(height);
            lb.Top = 0;
            lb.Left = (width + margin) * (n - 1);

            lb.setBg(Properties.Resources.baobiao_btn_excel, Properties.Resources.baobiao_btn_excel_down, Properties.Resources.baobiao_btn_excel_cover);
            lb.Click += new EventHandler(menu_Click);
            lstControl.Add(lb);


            btns_pl.Controls.AddRange(lstControl.ToArray());
        }
        #endregion

        /// <summary>
        /// Requires the control to already have a parent, since it copies the parent's size.
        /// Choosing the first ccb_type entry before the query ensures getorders sends a type on the
        /// very first fetch.
        /// </summary>
        private void baobiao_tuicai_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            loadControls();    
            ccb_type.SelectedIndex = 0;
            btn_query_click();
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }

        /// <summary>
        /// Clearing the combo and then selecting index 0 always changes the selection from -1, so
        /// SelectedIndexChanged fires and runs getorders for page 0. The real page list replaces
        /// this "1/1" placeholder once the total count arrives.
        /// </summary>
        private void btn_query_click()
        {
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }

        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv_order_new.CurrentRow == null)
            {
                return;
            }
        }

        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = 0;
            if (e.RowIndex >= 0)
            {
                rowIndex = e.RowIndex;
            }

        }

        /// <summary>
        /// On a right click inside a data cell, moves the current cell to the clicked cell. Header
        /// clicks report a negative row or column index and are ignored.
        /// </summary>
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
            {
                return;
            }
            if ((0 > e.RowIndex) || (0 > e.ColumnIndex))
            {
                return;
            }
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
            return;
        }

        /// <summary>
        /// Runs on a worker thread started by initPagectls, with para holding the total row count
        /// as a boxed int. It waits 5 × 200 ms, about one second, before touching the UI.
        /// </summary>
        private void initPagectls_order_new(Object para)
        {
            for (int i = 0; i < 5; i++) Thread.Sleep(200);
            int count = (int)para;

            MyInvoke mi = new MyInvoke(delegate
            {
                order_new_lb_totalorders.Text = "（" + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";
            }
            );
            // If the first UI update cannot run, the method returns and the page combo is not
            // rebuilt.
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, mi))
            {
                return;
            }
            MyInvoke mi1 = new MyInvoke(delegate
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                // With count 0 the rebuilt list is empty, so nothing is re-selected and the flag
                // stays false. Otherwise the flag is set just before re-selecting, so the event it
                // triggers only resets the links instead of fetching again.
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            }
            );
            appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, mi1);
        }
        /// <summary>
        /// Handles both user page changes and programmatic ones. It first marks every link as
        /// visited and disables the combo, because the link handlers treat LinkVisited as
        /// "disabled" and ignore clicks. Only the flagged refresh from initPagectls_order_new
        /// enables them again.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;
            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.Enabled = false;
            if (flag_justfreshctl_order_new)
            {
                order_new_llb_firstpage.LinkVisited = false;
                order_new_llb_prepage.LinkVisited = false;
                order_new_llb_nextpage.LinkVisited = false;
                order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;

                // Example with pages "1/3","2/3","3/3": index 0 keeps first and previous disabled,
                // and index 2 keeps next and last disabled. With a single page, all four stay
                // disabled.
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
                return;
            }

            // Any selection not flagged as a refresh is a real page change. It clears the total
            // label and fetches the page at currentPage_order_new.
            order_new_lb_totalorders.Text = "";
            getorders();
        }

        /// <summary>
        /// The four link handlers guard on LinkVisited, mark themselves visited, and then change
        /// SelectedIndex. The page change itself happens inside SelectedIndexChanged.
        /// </summary>
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_firstpage.LinkVisited)
            {
                return;
            }
            order_new_llb_firstpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = 0;
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_prepage.LinkVisited)
            {
                return;
            }
            order_new_llb_prepage.LinkVisited = true;
            // Previous and next rely on the guards that SelectedIndexChanged sets at the first and
            // last index to stay inside 0..Items.Count-1.
            order_new_cbb_currentpage.SelectedIndex -= 1;
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited)
            {
                return;
            }
            order_new_llb_nextpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex += 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited)
            {
                return;
            }
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = (order_new_cbb_currentpage.Items.Count - 1);
        }


        /// <summary>
        /// Rebuilds the keyword column list on every click from the grid's currently visible
        /// columns. This keeps ccb_key items and columnname_lst aligned index for index with
        /// whatever columns the last query bound.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            ccb_key.Items.Clear();
            columnname_lst.Clear();
            List<String> lst = new List<string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (!dgv_order_new.Columns[i].Visible)
                {
                    continue;
                }
                lst.Add(dgv_order_new.Columns[i].HeaderText);
                columnname_lst.Add(dgv_order_new.Columns[i].Name);
            }
            ccb_key.Items.AddRange(lst.ToArray());
            ccb_key.DroppedDown = true;
        }
        /// <summary>
        /// Hands the page-list refresh to a background thread so the one-second wait in
        /// initPagectls_order_new does not block the UI thread.
        /// </summary>
        private void initPagectls(int count)
        {
            Thread th = new Thread(new ParameterizedThreadStart(initPagectls_order_new));
            th.Start(count);
        }

        /// <summary>
        /// Page count is the ceiling of count / sysInfo.orderspagesize. For example, 45 rows with a
        /// page size of 20 gives 45/20 = 2, and the remainder of 5 adds a third page: "1/3", "2/3",
        /// "3/3". A count of 0 leaves the combo empty.
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            int pagecount = count / sysInfo.orderspagesize;
            if (0 < (count % sysInfo.orderspagesize))
            {
                pagecount++;
            }
            for (int i = 1; i <= pagecount; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pagecount.ToString());
            }
        }

        /// <summary>
        /// Fetches the page at currentPage_order_new using the pickers' display text, the selected
        /// key column, the keyword text, the type text and sysInfo.orderspagesize. It binds the
        /// result to the grid and sets headers based on the report type.
        /// </summary>
        private void getorders()
        {
            DataTable table = new DataTable();
            int lastTd = 0;
            ComboBox curCbb = null;
            DataGridView curDgv = null;
            curCbb = order_new_cbb_currentpage;
            curDgv = dgv_order_new;
            string columnName = string.Empty;

            // A typed key that is not in the list leaves SelectedIndex at -1, and the column name
            // is then sent empty.
            if (0 <= ccb_key.SelectedIndex)
            {
                columnName = columnname_lst[ccb_key.SelectedIndex];
            }
            lastTd = processor.report_tuicai(dtp_starttime.Text, dtp_endtime.Text,columnName, tb_condition.Text,ccb_type.Text,
                currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref table);
            // An empty or negative result on a page after the first jumps back to page 0. That
            // selection change refetches through SelectedIndexChanged, so this call returns
            // without binding anything.
            if ((0 >= lastTd) && (0 < curCbb.SelectedIndex))
            {
                curCbb.SelectedIndex = 0;
                return;
            }
            curDgv.DataSource = table;
            try
            {
                // The total row count is read from the totalCount column of the first returned
                // row. When there are no rows, the exception is swallowed and the page list is not
                // rebuilt.
                initPagectls(Convert.ToInt32(table.Rows[0]["totalCount"].ToString()));
            }
            catch { }
            try
            {
                // Headers are chosen by comparing the type text with the detail and summary
                // resource strings. If neither matches, the columns keep their data-source names.
                // A missing column throws, and the catch skips the remaining renames.
                if (Properties.Resources.baobiao_tuicai_getorders_mingxi == ccb_type.Text)
                {
                    curDgv.Columns["totalcount"].Visible = false;
                    curDgv.Columns["amount"].HeaderText = Properties.Resources.baobiao_tuicai_getorders_fenshu;
                    curDgv.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                    curDgv.Columns["danhao"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_danhao;
                    curDgv.Columns["loginName"].HeaderText = Properties.Resources.baobiao_tuicai_getorders_tuicairenyuan;
                    curDgv.Columns["price"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
                    curDgv.Columns["sjclName"].HeaderText = Properties.Resources.baobiao_cailei_getorders_caileiming;
                    curDgv.Columns["sjcpName"].HeaderText = Properties.Resources.baobiao_caiping_getorders_caipinming;
                    curDgv.Columns["tuicailiyou_name"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_tuicailiyou;
                    curDgv.Columns["units"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
                }
                else if (Properties.Resources.baobiao_tuicai_getorders_huizong == ccb_type.Text)
                {
                    curDgv.Columns["totalcount"].Visible = false;
                    curDgv.Columns["sjcpName"].HeaderText = Properties.Resources.baobiao_caiping_getorders_caipinming;
                    curDgv.Columns["amount"].HeaderText = Properties.Resources.baobiao_tuicai_getorders_fenshu;
                    curDgv.Columns["units"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
                    curDgv.Columns["price"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
                    curDgv.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                    curDgv.Columns["sjclName"].HeaderText = Properties.Resources.baobiao_cailei_getorders_caileiming;
                    curDgv.Columns["loginName"].HeaderText = Properties.Resources.baobiao_tuicai_getorders_tuicairenyuan;
                    curDgv.Columns["tuicailiyou_name"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_tuicailiyou;
                }
            }
            catch { }
            curDgv.Focus();
        }

        /// <summary>
        /// Reads every control value on the UI thread before the worker starts, and passes them in
        /// a single object array whose order exportExcel_thread unpacks by position. Only visible
        /// columns are exported, mapped from Name to header text.
        /// </summary>
        private void exportExcel()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            sfd.Filter = "*.xls|*.xls";
            if (DialogResult.OK == sfd.ShowDialog())
            {
                string fileName = sfd.FileName;

                dlg_ProgressBar dlg = new dlg_ProgressBar();
                dlg.Show();

                Dictionary<String, String> dic = new Dictionary<string, string>();
                for (int i = 0; i < dgv_order_new.Columns.Count; i++)
                {
                    if (!dgv_order_new.Columns[i].Visible)
                    {
                        continue;
                    }
                    dic.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                }
                string columnName = string.Empty;
                if (0 <= ccb_key.SelectedIndex)
                {
                    columnName = columnname_lst[ccb_key.SelectedIndex];
                }
                Thread th = new Thread(new ParameterizedThreadStart(exportExcel_thread));
                List<object> lst = new List<object>() {   fileName, dlg, dic,columnName,
                    dtp_starttime.Text,dtp_endtime.Text,tb_condition.Text,ccb_type.Text  
                };
                th.Start(lst.ToArray());
            }
        }

        /// <summary>
        /// Fetches all matching rows in pages of 100 rather than the grid's page size, appends them
        /// into the first page's table, and writes the result to the chosen file. The progress
        /// dialog is advanced after each page and closed on every exit path.
        /// </summary>
        private void exportExcel_thread(Object _para)
        {
            object[] paras = (object[])_para;
            string filePath = (string)paras[0];
            dlg_ProgressBar dlg = (dlg_ProgressBar)paras[1];
            Dictionary<String, String> dic = (Dictionary<String, String>)paras[2];
            string columnName = (string)paras[3];
            string starttime = (string)paras[4];
            string endtime = (string)paras[5];
            string columncontent = (string)paras[6];
            string ctype = (string)paras[7];

            DataTable dt = null;
            int sumpage = 100;
            int sumrow = 0;
            int nextpage = 0;
            while (true)
            {
                DataTable tbl = new DataTable();
                int lastid = processor.report_tuicai(starttime, endtime, columnName, columncontent, ctype,
                    nextpage.ToString(), sumpage.ToString(), ref tbl);
                // A negative result stops the export: the dialog closes without any message or
                // file being written.
                if (0 > lastid)
                {
                    dlg.closedlg();
                    return;
                }
                dlg.progress_incre();
                sumrow += lastid;
                if (null == dt)
                {
                    dt = tbl;
                }
                else
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        dt.Rows.Add(row.ItemArray);
                    }
                    dlg.progress_incre();
                }
                // A page shorter than 100 ends the loop. For example, 250 rows come back as 100,
                // 100, 50, so three requests are made and sumrow is 250. Exactly 200 rows needs a
                // fourth request that returns 0.
                if (lastid < sumpage)
                {
                    break;
                }
                nextpage++;
            }

            // No rows at all shows a message and writes no file.
            if (0 == sumrow)
            {
                dlg.closedlg();
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }
            commonFunction.exportExcel(filePath, dt, dic);
            dlg.progress_incre();
            dlg.closedlg();

            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + filePath + "]");
            // After a successful export, reports the path and then passes the file to
            // commonFunction.startProc.
            commonFunction.startProc(filePath);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // Every toolbar button shares this handler, so the button's Name, set from a Btns
            // constant in loadBtns, is the only thing that identifies which one was clicked.
            string btnName = ((Control)sender).Name;
            menuBtnclick(btnName);
        }

        private void menuBtnclick(string btnname)
        {
            if (0 == btnname.CompareTo(Btns.dayingyuruan))
            {
            }
            else if (0 == btnname.CompareTo(Btns.daying))
            {
            }
            else if (0 == btnname.CompareTo(Btns.excel))
            {
                // The Excel button is the only one that leads to exportExcel.
                exportExcel();
            }
        }
    }
}
