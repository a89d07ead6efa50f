/*
 * Shows one shop's online orders in three paged grids (new, processed and problem orders), opens
 * an order's details, exports day or month reports to Excel, and auto-prints checks for new
 * orders. A tab refresh puts one placeholder item in that tab's page combo and selects it, and the
 * combo handler then calls getorders. getorders binds one page and starts a thread that waits
 * about a second, then rebuilds the page combo on the UI thread. A polling thread started on Load
 * refreshes the new-order list while auto-printing is on. Each such refresh scans the grid for
 * unprinted orders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonClass;
using LitJson;
using evdarix.Properties;



namespace evdarix
{
    public partial class sub_ZaiXianDianDan : UserControl
    {

        #region [   //  全局变量区   ]

        // 订单种类常量
        public const int ORDERTYPE_NEW = 0;   //  新订单
        /// <summary>
        /// The three order-type values are also the arguments that the page handlers pass to
        /// getorders (0, 1, 2). initPagectls switches on them, and show_order_details hands the
        /// current one to the details dialog.
        /// </summary>
        public const int ORDERTYPE_OK = 1;    //  已处理的订单
        public const int ORDERTYPE_CANCEL = 2;   // 问题订单

        // tbc订单标签页标题
        string tbc_order_tabstext_new = "新订单";
        /// <summary>
        /// Tab titles are compared with SelectedTab.Text to decide which list to refresh, and the
        /// constructor writes these same strings onto the tab pages, so both sides change together.
        /// </summary>
        string tbc_order_tabstext_ok = "已处理的订单";
        string tbc_order_tabstext_cancel = "问题订单";


        /// <summary>
        /// Holds the newest checkdate already handed to printing; the auto-print scan skips rows
        /// whose checkdate string is not greater than it. Both checkdate fields start as the
        /// construction time in the same format, so orders stamped at or before construction are
        /// not auto-printed.
        /// </summary>
        private string checkdate_lastprint = DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_today);
        /// <summary>
        /// Collects the largest checkdate seen during a scan that may span several pages, and is
        /// copied into checkdate_lastprint only when a batch is handed to the print thread.
        /// </summary>
        private string checkdate_lastprint_now = DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_today);
        /// <summary>
        /// Gathers the orders found by the auto-print scan, across pages when needed. It is only
        /// read or changed inside delegates that run on the UI thread.
        /// </summary>
        List<orderdetails> printOrders = new List<orderdetails>();


        // 当前选择的订单
        string current_orderid = string.Empty;
        /// <summary>
        /// Filled from the selected grid row with danhao, sourcetype, seatname, totalMoney_obrotix,
        /// checkdate and danState, and passed to the details dialog together with
        /// current_ordertype.
        /// </summary>
        JsonData current_obrotix_od = new JsonData();   // 当前订单信息

        /// <summary>
        /// Set by each tab's refresh method; show_order_details uses it to tell the dialog which
        /// list the order came from and to decide whether to reload afterwards.
        /// </summary>
        private int current_ordertype;  // 当前是什么订单类型

        /// <summary>
        /// Zero-based page index of each list. getorders sends it plus one as the page number, and
        /// the page-control threads re-select it after rebuilding the combo.
        /// </summary>
        private int currentPage_order_new;
        private int currentPage_order_ok;
        private int currentPage_order_cancel;

        /// <summary>
        /// Each flag is set just before a page-control thread re-selects the stored page. The combo
        /// handler then takes that selection as a control refresh, clears the flag and does not
        /// fetch again. Any selection made while the flag is false calls getorders.
        /// </summary>
        bool flag_justfreshctl_order_new;   //  刷新完EC之后，是否只刷新了相关控件
        bool flag_justfreshctl_order_ok;
        bool flag_justfreshctl_order_cancel;

        /// <summary>
        /// Once set, later auto-print batches go to the printer without the yes/no question.
        /// </summary>
        bool flag_isAskTodaysOrderPrint;   //  在整个店处于开门状态是否询问过一次今日订单打印
        /// <summary>
        /// Polled after every 200 ms sleep by the worker threads, which return as soon as it is
        /// true.
        /// </summary>
        bool flag_isClosed;


        /// <summary>
        /// The grids are built in code rather than in the designer. The constructor docks each one
        /// into its tab's panel, and getorders binds query results to it.
        /// </summary>
        DataGridView dgv_order_new = new DataGridView();
        DataGridView dgv_order_ok = new DataGridView();
        DataGridView dgv_order_cancel = new DataGridView();

        /// <summary>
        /// Identify the shop whose orders are queried; an empty shopid makes the polling thread
        /// return at once.
        /// </summary>
        string shopid = string.Empty;
        string shopname = string.Empty;
        #endregion


        /// <summary>
        /// Runs the designer setup first, then applies the tab titles and sets up the three grids
        /// identically. Each grid is read-only, selects whole rows one at a time so CurrentRow is a
        /// single order, and offers no add or delete rows.
        /// </summary>
        public sub_ZaiXianDianDan(string _shopid, string _shopname)
        {
            InitializeComponent();

            shopid = _shopid;
            shopname = _shopname;

            this.Text = sysInfo.APPNAME;

            // tbc面板【新订单，已处理的订单，问题订单】
            tbp_neworder.Text = tbc_order_tabstext_new;
            tbp_order_ok.Text = tbc_order_tabstext_ok;
            tbp_order_cancel.Text = tbc_order_tabstext_cancel;

            // 控件外观初始化
            // 1）表格只读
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

            // These handlers keep current_orderid and current_obrotix_od in step with the selected
            // row.
            dgv_order_new.CurrentCellChanged += dgv_order_new_CurrentCellChanged;
            dgv_order_new.CellDoubleClick += dgv_order_new_CellDoubleClick;
            dgv_order_new.CellMouseDown += dgv_order_new_CellMouseDown;
            // Docked Fill inside the panel, the grid takes the whole area under the paging bar of
            // its tab.
            pl_order_new.Controls.Add(dgv_order_new);


            dgv_order_ok.ReadOnly = true;
            dgv_order_ok.BackgroundColor = Color.White;
            dgv_order_ok.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgv_order_ok.AllowUserToAddRows = false;
            dgv_order_ok.AllowUserToDeleteRows = false;
            dgv_order_ok.AllowUserToOrderColumns = true;
            dgv_order_ok.MultiSelect = false;

            dgv_order_ok.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_ok.Dock = DockStyle.Fill;
            dgv_order_ok.Location = new System.Drawing.Point(0, 0);
            dgv_order_ok.RowTemplate.Height = 23;
            dgv_order_ok.TabIndex = 0;

            dgv_order_ok.CurrentCellChanged += dgv_order_ok_CurrentCellChanged;
            dgv_order_ok.CellDoubleClick += dgv_order_ok_CellDoubleClick;
            dgv_order_ok.CellMouseDown += dgv_order_ok_CellMouseDown;
            pl_order_ok.Controls.Add(dgv_order_ok);


            dgv_order_cancel.ReadOnly = true;
            dgv_order_cancel.BackgroundColor = Color.White;
            dgv_order_cancel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgv_order_cancel.AllowUserToAddRows = false;
            dgv_order_cancel.AllowUserToDeleteRows = false;
            dgv_order_cancel.AllowUserToOrderColumns = true;
            dgv_order_cancel.MultiSelect = false;

            dgv_order_cancel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_cancel.Dock = DockStyle.Fill;
            dgv_order_cancel.Location = new System.Drawing.Point(0, 0);
            dgv_order_cancel.RowTemplate.Height = 23;
            dgv_order_cancel.TabIndex = 0;

            dgv_order_cancel.CurrentCellChanged += dgv_order_cancel_CurrentCellChanged;
            dgv_order_cancel.CellDoubleClick += dgv_order_cancel_CellDoubleClick;
            dgv_order_cancel.CellMouseDown += dgv_order_cancel_CellMouseDown;
            pl_order_cancel.Controls.Add(dgv_order_cancel);

        }

        /// <summary>
        /// Shows the shop name, starts the polling thread, then refreshes the new-order list. The
        /// direct call is needed when that tab is already selected, because SelectTab on the
        /// current tab changes no index and raises no SelectedIndexChanged. Otherwise switching
        /// tabs raises the event and the tab handler does the refresh.
        /// </summary>
        private void sub_ZaiXianDianDan_Load(object sender, EventArgs e)
        {
            lb_shopname.Text = shopname;

            //  启动一个查询工作监控线程
            System.Threading.Thread t = new System.Threading.Thread(initShopInfo);
            // The thread ends only through its own returns: an empty shopid, flag_isClosed, or a
            // false result from invokeUnlessClosed.
            t.Start();


            if (tbc_orders.SelectedTab.Text.CompareTo(tbc_order_tabstext_new) == 0)
            {
                tbp_neworder_click();
            }
            else
            {
                tbc_orders.SelectTab(tbp_neworder);
            }
        }


        /// <summary>
        /// Parameterless delegate used to run lambdas on the UI thread through Control.Invoke or
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();
        /// <summary>
        /// Loops without end: it waits fresh_data_interval seconds in 200 ms steps, then, if
        /// automatic check printing is on, refreshes the new-order list on the UI thread, which
        /// leads to the auto-print scan. With fresh_data_interval 3 the inner loop sleeps 15 times,
        /// about 3 seconds. flag_isClosed is checked after each sleep, so closing ends the wait
        /// within 200 ms.
        /// </summary>
        void initShopInfo()
        {
            int k;

            if (0 >= shopid.Length)
            {
                return;
            }
            while (true)
            {
                // 这里要小于zt_fresh_data_interval2条件的意义是，结合下面的处理，数值代表的是
                // 本地后台每隔几秒去读取一次数据库，这个参数由于添加了子项，因此就相应增大了就可以了
                for (k = 0; k < sysInfo.fresh_data_interval * 5; k++)
                {
                    System.Threading.Thread.Sleep(200);

                    if (flag_isClosed)
                    {
                        return;
                    }
                }

                // The setting is read on every cycle, so switching auto-printing on or off takes
                // effect after the next wait without restarting the thread.
                if (currentInfo.current_printersettings.flag_print_checks_Auto)
                {
                    MyInvoke mi = new MyInvoke(() =>
                    {
                        tbp_neworder_click();
                    });
                    if (!appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, mi))
                    {
                        return;
                    }
                }
            }
        }



        #region top按钮 按钮查看订单详情
        /// <summary>
        /// Opens the details for the row last made current; nothing happens while current_orderid
        /// is empty, as it is right after a tab change.
        /// </summary>
        private void btn_order_details_Click(object sender, EventArgs e)
        {
            show_order_details();
        }
        #endregion

        #region  右击菜单 按钮查看订单详情
        /// <summary>
        /// CellMouseDown has already made the right-clicked row current, so the menu item opens the
        /// details of the row under the pointer.
        /// </summary>
        private void rightMenu_order_details_Click(object sender, EventArgs e)
        {
            show_order_details();
        }
        #endregion

        #region 按钮导出日报表
        /// <summary>
        /// Continues only when the date dialog's result is 1, then asks for an .xls path.
        /// exportExcel runs on a new thread with the path, a shown progress dialog, and the day's
        /// start and end strings from the today and today_end formats. From then on the worker owns
        /// the progress dialog and closes it on each of its return paths.
        /// </summary>
        private void btn_report_day_Click(object sender, EventArgs e)
        {
            dlg_Datetime dlg = new dlg_Datetime();
            dlg.ShowDialog();
            if (1 != dlg.result)
            {
                return;
            }

            DateTime chooseday = dlg.day;
            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Title = Resources.sub_ZaiXianDianDan_daochuribaobiao + "[" + chooseday.ToString(CommonClass.commonDefine.dateTime_formatString_day) + "]" + Resources.sub_ZaiXianDianDan_daoEXCEL;
            savedlg.Filter = "*.xls|*.xls";
            if (System.Windows.Forms.DialogResult.OK == savedlg.ShowDialog())
            {
                string filename = savedlg.FileName;

                dlg_ProgressBar pb = new dlg_ProgressBar();
                pb.Show();

                System.Threading.Thread t = new System.Threading.Thread(exportExcel);
                t.Start(new object[] { filename, pb, chooseday.ToString(CommonClass.commonDefine.dateTime_formatString_today), chooseday.ToString(CommonClass.commonDefine.dateTime_formatString_today_end) });
            }
        }
        #endregion

        #region 按钮导出月报表
        /// <summary>
        /// Same flow as the day report. The date comes from dlg_Month and the range is built with
        /// the month_begin and month_end formats, so the query covers the chosen month. The title
        /// uses the same resource prefix with the month-formatted date.
        /// </summary>
        private void btn_report_month_Click(object sender, EventArgs e)
        {
            dlg_Month dlg = new dlg_Month();
            dlg.ShowDialog();
            if (1 != dlg.result)
            {
                return;
            }

            DateTime chooseday = dlg.day;
            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Title = Resources.sub_ZaiXianDianDan_daochuribaobiao + "[" + chooseday.ToString(CommonClass.commonDefine.dateTime_formatString_month) + "]" + Resources.sub_ZaiXianDianDan_daoEXCEL;
            savedlg.Filter = "*.xls|*.xls";
            if (System.Windows.Forms.DialogResult.OK == savedlg.ShowDialog())
            {
                string filename = savedlg.FileName;

                dlg_ProgressBar pb = new dlg_ProgressBar();
                pb.Show();

                System.Threading.Thread t = new System.Threading.Thread(exportExcel);
                t.Start(new object[] { filename, pb, chooseday.ToString(CommonClass.commonDefine.dateTime_formatString_month_begin), chooseday.ToString(CommonClass.commonDefine.dateTime_formatString_month_end) });
            }
        }
        #endregion


        #region ---子订单列表标签事件---
        /// <summary>
        /// Refreshes the newly selected tab's list, found by comparing the tab text with the title
        /// fields. current_orderid is cleared first, so double-click and the details buttons do
        /// nothing until a row in the shown grid becomes current. A null SelectedTab is ignored.
        /// </summary>
        private void tbc_orders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbc_orders.SelectedTab == null)
            {
                return;
            }
            if (tbc_orders.SelectedTab.Text.CompareTo(tbc_order_tabstext_new) == 0)
            {
                current_orderid = string.Empty;

                tbp_neworder_click();
            }
            else if (tbc_orders.SelectedTab.Text.CompareTo(tbc_order_tabstext_ok) == 0)
            {
                current_orderid = string.Empty;

                tbp_order_ok_click();
            }
            else if (tbc_orders.SelectedTab.Text.CompareTo(tbc_order_tabstext_cancel) == 0)
            {
                current_orderid = string.Empty;

                tbp_order_cancel_click();
            }
        }
        #endregion ---子订单列表tbc事件---





        #region ---新订单---

        /// <summary>
        /// Resets the new-order list to page 0. Clear leaves SelectedIndex at -1, so selecting the
        /// single placeholder item raises SelectedIndexChanged. With flag_justfreshctl_order_new
        /// false, as the handler leaves it, that handler calls getorders(0). The page-control
        /// thread later replaces the placeholder with the real pages.
        /// </summary>
        private void tbp_neworder_click()
        {
            current_ordertype = ORDERTYPE_NEW;
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }

        #region 按钮获取新订单  用以响应webservice通知
        /// <summary>
        /// When sysInfo.flag_isReged is set this only shows a message and returns. Otherwise it
        /// refreshes the new-order list, directly when that tab is shown, or by selecting the tab
        /// so its change handler does it.
        /// </summary>
        private void btn_getneworders_Click(object sender, EventArgs e)
        {
            if (sysInfo.flag_isReged)
            {
                MessageBox.Show(Resources.sub_ZaiXianDianDan_btn_getneworders_Click_huoqudingdanchenggong);
                return;
            }
            else  // 已经打开了这个画面
            {
                if (tbc_orders.SelectedTab.Text.CompareTo(tbc_order_tabstext_new) == 0)
                {
                    tbp_neworder_click();
                }
                else
                {
                    tbc_orders.SelectTab(tbp_neworder);
                }
            }
        }
        #endregion

        #region 新订单表单单元格选择事件
        /// <summary>
        /// Copies the current row's key columns into current_orderid and current_obrotix_od for the
        /// details dialog, clearing the JSON object first so no field of a previous order remains.
        /// If a column is missing or a cell holds null, the exception is swallowed. Later fields
        /// then stay unset, though current_orderid may already hold the new order number.
        /// </summary>
        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {

            if (dgv_order_new.CurrentRow == null)
            {
                return;
            }

            try
            {
                current_orderid = dgv_order_new["danhao", dgv_order_new.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od.Clear();
                current_obrotix_od["danhao"] = current_orderid;
                current_obrotix_od["sourcetype"] = dgv_order_new["sourcetype", dgv_order_new.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["seatname"] = dgv_order_new["seatname", dgv_order_new.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["totalMoney_obrotix"] = dgv_order_new["totalMoney_obrotix", dgv_order_new.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["checkdate"] = dgv_order_new["checkdate", dgv_order_new.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["danState"] = dgv_order_new["danState", dgv_order_new.CurrentRow.Index].Value.ToString().Trim();

            }
            catch
            { }
        }
        #endregion

        #region 新订单表单双击事件
        /// <summary>
        /// Header double-clicks have a negative row index and are ignored. Otherwise the details
        /// open for the order already captured by CurrentCellChanged, which fires on the first
        /// click.
        /// </summary>
        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex)
            {
                return;
            }
            if (0 < current_orderid.Length)
            {
                show_order_details();
            }
        }
        #endregion

        #region 新订单表格鼠标按下事件
        /// <summary>
        /// Only right-clicks on a data cell are handled. Making that cell current raises
        /// CurrentCellChanged, so the captured order is the row under the pointer when a context
        /// menu item is chosen.
        /// </summary>
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }
            // 跟随鼠标移动选中cell
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }
        #endregion

        #region 新订单分页功能
        // 初始化dgv_orders的页码信息
        void initPagectls_order_new(object para)
        {
            // 这里要小于zt_fresh_data_interval条件的意义是，结合下面的处理，数值代表的是
            // 本地后台每隔几秒去读取一次数据库，这个参数由于添加了子项，因此就相应增大了就可以了
            for (int k = 0; k < 5; k++)
            {
                // Runs on a worker thread: five 200 ms sleeps give about a second before the page
                // controls are rebuilt, returning early if flag_isClosed is set.
                System.Threading.Thread.Sleep(200);

                if (flag_isClosed)
                {
                    return;
                }
            }
            // para is the total order count boxed by initPagectls; anything other than a boxed int
            // makes this cast throw on the worker thread.
            int count = (int)para;

            // The count label puts the number between two resource strings inside full-width
            // parentheses.
            MyInvoke mi = new MyInvoke(() =>
            {
                order_new_lb_totalorders.Text = string.Format("{0}{1}{2}{3}{4}", "（", Resources.sub_ZaiXianDianDan_gongyou, count, Resources.sub_ZaiXianDianDan_querendan, "）");
            });
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, mi))
            {
                return;
            }

            // Rebuilds the page items for the count, then re-selects the stored page with the flag
            // set, so the handler only re-enables the links. If the stored page no longer exists,
            // for example index 3 when the count now gives 2 pages, no selection is made. The
            // combo and links then stay as the handler left them.
            MyInvoke mi2 = new MyInvoke(() =>
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            });
            if (!appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, mi2))
            {
                return;
            }


            // 自动打印
            if (currentInfo.current_printersettings.flag_print_checks_Auto)
            {
                // The scan runs on the UI thread, so the grid and printOrders are only touched there.
                MyInvoke mi4 = new MyInvoke(() => {
                // printOrders is reset on page 0 and once a batch is handed over, so pages reached
                // through the paging step below add to the same batch.
                if (0 == currentPage_order_new)
                {
                    printOrders.Clear();
                }

                string danhao = string.Empty;
                string sourcetype = string.Empty;
                string seatname = string.Empty;
                string totalmoney = string.Empty;
                string checkdate = string.Empty;
                string delflag = string.Empty;

                int i;
                // The scan walks rows from the top and stops at the first one whose checkdate
                // string is not greater than checkdate_lastprint; rows below that point are not
                // examined.
                for (i = 0; i < dgv_order_new.Rows.Count; i++)
                {
                    checkdate = dgv_order_new["checkdate", i].Value.ToString().Trim();
                    // For example, a row stamped one second after checkdate_lastprint is
                    // collected, while a row with exactly the same checkdate string ends the scan.
                    if (0 >= checkdate.CompareTo(checkdate_lastprint))
                    {
                        break;
                    }

                    danhao = dgv_order_new["danhao", i].Value.ToString().Trim();
                    sourcetype = dgv_order_new["sourcetype", i].Value.ToString().Trim();
                    seatname = dgv_order_new["seatname", i].Value.ToString().Trim();
                    totalmoney = dgv_order_new["totalMoney_obrotix", i].Value.ToString().Trim();
                    string pattern = "1,2,3";
                    // delflag is "1" when the danState text occurs within the string "1,2,3", as
                    // "2" does; any other state gives "2". printChecks passes delflag to the
                    // detail query.
                    if (0 <= pattern.IndexOf(dgv_order_new["danState", i].Value.ToString().Trim()))    // 已缴费或加菜
                    {
                        delflag = "1";
                    }
                    else  // 已下单
                    {
                        delflag = "2";
                    }

                    orderdetails od = new orderdetails();

                    od.orderid = danhao;
                    od.sourcetype = sourcetype;
                    od.delflag = delflag;
                    od.seatname = seatname;
                    od.totalmoney = totalmoney;
                    od.checkdate = checkdate;

                    printOrders.Add(od);

                    // Keeps the greatest checkdate collected so far, so after a multi-page scan
                    // checkdate_lastprint moves straight to the newest collected order.
                    if (0 > checkdate_lastprint_now.CompareTo(checkdate))
                    {
                        checkdate_lastprint_now = checkdate;
                    }
                }

                // Nothing newer than the last printed time was found: nothing is printed and
                // checkdate_lastprint is unchanged.
                if (0 >= printOrders.Count)
                {
                    return;
                }

                // 向下翻页
                if (i == dgv_order_new.Rows.Count && printOrders.Count < count)
                {
                    // If every row on this page was new and fewer orders were collected than the
                    // total, the next page is selected. That refetches through getorders(0), whose
                    // thread runs this scan again and appends. Example: page size 10 and 25 new
                    // orders; pages 1 and 2 add 10 each, page 3 adds 5. 25 is then no longer below
                    // 25, so the batch is printed.
                    MyInvoke mi3 = new MyInvoke(() =>
                    {
                        order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex + 1;
                    });
                    // This runs inside mi4 on the UI thread, where Control.Invoke executes the
                    // delegate directly before returning.
                    order_new_cbb_currentpage.Invoke(mi3);
                    return;
                }

                // Advanced before the question is asked, so answering No still marks these orders
                // as handled and they are not offered again.
                checkdate_lastprint = checkdate_lastprint_now;

                // The print thread gets its own copy, taken before the question so a refresh that
                // runs while the question is open cannot empty it. printOrders then starts empty.
                List<orderdetails> list = new List<orderdetails>(printOrders);
                printOrders.Clear();

                // Only the first batch after the control is created asks for confirmation, showing
                // the number of orders in the batch.
                if (!flag_isAskTodaysOrderPrint)
                {
                    flag_isAskTodaysOrderPrint = true;
                    if (DialogResult.Yes != MessageBox.Show(Resources.sub_ZaiXianDianDan_initPagectls_order_new_jintianyou + list.Count + Resources.sub_ZaiXianDianDan_initPagectls_order_new_xindanmeiyoudayin, Resources.sub_ZaiXianDianDan_initPagectls_order_new_gukedan, MessageBoxButtons.YesNo))
                    {
                        return;
                    }
                }

                // Printing runs on its own thread so the detail queries and printer calls do not
                // block the UI; it receives the copied list, not printOrders.
                System.Threading.Thread t = new System.Threading.Thread(printChecks);
                t.Start(list);
                });
                // Control.Invoke blocks this worker until the scan, and any page change it starts,
                // has run on the UI thread.
                dgv_order_new.Invoke(mi4);
            }
        }

        /// <summary>
        /// Handles user and programmatic page changes alike. It records the page, then disables
        /// every paging control; LinkVisited true is the disabled state the link handlers check. A
        /// control refresh re-enables them, except first and previous on page 0 and next and last
        /// on the final page. Any other selection clears the count label and fetches that page. The
        /// controls stay disabled until the page-control thread re-selects it.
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
                // 控制链接
                order_new_llb_firstpage.LinkVisited = false;
                order_new_llb_prepage.LinkVisited = false;
                order_new_llb_nextpage.LinkVisited = false;
                order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;

                if (currentPage_order_new == 0)
                {
                    order_new_llb_firstpage.LinkVisited = true;
                    order_new_llb_prepage.LinkVisited = true;
                }
                // With three items the final index is 2, where next and last stay disabled. With a
                // single item both checks hold and all four links stay disabled.
                if (currentPage_order_new == order_new_cbb_currentpage.Items.Count - 1)
                {
                    order_new_llb_nextpage.LinkVisited = true;
                    order_new_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_new = false;
            }
            else
            {
                order_new_lb_totalorders.Text = "";
                getorders(0);
            }
        }

        // 按钮 首页
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A visited link counts as disabled. Marking it visited at once blocks a second click
            // before the fetch finishes, and changing SelectedIndex starts the fetch through the
            // combo handler.
            if (order_new_llb_firstpage.LinkVisited)
            {
                return;
            }
            order_new_llb_firstpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = 0;
        }
        // 按钮 上一页
        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_prepage.LinkVisited)
            {
                return;
            }
            order_new_llb_prepage.LinkVisited = true;
            // The combo handler leaves this link disabled on page 0, so the step back does not go
            // below index 0.
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex - 1;
        }
        // 按钮 下一页
        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited)
            {
                return;
            }
            order_new_llb_nextpage.LinkVisited = true;
            // The next link is disabled on the final page, so this index stays within Items.Count.
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex + 1;
        }
        // 按钮 末页
        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited)
            {
                return;
            }
            order_new_llb_endpage.LinkVisited = true;
            // Count minus one selects the final page: with three pages it picks index 2, shown as
            // "3/3".
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.Items.Count - 1;
        }
        #endregion

        #endregion



        #region ---已处理的订单--

        /// <summary>
        /// Same reset as the new-order tab. The processed-order combo handler then calls
        /// getorders(1).
        /// </summary>
        private void tbp_order_ok_click()
        {
            current_ordertype = ORDERTYPE_OK;
            order_ok_cbb_currentpage.Items.Clear();
            order_ok_cbb_currentpage.Items.Add("1/1");
            order_ok_cbb_currentpage.SelectedIndex = currentPage_order_ok = 0;
        }

        #region 已处理的订单表单事件
        /// <summary>
        /// Same row capture as the new-order grid, so the details dialog gets the same fields
        /// whichever list is shown.
        /// </summary>
        private void dgv_order_ok_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv_order_ok.CurrentRow == null)
            {
                return;
            }

            try
            {
                current_orderid = dgv_order_ok["danhao", dgv_order_ok.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od.Clear();
                current_obrotix_od["danhao"] = current_orderid;
                current_obrotix_od["sourcetype"] = dgv_order_ok["sourcetype", dgv_order_ok.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["seatname"] = dgv_order_ok["seatname", dgv_order_ok.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["totalMoney_obrotix"] = dgv_order_ok["totalMoney_obrotix", dgv_order_ok.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["checkdate"] = dgv_order_ok["checkdate", dgv_order_ok.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["danState"] = dgv_order_ok["danState", dgv_order_ok.CurrentRow.Index].Value.ToString().Trim();
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Right-click selection as in the new-order grid, so the context menu acts on the row
        /// under the pointer.
        /// </summary>
        private void dgv_order_ok_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }
            // 跟随鼠标移动选中cell
            dgv_order_ok.CurrentCell = dgv_order_ok[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// Opens the details of the captured order; show_order_details reloads only the new-order
        /// list, so this list is not refreshed after the dialog.
        /// </summary>
        private void dgv_order_ok_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex)
            {
                return;
            }
            if (0 < current_orderid.Length)
            {
                show_order_details();
            }
        }

        #region 已处理的订单分页功能
        // 初始化dgv_orders的页码信息
        void initPagectls_order_ok(object para)
        {
            // 这里要小于zt_fresh_data_interval条件的意义是，结合下面的处理，数值代表的是
            // 本地后台每隔几秒去读取一次数据库，这个参数由于添加了子项，因此就相应增大了就可以了
            for (int i = 0; i < 5; i++)
            {
                // Same one-second delay and close check as the new-order version. This list has no
                // auto-print step, so the thread ends after rebuilding the page controls.
                System.Threading.Thread.Sleep(200);

                if (flag_isClosed)
                {
                    return;
                }
            }
            int count = (int)para;


            MyInvoke mi = new MyInvoke(() =>
            {
                // Same label layout as the new-order count, with this list's own resource word
                // after the number.
                order_ok_lb_totalorders.Text = string.Format("{0}{1}{2}{3}{4}", "（", Resources.sub_ZaiXianDianDan_gongyou, count, Resources.sub_ZaiXianDianDan_dayindan, "）");
            });
            if (!appFunction.invokeUnlessClosed(this, order_ok_lb_totalorders, mi))
            {
                return;
            }

            MyInvoke mi2 = new MyInvoke(() =>
            {
                initCbb_currentpage(order_ok_cbb_currentpage, count);
                if (order_ok_cbb_currentpage.Items.Count > currentPage_order_ok)
                {
                    flag_justfreshctl_order_ok = true;
                    order_ok_cbb_currentpage.SelectedIndex = currentPage_order_ok;
                }
            });
            // The result is not checked because nothing follows this last step.
            appFunction.invokeUnlessClosed(this, order_ok_cbb_currentpage, mi2);
        }


        /// <summary>
        /// Same disable, re-enable and fetch logic as the new-order combo, fetching with
        /// getorders(1).
        /// </summary>
        private void order_ok_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_ok = order_ok_cbb_currentpage.SelectedIndex;

            order_ok_llb_firstpage.LinkVisited = true;
            order_ok_llb_prepage.LinkVisited = true;
            order_ok_llb_nextpage.LinkVisited = true;
            order_ok_llb_endpage.LinkVisited = true;
            order_ok_cbb_currentpage.Enabled = false;

            if (flag_justfreshctl_order_ok)
            {
                // 控制链接
                order_ok_llb_firstpage.LinkVisited = false;
                order_ok_llb_prepage.LinkVisited = false;
                order_ok_llb_nextpage.LinkVisited = false;
                order_ok_llb_endpage.LinkVisited = false;
                order_ok_cbb_currentpage.Enabled = true;

                if (currentPage_order_ok == 0)
                {
                    order_ok_llb_firstpage.LinkVisited = true;
                    order_ok_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_ok == order_ok_cbb_currentpage.Items.Count - 1)
                {
                    order_ok_llb_nextpage.LinkVisited = true;
                    order_ok_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_ok = false;

            }
            else
            {
                order_ok_lb_totalorders.Text = "";
                getorders(1);
            }
        }

        // 按钮 首页
        private void order_ok_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Visited means disabled, as for the new-order links.
            if (order_ok_llb_firstpage.LinkVisited)
            {
                return;
            }
            order_ok_llb_firstpage.LinkVisited = true;
            order_ok_cbb_currentpage.SelectedIndex = 0;
        }
        // 按钮 上一页
        private void order_ok_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_ok_llb_prepage.LinkVisited)
            {
                return;
            }
            order_ok_llb_prepage.LinkVisited = true;
            order_ok_cbb_currentpage.SelectedIndex = order_ok_cbb_currentpage.SelectedIndex - 1;
        }
        // 按钮 下一页
        private void order_ok_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_ok_llb_nextpage.LinkVisited)
            {
                return;
            }
            order_ok_llb_nextpage.LinkVisited = true;
            order_ok_cbb_currentpage.SelectedIndex = order_ok_cbb_currentpage.SelectedIndex + 1;
        }
        // 按钮 末页
        private void order_ok_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_ok_llb_endpage.LinkVisited)
            {
                return;
            }
            order_ok_llb_endpage.LinkVisited = true;
            order_ok_cbb_currentpage.SelectedIndex = order_ok_cbb_currentpage.Items.Count - 1;
        }
        #endregion

        #endregion



        #region ---问题订单--

        /// <summary>
        /// Same reset as the new-order tab. The problem-order combo handler then calls
        /// getorders(2).
        /// </summary>
        private void tbp_order_cancel_click()
        {
            current_ordertype = ORDERTYPE_CANCEL;
            order_cancel_cbb_currentpage.Items.Clear();
            order_cancel_cbb_currentpage.Items.Add("1/1");
            order_cancel_cbb_currentpage.SelectedIndex = currentPage_order_cancel = 0;
        }

        #region 问题订单表单事件
        /// <summary>
        /// Same row capture as the other two grids.
        /// </summary>
        private void dgv_order_cancel_CurrentCellChanged(object sender, EventArgs e)
        {

            if (dgv_order_cancel.CurrentRow == null)
            {
                return;
            }

            try
            {
                current_orderid = dgv_order_cancel["danhao", dgv_order_cancel.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od.Clear();
                current_obrotix_od["danhao"] = current_orderid;
                current_obrotix_od["sourcetype"] = dgv_order_cancel["sourcetype", dgv_order_cancel.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["seatname"] = dgv_order_cancel["seatname", dgv_order_cancel.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["totalMoney_obrotix"] = dgv_order_cancel["totalMoney_obrotix", dgv_order_cancel.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["checkdate"] = dgv_order_cancel["checkdate", dgv_order_cancel.CurrentRow.Index].Value.ToString().Trim();
                current_obrotix_od["danState"] = dgv_order_cancel["danState", dgv_order_cancel.CurrentRow.Index].Value.ToString().Trim();
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Right-click selection as in the other grids.
        /// </summary>
        private void dgv_order_cancel_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }
            // 跟随鼠标移动选中cell
            dgv_order_cancel.CurrentCell = dgv_order_cancel[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// Opens the details of the captured problem order; no reload follows for this list.
        /// </summary>
        private void dgv_order_cancel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex)
            {
                return;
            }
            if (0 < current_orderid.Length)
            {
                show_order_details();
            }
        }

        #region 问题订单分页功能
        // 初始化dgv_orders的页码信息
        void initPagectls_order_cancel(object para)
        {
            // 这里要大于swdd的数值
            for (int i = 0; i < 5; i++)
            {
                // After the one-second wait only the count label and page items are rebuilt; there
                // is no auto-print step.
                System.Threading.Thread.Sleep(200);

                if (flag_isClosed)
                {
                    return;
                }
            }
            int count = (int)para;


            MyInvoke mi = new MyInvoke(() =>
            {
                // Same label layout, with the problem-order resource word after the number.
                order_cancel_lb_totalorders.Text = string.Format("{0}{1}{2}{3}{4}", "（", Resources.sub_ZaiXianDianDan_gongyou, count, Resources.sub_ZaiXianDianDan_wentidan, "）");
            });
            if (!appFunction.invokeUnlessClosed(this, order_cancel_lb_totalorders, mi))
            {
                return;
            }

            MyInvoke mi2 = new MyInvoke(() =>
            {
                initCbb_currentpage(order_cancel_cbb_currentpage, count);
                if (order_cancel_cbb_currentpage.Items.Count > currentPage_order_cancel)
                {
                    flag_justfreshctl_order_cancel = true;
                    order_cancel_cbb_currentpage.SelectedIndex = currentPage_order_cancel;
                }
            });
            appFunction.invokeUnlessClosed(this, order_cancel_cbb_currentpage, mi2);
        }

        /// <summary>
        /// Same logic as the other page combos, fetching with getorders(2).
        /// </summary>
        private void order_cancel_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_cancel = order_cancel_cbb_currentpage.SelectedIndex;

            order_cancel_llb_firstpage.LinkVisited = true;
            order_cancel_llb_prepage.LinkVisited = true;
            order_cancel_llb_nextpage.LinkVisited = true;
            order_cancel_llb_endpage.LinkVisited = true;
            order_cancel_cbb_currentpage.Enabled = false;

            if (flag_justfreshctl_order_cancel)
            {
                // 控制链接
                order_cancel_llb_firstpage.LinkVisited = false;
                order_cancel_llb_prepage.LinkVisited = false;
                order_cancel_llb_nextpage.LinkVisited = false;
                order_cancel_llb_endpage.LinkVisited = false;
                order_cancel_cbb_currentpage.Enabled = true;

                if (currentPage_order_cancel == 0)
                {
                    order_cancel_llb_firstpage.LinkVisited = true;
                    order_cancel_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_cancel == order_cancel_cbb_currentpage.Items.Count - 1)
                {
                    order_cancel_llb_nextpage.LinkVisited = true;
                    order_cancel_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_cancel = false;
            }
            else
            {
                order_cancel_lb_totalorders.Text = "";
                getorders(2);
            }
        }

        // 按钮 首页
        private void order_cancel_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Visited means disabled, as for the other lists' links.
            if (order_cancel_llb_firstpage.LinkVisited)
            {
                return;
            }
            order_cancel_llb_firstpage.LinkVisited = true;
            order_cancel_cbb_currentpage.SelectedIndex = 0;
        }
        // 按钮 上一页
        private void order_cancel_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_cancel_llb_prepage.LinkVisited)
            {
                return;
            }
            order_cancel_llb_prepage.LinkVisited = true;
            order_cancel_cbb_currentpage.SelectedIndex = order_cancel_cbb_currentpage.SelectedIndex - 1;
        }
        // 按钮 下一页
        private void order_cancel_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_cancel_llb_nextpage.LinkVisited)
            {
                return;
            }
            order_cancel_llb_nextpage.LinkVisited = true;
            order_cancel_cbb_currentpage.SelectedIndex = order_cancel_cbb_currentpage.SelectedIndex + 1;
        }
        // 按钮 末页
        private void order_cancel_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_cancel_llb_endpage.LinkVisited)
            {
                return;
            }
            order_cancel_llb_endpage.LinkVisited = true;
            order_cancel_cbb_currentpage.SelectedIndex = order_cancel_cbb_currentpage.Items.Count - 1;
        }
        #endregion

        #endregion



        #region ---公用功能代码段---


        #region 用线程初始化订单分页
        /// <summary>
        /// Starts the page-control thread for the order type with the total count boxed as its
        /// parameter; any other type value starts nothing. getorders returns at once while the
        /// thread waits out its delay.
        /// </summary>
        void initPagectls(int order_type, int count)
        {

            if (ORDERTYPE_NEW == order_type)
            {
                System.Threading.Thread t = new System.Threading.Thread(initPagectls_order_new);
                t.Start(count);
            }
            else if (ORDERTYPE_OK == order_type)
            {
                System.Threading.Thread t = new System.Threading.Thread(initPagectls_order_ok);
                t.Start(count);
            }
            else if (ORDERTYPE_CANCEL == order_type)
            {
                System.Threading.Thread t = new System.Threading.Thread(initPagectls_order_cancel);
                t.Start(count);
            }
        }
        #endregion

        #region 初始化下拉页码
        /// <summary>
        /// Adds one item per page, labelled "n/total", using ceiling division by
        /// sysInfo.orderspagesize. Example: 25 orders with page size 10 give 2 full pages plus 5
        /// left over, so items "1/3", "2/3" and "3/3". A count of 0 leaves the combo empty. A page
        /// size of 0 makes the division throw.
        /// </summary>
        void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            int totalpages = count / sysInfo.orderspagesize;
            if (0 < count % sysInfo.orderspagesize)
            {
                totalpages++;
            }
            for (int i = 1; i <= totalpages; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + totalpages.ToString());
            }
        }
        #endregion

        #region 从数据库取得订单 根据订单标志
        // order用来描述是哪一种订单
        void getorders(int order_type)
        {
            // Queries one page of the chosen list and binds it to that list's grid. The three
            // calls differ only in their first filter argument: '1' for new, '2','3','5' for
            // processed and '4' for problem orders. The page number sent is the stored zero-based
            // page plus one.
            DataTable dt = null;
            int tmpresult = 0;
            ComboBox cbb = null;
            DataGridView dgv = null;

            if (ORDERTYPE_NEW == order_type)
            {
                cbb = order_new_cbb_currentpage;
                dgv = dgv_order_new;

                tmpresult = processor.obrotix_getOrdersByShopid(shopid, "'1'", "2,3,4", "'1','3','4','5'", "0000-00-00 00:00:00", "", (currentPage_order_new + 1).ToString(), sysInfo.orderspagesize.ToString(), ref dt);
            }
            else if (ORDERTYPE_OK == order_type)
            {
                cbb = order_ok_cbb_currentpage;
                dgv = dgv_order_ok;

                tmpresult = processor.obrotix_getOrdersByShopid(shopid, "'2','3','5'", "2,3,4", "'1','3','4','5'", "0000-00-00 00:00:00", "", (currentPage_order_ok + 1).ToString(), sysInfo.orderspagesize.ToString(), ref dt);
            }
            else if (ORDERTYPE_CANCEL == order_type)
            {
                cbb = order_cancel_cbb_currentpage;
                dgv = dgv_order_cancel;

                tmpresult = processor.obrotix_getOrdersByShopid(shopid, "'4'", "2,3,4", "'1','3','4','5'", "0000-00-00 00:00:00", "", (currentPage_order_cancel + 1).ToString(), sysInfo.orderspagesize.ToString(), ref dt);
            }
            // A negative result is shown as a server connection failure, and the grid keeps its
            // previous rows.
            if (0 > tmpresult)
            {
                MessageBox.Show(this, Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            // A result of 0 on a page after the first switches to page 0, for example when the
            // orders of page 3 are gone. That selection re-enters the combo handler and fetches
            // again, so this call returns without binding. On page 0 a zero result is bound
            // normally.
            if (tmpresult == 0 && 0 < cbb.SelectedIndex)
            {
                cbb.SelectedIndex = 0; //    转换到第一页再试一次
                return;
            }

            dgv.DataSource = dt;

            // The total across all pages is read from the totalCount column of the first row. With
            // an empty table the lookup throws, the exception is swallowed and no page-control
            // thread starts.
            try
            {
                // 根据结果集中的记录数量设置页码
                initPagectls(order_type, Convert.ToInt32(dt.Rows[0]["totalCount"].ToString()));
            }
            catch
            { }

            // Hides helper columns and sets localized headers. Every name must exist in the
            // result, because the first missing one throws and the remaining columns, the focus
            // call and the context menu are skipped.
            try
            {
                dgv.Columns["totalCount"].Visible = false;
                dgv.Columns["seatid"].Visible = false;
                dgv.Columns["totalMoney"].Visible = false;
                dgv.Columns["totalMoney_needpay"].Visible = false;
                dgv.Columns["totalMoney_paid"].Visible = false;
                dgv.Columns["sourcetype"].Visible = false;
                dgv.Columns["opState"].Visible = false;
                dgv.Columns["danState"].Visible = false;
                dgv.Columns["user_id"].Visible = false;

                dgv.Columns["id"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_xuhao;
                dgv.Columns["username"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_gukeming;
                dgv.Columns["nichen"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_nicheng;
                dgv.Columns["telnum"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_shoujihao;

                dgv.Columns["danhao"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_danhao;
                dgv.Columns["seatname"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_zhuowei;
                dgv.Columns["foodTotal"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_shuliang;
                dgv.Columns["totalMoney_obrotix"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_zhongjinge;
                dgv.Columns["checkdate"].HeaderText = Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                dgv.Columns["danType"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_leibie;


                dgv.Focus();
                // The context menu is attached only here, so a grid gets it once it has been bound
                // with all the expected columns.
                dgv.ContextMenuStrip = cms_orders;
            }
            catch
            { }
        }
        #endregion

        #region 弹出订单详情
        /// <summary>
        /// Opens the modal details dialog with the list type and the captured row fields. For new
        /// orders a result of 1 reloads the new-order list, directly or by switching to its tab;
        /// other results, including 2, leave the list as it is.
        /// </summary>
        void show_order_details()
        {
            if (0 >= current_orderid.Length)
            {
                return;
            }

            fr_Order_details fod = new fr_Order_details(current_ordertype, current_obrotix_od);
            fod.ShowDialog();

            if (ORDERTYPE_NEW == current_ordertype)
            {
                // 1  成功结账，这里会刷新订单
                // 2  成功加菜，这里会刷新订单
                if (1 == fod.result)
                {
                    if (tbc_orders.SelectedTab.Text.CompareTo(tbc_order_tabstext_new) == 0)
                    {
                        tbp_neworder_click();
                    }
                    else
                    {
                        tbc_orders.SelectTab(tbp_neworder);
                    }
                }
            }
        }
        #endregion


        // 打印订单清单
        void printChecks(object para)
        {
            // Runs on its own thread. For each order it fetches the detail rows by order number
            // and delflag, then builds an order with the first row's nickname, the seat, total and
            // checkdate. It prints to the checkout printer, or previews when that setting is on. A
            // result of 0 or less shows the connection message and stops the rest of the batch.
            // checkdate_lastprint has already moved past those orders, so they are not collected
            // again.
            List<orderdetails> orders = (List<orderdetails>)para;

            foreach (orderdetails od in orders)
            {
                List<JsonData> obrotix_od = new List<JsonData>();   // 当前订单之桌位情况
                int result = processor.obrotix_getOrderdetailsByOrderid(od.orderid, od.delflag, ref obrotix_od);
                if (0 >= result)
                {
                    MessageBox.Show(this, Resources.sub_Diandan_diancai_fwqlianjieshibai);
                    return;
                }

                order neworder = new order();
                // Only the first detail row is read, for the customer nickname.
                neworder._custom_nichen = obrotix_od[0]["nichen"].ToString();
                neworder._danhao = od.orderid;

                neworder._sourceType = od.sourcetype;

                JsonData jd_od = new JsonData();
                jd_od["seatName"] = od.seatname;
                neworder.desktops.Add(jd_od);

                // If the total text does not parse as a decimal, _totalMoney is left unset and the
                // check still prints.
                try
                {
                    neworder._totalMoney = decimal.Parse(od.totalmoney);
                }
                catch
                { }

                neworder._startTime = od.checkdate;

                printlabel_checks lbl_checks = new printlabel_checks(neworder);
                lbl_checks.setPrinter(currentInfo.current_printersettings.printer_jiezhang);
                commonFunction.print(lbl_checks, currentInfo.current_printersettings.flag_previewprint);
            }


        }





        // 导出excel日报表
        void exportExcel(object _para)
        {
            // Runs on a worker thread with [file name, progress dialog, begin date, end date]. It
            // pages through the orders in the range 100 at a time and appends each page to the
            // first page's table. It stops after the first page that returns fewer than 100.
            object[] para = (object[])_para;

            string filename = (string)para[0];
            dlg_ProgressBar pb = (dlg_ProgressBar)para[1];
            string beginDate = (string)para[2];
            string endDate = (string)para[3];

            DataTable dt = null;
            int rowcount = 100;
            int sumCount = 0;
            int page = 1;
            while (true)
            {
                DataTable dttmp = new DataTable();
                // Uses the processed-order filter '2','3','5', with "4" where the list views pass
                // "2,3,4", and the chosen date range instead of the open start date the lists use.
                int result1 = processor.obrotix_getOrdersByShopid(shopid, "'2','3','5'", "4", "'1','3','4','5'", beginDate, endDate, page.ToString(), rowcount.ToString(), ref dttmp);
                if (0 > result1)
                {
                    MessageBox.Show(this, Resources.sub_Diandan_diancai_fwqlianjieshibai);
                    pb.closedlg();
                    return;
                }
                pb.progress_incre();
                // The query result counts as the page's row count. Example: 250 orders give 100,
                // 100 and 50, ending after page 3 with sumCount 250; exactly 200 needs a third
                // call that returns 0.
                sumCount += result1;

                if (null == dt)
                {
                    dt = dttmp;
                }
                else
                {
                    // Rows are copied through ItemArray because a DataRow that already belongs to
                    // dttmp cannot be added to another table.
                    foreach (DataRow row in dttmp.Rows)
                    {
                        dt.Rows.Add(row.ItemArray);
                    }
                    pb.progress_incre();
                }

                if (result1 < rowcount)
                {
                    break;
                }

                page++;
            }

            // 导出数据
            if (0 == sumCount)
            {
                // With no rows nothing is written, and the progress dialog closes before the
                // message.
                pb.closedlg();
                MessageBox.Show(Resources.sub_ZaiXianDianDan_exportExcel_meiyoushuju);
                return;
            }

            // Maps result column names to the Excel headers that commonFunction.exportExcel
            // receives along with the merged table.
            Dictionary<string, string> obrotix_desc = new Dictionary<string, string>();
            obrotix_desc.Add("id", Resources.sub_ZaiXianDianDan_getorders_xuhao);
            obrotix_desc.Add("username", Resources.sub_ZaiXianDianDan_gukeID);
            obrotix_desc.Add("nichen", Resources.baobiao_guadan_getorders_gukenicheng);
            obrotix_desc.Add("telnum", Resources.sub_SheZhi_User_loadDgv_user_items_dianhua);
            obrotix_desc.Add("danhao", Resources.sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao);
            obrotix_desc.Add("seatname", Resources.fr_DianCai_zhuohao);
            obrotix_desc.Add("foodTotal", Resources.sub_SelectZhanChun_kc_loaddgv_caipinshuliang);
            obrotix_desc.Add("totalMoney_obrotix", Resources.sub_ZaiXianDianDan_getorders_zhongjinge);
            obrotix_desc.Add("checkdate", Resources.sub_SelectZhanChun_kc_loaddgv_diandanshijian);
            obrotix_desc.Add("danType", Resources.sub_ZaiXianDianDan_dingdanleixing);

            commonFunction.exportExcel(filename, dt, obrotix_desc);

            pb.progress_incre();
            pb.closedlg();

            MessageBox.Show(Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + filename + "]");
        }

        #endregion ---公用功能代码段---
    }
}
