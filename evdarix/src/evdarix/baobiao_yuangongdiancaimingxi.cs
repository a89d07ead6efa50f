/*
 * Shows a paged, filterable report of order-taker accounts, dish names, dish counts and amounts in
 * a grid, and exports it to an Excel file. Load sizes the layout and starts the first query by
 * resetting the page combo; the combo's SelectedIndexChanged handler calls getorders, which
 * fetches one page through processor.report_yuangongdiancaimingxi and starts a worker thread that
 * rebuilds the page list from the total row count. The worker reselects the current page with
 * flag_justfreshctl_order_new set, so the handler then only refreshes the page links and does not
 * fetch again. The Excel button reads every page in blocks of 100 on a separate thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace evdarix
{
    public partial class baobiao_yuangongdiancaimingxi : UserControl
    {
        public baobiao_yuangongdiancaimingxi()
        {
            // The grid is built in code rather than by the designer, so it is configured and
            // hooked up here, after the designer controls exist, and then placed in the detail
            // panel.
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

            // Handlers are attached once, here, so later rebinding of DataSource does not add
            // duplicate subscriptions.
            dgv_order_new.CurrentCellChanged += new EventHandler(dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);

            baobiao_detail_pl.Controls.Add(dgv_order_new);

            // The default range runs from 30 days back to now; each end is formatted with a shared
            // format string and parsed back, so the picker keeps only the precision that format
            // keeps.
            dtp_starttime.Value = DateTime.Parse(DateTime.Now.AddDays(-30).ToString(CommonClass.commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_today_end));
        }

        /// <summary>
        /// These strings are used as button Names in loadBtns and compared again in menuBtnclick,
        /// so a button and its action are linked only through equal text here.
        /// </summary>
        private class Btns
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }

        #region 加载控件
        /// <summary>
        /// Created as a field initializer so the constructor can configure it right after
        /// InitializeComponent.
        /// </summary>
        private DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// Holds column Names in the same order as the header texts in ccb_key, so an index
        /// selected in ccb_key maps to the column name sent to the report query.
        /// </summary>
        List<string> columnname_lst=new List<string>();
        /// <summary>
        /// Lays out the filter row from parent sizes: the date panel fills the left edge at full
        /// height, and the search panel takes the remaining width directly to its right.
        /// </summary>
        private void loadControls()
        {
            Color bgcolor = Color.FromArgb(242, 242, 242);

            requestparam_pl.Height = requestparam_pl.Parent.Height;
            requestparam_pl.Top = 0;
            requestparam_pl.Left = 0;
            requestparam_pl.BackColor=bgcolor;

            workbtns_pl.Width = workbtns_pl.Parent.Width-requestparam_pl.Width;
            workbtns_pl.Height = workbtns_pl.Parent.Height;
            workbtns_pl.Top = 0;
            workbtns_pl.Left = requestparam_pl.Right;
            workbtns_pl.BackColor = bgcolor;


            btn_query.setText("");
            btn_query.Width = CommonClass.ctlLayout.getLength(73);
            btn_query.Height = CommonClass.ctlLayout.getLength(73);
            btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);
            // Load is the only caller of loadControls, so this Click handler is attached once.
            btn_query.Click += new EventHandler(btn_query_Click);

            btns_pl.Width = CommonClass.ctlLayout.getLength(200);
            btns_pl.Height = btns_pl.Parent.Height;
            btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
            // Right-aligns the button strip inside the search panel.
            btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;

            loadBtns();
        }

        /// <summary>
        /// Rebuilds the three report buttons from scratch; clearing first keeps a repeated call
        /// from stacking duplicates.
        /// </summary>
        private void loadBtns()
        {
            btns_pl.Controls.Clear();

            int margin = CommonClass.ctlLayout.getLength(10);
            int width = CommonClass.ctlLayout.getLength(60);
            int height = CommonClass.ctlLayout.getLength(72);

            List<Control> btnctl_list = new List<Control>();

            int currentidx = 0;



            CommonClass.myLabel label = null;

            #region 打印预览
            label = new CommonClass.myLabel();
            // Tag takes the running index 0, 1, 2 while currentidx is advanced past it.
            label.Tag = currentidx++;
            label.Name = Btns.dayingyuruan;
            label.setWidth(width);
            label.setHeight(height);
            label.Top = 0;
            label.Left = 0;
            label.setBg(
                Properties.Resources.baobiao_btn_dayingyuluan,
                Properties.Resources.baobiao_btn_dayingyuluan_down,
                Properties.Resources.baobiao_btn_dayingyuluan_cover
                );

            label.Click += new EventHandler(this.menu_Click);
            btnctl_list.Add(label);
            #endregion

            #region 打印
            label = new CommonClass.myLabel();
            label.Tag = currentidx++;
            label.Name = Btns.daying;
            label.setWidth(width);
            label.setHeight(height);
            label.Top = 0;
            // Each button is placed by its index: with width 60 and margin 10, Left is 0, 70 and
            // 140 for the three buttons.
            label.Left = (width + margin) * (currentidx - 1);
            label.setBg(
                Properties.Resources.baobiao_btn_daying,
                Properties.Resources.baobiao_btn_daying_down,
                Properties.Resources.baobiao_btn_daying_cover
                );

            label.Click += new EventHandler(this.menu_Click);
            btnctl_list.Add(label);
            #endregion

            #region excel
            label = new CommonClass.myLabel();
            label.Tag = currentidx++;
            label.Name = Btns.excel;
            label.setWidth(width);
            label.setHeight(height);
            label.Top = 0;
            label.Left = (width + margin) * (currentidx - 1);
            label.setBg(
                Properties.Resources.baobiao_btn_excel,
                Properties.Resources.baobiao_btn_excel_down,
                Properties.Resources.baobiao_btn_excel_cover
                );

            label.Click += new EventHandler(this.menu_Click);
            btnctl_list.Add(label);
            #endregion

            btns_pl.Controls.AddRange(btnctl_list.ToArray());
        }

        #endregion

        #region load
        /// <summary>
        /// The control is stretched to its parent before layout, because loadControls derives panel
        /// sizes from the resulting parents.
        /// </summary>
        private void baobiao_yuangongdiancaimingxi_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;

            loadControls();

            // Starts the first query; the page combo reset in btn_query_click is what triggers the
            // fetch.
            btn_query_click();
        }
        #endregion

        #region 控件

        /// <summary>
        /// Zero-based page index, sent as the page argument of the report query and kept equal to
        /// the combo's SelectedIndex.
        /// </summary>
        private int currentPage_order_new = 0;
        /// <summary>
        /// Set just before the worker reselects a page so the next SelectedIndexChanged only
        /// updates the links and skips the fetch; that handler clears it.
        /// </summary>
        private bool flag_justfreshctl_order_new = false;


        #region 工具
        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }

        /// <summary>
        /// Puts a single placeholder page in the combo and selects it; because Clear leaves no
        /// selection, setting index 0 is a change and raises SelectedIndexChanged, which runs
        /// getorders for page 0.
        /// </summary>
        private void btn_query_click()
        {
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }

        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (null == dgv_order_new.CurrentRow)
            {
                return;
            }
        }

        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right click on a data cell is handled; header cells report a row or column
            // index of -1 and are ignored.
            if (MouseButtons.Right != e.Button
                || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }

            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }

        private delegate void MyInvoke();
        /// <summary>
        /// Runs on a worker thread: waits about one second (five sleeps of 200 ms), then updates
        /// the total label and rebuilds the page combo through Invoke, since these controls belong
        /// to the UI thread.
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            for (int i = 0; 5 > i; i++)
            {
                System.Threading.Thread.Sleep(200);
            }
            int count = (int)para;

            MyInvoke label_order_new_totalordersInvoker = () =>
            {
                order_new_lb_totalorders.Text = "（共" + count + "条）";
            };

            try
            {
                order_new_lb_totalorders.Invoke(label_order_new_totalordersInvoker);
            }
            catch (ObjectDisposedException)
            {
                // If the control is disposed or its handle is gone before the update, the worker
                // stops quietly and skips the combo update as well.
                return;
            }
            catch (InvalidOperationException)
            {
                return;
            }

            MyInvoke order_new_cbb_currentpageInvoker = () =>
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);

                // The stored page is reselected only if it still exists in the new list; otherwise
                // the combo keeps the empty selection that initCbb_currentpage left after clearing
                // it.
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };

            try
            {
                order_new_cbb_currentpage.Invoke(order_new_cbb_currentpageInvoker);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Each page change first marks all four links visited and disables the combo, which blocks
        /// navigation while a fetch is in progress.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;

            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.Enabled = false;

            // For a reselect made by the worker, the links are re-enabled, except first/previous
            // on page 0 and next/last on the final page; with a single page all four stay
            // disabled.
            if (flag_justfreshctl_order_new)
            {
                order_new_llb_firstpage.LinkVisited = false;
                order_new_llb_prepage.LinkVisited = false;
                order_new_llb_nextpage.LinkVisited = false;
                order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;

                if (0 == currentPage_order_new)
                {
                    order_new_llb_firstpage.LinkVisited = true;
                    order_new_llb_prepage.LinkVisited = true;
                }

                if (order_new_cbb_currentpage.Items.Count - 1 == currentPage_order_new)
                {
                    order_new_llb_nextpage.LinkVisited = true;
                    order_new_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_new = false;
                return;
            }

            // A user page change clears the total and fetches; the worker started from getorders
            // re-enables the controls afterwards.
            order_new_lb_totalorders.Text = "";

            getorders();
        }

        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkVisited is used as a disabled flag: a visited link ignores clicks. Setting it
            // before changing the page also stops a second click from acting twice.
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
            // Changing SelectedIndex raises SelectedIndexChanged, which performs the fetch; the
            // link only has to move the index.
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex - 1;
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited)
            {
                return;
            }

            order_new_llb_nextpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex + 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited)
            {
                return;
            }

            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.Items.Count - 1;
        }

        /// <summary>
        /// Fills the key list only while it is empty, so later clicks keep the first set; if it is
        /// clicked before any data is bound, the grid has no columns, the list stays empty and the
        /// next click tries again.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < ccb_key.Items.Count)
            {
                return;
            }

            ccb_key.Items.Clear();
            columnname_lst.Clear();

            List<string> txtls = new List<string>();
            for (int i = 0; dgv_order_new.Columns.Count > i; i++)
            {
                // Hidden columns such as totalcount are left out, so they can never be chosen as a
                // search key.
                if (false == dgv_order_new.Columns[i].Visible)
                {
                    continue;
                }

                txtls.Add(dgv_order_new.Columns[i].HeaderText);
                columnname_lst.Add(dgv_order_new.Columns[i].Name);
            }

            ccb_key.Items.AddRange(txtls.ToArray());
            // Opens the list at once, because this handler runs on the click that would normally
            // have opened it.
            ccb_key.DroppedDown = true;
        }

        private void initPagectls(int count)
        {
            // The pager is rebuilt on a separate thread so the current event returns first; the
            // count is passed as the thread argument.
            System.Threading.Thread thr_initPagectls = new System.Threading.Thread(initPagectls_order_new);
            thr_initPagectls.Start(count);

            return;
        }

        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();

            // Rounds up to whole pages: if orderspagesize were 20, 45 rows give 2 full pages plus
            // a remainder of 5, so 3 entries "1/3", "2/3", "3/3"; a count of 0 leaves the combo
            // empty.
            int pagecount = count / sysInfo.orderspagesize;

            if (0 < count % sysInfo.orderspagesize)
            {
                ++pagecount;
            }

            for (int i = 1; pagecount >= i; ++i)
            {
                cbb.Items.Add(i.ToString() + "/" + pagecount.ToString());
            }
        }
        #endregion

        #region 获取数据

        //查询
        private void getorders()
        {
            DataTable dt = new DataTable();
            int getorders_new_result = 0;
            ComboBox cur_currentpage_cbb = null;
            DataGridView cur_dgv = null;

            cur_currentpage_cbb = order_new_cbb_currentpage;
            cur_dgv = dgv_order_new;

            string columnname=string.Empty;
            // With no key selected the column name stays empty, and the search text is sent with
            // it unchanged.
            if (0 <= ccb_key.SelectedIndex)
            {
                columnname = columnname_lst[ccb_key.SelectedIndex];
            }

            // The date pickers' Text is sent, so the query receives the times in the pickers'
            // custom format.
            getorders_new_result = processor.report_yuangongdiancaimingxi(dtp_starttime.Text, dtp_endtime.Text, columnname, tb_condition.Text, currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref dt);

            // An empty or failed result on a later page resets to page 0; that selection change
            // raises SelectedIndexChanged again and fetches page 0 instead of binding nothing.
            if (0 >= getorders_new_result && 0 < cur_currentpage_cbb.SelectedIndex)
            {
                cur_currentpage_cbb.SelectedIndex = 0;
                return;
            }

            cur_dgv.DataSource = dt;

            try
            {
                // The total is read from the first row's totalCount column; with no rows the
                // indexer throws, the exception is swallowed and the pager is left as it was.
                initPagectls(Convert.ToInt32(dt.Rows[0]["totalCount"].ToString()));
            }
            catch
            { }

            try
            {
                // Columns are looked up by name; if one is missing, the exception stops the
                // relabelling at that line and the remaining headers keep their raw names.
                cur_dgv.Columns["totalcount"].Visible = false;
                cur_dgv.Columns["loginName"].HeaderText = "点单员账号";
                cur_dgv.Columns["userName"].HeaderText = "点单员姓名";
                cur_dgv.Columns["sjcpName"].HeaderText = "菜品名称";
                cur_dgv.Columns["amount"].HeaderText = "总菜品数";
                cur_dgv.Columns["price"].HeaderText = "总金额";
            }
            catch
            { }

            cur_dgv.Focus();
        }

        #endregion

        #region excel

        /// <summary>
        /// Captures the file name, the visible column headers and the current filter on the UI
        /// thread, then passes them as one object array to the export thread.
        /// </summary>
        private void exportExcel()
        {

            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Title = "导出报表到EXCEL";
            sfd.Filter = "*.xls|*.xls";

            if (DialogResult.OK == sfd.ShowDialog())
            {
                // 获取文件名
                string filePathName = sfd.FileName;

                // 显示进度条
                dlg_ProgressBar dlg = new dlg_ProgressBar();
                dlg.Show();

                // 准备列
                Dictionary<string, string> dic_headertext = new Dictionary<string, string>();

                string columnname=string.Empty;
                if (0 <= ccb_key.SelectedIndex)
                {
                    columnname = columnname_lst[ccb_key.SelectedIndex];
                }

                // Only visible grid columns become export headers, so the export uses whatever
                // columns the last query bound and skips totalcount.
                for (int i = 0; dgv_order_new.Columns.Count > i; ++i)
                {
                    if (dgv_order_new.Columns[i].Visible)
                    {
                        dic_headertext.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                    }
                }

                System.Threading.Thread thr_exportExcel = new System.Threading.Thread(exportExcel_thread);
                // The array order (file, dialog, headers, key column, start, end, search text)
                // must match the indices unpacked in exportExcel_thread.
                thr_exportExcel.Start(new object[] { filePathName, dlg, dic_headertext, columnname,dtp_starttime.Text,dtp_endtime.Text,tb_condition.Text});
            }
        }

        /// <summary>
        /// Reads the whole filtered result page by page with a fixed size of 100, appends every
        /// page to the first page's table, then writes the file through commonFunction.exportExcel
        /// and opens it.
        /// </summary>
        private void exportExcel_thread(object _para)
        {
            // 准备数据
            object[] para = (object[])_para;

            string filePathName = (string)para[0];
            dlg_ProgressBar progressBarDlg = (dlg_ProgressBar)para[1];
            Dictionary<string, string> headerColumnText = (Dictionary<string, string>)para[2];

            string columnname = (string)para[3];
            string starttime = (string)para[4];
            string endtime = (string)para[5];
            string searchtext = (string)para[6];

            DataTable dt = null;
            int pagesize = 100;
            int totalcount = 0;
            for (int i = 0; ; ++i)
            {
                // 循环取数据
                DataTable subdt = new DataTable();

                // The loop index is the zero-based page number, the same form getorders sends from
                // the combo.
                int getorders_new_result = processor.report_yuangongdiancaimingxi(starttime, endtime, columnname, searchtext, i.ToString(), pagesize.ToString(), ref subdt);

                // 异常
                if (0 > getorders_new_result)
                {
                    // A negative result is treated as an error: the progress dialog is closed and
                    // no file is written.
                    progressBarDlg.closedlg();
                    return;
                }

                // 取数据进度条
                progressBarDlg.progress_incre();

                // 取数
                totalcount += getorders_new_result;

                // 累计
                if (null == dt)
                {
                    dt = subdt;
                }
                else
                {
                    foreach (DataRow dr_mt in subdt.Rows)
                    {
                        // Rows are copied by value array, which depends on every page having the
                        // same column layout as the first.
                        dt.Rows.Add(dr_mt.ItemArray);
                    }

                    // 累计数据进度条
                    progressBarDlg.progress_incre();
                }

                // 是否已经抽取了全部数据
                if (getorders_new_result >= pagesize)
                {
                    continue;
                }

                // 全部都处理完了
                break;
            }

            // 是否取到数据
            if (totalcount == 0)
            {
                progressBarDlg.closedlg();
                MessageBox.Show("没有数据需要导出！");
                return;
            }

            // 生成文件
            CommonClass.commonFunction.exportExcel(filePathName, dt, headerColumnText);

            progressBarDlg.progress_incre();
            progressBarDlg.closedlg();

            MessageBox.Show("导出完成！文件[" + filePathName + "]");
            // Once the file is written, it is opened with startProc.
            CommonClass.commonFunction.startProc(filePathName);
        }

        #endregion

        #region 右按钮菜单

        #region menubtn
        /// <summary>
        /// The clicked button's Name picks the action, so it must equal one of the Btns constants
        /// set in loadBtns.
        /// </summary>
        private void menu_Click(Object sender, EventArgs e)
        {
            string btnname = ((Control)sender).Name;
            menuBtnclick(btnname);
        }
        #endregion

        private void menuBtnclick(string btnname)
        {
            // Comparison is ordinal-style through CompareTo returning 0 for equal strings; a name
            // matching none of the constants falls through with no action.
            if (0 == btnname.CompareTo(Btns.dayingyuruan))
            {
                return;
            }

            if (0 == btnname.CompareTo(Btns.daying))
            {
                return;
            }

            if (0 == btnname.CompareTo(Btns.excel))
            {
                // Only the excel name leads to an action here: it starts the export dialog.
                exportExcel();
                return;
            }




        }


        #endregion
        #endregion 控件
    }
}
