/*
 * Shows money records of type "充值" in a read-only, paged grid, filtered by a time range and an
 * optional column/keyword pair, and offers the congzhi dialog and Excel export. A query starts
 * when the page combo's selection changes: SelectedIndexChanged disables the paging links,
 * getorders fetches one page through processor.getHY_moneyrecode and binds it, and initPagectls
 * hands the total count to a background thread that calls back onto the UI to rebuild the page
 * list. That thread sets flag_justfreshctl_order_new before reselecting the current page, so the
 * second SelectedIndexChanged only re-enables links and does not query again. On each paging link,
 * LinkVisited set to true marks the link as disabled. Excel export reads the filters on the UI
 * thread, then pages through the same query in 100-row blocks on a worker thread.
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
    /// <summary>
    /// 充值
    /// </summary>
    public partial class sub_HuiYuan_Congzhi : UserControl
    {
        /// <summary>
        ///     当前页码
        /// </summary>
        /// 
        private int currentPage_order_new;

        /// <summary>
        ///     标识:仅仅刷新分页控件
        /// </summary>
        private bool flag_justfreshctl_order_new;

        /// <summary>
        /// The designer does not declare this grid; the constructor configures it and docks it into
        /// baobiao_detail_pl.
        /// </summary>
        private DataGridView dgv_order_new = new DataGridView();

        /// <summary>
        /// Column Names of the grid's visible columns, kept in the same order as ccb_key's items,
        /// so getorders and exportExcel can turn the selected header text back into a column name.
        /// </summary>
        private List<string> columnname_lst = new List<string>();


        #region 构造
        /// <summary>
        ///     构造
        /// </summary>
        public sub_HuiYuan_Congzhi()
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
            this.dgv_order_new.RowTemplate.Height = 23;
            this.dgv_order_new.TabIndex = 0;
            this.dgv_order_new.CurrentCellChanged += new EventHandler(dgv_order_new_CurrentCellChanged);
            this.dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            this.dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);

            this.baobiao_detail_pl.Controls.Add(this.dgv_order_new);

            // Default range runs from six months before now to 23:59:59 today, which is tomorrow's
            // midnight minus one second.
            this.dtp_starttime.Value = DateTime.Now.AddMonths(-6);
            this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }


        #endregion 构造



        #region 控制加载
        /// <summary>
        ///     载入按钮
        /// </summary>
        public void loadControls()
        {
            Color c = Color.FromArgb(242, 242, 242);
            //请求参数
            this.requestparam_pl.Height = this.requestparam_pl.Parent.Height;
            this.requestparam_pl.Top = 0;
            this.requestparam_pl.Left = 0;
            this.requestparam_pl.BackColor = c;

            // workbtns_pl takes the width left to the right of requestparam_pl; with the designer
            // sizes, a 790-wide parent minus a 217-wide parameter panel leaves 573.
            this.workbtns_pl.Width = this.workbtns_pl.Parent.Width - this.requestparam_pl.Width;
            this.workbtns_pl.Height = this.workbtns_pl.Parent.Height;
            this.workbtns_pl.Top = 0;
            this.workbtns_pl.Left = this.requestparam_pl.Right;
            this.workbtns_pl.BackColor = c;

            this.btn_query.setText("");
            // Width and height come from the same ctlLayout.getLength(73) value, so the button is
            // square; Top then centres it vertically in workbtns_pl.
            this.btn_query.Width = ctlLayout.getLength(73);
            this.btn_query.Height = ctlLayout.getLength(73);
            this.btn_query.Top = (this.btn_query.Parent.Height - this.btn_query.Height) / 2;
            this.btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);

            this.btns_pl.Width = ctlLayout.getLength(270);
            // btns_pl is as tall as its parent, so Top computes to 0, and Left right-aligns it
            // against workbtns_pl's right edge.
            this.btns_pl.Height = this.btns_pl.Parent.Height;
            this.btns_pl.Top = (this.btns_pl.Parent.Height - this.btns_pl.Height) / 2;
            this.btns_pl.Left = this.btns_pl.Parent.Width - this.btns_pl.Width;


            this.loadBtns();
        }

        /// <summary>
        /// 载入按钮
        /// </summary>
        private void loadBtns()
        {
            // Clearing first stops repeated calls from stacking a second set of buttons.
            this.btns_pl.Controls.Clear();

            int gap = ctlLayout.getLength(10);
            int btnw = ctlLayout.getLength(60);
            int btnh = ctlLayout.getLength(72);
            List<Control> cs = new List<Control>();

            // count is post-incremented into each Tag, so after the increment, count - 1 is the
            // button's zero-based slot and Left = (btnw + gap) * slot; if getLength returned 60
            // and 10, the buttons would sit at 0, 70, 140 and 210.
            int count = 0;
            CommonClass.myLabel btn = new CommonClass.myLabel();
            btn.Tag = count++;
            // menuBtnclick compares Name against the Btns constants to dispatch the click. Only
            // this first button gets text; the others show only their background images.
            btn.Name = Btns.congzhi;
            btn.setText(Btns.congzhi);
            btn.setWidth(btnw);
            btn.setHeight(btnh);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn.Click += new System.EventHandler(this.menu_Click);
            cs.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = count++;
            btn.Name = Btns.dayingyuruan;
            btn.setWidth(btnw);
            btn.setHeight(btnh);
            btn.Top = 0;
            btn.Left = (btnw + gap) * (count - 1);
            btn.setBg(Properties.Resources.baobiao_btn_dayingyuluan, Properties.Resources.baobiao_btn_dayingyuluan_down, Properties.Resources.baobiao_btn_dayingyuluan_cover);
            btn.Click += new System.EventHandler(this.menu_Click);
            cs.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = count++;
            btn.Name = Btns.daying;
            btn.setWidth(btnw);
            btn.setHeight(btnh);
            btn.Top = 0;
            btn.Left = (btnw + gap) * (count - 1);
            btn.setBg(Properties.Resources.baobiao_btn_daying, Properties.Resources.baobiao_btn_daying_down, Properties.Resources.baobiao_btn_daying_cover);
            btn.Click += new System.EventHandler(this.menu_Click);
            cs.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = count++;
            btn.Name = Btns.excel;
            btn.setWidth(btnw);
            btn.setHeight(btnh);
            btn.Top = 0;
            btn.Left = (btnw + gap) * (count - 1);
            btn.setBg(Properties.Resources.baobiao_btn_excel, Properties.Resources.baobiao_btn_excel_down, Properties.Resources.baobiao_btn_excel_cover);
            btn.Click += new System.EventHandler(this.menu_Click);
            cs.Add(btn);


            this.btns_pl.Controls.AddRange(cs.ToArray());
        }

        #endregion 控制加载



        #region 事件响应

        private void sub_HuiYuan_Congzhi_Load(object sender, EventArgs e)
        {
            // Sized to the parent before loadControls, which lays the panels out from their Parent
            // sizes.
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;

            this.loadControls();

            // The initial query resets the page list, and the first getorders runs through
            // SelectedIndexChanged.
            this.btn_query_click();
        }
        

        /// <summary>
        ///     查询当日订单
        /// </summary>
        private void btn_query_Click(object sender, EventArgs e)
        {
            this.btn_query_click();
        }
        /// <summary>
        ///     查询当日订单
        /// </summary>
        private void btn_query_click()
        {
            // A single placeholder page gives an index 0 to select; initPagectls_order_new builds
            // the real list once the total is known.
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            // currentPage_order_new is set to 0 first, then SelectedIndex. With
            // flag_justfreshctl_order_new unset, the resulting SelectedIndexChanged runs getorders
            // for page 0.
            this.order_new_cbb_currentpage.SelectedIndex = this.currentPage_order_new = 0;
        }

        /// <summary>
        ///     加载完分页控件,触发执行
        /// </summary>
        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            // Returns when no row is current, for example after the DataSource becomes an empty
            // table.
            if (this.dgv_order_new.CurrentRow == null)
            {
                return;
            }
        }

        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;
            // A negative RowIndex means the double-click landed on the column header row.
            if (0 > rowindex)
            {
                return;
            }
        }
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only on right-clicks on data cells; header cells report index -1.
            if (MouseButtons.Right != e.Button
                || 0 > e.RowIndex
                || 0 > e.ColumnIndex)
            {
                return;
            }

            // Making the clicked cell current moves the full-row selection to that row, just as a
            // left-click would.
            this.dgv_order_new.CurrentCell = this.dgv_order_new[e.ColumnIndex, e.RowIndex];
        }
        #region 分页控件

        /// <summary>
        ///     加载一次获得数据,载入各个页码的数据,刷新分页控件
        /// </summary>
        /// <param name="para">
        ///     记录总数
        /// </param>
        private void initPagectls_order_new(object para)
        {
            // Runs on the worker thread from initPagectls and waits about one second (five 200 ms
            // sleeps) before touching the UI.
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(200);
            }
            // para is the boxed int that initPagectls passed to Thread.Start.
            int count = (int)para;

            MyInvoke a = delegate
            {
                this.order_new_lb_totalorders.Text = "（" + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";
            };
            // When appFunction.invokeUnlessClosed returns false, the thread stops here and the
            // page list is not rebuilt.
            if (!appFunction.invokeUnlessClosed(this, this.order_new_lb_totalorders, a))
            {
                return;
            }

            MyInvoke o = delegate
            {
                // Rebuilding the items drops the selection, so the saved page is selected again.
                // The flag tells SelectedIndexChanged that this is only a control refresh, so it
                // re-enables the links and does not query.
                initCbb_currentpage(order_new_cbb_currentpage, count);

                // If the new list is shorter than the saved index (for example 2 pages and saved
                // index 3), nothing is selected and the flag stays unset.
                if (this.order_new_cbb_currentpage.Items.Count > this.currentPage_order_new)
                {
                    this.flag_justfreshctl_order_new = true;
                    this.order_new_cbb_currentpage.SelectedIndex = this.currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, this.order_new_cbb_currentpage, o);
        }

        /// <summary>
        ///     改变分页中的当前页码,设置加载的方法
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored first because getorders reads currentPage_order_new as the zero-based page to
            // fetch.
            this.currentPage_order_new = this.order_new_cbb_currentpage.SelectedIndex;

            //禁用所有控件
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_endpage.LinkVisited = true;
            // Each LinkClicked handler returns early while its LinkVisited is true. With the combo
            // also disabled, no second query can start while one is pending.
            this.order_new_cbb_currentpage.Enabled = false;

            // This branch handles the reselect raised by initPagectls_order_new and only restores
            // the paging state.
            if (this.flag_justfreshctl_order_new)
            {
                //启用控件
                this.order_new_llb_firstpage.LinkVisited = false;
                this.order_new_llb_prepage.LinkVisited = false;
                this.order_new_llb_nextpage.LinkVisited = false;
                this.order_new_llb_endpage.LinkVisited = false;
                this.order_new_cbb_currentpage.Enabled = true;

                // On the first page, the first/previous links stay disabled; on the last page, the
                // next/last links do. With three pages at index 2, only first and previous are
                // live; with one page, all four stay disabled.
                if (0 == this.currentPage_order_new)
                {
                    this.order_new_llb_firstpage.LinkVisited = true;
                    this.order_new_llb_prepage.LinkVisited = true;
                }

                if (this.currentPage_order_new == this.order_new_cbb_currentpage.Items.Count - 1)
                {
                    this.order_new_llb_nextpage.LinkVisited = true;
                    this.order_new_llb_endpage.LinkVisited = true;
                }

                // Cleared so the next change the user makes runs a real query.
                this.flag_justfreshctl_order_new = false;
                return;
            }

            // Clearing the total shows a load is pending. The links and combo stay disabled until
            // the background refresh re-enables them.
            this.order_new_lb_totalorders.Text = "";
            getorders();
        }

        /// <summary>
        ///     首页
        /// </summary>
        private void order_new_llb_firstpage_LinkClicked(
            object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_firstpage.LinkVisited)
            {
                return;
            }

            // Marked before the index changes, so a repeated click is ignored while the query it
            // triggers runs.
            this.order_new_llb_firstpage.LinkVisited = true;
            // Changing SelectedIndex raises SelectedIndexChanged, which runs the query.
            this.order_new_cbb_currentpage.SelectedIndex = 0;
        }

        /// <summary>
        ///     上一页
        /// </summary>
        private void order_new_llb_prepage_LinkClicked(
            object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_prepage.LinkVisited)
            {
                return;
            }

            this.order_new_llb_prepage.LinkVisited = true;
            // Cannot go below 0 from here, because SelectedIndexChanged leaves this link disabled
            // on page 0.
            this.order_new_cbb_currentpage.SelectedIndex -= 1;
        }

        /// <summary>
        ///     下一页
        /// </summary>
        private void order_new_llb_nextpage_LinkClicked(
            object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_nextpage.LinkVisited)
            {
                return;
            }

            this.order_new_llb_nextpage.LinkVisited = true;
            // Cannot pass the last item, because SelectedIndexChanged leaves this link disabled on
            // the last page.
            this.order_new_cbb_currentpage.SelectedIndex += 1;
        }

        /// <summary>
        ///     末页
        /// </summary>
        private void order_new_llb_endpage_LinkClicked(
            object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_endpage.LinkVisited)
            {
                return;
            }

            this.order_new_llb_endpage.LinkVisited = true;
            // The last index is Items.Count - 1; for the items "1/3", "2/3", "3/3" that is 2.
            this.order_new_cbb_currentpage.SelectedIndex = this.order_new_cbb_currentpage.Items.Count - 1;
        }
        #endregion


        private void ccb_key_Click(object sender, EventArgs e)
        {
            // The list is built only while it is empty; once it has items, clicks use the existing
            // list.
            if (0 < this.ccb_key.Items.Count)
            {
                return;
            }

            this.ccb_key.Items.Clear();
            this.columnname_lst.Clear();

            // Header texts go into the combo and column Names into columnname_lst at the same
            // position, so index i in one matches index i in the other. Hidden columns such as
            // totalcount are left out of both.
            List<string> cks = new List<string>();
            for (int i = 0; i < this.dgv_order_new.Columns.Count; i++)
            {
                if (this.dgv_order_new.Columns[i].Visible)
                {
                    cks.Add(this.dgv_order_new.Columns[i].HeaderText);
                    this.columnname_lst.Add(this.dgv_order_new.Columns[i].Name);
                }
            }
            this.ccb_key.Items.AddRange(cks.ToArray());
            this.ccb_key.DroppedDown = true;
        }
        #endregion 事件响应



        #region 分页控件
        /// <summary>
        ///     加载一次获得数据,载入各个页码的数据,刷新分页控件
        /// </summary>
        /// <param name="count">
        ///     记录总数
        /// </param>
        private void initPagectls(int count)
        {
            // The count is boxed into Thread.Start's object argument; the thread updates the UI
            // only through appFunction.invokeUnlessClosed.
            Thread a = new Thread(new ParameterizedThreadStart(initPagectls_order_new));
            a.Start(count);
        }

        /// <summary>
        ///     刷新分页中的页码
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();

            // Ceiling division: 45 rows at page size 20 gives 2 full pages and a remainder of 5,
            // so c = 3 and the items are "1/3", "2/3", "3/3". A count of 0 leaves the list empty.
            int c = count / sysInfo.orderspagesize;
            if (0 < count % sysInfo.orderspagesize)
            {
                c++;
            }

            for (int i = 1; i <= c; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + c.ToString());
            }
        }
        #endregion


        private delegate void MyInvoke();

        private void getorders()
        {
            DataTable dt = new DataTable();

            ComboBox cbbCurrentpage = null;
            DataGridView dgv = null;
            cbbCurrentpage = this.order_new_cbb_currentpage;
            dgv = this.dgv_order_new;

            string key = string.Empty;
            // A negative SelectedIndex, meaning no key is chosen, leaves key empty; otherwise the
            // matching list turns the chosen header into a column name.
            if (0 <= this.ccb_key.SelectedIndex)
            {
                key = columnname_lst[this.ccb_key.SelectedIndex];
            }

            // Fetches one page into dt. The time bounds are the pickers' displayed text in
            // yyyy-MM-dd HH:mm form. The page number is the zero-based combo index, the same
            // convention exportExcel_thread uses when its counter starts at 0.
            int rowcount = processor.getHY_moneyrecode("充值", this.dtp_starttime.Text, this.dtp_endtime.Text, key, this.tb_condition.Text, currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref dt);
            // An empty result on a later page jumps back to page 0; that assignment raises
            // SelectedIndexChanged and a fresh query, so this call returns without binding. On
            // page 0, an empty result is still bound.
            if (0 >= rowcount) //无记录
            {
                if (0 < cbbCurrentpage.SelectedIndex)
                {
                    cbbCurrentpage.SelectedIndex = 0;
                    return;
                }
            }

            dgv.DataSource = dt;

            try
            {
                // totalCount is read from the first row. When dt has no rows, the indexer throws,
                // the catch swallows it, no page refresh starts, and the paging controls keep the
                // disabled state that SelectedIndexChanged set.
                initPagectls(Convert.ToInt32(dt.Rows[0]["totalCount"].ToString()));
            }
            catch
            {
            }

            // One try covers all the column changes, so a missing column skips every line after
            // it.
            try
            {
                // Hiding these columns also keeps them out of ccb_key and out of the Excel column
                // set, since both take only visible columns.
                dgv.Columns["totalcount"].Visible = false;
                dgv.Columns["danhao"].Visible = false;
                dgv.Columns["xiaofei"].Visible = false;
                dgv.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                dgv.Columns["congzhi"].HeaderText = Properties.Resources.conzhi_chongzhi;
                dgv.Columns["kahao"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_huiyuankahao;
                dgv.Columns["yuer"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_yue;
                dgv.Columns["note"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;
            }
            catch
            {
            }

            dgv.Focus();
        }

        private void exportExcel()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            saveFileDialog.Filter = "*.xls|*.xls";
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                string strFileName = saveFileDialog.FileName;
                dlg_ProgressBar progressBar = new dlg_ProgressBar();
                progressBar.Show();

                // Visible column Name-to-HeaderText pairs decide which columns the export writes
                // and their captions.
                Dictionary<string, string> columns = new Dictionary<string, string>();
                for (int i = 0; i < this.dgv_order_new.Columns.Count; i++)
                {
                    if (this.dgv_order_new.Columns[i].Visible)
                    {
                        columns.Add(this.dgv_order_new.Columns[i].Name, this.dgv_order_new.Columns[i].HeaderText);
                    }
                }


                // The filters are read here on the UI thread, because the worker thread must not
                // access controls. They travel in an object array that exportExcel_thread unpacks
                // by position, so both orders must match.
                string key = string.Empty;
                if (0 <= this.ccb_key.SelectedIndex)
                {
                    key = this.columnname_lst[this.ccb_key.SelectedIndex];
                }
                string start = this.dtp_starttime.Text;
                string end = this.dtp_endtime.Text;
                string term = this.tb_condition.Text;
                string exd = "充值";

                Thread t = new Thread(new ParameterizedThreadStart(exportExcel_thread));
                t.Start(new object[] { strFileName, progressBar, columns, key, start, end, term, exd });
            }
        }


        private void exportExcel_thread(object _para)
        {
            object[] o = (object[])_para;
            string strFileName = (string)o[0];
            dlg_ProgressBar progressBar = (dlg_ProgressBar)o[1];
            Dictionary<string, string> columns = (Dictionary<string, string>)o[2];
            string key = (string)o[3];
            string start = (string)o[4];
            string end = (string)o[5];
            string term = (string)o[6];
            string exdname = (string)o[7];

            DataTable dt = null;

            // Pulls the full result in blocks of 100; counter is the zero-based block number.
            int onceCount = 100;
            int rowcount = 0;
            int counter = 0;
            while (true)
            {
                DataTable tmpdt = new DataTable();
                int tmprowcount = processor.getHY_moneyrecode(
                                                                    exdname,
                                                                    start,
                                                                    end,
                                                                    key,
                                                                    term,
                                                                    counter.ToString(),
                                                                    onceCount.ToString(),
                                                                    ref tmpdt
                                                                );
                // A negative count ends the export with no file and no message.
                if (0 > tmprowcount)
                {
                    progressBar.closedlg();
                    return;
                }
                // Progress advances once per fetched block, and once more for each block appended
                // to dt.
                progressBar.progress_incre();

                rowcount += tmprowcount;
                if (null == dt)
                {
                    dt = tmpdt;
                }
                else
                {
                    foreach (DataRow dr in tmpdt.Rows)
                    {
                        // Rows are copied through ItemArray because a DataRow belongs to one
                        // DataTable and cannot be added to another.
                        dt.Rows.Add(dr.ItemArray);
                    }

                    progressBar.progress_incre();
                }

                // A short block ends the loop. 250 rows come as 100, 100, 50 and stop after
                // counter 2; exactly 200 rows need a third call that returns 0.
                if (tmprowcount < onceCount)
                {
                    break;
                }

                counter++;
            }
            // When there are no rows at all, no file is written and only a message is shown.
            if (0 == rowcount)
            {
                progressBar.closedlg();
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }

            // Writes the combined table using the visible-column mapping, then opens the file
            // through commonFunction.startProc.
            commonFunction.exportExcel(strFileName, dt, columns);
            progressBar.progress_incre();
            progressBar.closedlg();
            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + strFileName + "]");
            commonFunction.startProc(strFileName);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // Dispatch uses the sender's Name, which loadBtns set from the Btns constants.
            string btnname = ((Control)sender).Name;
            this.menuBtnclick(btnname);
        }

        private void menuBtnclick(string btnname)
        {
            //充值
            if (0 == btnname.CompareTo(Btns.congzhi))
            {
                // Any result other than 1 from dlg_TMPL2.load_dlg leaves the list as it is.
                if (1 != dlg_TMPL2.load_dlg(this, new congzhi(), Properties.Resources.conzhi_chongzhi))
                {
                    return;
                }

                // The end bound moves to 23:59:59 today so the range reaches the present moment;
                // the list then reloads from page 0.
                this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                    this.btn_query_click();
                return;
            }
            //打印预览
            if (0 == btnname.CompareTo(Btns.dayingyuruan))
            {
                return;
            }
            //打印
            if (0 == btnname.CompareTo(Btns.daying))
            {
                return;
            }
            //excel
            if (0 == btnname.CompareTo(Btns.excel))
            {
                this.exportExcel();
            }
        }

        #region 别的类中调用
        /// <summary>
        /// 按钮的名称
        /// </summary>
        private class Btns
        {
            /// <summary>
            /// Each value serves as a button Name and as the key menuBtnclick compares; this one is
            /// also the button's visible text.
            /// </summary>
            public const string congzhi = "充值";
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }
        #endregion 别的类中调用
    }
}
