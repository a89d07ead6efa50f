/*
 * Shows a paged report in a grid, filtered by a start/end time, an optional key column and a text
 * condition, and can export every page to an .xls file. A query starts by setting the page combo
 * box; its SelectedIndexChanged handler calls getorders, which fetches one page through
 * processor.report_guadan and binds it to the grid. A worker thread then rebuilds the page list
 * and total label through appFunction.invokeUnlessClosed, and it raises
 * flag_justfreshctl_order_new first so the re-selection only refreshes the paging links and does
 * not query again. The page links use LinkVisited as their "inactive" marker. Export runs on its
 * own thread and pulls pages until a short page comes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace evdarix
{
    public partial class baobiao_guadan : UserControl
    {
        /// <summary>
        /// Each constant is both a menu button's Name and the key menuBtnclick compares against, so
        /// renaming one changes which branch a button reaches.
        /// </summary>
        private class Btns
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }
        /// <summary>
        /// Signature for the anonymous blocks that the worker thread hands to
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();
        /// <summary>
        /// Created in code rather than in the designer; the constructor configures it and docks it
        /// into baobiao_detail_pl.
        /// </summary>
        DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// Runs parallel to ccb_key.Items: entry i holds the column Name for the header text at
        /// item i, so a SelectedIndex can be mapped back to a column name.
        /// </summary>
        List<string> columnname_lst = new List<string>();
        /// <summary>
        /// Sets up the grid as read-only with single full-row selection, wires its events and seeds
        /// both pickers. InitializeComponent must run first because baobiao_detail_pl and the
        /// pickers are created there.
        /// </summary>
        public baobiao_guadan()
        {
            InitializeComponent();
            dgv_order_new.ReadOnly = true;
            dgv_order_new.BackgroundColor = System.Drawing.Color.White;
            dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_order_new.AllowUserToAddRows = false;
            dgv_order_new.AllowUserToDeleteRows = false;
            dgv_order_new.AllowUserToOrderColumns = true;
            dgv_order_new.MultiSelect = false;
            dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_new.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv_order_new.Location = new System.Drawing.Point(0, 0);
            dgv_order_new.RowTemplate.Height = 23;
            dgv_order_new.TabIndex = 0;
            dgv_order_new.CurrentCellChanged += new System.EventHandler(this.dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgv_order_new_CellMouseDown);
            baobiao_detail_pl.Controls.Add(this.dgv_order_new);

            // Formats the current time with the shared format strings and parses it back, so each
            // picker gets whatever moment those formats keep.
            dtp_starttime.Value = DateTime.Parse(System.DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(System.DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_today_end));
        }

        /// <summary>
        /// Lays out the header at run time from the parents' actual sizes, so it has to run after
        /// the control is parented (it is called from Load). The query button's Click handler is
        /// wired here, not in the designer, so calling this twice would subscribe it twice.
        /// </summary>
        private void loadControls()
        {
            Color bgColor = Color.FromArgb(242, 242, 242);
            
            requestparam_pl.Height = requestparam_pl.Parent.Height;
            requestparam_pl.Top = 0;
            requestparam_pl.Left = 0;
            requestparam_pl.BackColor = bgColor;

            // The keyword area fills the width the date panel leaves and starts at its right edge.
            workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
            workbtns_pl.Height = workbtns_pl.Parent.Height;
            workbtns_pl.Top = 0;
            workbtns_pl.Left = requestparam_pl.Right;
            workbtns_pl.BackColor = bgColor;

            btn_query.setText("");
            btn_query.Width = CommonClass.ctlLayout.getLength(73);
            btn_query.Height = CommonClass.ctlLayout.getLength(73);
            btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);
            btn_query.Click += new System.EventHandler(this.btn_query_Click);

            btns_pl.Width = CommonClass.ctlLayout.getLength(200);
            btns_pl.Height = btns_pl.Parent.Height;
            btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
            // Right-aligns the export/print strip inside workbtns_pl.
            btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;

            loadBtns();
        }
        /// <summary>
        /// Rebuilds the three menu buttons. Clearing btns_pl first keeps repeated calls from
        /// stacking duplicates. Each button's Tag is its position index.
        /// </summary>
        private void loadBtns()
        {
            btns_pl.Controls.Clear();
            int interval = CommonClass.ctlLayout.getLength(10);
            int width_tmp = CommonClass.ctlLayout.getLength(60);
            int height_tmp = CommonClass.ctlLayout.getLength(72);
            List<Control> ctl_lst_new = new List<Control>();
            int cumber_tmp = 0;
            CommonClass.myLabel new_lb;

            {
                new_lb = new CommonClass.myLabel();
                // The post-increment gives this button Tag 0 and leaves cumber_tmp at 1 for the
                // next block.
                new_lb.Tag = cumber_tmp++;
                new_lb.Name = Btns.dayingyuruan;
                new_lb.setWidth(width_tmp);
                new_lb.setHeight(height_tmp);
                new_lb.Top = 0;
                new_lb.Left = 0;
                new_lb.setBg(evdarix.Properties.Resources.baobiao_btn_dayingyuluan, evdarix.Properties.Resources.baobiao_btn_dayingyuluan_down, evdarix.Properties.Resources.baobiao_btn_dayingyuluan_cover);
                new_lb.Click += new System.EventHandler(this.menu_Click);
                ctl_lst_new.Add(new_lb);
            }
            {
                new_lb = new CommonClass.myLabel();
                new_lb.Tag = cumber_tmp++;
                new_lb.Name = Btns.daying;
                new_lb.setWidth(width_tmp);
                new_lb.setHeight(height_tmp);
                new_lb.Top = 0;
                // Left = (width + gap) × index. For example, if getLength returned 60 and 10, the
                // three buttons would sit at x = 0, 70 and 140.
                new_lb.Left = (width_tmp + interval) * (cumber_tmp - 1);
                new_lb.setBg(evdarix.Properties.Resources.baobiao_btn_daying, evdarix.Properties.Resources.baobiao_btn_daying_down, evdarix.Properties.Resources.baobiao_btn_daying_cover);
                new_lb.Click += new System.EventHandler(this.menu_Click);
                ctl_lst_new.Add(new_lb);
            }
            {
                new_lb = new CommonClass.myLabel();
                new_lb.Tag = cumber_tmp++;
                new_lb.Name = Btns.excel;
                new_lb.setWidth(width_tmp);
                new_lb.setHeight(height_tmp);
                new_lb.Top = 0;
                new_lb.Left = (width_tmp + interval) * (cumber_tmp - 1);
                new_lb.setBg(evdarix.Properties.Resources.baobiao_btn_excel, evdarix.Properties.Resources.baobiao_btn_excel_down, evdarix.Properties.Resources.baobiao_btn_excel_cover);
                new_lb.Click += new System.EventHandler(this.menu_Click);
                ctl_lst_new.Add(new_lb);
            }
            btns_pl.Controls.AddRange(ctl_lst_new.ToArray());
        }
        /// <summary>
        /// Resizes to fill the parent, builds the layout, then runs a first query so the grid is
        /// populated on open.
        /// </summary>
        private void baobiao_guadan_Load(object sender, EventArgs e)
        {
            Width = Parent.Width;
            Height = Parent.Height;
            this.loadControls();
            btn_query_click();
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }

        /// <summary>
        /// Starts every query indirectly. Items.Clear leaves SelectedIndex at -1, so setting it to
        /// 0 always raises SelectedIndexChanged. flag_justfreshctl_order_new is false at that
        /// point, so the handler calls getorders. The placeholder "1/1" entry is replaced once the
        /// worker thread learns the real total.
        /// </summary>
        private void btn_query_click()
        {
            
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }
        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (null == dgv_order_new.CurrentRow) { return; }

        }
        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Moves the current cell to the right-clicked cell. Header clicks report -1 for the row or
        /// column and are ignored, as are other buttons.
        /// </summary>
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
                return;  //只在鼠标右键按下时，做单元格定位操作  

            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];  //设置单元格定位到右键单击的单元格
        }
        /// <summary>
        /// Zero-based page index sent to report_guadan; the page combo's SelectedIndex handler
        /// keeps it in step with the selection.
        /// </summary>
        private int currentPage_order_new = 0;
        /// <summary>
        /// Set just before a programmatic re-selection so SelectedIndexChanged only refreshes the
        /// paging links; the handler clears it again.
        /// </summary>
        bool flag_justfreshctl_order_new = false;
        /// <summary>
        /// 页面选择控件的初始化（由于查询可能会较慢，所以另开线程）
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            // Waits 5 × 200 ms = 1 s on this worker thread before touching the UI.
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(200);
            }
            // Total row count, read from the first result row's totalCount column.
            int count = (int)para;
            //记录条数
            MyInvoke threadShow = delegate
            {
                order_new_lb_totalorders.Text = "（共" + count + "条）";
            };
            // Returns without rebuilding the page list when invokeUnlessClosed reports false for
            // the label update.
            if (!appFunction.invokeUnlessClosed(this, this.order_new_lb_totalorders, threadShow))
            {
                return;
            }
            //选择目前的页数的下拉框
            MyInvoke threadShow2 = delegate
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                // Guards SelectedIndex against an index past the rebuilt list. For example, with a
                // total of 0 the list is empty, so nothing is selected and the flag stays false.
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    this.flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, this.order_new_cbb_currentpage, threadShow2);
        }
        /// <summary>
        /// Serves two paths. After a programmatic refresh (flag set), it re-enables the combo and
        /// deactivates only the links that cannot move. After a user or query selection, it
        /// disables the combo and all links, clears the total and fetches the page; getorders'
        /// worker later brings them back through the refresh path.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;
            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.Enabled = false;
            if (this.flag_justfreshctl_order_new)
            {
                order_new_llb_firstpage.LinkVisited = false;
                order_new_llb_prepage.LinkVisited = false;
                order_new_llb_nextpage.LinkVisited = false;
                order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;
                // On page 0 of 3, "first" and "previous" stay inactive while "next" and "end"
                // become active. With a single page, both pairs stay inactive.
                if (0 == currentPage_order_new)
                {
                    order_new_llb_firstpage.LinkVisited = true;
                    order_new_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_new == (order_new_cbb_currentpage.Items.Count - 1))
                {
                    order_new_llb_nextpage.LinkVisited = true;
                    order_new_llb_endpage.LinkVisited = true;
                }
                this.flag_justfreshctl_order_new = false;
            }
            else
            {
                this.order_new_lb_totalorders.Text = "";
                getorders();
            }
        }

        /// <summary>
        /// Each link handler checks LinkVisited as an "inactive" flag and returns if it is set. It
        /// then marks the link before changing SelectedIndex, so a second click does nothing while
        /// the page loads.
        /// </summary>
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_firstpage.LinkVisited) { return; }
            order_new_llb_firstpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = 0;
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_prepage.LinkVisited) { return; }
            order_new_llb_prepage.LinkVisited = true;
            // Only reachable when the refresh path left this link active, which excludes page 0,
            // so the index stays at 0 or above.
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex - 1;
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited) { return; }
            order_new_llb_nextpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex + 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited) { return; }
            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.Items.Count - 1;
        }

        /// <summary>
        /// Fills the keyword list from the grid's visible columns the first time the list is
        /// clicked; after that it keeps the existing items. If the grid has no columns yet, the
        /// list stays empty and the next click tries again.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < this.ccb_key.Items.Count)
            {
                return;
            }
            ccb_key.Items.Clear();
            this.columnname_lst.Clear();
            List<string> key_lst = new List<string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (!dgv_order_new.Columns[i].Visible) { continue; }
                key_lst.Add(dgv_order_new.Columns[i].HeaderText);
                columnname_lst.Add(dgv_order_new.Columns[i].Name);
            }
            ccb_key.Items.AddRange(key_lst.ToArray());
            // Opens the list straight away so the same click that filled it also shows it.
            ccb_key.DroppedDown = true;
        }

        /// <summary>
        /// Hands the total count to a background thread so the wait and the control rebuild happen
        /// off the UI thread.
        /// </summary>
        private void initPagectls(int count)
        {
            Thread process = new Thread(initPagectls_order_new);
            process.Start(count);
        }

        /// <summary>
        /// Builds one "i/n" entry per page using ceiling division. For example, 45 rows with a page
        /// size of 20 gives 45/20 = 2 with remainder 5, so 3 pages: "1/3", "2/3", "3/3". A count of
        /// 0 yields no entries.
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            int pagecount = count / sysInfo.orderspagesize;
            if (0 < count % sysInfo.orderspagesize)
            {
                pagecount++;
            }
            for (int i = 1; i <= pagecount; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pagecount.ToString());
            }
        }

        /// <summary>
        /// 取得订单
        /// </summary>
        private void getorders()
        {
            DataTable orders = new DataTable();
            int count;
            ComboBox cbb;
            DataGridView dgv;

            cbb = order_new_cbb_currentpage;
            dgv = dgv_order_new;

            string key = string.Empty;
            if (0 <= ccb_key.SelectedIndex)
            {
                // Maps the keyword selection back to the column Name through the parallel list;
                // with no selection the key stays empty.
                key = columnname_lst[ccb_key.SelectedIndex];
            }
            count = processor.report_guadan(dtp_starttime.Text, dtp_endtime.Text, key, tb_condition.Text, currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref orders);
            // When a page past the first comes back empty, jumps back to page 0. That selection
            // raises SelectedIndexChanged again and re-queries page 0, so this call stops here.
            if (0 >= count && 0 < cbb.SelectedIndex)
            {
                cbb.SelectedIndex = 0;
                return;
            }
            dgv.DataSource = orders;
            //thread设置各翻页相关控件的内容
            try
            {
                // Throws, and so skips the paging refresh, when the result has no rows or no
                // totalCount column; the empty catch absorbs that.
                this.initPagectls(Convert.ToInt32(orders.Rows[0]["totalCount"].ToString()));
            }
            catch { }
            // Hides internal columns and localizes headers by name. Any missing column throws,
            // which skips every later line in this block.
            try
            {
                dgv.Columns["danhao1"].Visible = false;
                dgv.Columns["cashUserId"].Visible = false;
                dgv.Columns["createUserId"].Visible = false;
                dgv.Columns["sourceType"].Visible = false;


                dgv.Columns["bankCard"].HeaderText = Properties.Resources.yinhangka;
                dgv.Columns["cashUserName"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_getorders_shouyinyuan;
                dgv.Columns["coupon"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_youhuiquan;
                dgv.Columns["createUserName"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitairenyuan;
                dgv.Columns["custom_name"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_gukeming;
                dgv.Columns["custom_nichen"].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukenicheng;
                dgv.Columns["custom_tel"].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukedianhua;
                dgv.Columns["customerNum"].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukerenshu;
                dgv.Columns["danhao"].HeaderText = Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao;
                dgv.Columns["danState"].HeaderText = Properties.Resources.baobiao_guadan_getorders_dingdanzhuangtai;
                dgv.Columns["endNote"].HeaderText = Properties.Resources.sub_order_detail_jiezhangshuoming;
                dgv.Columns["endTime"].HeaderText = Properties.Resources.sub_order_detail_jiezhangshijian;
                dgv.Columns["free"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhijieyouhui;
                dgv.Columns["memberId"].HeaderText = Properties.Resources.baobiao_guadan_getorders_huiyuanka;
                dgv.Columns["money_change"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_zhaoling;
                dgv.Columns["money_discount"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_zhekou;
                dgv.Columns["money_serviceCharge"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_fuwufei;
                dgv.Columns["other"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_qita;
                dgv.Columns["rmb"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_xianjin;
                dgv.Columns["startNote"].HeaderText = Properties.Resources.sub_order_detail_kaitaishuoming;
                dgv.Columns["startTime"].HeaderText = Properties.Resources.sub_order_detail_kaitaishijian;
                dgv.Columns["totalCost"].HeaderText = Properties.Resources.baobiao_guadan_getorders_xiaofeijine;
                dgv.Columns["totalFoods"].HeaderText = Properties.Resources.baobiao_guadan_getorders_zongfenshu;
                dgv.Columns["totalMoney"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_zhongjinge;
                dgv.Columns["totalMoney_needpay"].HeaderText = Properties.Resources.yingshoujine;
                dgv.Columns["totalMoney_shishou"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_shishoujine;
                dgv.Columns["weishuchuli_money"].HeaderText = Properties.Resources.baobiao_guadan_getorders_weishujine;
                dgv.Columns["weishuchuli_type"].HeaderText = Properties.Resources.baobiao_guadan_getorders_weishuchuli;
                dgv.Columns["xiaofei"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_xiaofei;
            }
            catch { }
            dgv.Focus();
        }

        /// <summary>
        /// Gathers everything the worker needs on the UI thread: the target file, a progress
        /// dialog, a Name→HeaderText map of visible columns, and the current filter values. It then
        /// starts the export thread.
        /// </summary>
        private void exportExcel()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            saveFileDialog1.Filter = "*.xls|*.xls";
            if (System.Windows.Forms.DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                string excelName = saveFileDialog1.FileName;
                dlg_ProgressBar dlg_pb = new dlg_ProgressBar();
                dlg_pb.Show();
                Dictionary<string, string> columns = new Dictionary<string, string>();
                for (int i = 0; i < dgv_order_new.Columns.Count; i++)
                {
                    if (!dgv_order_new.Columns[i].Visible) { continue; }
                    columns.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                }

                string key = string.Empty;
                if (0 <= ccb_key.SelectedIndex)
                {
                    key = columnname_lst[ccb_key.SelectedIndex];
                }
                // exportExcel_thread unpacks this array by position, so the order here must match
                // its casts.
                object[] paras = { excelName, dlg_pb, columns, key, dtp_starttime.Text, dtp_endtime.Text, tb_condition.Text };

                Thread process = new Thread(exportExcel_thread);
                process.Start(paras);
            }
        }

        /// <summary>
        /// Reads every page from index 0 into one table and writes it out with the captured column
        /// map. A negative count from report_guadan aborts the export and closes the dialog.
        /// </summary>
        private void exportExcel_thread(object _para)
        {
            object[] paras = (object[])_para;
            string excelName = (string)paras[0];
            dlg_ProgressBar dlg_pb = (dlg_ProgressBar)paras[1];
            Dictionary<string, string> columns = (Dictionary<string, string>)paras[2];
            string key = (string)paras[3];
            string starttime = (string)paras[4];
            string endtime = (string)paras[5];
            string condition = (string)paras[6];
            DataTable orders = null;
            int pagesize = sysInfo.orderspagesize;
            int count_all = 0;
            int pageIndex = 0;
            while (true)
            {
                DataTable orders_tmp = new DataTable();
                // Here the return value is treated as the number of rows on this page, and that
                // drives the stop test below.
                int count = processor.report_guadan(starttime, endtime, key, condition, pageIndex.ToString(), sysInfo.orderspagesize.ToString(), ref orders_tmp);
                if (0 > count)
                {
                    dlg_pb.closedlg(); return;
                }
                dlg_pb.progress_incre();
                count_all += count;
                if (null == orders)
                {
                    // The first page's table becomes the accumulator, so later pages keep its
                    // column schema.
                    orders = orders_tmp;
                }
                else
                {
                    foreach (DataRow tmp_row in orders_tmp.Rows)
                    {
                        // Copies values through ItemArray, since a DataRow cannot belong to two
                        // tables.
                        orders.Rows.Add(tmp_row.ItemArray);
                    }
                    dlg_pb.progress_incre();
                }
                // A page shorter than the page size ends the loop. If the last full page has
                // exactly pagesize rows, one more request returns 0 rows and stops.
                if (count < pagesize)
                {
                    break;
                }
                pageIndex++;
            }
            // Stops with a message instead of writing a file when no page returned any rows.
            if (0 == count_all)
            {
                dlg_pb.closedlg();
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }
            CommonClass.commonFunction.exportExcel(excelName, orders, columns);
            dlg_pb.progress_incre();
            dlg_pb.closedlg();
            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + excelName + "]");
            // After the success message, hands the written file name to startProc.
            CommonClass.commonFunction.startProc(excelName);
            
        }

        /// <summary>
        /// Shared Click handler for the menu buttons; it dispatches on the clicked control's Name,
        /// which loadBtns set from the Btns constants.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            string btnname = ((Control)sender).Name;
            this.menuBtnclick(btnname);
        }

        /// <summary>
        /// Uses ordinal-insensitive CompareTo equality against each Btns constant; a name matching
        /// none of them does nothing.
        /// </summary>
        private void menuBtnclick(string btnname)
        {
            if (btnname.CompareTo(Btns.dayingyuruan) == 0)
            {

            }
            else if (btnname.CompareTo(Btns.daying) == 0)
            {

            }
            else if (btnname.CompareTo(Btns.excel) == 0)
            {
                this.exportExcel();
            }
        }
    }
}
