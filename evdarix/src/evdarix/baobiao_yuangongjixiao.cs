/*
 * A WinForms user control that shows a paged report grid, filtered by a date range and an optional
 * keyword on a chosen column, and that can export the whole result to an .xls file. On load it
 * sizes itself to its parent, lays out the panels and action buttons, and resets the page combo,
 * which triggers the first query. Whenever the page combo changes while
 * flag_justfreshctl_order_new is clear, getorders queries processor.report_yuangongjixiao for that
 * page and binds the rows. The total from the first row then goes to a worker thread, which
 * rebuilds the page combo on the UI thread with the flag set, so that change only re-enables
 * navigation and does not query again. The LinkVisited state of the four page links serves as
 * their disabled flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using System.Threading;

namespace evdarix
{
    public class baobiao_yuangongjixiao : UserControl
    {
        #region 对象、变量
        /// <summary>
        /// Button names double as dispatch keys: loadBtns assigns them to each myLabel.Name, and
        /// menuBtnclick compares the clicked label's Name against them.
        /// </summary>
        private class Btns 
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }
        #region 在线订单
        /// <summary>
        /// Zero-based page index, kept equal to the page combo's SelectedIndex and sent to the
        /// report query as the page number.
        /// </summary>
        private int currentPage_order_new = 0;//当前要操作的页
        /// <summary>
        /// Set just before the paging thread reselects the page combo in code. SelectedIndexChanged
        /// then only refreshes the navigation state and clears the flag, so rebuilding the combo
        /// does not start another query.
        /// </summary>
        private bool flag_justfreshctl_order_new = false;
        /// <summary>
        /// The grid is created in code rather than in InitializeComponent and is docked into
        /// baobiao_detail_pl by the constructor.
        /// </summary>
        private DataGridView dgv_order_new = new DataGridView();
        #endregion
        /// <summary>
        /// Runs parallel to ccb_key's items: ccb_key index i maps to the grid column Name
        /// columnname_lst[i], which is what the query receives.
        /// </summary>
        private List<string> columnname_lst = new List<string>();
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer6;
        private Panel panel1;
        private Label order_new_lb_totalorders;
        private ComboBox order_new_cbb_currentpage;
        private LinkLabel order_new_llb_endpage;
        private LinkLabel order_new_llb_nextpage;
        private LinkLabel order_new_llb_prepage;
        private LinkLabel order_new_llb_firstpage;
        private SplitContainer splitContainer5;
        private Panel print_pl;
        private Panel export_pl;
        private Panel baobiao_detail_pl;
        private Label label5;
        private Panel workbtns_pl;
        private myLabel btn_query;
        private Panel btns_pl;
        private TextBox tb_condition;
        private ComboBox ccb_key;
        private Label label4;
        private Label label3;
        private DateTimePicker dtp_starttime;
        private Panel requestparam_pl;
        private DateTimePicker dtp_endtime;
        private Label label2;
        private Label label1;
        private SplitContainer splitContainer2;
        #endregion

        #region 界面加载窗口类
        public baobiao_yuangongjixiao()
        {
            InitializeComponent();

            #region 在线订单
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
            dgv_order_new.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);
            // The grid must be in the panel before Load, since getorders binds to it and
            // ccb_key_Click reads its columns.
            baobiao_detail_pl.Controls.Add(dgv_order_new);
            #endregion
            #region 查询条件设置
            // Start defaults to 30 days back and end to now. Round-tripping each through a
            // commonDefine format string and DateTime.Parse replaces the time of day with whatever
            // that format fixes.
            dtp_starttime.Value = DateTime.Parse(DateTime.Now.AddDays(-30).ToString(CommonClass.commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_today_end));
            #endregion
        }

        /// <summary>
        /// Reads Parent heights and widths, so it is only valid after Load has sized the control to
        /// its parent.
        /// </summary>
        private void loadControls()
        {
            Color defaultBg = Color.FromArgb(242, 242, 242);
            #region 设置时间查询部分
            requestparam_pl.Height = requestparam_pl.Parent.Height;
            requestparam_pl.Top = 0;
            requestparam_pl.Left = 0;
            requestparam_pl.BackColor = defaultBg;
            #endregion
            #region 设置按钮部分
            // The button panel takes all the width to the right of the date panel.
            workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
            workbtns_pl.Height = workbtns_pl.Parent.Height;
            workbtns_pl.Top = 0;
            workbtns_pl.Left = requestparam_pl.Right;
            workbtns_pl.BackColor = defaultBg;

            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(73);
            btn_query.Height = ctlLayout.getLength(73);
            // Vertically centres the query button in its panel.
            btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
            btn_query.setBg(evdarix.Properties.Resources.baobiao_btn_find,
                evdarix.Properties.Resources.baobiao_btn_find_down,
                evdarix.Properties.Resources.baobiao_btn_find_cover);

            #region 设置按钮区域
            btns_pl.Width = ctlLayout.getLength(200);
            btns_pl.Height = btns_pl.Parent.Height;
            btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
            // Right-aligns the action buttons inside workbtns_pl.
            btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;
            loadBtns();
            #endregion
            #endregion
        }

        private void loadBtns()
        {
            // Clearing first keeps repeated calls from stacking duplicate buttons.
            btns_pl.Controls.Clear();

            int leftmargin = ctlLayout.getLength(10);
            int btnwidth = ctlLayout.getLength(60);
            int btnheight = ctlLayout.getLength(72);

            myLabel eMLabel = null;

            List<Control> Controls = new List<Control>();

            int i = 0;

            #region 打印预览
            eMLabel = new myLabel();
            // i is post-incremented, so Tag holds the button's position and i-1 below is that same
            // position.
            eMLabel.Tag = i++;
            eMLabel.Name = Btns.dayingyuruan;
            eMLabel.setWidth(btnwidth);
            eMLabel.setHeight(btnheight);
            eMLabel.Top = 0;
            eMLabel.Left = 0;
            eMLabel.setBg(evdarix.Properties.Resources.baobiao_btn_dayingyuluan,
                evdarix.Properties.Resources.baobiao_btn_dayingyuluan_down,
                evdarix.Properties.Resources.baobiao_btn_dayingyuluan_cover);
            eMLabel.Click += new EventHandler(menu_Click);
            Controls.Add(eMLabel);
            #endregion
            #region 打印
            eMLabel = new myLabel();
            eMLabel.Tag = i++;
            eMLabel.Name = Btns.daying;
            eMLabel.setWidth(btnwidth);
            eMLabel.setHeight(btnheight);
            eMLabel.Top = 0;
            // Buttons sit side by side with a gap. In getLength units the second is at (60+10)*1 =
            // 70 and the third at (60+10)*2 = 140.
            eMLabel.Left = (btnwidth + leftmargin) * (i - 1);
            eMLabel.setBg(evdarix.Properties.Resources.baobiao_btn_daying,
                evdarix.Properties.Resources.baobiao_btn_daying_down,
                evdarix.Properties.Resources.baobiao_btn_daying_cover);
            eMLabel.Click += new EventHandler(menu_Click);
            Controls.Add(eMLabel);
            #endregion
            #region excel导出
            eMLabel = new myLabel();
            eMLabel.Tag = i++;
            eMLabel.Name = Btns.excel;
            eMLabel.setWidth(btnwidth);
            eMLabel.setHeight(btnheight);
            eMLabel.Top = 0;
            eMLabel.Left = (btnwidth + leftmargin) * (i - 1);
            eMLabel.setBg(evdarix.Properties.Resources.baobiao_btn_excel,
                evdarix.Properties.Resources.baobiao_btn_excel_down,
                evdarix.Properties.Resources.baobiao_btn_excel_cover);
            eMLabel.Click += new EventHandler(menu_Click);
            Controls.Add(eMLabel);
            #endregion

            #region 添加
            // All three buttons are added in one AddRange after they are built.
            btns_pl.Controls.AddRange(Controls.ToArray());
            #endregion
        }
        #endregion

        #region 界面加载函数
        private void baobiao_yuangongjixiao_Load(object sender, EventArgs e)
        {
            // Sizing to the parent must come before loadControls, which derives panel sizes from
            // Parent dimensions.
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            loadControls();
            // The initial query runs through the same path as the query button.
            btn_query_click();
        }
        #endregion

        #region 界面函数
        #region 查询按钮查询单击
        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }
        #endregion
        #region 查询按钮单击
        private void btn_query_click()
        {
            #region 在线订单
            // After Clear the combo has no selection. Adding the single "1/1" item and setting
            // index 0 therefore raises SelectedIndexChanged with the flag clear, which runs
            // getorders for page 0; the real page count arrives later through initPagectls.
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
            #endregion
        }
        #endregion
        //组织在线订单单击
        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (null == dgv_order_new.CurrentRow)
                return;
        }
        #region 在线订单双击
        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int type = 0;
            int rowno = e.RowIndex;
        }
        #endregion
        #region 在线订单右键单击
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on a data cell count. Header clicks report a negative row or
            // column index.
            if (MouseButtons.Right != e.Button ||
                0 > e.RowIndex ||
                0 > e.ColumnIndex)
            {
                return;
            }
            // Moves the current cell so the row under the pointer becomes the selected row.
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }
        #endregion
        #region 翻页显示总页
        //刷新总数和总页数
        private void initPagectls_order_new(object para)
        {
            #region 防止控件更新过快
            // Waits 5 × 200 ms = 1 s on the worker thread before touching the pager, so the
            // controls are not updated too quickly after a query.
            for (int i = 0; i < 5; i++)
            {
                System.Threading.Thread.Sleep(200);
            }
            #endregion
            // para is the boxed int passed to Thread.Start by initPagectls.
            int count = (int)para;
            MyInvoke invoke = new MyInvoke(() => 
            {
                order_new_lb_totalorders.Text = "（共" + count + "条）";
            });
            // When invokeUnlessClosed returns false, the combo update below is skipped as well.
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, invoke))
            {
                return;
            }

            invoke = new MyInvoke(() =>
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                // Reselects the current page only if it still exists after the rebuild. The flag
                // is set first, so the resulting change event re-enables navigation instead of
                // querying.
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            });
            appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, invoke);
        }
        delegate void MyInvoke();
        //刷新当前页
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change first disables all four links and the combo, so nothing can be clicked
            // while a query is running.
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
                // After a programmatic reselect, first and previous stay disabled on page 0, and
                // next and last stay disabled on the final page. With 3 pages and index 2, only
                // first and previous are enabled. With a single page, all four stay disabled.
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
                // The total label stays blank until the paging thread writes the new count.
                order_new_lb_totalorders.Text = "";
                getorders();
            }
        }
        //首页
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A visited link counts as disabled, so clicks are ignored until the pager re-enables
            // it.
            if (order_new_llb_firstpage.LinkVisited)
                return;
            // Marking the link before changing the index makes a repeated click during the query a
            // no-op.
            order_new_llb_firstpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = 0;
        }
        //上一页
        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_prepage.LinkVisited)
                return;
            order_new_llb_prepage.LinkVisited = true;
            // Changing the index raises SelectedIndexChanged, which loads that page. The same
            // applies to the other three links.
            order_new_cbb_currentpage.SelectedIndex--;
        }
        //下一页
        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited)
                return;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex++;
        }
        //末页
        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited)
                return;
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex =
                order_new_cbb_currentpage.Items.Count - 1;
        }

        #endregion
        #region 查询选择框单击
        private void ccb_key_Click(object sender, EventArgs e)
        {
            // The key list is built on the first click only. Later changes to the grid's columns
            // are not picked up.
            if (0 < ccb_key.Items.Count)
                return;

            ccb_key.Items.Clear();
            columnname_lst.Clear();
            List<string> headertext_lst = new List<string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                // Only visible columns are offered, so the hidden totalcount column cannot be
                // chosen as a key.
                if (dgv_order_new.Columns[i].Visible)
                {
                    headertext_lst.Add(dgv_order_new.Columns[i].HeaderText);
                    columnname_lst.Add(dgv_order_new.Columns[i].Name);
                }
            }
            ccb_key.Items.AddRange(headertext_lst.ToArray());
            // Opens the list explicitly, because the click that filled it happened while it was
            // empty.
            ccb_key.DroppedDown = true;
        }
        #endregion
        #region 函数
        private void initPagectls(int count)
        {
            // The count is applied on a separate thread, so the one-second delay in
            // initPagectls_order_new does not block the UI.
            Thread thread = new Thread(new ParameterizedThreadStart(initPagectls_order_new));
            thread.Start(count);
        }
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            // Ceiling division. For example, count 45 with page size 20 gives 2, plus 1 for the
            // remainder, producing items "1/3", "2/3" and "3/3". A count of 0 leaves the combo
            // empty.
            int pagecount = count / sysInfo.orderspagesize;			//总页数
            if (0 < count % sysInfo.orderspagesize)
                pagecount++;
            for (int i = 1; i <= pagecount; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pagecount.ToString());
            }
        }
        //查询单击函数体
        private void getorders()
        {
            DataTable dt = new DataTable();
            int count = 0;
            ComboBox cbb_currentpage = null;
            DataGridView dgv_order = null;

            
            #region 在线订单
            cbb_currentpage = order_new_cbb_currentpage;
            dgv_order = dgv_order_new;

            string columnname = string.Empty;
            if (0 <= ccb_key.SelectedIndex)
            {
                // With no key selected, an empty column name is sent and tb_condition.Text is
                // still passed along.
                columnname = columnname_lst[ccb_key.SelectedIndex];
            }
            // The dates are passed as the pickers' display text in the yyyy-MM-dd HH:mm format.
            // The return value is the row count, and dt is filled with the page's rows.
            count = processor.report_yuangongjixiao(dtp_starttime.Text, dtp_endtime.Text, columnname, tb_condition.Text, currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref dt);
            #endregion
            // An empty result on a page after the first jumps back to page 0, which raises
            // SelectedIndexChanged and queries again. An empty page 0 is still bound.
            if (0 >= count && 0 < cbb_currentpage.SelectedIndex)
            {
                cbb_currentpage.SelectedIndex = 0;
                return;
            }
            dgv_order.DataSource = dt;
            #region 用第一行总数刷新总页数
            try
            {
                // The overall total is read from the totalCount column of the first row. With no
                // rows, the exception is swallowed and the pager keeps its previous items.
                initPagectls(Convert.ToInt32(dt.Rows[0]["totalCount"].ToString()));
            }
            catch { }
            #endregion
            #region 一些变量的保存
            try
            {
                // All renames share one try, so a missing column skips every rename after it.
                dgv_order.Columns["totalcount"].Visible = false;
                dgv_order.Columns["loginName"].HeaderText = Properties.Resources.baobiao_yuangongjixiao_getorders_diandanyuanzhanghao;
                dgv_order.Columns["userName"].HeaderText = Properties.Resources.baobiao_yuangongjixiao_getorders_diandanyuanxingming;
                dgv_order.Columns["dan_count"].HeaderText = Properties.Resources.baobiao_yuangongjixiao_getorders_zongdanshu;
                dgv_order.Columns["amount"].HeaderText = Properties.Resources.baobiao_yuangongjixiao_getorders_zongcaipinshu;
                dgv_order.Columns["price"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_zhongjinge;
            }
            catch { }


            #endregion
            // Focus returns to the grid after each page load.
            dgv_order.Focus();
        }

        
        #region 导出excel
        private void exportExcel()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            // The filter allows only .xls, so the chosen path carries that extension.
            sfd.Filter = "*.xls|*.xls";
            if (DialogResult.OK != sfd.ShowDialog())
                return;
            string path = sfd.FileName;
            // The progress dialog is shown on the UI thread before the worker starts. The worker
            // closes it on every exit path.
            dlg_ProgressBar dlg_pb = new dlg_ProgressBar();
            dlg_pb.Show();
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Maps each visible column's Name to its header text, so the export uses the on-screen
            // headers and leaves out hidden columns.
            for (int j = 0; j < dgv_order_new.Columns.Count; j++)
            {
                if (dgv_order_new.Columns[j].Visible)
                    dic.Add(dgv_order_new.Columns[j].Name, dgv_order_new.Columns[j].HeaderText);
            }
            string columnname = string.Empty;
            if (0 <= ccb_key.SelectedIndex)
            {
                columnname = columnname_lst[ccb_key.SelectedIndex];
            }
            Thread thr = new Thread(new ParameterizedThreadStart(exportExcel_thread));
            // Control values are read here on the UI thread and passed as an object array. Their
            // order must match the unpacking in exportExcel_thread.
            thr.Start(new object[] { path, dlg_pb, dic, columnname, dtp_starttime.Text, dtp_endtime.Text, tb_condition.Text});
        }
        //导出到excel线程
        private void exportExcel_thread(object _para)
        {
            object[] para = _para as object[];
            string path = (string)para[0];
            dlg_ProgressBar dlg_pb = (dlg_ProgressBar)para[1];
            Dictionary<string, string> dic = (Dictionary<string, string>)para[2];
            string columnname = (string)para[3];
            string starttime = (string)para[4];
            string endtime = (string)para[5];
            string condition = (string)para[6];
            DataTable dt = null;
            // The export fetches pages of 100 rows, independent of the on-screen page size, until
            // a short page appears.
            int orderspagesize = 100;
            int count = 0;
            int curpage2export = 0;
            while(true)
            {
                DataTable subdt = new DataTable();
                int c = processor.report_yuangongjixiao(starttime, endtime, columnname, condition, curpage2export.ToString(), orderspagesize.ToString(), ref subdt);
                // A negative count is treated as a failure. The dialog closes and no file is
                // written.
                if (0 > c)
                {
                    dlg_pb.closedlg();
                    return;
                }

                dlg_pb.progress_incre();
                count += c;
                // The first page's table becomes the accumulator. Later pages are appended by
                // ItemArray, which relies on every page having the same column layout.
                if (null == dt)
                    dt = subdt;
                else
                {
                    foreach (DataRow row in subdt.Rows)
                    {
                        dt.Rows.Add(row.ItemArray);
                    }
                    dlg_pb.progress_incre();
                }
                // A page shorter than 100 rows is the last one. When the total is an exact
                // multiple of 100, one more query returns 0 rows and ends the loop.
                if (c < orderspagesize)
                    break;
                curpage2export++;
            }
            
            

            // Zero rows across all pages gives a message instead of an empty file.
            if (0 == count)
            {
                dlg_pb.closedlg();
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }

            // Only after the file is written is the success message shown and the file opened with
            // startProc.
            commonFunction.exportExcel(path, dt, dic);
            dlg_pb.progress_incre();
            dlg_pb.closedlg();
            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + path + "]");
            commonFunction.startProc(path);
        }
        #endregion
        #endregion
        #region 子菜单
        private void menu_Click(object sender, EventArgs e)
        {
            // The cast assumes every sender is a myLabel, as loadBtns wires only those to this
            // handler.
            string menuitemname = (((myLabel)sender).Name);
            menuBtnclick(menuitemname);
        }
        private void menuBtnclick(string btnname)
        {
            // Only the excel name leads to an action. The two print names return at once.
            if (btnname.CompareTo(Btns.dayingyuruan) == 0)			//打印预览
            {
                return;
            }
            else if (btnname.CompareTo(Btns.daying) == 0)			//打印
            {
                return;
            }
            else if (btnname.CompareTo(Btns.excel) == 0)			//excel
            {
                exportExcel();
            }
        }
        #endregion

        #endregion

        #region 组件
        /// <summary>
        /// Releases the designer's component container when disposing, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed top strip holds the date and keyword panels, and the area below
        /// holds the pager strip above baobiao_detail_pl, which hosts the grid.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer1 = new SplitContainer();
            splitContainer6 = new SplitContainer();
            panel1 = new Panel();
            order_new_lb_totalorders = new Label();
            order_new_cbb_currentpage = new ComboBox();
            order_new_llb_endpage = new LinkLabel();
            order_new_llb_nextpage = new LinkLabel();
            order_new_llb_prepage = new LinkLabel();
            order_new_llb_firstpage = new LinkLabel();
            splitContainer5 = new SplitContainer();
            print_pl = new Panel();
            export_pl = new Panel();
            baobiao_detail_pl = new Panel();
            label5 = new Label();
            workbtns_pl = new Panel();
            btn_query = new myLabel();
            btns_pl = new Panel();
            tb_condition = new TextBox();
            ccb_key = new ComboBox();
            label4 = new Label();
            label3 = new Label();
            dtp_starttime = new DateTimePicker();
            requestparam_pl = new Panel();
            dtp_endtime = new DateTimePicker();
            label2 = new Label();
            label1 = new Label();
            splitContainer2 = new SplitContainer();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            panel1.SuspendLayout();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            workbtns_pl.SuspendLayout();
            requestparam_pl.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(splitContainer6);
            splitContainer1.Panel2.Controls.Add(baobiao_detail_pl);
            splitContainer1.Size = new Size(784, 194);
            splitContainer1.SplitterDistance = 62;
            splitContainer1.TabIndex = 1;
            // 
            // splitContainer6
            // 
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.Location = new Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Panel1.Controls.Add(panel1);
            splitContainer6.Panel2.Controls.Add(splitContainer5);
            splitContainer6.Size = new Size(784, 62);
            splitContainer6.SplitterDistance = 598;
            splitContainer6.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(order_new_lb_totalorders);
            panel1.Controls.Add(order_new_cbb_currentpage);
            panel1.Controls.Add(order_new_llb_endpage);
            panel1.Controls.Add(order_new_llb_nextpage);
            panel1.Controls.Add(order_new_llb_prepage);
            panel1.Controls.Add(order_new_llb_firstpage);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(598, 62);
            panel1.TabIndex = 0;
            // 
            // order_new_lb_totalorders
            // 
            order_new_lb_totalorders.AutoSize = true;
            order_new_lb_totalorders.Location = new Point(243, 18);
            order_new_lb_totalorders.Name = "order_new_lb_totalorders";
            order_new_lb_totalorders.Size = new Size(41, 12);
            order_new_lb_totalorders.TabIndex = 8;
            order_new_lb_totalorders.Text = "label1";
            // 
            // order_new_cbb_currentpage
            // 
            order_new_cbb_currentpage.FormattingEnabled = true;
            order_new_cbb_currentpage.Location = new Point(175, 14);
            order_new_cbb_currentpage.Name = "order_new_cbb_currentpage";
            order_new_cbb_currentpage.Size = new Size(62, 20);
            order_new_cbb_currentpage.TabIndex = 7;
            order_new_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(order_new_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_new_llb_endpage
            // 
            order_new_llb_endpage.AutoSize = true;
            order_new_llb_endpage.LinkVisited = true;
            order_new_llb_endpage.Location = new Point(140, 18);
            order_new_llb_endpage.Name = "order_new_llb_endpage";
            order_new_llb_endpage.Size = new Size(29, 12);
            order_new_llb_endpage.TabIndex = 6;
            order_new_llb_endpage.TabStop = true;
            order_new_llb_endpage.Text = "末页";
            order_new_llb_endpage.VisitedLinkColor = Color.Gray;
            order_new_llb_endpage.LinkClicked += new LinkLabelLinkClickedEventHandler(order_new_llb_endpage_LinkClicked);
            // 
            // order_new_llb_nextpage
            // 
            order_new_llb_nextpage.AutoSize = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_nextpage.Location = new Point(93, 18);
            order_new_llb_nextpage.Name = "order_new_llb_nextpage";
            order_new_llb_nextpage.Size = new Size(41, 12);
            order_new_llb_nextpage.TabIndex = 3;
            order_new_llb_nextpage.TabStop = true;
            order_new_llb_nextpage.Text = "下一页";
            order_new_llb_nextpage.VisitedLinkColor = Color.Gray;
            order_new_llb_nextpage.LinkClicked += new LinkLabelLinkClickedEventHandler(order_new_llb_nextpage_LinkClicked);
            // 
            // order_new_llb_prepage
            // 
            order_new_llb_prepage.AutoSize = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_prepage.Location = new Point(47, 18);
            order_new_llb_prepage.Name = "order_new_llb_prepage";
            order_new_llb_prepage.Size = new Size(41, 12);
            order_new_llb_prepage.TabIndex = 4;
            order_new_llb_prepage.TabStop = true;
            order_new_llb_prepage.Text = "上一页";
            order_new_llb_prepage.VisitedLinkColor = Color.Gray;
            order_new_llb_prepage.LinkClicked += new LinkLabelLinkClickedEventHandler(order_new_llb_prepage_LinkClicked);
            // 
            // order_new_llb_firstpage
            // 
            order_new_llb_firstpage.AutoSize = true;
            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_firstpage.Location = new Point(12, 18);
            order_new_llb_firstpage.Name = "order_new_llb_firstpage";
            order_new_llb_firstpage.Size = new Size(29, 12);
            order_new_llb_firstpage.TabIndex = 5;
            order_new_llb_firstpage.TabStop = true;
            order_new_llb_firstpage.Text = "首页";
            order_new_llb_firstpage.VisitedLinkColor = Color.Gray;
            order_new_llb_firstpage.LinkClicked += new LinkLabelLinkClickedEventHandler(order_new_llb_firstpage_LinkClicked);
            // 
            // splitContainer5
            // 
            splitContainer5.Dock = DockStyle.Fill;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Orientation = Orientation.Horizontal;
            splitContainer5.Panel1.Controls.Add(print_pl);
            splitContainer5.Panel2.Controls.Add(export_pl);
            splitContainer5.Size = new Size(182, 62);
            splitContainer5.SplitterDistance = 28;
            splitContainer5.SplitterWidth = 2;
            splitContainer5.TabIndex = 0;
            // 
            // print_pl
            // 
            print_pl.Dock = DockStyle.Fill;
            print_pl.Location = new Point(0, 0);
            print_pl.Name = "print_pl";
            print_pl.Size = new Size(182, 28);
            print_pl.TabIndex = 0;
            // 
            // export_pl
            // 
            export_pl.Dock = DockStyle.Fill;
            export_pl.Location = new Point(0, 0);
            export_pl.Name = "export_pl";
            export_pl.Size = new Size(182, 32);
            export_pl.TabIndex = 0;
            // 
            // baobiao_detail_pl
            // 
            baobiao_detail_pl.Dock = DockStyle.Fill;
            baobiao_detail_pl.Location = new Point(0, 0);
            baobiao_detail_pl.Name = "baobiao_detail_pl";
            baobiao_detail_pl.Size = new Size(784, 128);
            baobiao_detail_pl.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(159, 33);
            label5.Name = "label5";
            label5.Size = new Size(41, 12);
            label5.TabIndex = 0;
            label5.Text = "包含：";
            // 
            // workbtns_pl
            // 
            workbtns_pl.Controls.Add(btn_query);
            workbtns_pl.Controls.Add(btns_pl);
            workbtns_pl.Controls.Add(tb_condition);
            workbtns_pl.Controls.Add(ccb_key);
            workbtns_pl.Controls.Add(label4);
            workbtns_pl.Controls.Add(label5);
            workbtns_pl.Controls.Add(label3);
            workbtns_pl.Location = new Point(228, 4);
            workbtns_pl.Name = "workbtns_pl";
            workbtns_pl.Size = new Size(539, 60);
            workbtns_pl.TabIndex = 0;
            // 
            // btn_query
            // 
            btn_query.Location = new Point(325, 19);
            btn_query.Margin = new Padding(0);
            btn_query.Name = "btn_query";
            btn_query.Size = new Size(45, 32);
            btn_query.TabIndex = 5;
            btn_query.Text = "myLabel1";
            btn_query.TextAlign = ContentAlignment.MiddleCenter;
            btn_query.Click += new System.EventHandler(btn_query_Click);
            // 
            // btns_pl
            // 
            btns_pl.Location = new Point(418, 20);
            btns_pl.Name = "btns_pl";
            btns_pl.Size = new Size(107, 25);
            btns_pl.TabIndex = 4;
            // 
            // tb_condition
            // 
            tb_condition.Location = new Point(206, 29);
            tb_condition.Name = "tb_condition";
            tb_condition.Size = new Size(99, 21);
            tb_condition.TabIndex = 2;
            // 
            // ccb_key
            // 
            ccb_key.FormattingEnabled = true;
            ccb_key.Location = new Point(64, 30);
            ccb_key.Name = "ccb_key";
            ccb_key.Size = new Size(89, 20);
            ccb_key.TabIndex = 1;
            ccb_key.Click += new System.EventHandler(ccb_key_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(5, 12);
            label4.Name = "label4";
            label4.Size = new Size(257, 12);
            label4.TabIndex = 0;
            label4.Text = "选择一个字段作为关键字，查询包含内容的数据";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(5, 33);
            label3.Name = "label3";
            label3.Size = new Size(53, 12);
            label3.TabIndex = 0;
            label3.Text = "关键字：";
            // 
            // dtp_starttime
            // 
            dtp_starttime.CustomFormat = "yyyy-MM-dd HH:mm";
            dtp_starttime.Format = DateTimePickerFormat.Custom;
            dtp_starttime.Location = new Point(70, 9);
            dtp_starttime.Name = "dtp_starttime";
            dtp_starttime.Size = new Size(143, 21);
            dtp_starttime.TabIndex = 1;
            // 
            // requestparam_pl
            // 
            requestparam_pl.Controls.Add(dtp_starttime);
            requestparam_pl.Controls.Add(dtp_endtime);
            requestparam_pl.Controls.Add(label2);
            requestparam_pl.Controls.Add(label1);
            requestparam_pl.Location = new Point(5, 4);
            requestparam_pl.Name = "requestparam_pl";
            requestparam_pl.Size = new Size(217, 60);
            requestparam_pl.TabIndex = 0;
            // 
            // dtp_endtime
            // 
            dtp_endtime.CustomFormat = "yyyy-MM-dd HH:mm";
            dtp_endtime.Format = DateTimePickerFormat.Custom;
            dtp_endtime.Location = new Point(70, 36);
            dtp_endtime.Name = "dtp_endtime";
            dtp_endtime.Size = new Size(143, 21);
            dtp_endtime.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 39);
            label2.Name = "label2";
            label2.Size = new Size(65, 12);
            label2.TabIndex = 0;
            label2.Text = "结束时间：";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 16);
            label1.Name = "label1";
            label1.Size = new Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = "开始时间：";
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(workbtns_pl);
            splitContainer2.Panel1.Controls.Add(requestparam_pl);
            splitContainer2.Panel2.Controls.Add(splitContainer1);
            splitContainer2.Size = new Size(784, 268);
            splitContainer2.SplitterDistance = 70;
            splitContainer2.TabIndex = 4;
            // 
            // baobiao_yuangongjixiao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(splitContainer2);
            this.Name = "baobiao_yuangongjixiao";
            this.Size = new Size(784, 268);
            this.Load += new System.EventHandler(baobiao_yuangongjixiao_Load);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            splitContainer6.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            splitContainer5.ResumeLayout(false);
            workbtns_pl.ResumeLayout(false);
            workbtns_pl.PerformLayout();
            requestparam_pl.ResumeLayout(false);
            requestparam_pl.PerformLayout();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
