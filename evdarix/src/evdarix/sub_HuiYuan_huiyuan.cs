/*
 * Shows member records in a paged, read-only grid, filtered by a start/end time and an optional
 * keyword column, with add, modify, delete and Excel export buttons. Load sizes the control, lays
 * it out and calls btn_query_click, which resets the page combo. The resulting
 * SelectedIndexChanged event calls getorders for the current page. getorders binds the table and
 * starts a worker thread that later rebuilds the page combo on the UI thread. It sets
 * flag_justfreshctl_order_new first, so the reselection only re-enables navigation instead of
 * querying again. The four page links use LinkVisited as a "disabled" flag, and export pages
 * through every matching record on a separate thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;
using LitJson;

namespace evdarix
{
    public partial class sub_HuiYuan_huiyuan : UserControl
    {
        /// <summary>
        /// Each constant is used both as a button's Name in loadBtns and as the key menuBtnclick
        /// compares against, so changing one value changes both the label (where text is shown) and
        /// the dispatch.
        /// </summary>
        private class Btns
        {
            /// <summary>
            /// 新增
            /// </summary>
            public const string add = "新增";
            /// <summary>
            /// 修改
            /// </summary>
            public const string modify = "修改";
            /// <summary>
            /// 删除
            /// </summary>
            public const string del = "删除";
            /// <summary>
            /// 打印预览
            /// </summary>
            public const string dayingyuruan = "打印预览";
            /// <summary>
            /// 打印
            /// </summary>
            public const string daying = "打印";
            /// <summary>
            /// excel
            /// </summary>
            public const string excel = "excel";
        }

        /// <summary>
        /// The grid is created in code rather than in the designer and is hosted inside
        /// baobiao_detail_pl by the constructor.
        /// </summary>
        DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// Runs parallel to ccb_key.Items: entry i holds the column Name whose HeaderText is shown
        /// at combo index i, so getorders and exportExcel can turn the selected index into a column
        /// name.
        /// </summary>
        List<string> columnname_lst = new List<string>();

        public sub_HuiYuan_huiyuan()
        {
            InitializeComponent();

            // Read-only, single full-row selection with no add/delete rows, so CurrentRow always
            // identifies one record for modify and delete.
            dgv_order_new.ReadOnly = true;
            dgv_order_new.BackgroundColor = Color.White;
            dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_order_new.AllowUserToAddRows = false;
            dgv_order_new.AllowUserToDeleteRows = false;
            dgv_order_new.AllowUserToOrderColumns = true;
            dgv_order_new.MultiSelect = false;
            dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_new.Dock = DockStyle.Fill;
            dgv_order_new.Location = new Point(0, 0);
            dgv_order_new.RowTemplate.Height = 23;
            dgv_order_new.TabIndex = 0;
            dgv_order_new.CurrentCellChanged += new EventHandler(dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);

            // Must run after InitializeComponent, because baobiao_detail_pl only exists once the
            // designer code has created it.
            baobiao_detail_pl.Controls.Add(dgv_order_new);

            // Default range starts one year before the current moment.
            this.dtp_starttime.Value = DateTime.Now.AddYears(-1);
            // Today plus one day minus one second is 23:59:59 today; the picker's "yyyy-MM-dd
            // HH:mm" format shows it as 23:59, and that text is what the query receives.
            this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// 会员界面布局函数
        /// </summary>
        public void loadControls()
        {
            // Needs the panels' parents already sized, so it is called from Load after this
            // control has taken its parent's size.
            Color bgColor = Color.FromArgb(242, 242, 242);

            // The time-range panel is pinned to the left at full height, and the next block gives
            // workbtns_pl the rest of the width, starting at requestparam_pl.Right.
            this.requestparam_pl.Height = this.requestparam_pl.Parent.Height;
            this.requestparam_pl.Top = 0;
            this.requestparam_pl.Left = 0;
            this.requestparam_pl.BackColor = bgColor;

            this.workbtns_pl.Width = this.workbtns_pl.Parent.Width - this.requestparam_pl.Width;
            this.workbtns_pl.Height = this.workbtns_pl.Parent.Height;
            this.workbtns_pl.Top = 0;
            this.workbtns_pl.Left = this.requestparam_pl.Right;
            this.workbtns_pl.BackColor = bgColor;

            // The query button is drawn by its three background images (normal, pressed, hover),
            // so its text is emptied.
            this.btn_query.setText("");
            this.btn_query.Width = CommonClass.ctlLayout.getLength(73);
            this.btn_query.Height = CommonClass.ctlLayout.getLength(73);
            // Centres vertically: for example, a parent 60 high and a button 50 high gives Top =
            // (60 - 50) / 2 = 5.
            this.btn_query.Top = (this.btn_query.Parent.Height - this.btn_query.Height) / 2;
            this.btn_query.setBg(evdarix.Properties.Resources.baobiao_btn_find,
                evdarix.Properties.Resources.baobiao_btn_find_down,
                evdarix.Properties.Resources.baobiao_btn_find_cover);
            // The click handler is attached here rather than in the designer, so the query button
            // only responds once loadControls has run.
            this.btn_query.Click += new EventHandler(btn_query_Click);

            this.btns_pl.Width = CommonClass.ctlLayout.getLength(400);
            this.btns_pl.Height = this.btns_pl.Parent.Height;
            this.btns_pl.Top = (this.btns_pl.Parent.Height - this.btns_pl.Height) / 2;
            // Right-aligns the action-button strip inside workbtns_pl.
            this.btns_pl.Left = this.btns_pl.Parent.Width - btns_pl.Width;

            // Buttons are created only after btns_pl has its final size.
            this.loadBtns();
        }

        /// <summary>
        /// 会员界面操作按钮加载函数
        /// </summary>
        private void loadBtns()
        {
            // Clearing first keeps a repeated call from stacking a second set of buttons.
            this.btns_pl.Controls.Clear();

            int split = CommonClass.ctlLayout.getLength(10);
            int btnWidth = CommonClass.ctlLayout.getLength(60);
            int btnHeight = CommonClass.ctlLayout.getLength(72);
            List<Control> ctllst = new List<Control>();
            int countControls = 0;

            CommonClass.myLabel btn = new CommonClass.myLabel();
            // Tag records the button's position; the post-increment leaves countControls one past
            // it, which is why later Left values use countControls - 1.
            btn.Tag = countControls++;
            btn.Name = Btns.add;
            btn.setText(Btns.add);
            btn.setWidth(btnWidth);
            btn.setHeight(btnHeight);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(evdarix.Properties.Resources.btn_gray,
                        evdarix.Properties.Resources.btn_gray_down,
                        evdarix.Properties.Resources.btn_gray_cover);
            btn.Click += new EventHandler(menu_Click);
            ctllst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = countControls++;
            btn.Name = Btns.modify;
            btn.setText(Btns.modify);
            btn.setWidth(btnWidth);
            btn.setHeight(btnHeight);
            btn.Top = 0;
            // Left = (width + gap) * position; for example, with width 60 and gap 10 the buttons
            // sit at 0, 70, 140, 210 and so on.
            btn.Left = (btnWidth + split) * (countControls - 1);
            btn.setBg(evdarix.Properties.Resources.btn_gray,
                        evdarix.Properties.Resources.btn_gray_down,
                        evdarix.Properties.Resources.btn_gray_cover);
            btn.Click += new EventHandler(menu_Click);
            ctllst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = countControls++;
            btn.Name = Btns.del;
            btn.setText(Btns.del);
            btn.setWidth(btnWidth);
            btn.setHeight(btnHeight);
            btn.Top = 0;
            btn.Left = (btnWidth + split) * (countControls - 1);
            btn.setBg(evdarix.Properties.Resources.btn_gray,
                        evdarix.Properties.Resources.btn_gray_down,
                        evdarix.Properties.Resources.btn_gray_cover);
            btn.Click += new EventHandler(menu_Click);
            ctllst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = countControls++;
            // The print preview, print and excel buttons set no text and rely only on their
            // images, but still carry a Name for dispatch.
            btn.Name = Btns.dayingyuruan;
            btn.setWidth(btnWidth);
            btn.setHeight(btnHeight);
            btn.Top = 0;
            btn.Left = (btnWidth + split) * (countControls - 1);
            btn.setBg(evdarix.Properties.Resources.baobiao_btn_dayingyuluan,
                evdarix.Properties.Resources.baobiao_btn_dayingyuluan_down,
                evdarix.Properties.Resources.baobiao_btn_dayingyuluan_cover);
            btn.Click += new EventHandler(menu_Click);
            ctllst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = countControls++;
            btn.Name = Btns.daying;
            btn.setWidth(btnWidth);
            btn.setHeight(btnHeight);
            btn.Top = 0;
            btn.Left = (btnWidth + split) * (countControls - 1);
            btn.setBg(evdarix.Properties.Resources.baobiao_btn_daying,
                evdarix.Properties.Resources.baobiao_btn_daying_down,
                evdarix.Properties.Resources.baobiao_btn_daying_cover);
            btn.Click += new EventHandler(menu_Click);
            ctllst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = countControls++;
            btn.Name = Btns.excel;
            btn.setWidth(btnWidth);
            btn.setHeight(btnHeight);
            btn.Top = 0;
            btn.Left = (btnWidth + split) * (countControls - 1);
            btn.setBg(evdarix.Properties.Resources.baobiao_btn_excel,
                evdarix.Properties.Resources.baobiao_btn_excel_down,
                evdarix.Properties.Resources.baobiao_btn_excel_cover);
            btn.Click += new EventHandler(menu_Click);
            ctllst.Add(btn);

            // All six buttons are added to btns_pl in one call.
            this.btns_pl.Controls.AddRange(ctllst.ToArray());
        }

        /// <summary>
        /// Requires a parent, since it copies the parent's size before laying out.
        /// </summary>
        private void sub_HuiYuan_huiyuan_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;

            this.loadControls();

            // The first query runs automatically, through the same path as the query button.
            this.btn_query_click();
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            this.btn_query_click();
        }

        /// <summary>
        /// Leaves one "1/1" entry and selects index 0. The chained assignment sets
        /// currentPage_order_new to 0 first, and the selection change raises SelectedIndexChanged.
        /// With the flag false, that calls getorders for page 0, and the real page list arrives
        /// later from initPagectls.
        /// </summary>
        private void btn_query_click()
        {
            this.order_new_cbb_currentpage.Items.Clear();
            this.order_new_cbb_currentpage.Items.Add("1/1");
            this.order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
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
            int rowIndex = 0;

            rowIndex = e.RowIndex;

        }

        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignores anything but a right click on a real cell; header clicks have a row or
            // column index of -1.
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }

            // Moving CurrentCell makes the right-clicked row the CurrentRow used by modify and
            // delete.
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];

        }

        /// <summary>
        /// Zero-based page index sent to the query and kept in step with the page combo's
        /// SelectedIndex.
        /// </summary>
        private int currentPage_order_new = 0;                              //会员界面翻页控制变量-当前页数
        /// <summary>
        /// Set to true just before the worker reselects the page combo, so SelectedIndexChanged
        /// only unlocks navigation and skips re-querying; the handler resets it to false.
        /// </summary>
        private bool flag_justfreshctl_order_new = false;                   //会员界面翻页控制变量-更新翻页控制控件标记

        /// <summary>
        /// Parameterless delegate used to marshal the pager updates back to the UI thread.
        /// </summary>
        private delegate void MyInvoke();
        /// <summary>
        /// Runs on its own thread, started by initPagectls with the total record count as a boxed
        /// int.
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            #region 参数
            //delay time;
            for (int i = 0; i < 5; i++)
            {
                // Five 200 ms sleeps hold off the pager update for about one second.
                Thread.Sleep(200);
            }

            // The total record count read by getorders from the first row's totalcount column.
            int count = (int)para;
            #endregion
            #region 订单总数更新
            // Puts the count between two resource strings inside full-width parentheses.
            MyInvoke udpateTotalOrders_order_new = delegate()
            {
                this.order_new_lb_totalorders.Text = "（" +  evdarix.Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong
            + count + evdarix.Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";
            };
            // If the call reports failure, the combo update below is skipped as well.
            if (!appFunction.invokeUnlessClosed(this, this.order_new_lb_totalorders, udpateTotalOrders_order_new))
            {
                return;
            }
            #endregion
            #region 更新翻页控制控件 order_new
            MyInvoke initCbb_currentpage_order_new = delegate()
            {
                // Rebuilding clears the items, which leaves the combo with no selection until it
                // is set again below.
                this.initCbb_currentpage(this.order_new_cbb_currentpage, count);

                // Reselects the saved page only if it still exists; for example, page index 3 with
                // only 2 pages leaves the combo unselected.
                if (this.order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    this.flag_justfreshctl_order_new = true;
                    this.order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };

            appFunction.invokeUnlessClosed(this, this.order_new_cbb_currentpage, initCbb_currentpage_order_new);

            #endregion
        }

        /// <summary>
        /// The single place where a page change becomes a query; clicks on links, btn_query_click
        /// and the worker's reselection all arrive here.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = this.order_new_cbb_currentpage.SelectedIndex;

            // Locks all four links (the link handlers ignore visited links) and the combo, so no
            // second page change can start while this one runs.
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_endpage.LinkVisited = true;
            this.order_new_cbb_currentpage.Enabled = false;

            // A programmatic refresh: unlock everything, then re-lock the ends. With 3 pages,
            // index 0 locks first/previous and index 2 locks next/last; with 1 page all four stay
            // locked.
            if (true == flag_justfreshctl_order_new)
            {
                this.order_new_llb_firstpage.LinkVisited = false;
                this.order_new_llb_prepage.LinkVisited = false;
                this.order_new_llb_nextpage.LinkVisited = false;
                this.order_new_llb_endpage.LinkVisited = false;
                this.order_new_cbb_currentpage.Enabled = true;

                if (0 == currentPage_order_new)
                {
                    this.order_new_llb_firstpage.LinkVisited = true;
                    this.order_new_llb_prepage.LinkVisited = true;
                }

                if (this.order_new_cbb_currentpage.Items.Count - 1 == currentPage_order_new)
                {
                    this.order_new_llb_nextpage.LinkVisited = true;
                    this.order_new_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_new = false;

                return;
            }


            // Clears the total until the worker thread writes the new count.
            this.order_new_lb_totalorders.Text = "";

            // The controls stay locked after this call until initPagectls_order_new reselects the
            // combo with the flag set.
            getorders();

        }

        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A visited link counts as disabled, so this ignores clicks on page 0 and clicks made
            // while a query is running.
            if (true == this.order_new_llb_firstpage.LinkVisited)
            {
                return;
            }

            // Marking it visited before changing the page blocks a repeated click; the new
            // selection raises SelectedIndexChanged, which performs the query.
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_cbb_currentpage.SelectedIndex = 0;
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (true == this.order_new_llb_prepage.LinkVisited)
            {
                return;
            }

            this.order_new_llb_prepage.LinkVisited = true;
            // Only reachable when not on page 0, because the refresh logic locks this link there.
            this.order_new_cbb_currentpage.SelectedIndex -= 1;

        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (true == this.order_new_llb_nextpage.LinkVisited)
            {
                return;
            }

            this.order_new_llb_nextpage.LinkVisited = true;
            // Only reachable before the last page, because the refresh logic locks this link on
            // the last index.
            this.order_new_cbb_currentpage.SelectedIndex += 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (true == this.order_new_llb_endpage.LinkVisited)
            {
                return;
            }

            this.order_new_llb_endpage.LinkVisited = true;
            // The last page is at index Items.Count - 1.
            this.order_new_cbb_currentpage.SelectedIndex = this.order_new_cbb_currentpage.Items.Count - 1;
        }

        /// <summary>
        /// Builds the keyword list lazily, once, from the grid's visible columns, so it reflects
        /// the columns hidden by getorders. Once filled it is never rebuilt. If no data has been
        /// bound yet, the list stays empty and the next click tries again.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < ccb_key.Items.Count)
            {
                return;
            }

            ccb_key.Items.Clear();
            columnname_lst.Clear();

            List<string> keylist = new List<string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (dgv_order_new.Columns[i].Visible)
                {
                    // HeaderText is shown to the user while the matching column Name goes into
                    // columnname_lst at the same index.
                    keylist.Add(dgv_order_new.Columns[i].HeaderText);
                    columnname_lst.Add(dgv_order_new.Columns[i].Name);
                }
            }

            ccb_key.Items.AddRange(keylist.ToArray());

            // Opens the list right away, since the click that triggered the fill would otherwise
            // show an empty drop-down.
            ccb_key.DroppedDown = true;
        }

        private void initPagectls(int count)
        {
            // Each query starts a new thread for the pager update, passing the count as the thread
            // parameter.
            ParameterizedThreadStart ts = new ParameterizedThreadStart(initPagectls_order_new);
            Thread thrd = new Thread(ts);
            thrd.Start(count);

        }

        /// <summary>
        /// Ceiling division of count by the page size: 45 records with size 20 gives 2 remainder 5,
        /// so 3 pages "1/3", "2/3", "3/3". A count of 0 leaves the combo empty.
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            int pageOrders = count / sysInfo.orderspagesize;
            if (0 < count % sysInfo.orderspagesize)
            {
                pageOrders++;
            }
            for (int i = 1; i <= pageOrders; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pageOrders.ToString());
            }

        }

        private void getorders()
        {
            DataTable dt = new DataTable();
            int ctNum = 0;

            ComboBox cbb = null;
            DataGridView dgv = null;
            cbb = this.order_new_cbb_currentpage;
            dgv = this.dgv_order_new;
            string key = string.Empty;
            // No selected keyword column means an empty key is passed.
            if (0 <= ccb_key.SelectedIndex)
            {
                key = columnname_lst[ccb_key.SelectedIndex];
            }

            // Passes three empty strings, the picker texts, the key column, the search text, the
            // zero-based page and the page size. The call fills dt, and its return value is
            // treated as the record count.
            ctNum = processor.getHuiyuan(string.Empty, string.Empty, string.Empty,
                dtp_starttime.Text, dtp_endtime.Text, key, tb_condition.Text,
                currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref dt);

            // An empty or failed result while past page 0 moves back to page 0. That selection
            // change queries again, so this call stops. On page 0 it falls through and binds the
            // table as is.
            if (0 >= ctNum)
            {
                if (0 < cbb.SelectedIndex)
                {
                    cbb.SelectedIndex = 0;
                    return;
                }
            }

            dgv.DataSource = dt;

            try
            {
                // The total comes from totalcount in the first row. With no rows the indexer
                // throws, the catch swallows it, and no pager thread is started.
                initPagectls(Convert.ToInt32(dt.Rows[0]["totalcount"].ToString()));
            }
            catch
            {

            }

            try
            {
                // Hides key and helper columns and sets header texts from resources. A missing
                // column throws, and the catch skips every remaining line of the block.
                dgv.Columns["totalcount"].Visible = false;
                dgv.Columns["huiyuanid"].Visible = false;
                dgv.Columns["paixuid1"].Visible = false;
                dgv.Columns["kahao1"].Visible = false;
                dgv.Columns["checkdate1"].Visible = false;
                dgv.Columns["typeid"].Visible = false;

                dgv.Columns["addr"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_lianxidizhi;
                dgv.Columns["borthday"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_shengri;
                dgv.Columns["checkdate"].HeaderText =  evdarix.Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                dgv.Columns["danwei"].HeaderText =  evdarix.Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
                dgv.Columns["email"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_Email;
                dgv.Columns["kahao"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_kahao;
                dgv.Columns["typename"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing;
                dgv.Columns["name"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_xingming;
                dgv.Columns["paixuid"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_paixuhao;
                dgv.Columns["qq"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_QQ;
                dgv.Columns["sex"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_xingbie;
                dgv.Columns["shengfenzhen"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_shenfenzhenghao;
                dgv.Columns["telnum"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_shoujihao;
                dgv.Columns["weibo"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_xinlangweibo;
                dgv.Columns["jifen"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_jifen;
                dgv.Columns["jinger"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_dangqianjine;
                dgv.Columns["state"].HeaderText =  evdarix.Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
                dgv.Columns["touzhierdu"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_touzhiedu;
                dgv.Columns["zhekou"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_getorders_zhekou;
                dgv.Columns["beizhu"].HeaderText =  evdarix.Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;
            }
            catch
            {

            }
            dgv.Focus();
        }

        /// <summary>
        /// Runs on the UI thread: picks the file, shows the progress dialog and captures the
        /// visible columns and current filters. The paging and writing are then handed to
        /// exportExcel_thread.
        /// </summary>
        private void exportExcel()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title =  evdarix.Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            sfd.Filter = "*.xls|*.xls";
            if (DialogResult.OK != sfd.ShowDialog())
            {
                return;
            }

            string filepath = sfd.FileName;


            dlg_ProgressBar dlg = new dlg_ProgressBar();
            dlg.Show();

            // Maps column Name to displayed header for the visible columns only, so hidden columns
            // are described to the export by their absence.
            Dictionary<string, string> headerInfo = new Dictionary<string, string>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (dgv_order_new.Columns[i].Visible)
                {
                    headerInfo.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                }
            }
            string key = string.Empty;
            if (0 <= ccb_key.SelectedIndex)
            {
                key = columnname_lst[ccb_key.SelectedIndex];
            }

            //处理导出进度
            ParameterizedThreadStart ts = new ParameterizedThreadStart(exportExcel_thread);
            Thread thrd = new Thread(ts);
            // The array's order is part of the contract with exportExcel_thread, which unpacks by
            // fixed index 0 to 6.
            thrd.Start(new object[]{filepath, 
            dlg, 
            headerInfo,
            key,
            dtp_starttime.Text,
            dtp_endtime.Text,
            tb_condition.Text});
        }

        /// <summary>
        /// Uses the filter values captured when the export started, not the live controls, and the
        /// current page is not used.
        /// </summary>
        private void exportExcel_thread(object _para)
        {
            object[] para = (object[])_para;
            string filepath = (string)para[0];
            dlg_ProgressBar dlg = (dlg_ProgressBar)para[1];
            Dictionary<string, string> headerInfo = (Dictionary<string, string>)para[2];
            string key = (string)para[3];
            string starttime = (string)para[4];
            string endtime = (string)para[5];
            string condition = (string)para[6];

            DataTable data = null;

            // Exports in fixed 100-row requests, independent of the on-screen page size.
            int pagesize = 100;
            int pagenum = 0;
            int rowCt = 0;
            while (true)
            {
                DataTable dt1 = new DataTable();
                int ctNum = processor.getHuiyuan(string.Empty, string.Empty, string.Empty,
                    starttime, endtime,
                    key, condition,
                    pagenum.ToString(), pagesize.ToString(), ref dt1);

                // A negative count from a request aborts the whole export after closing the
                // dialog.
                if (0 > ctNum)
                {
                    dlg.closedlg();
                    return;
                }
                dlg.progress_incre();

                rowCt += ctNum;
                // The first page's table becomes the accumulator; later rows are copied by
                // ItemArray, which assumes every page has the same column layout.
                if (null == data)
                {
                    data = dt1;
                }
                else
                {
                    foreach (DataRow dr in dt1.Rows)
                    {
                        data.Rows.Add(dr.ItemArray);
                    }
                    dlg.progress_incre();
                }


                // A short page ends the loop. For example, 250 rows are fetched as 100, 100 and
                // 50; exactly 200 rows needs a third request that returns 0.
                if (ctNum < pagesize)
                {
                    break;
                }

                pagenum++;
            }

            // No rows at all shows a message instead of writing a file.
            if (0 == rowCt)
            {
                dlg.closedlg();
                MessageBox.Show( evdarix.Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }

            // Passes the combined table together with the visible-column header map.
            CommonClass.commonFunction.exportExcel(filepath, data, headerInfo);
            dlg.progress_incre();

            dlg.closedlg();
            MessageBox.Show( evdarix.Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + filepath + "]");
            CommonClass.commonFunction.startProc(filepath);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // The sender's Name, set to a Btns constant in loadBtns, selects the action.
            string btnname = ((Control)sender).Name;
            menuBtnclick(btnname);
        }

        /// <summary>
        /// Compares the name against each Btns constant in turn; CompareTo returning 0 means equal.
        /// </summary>
        private void menuBtnclick(string btnname)
        {
            if (0 == btnname.CompareTo(Btns.add))
            {
                List<JsonData> typelst = new List<JsonData>();
                // Adding requires at least one member type: a negative count reports a load
                // failure and zero reports that no types exist.
                int ct = processor.getHuiyuanleixing(string.Empty, ref typelst);
                if (0 > ct)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.huiyuan_modify_loadHuiyuanTypes_huoqushibai,  evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                if (0 == ct)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.huiyuan_modify_loadHuiyuanTypes_meiyouhuiyuanleixing,  evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                // Mode 1 with an empty record opens the editor for a new member; the modify branch
                // uses mode 2 with the selected row.
                huiyuan_modify mypara = new huiyuan_modify(1, new JsonData());
                int result = dlg_TMPL2.load_dlg(this, mypara,  evdarix.Properties.Resources.sub_HuiYuan_huiyuan_xinzenghuiyuan);

                // Only a result of 1 from the dialog leads to a reload.
                if (1 != result)
                {
                    return;
                }

                // Extends the end time to the last second of today before reloading from page 0.
                this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

                btn_query_click();

                return;
            }

            if (0 == btnname.CompareTo(Btns.modify))
            {
                if (null == this.dgv_order_new.CurrentRow)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_xuanzehuiyuanjilu,  evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                // Reads every field, including the hidden huiyuanid and typeid columns, from the
                // current row by column name and converts each with ToString.
                JsonData huiyuanRecord = huiyuan.create(this.dgv_order_new["paixuid", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["huiyuanid", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["kahao", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["telnum", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["shengfenzhen", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["name", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["sex", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["borthday", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["danwei", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["addr", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["qq", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["weibo", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["email", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["checkdate", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["typeid", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["zhekou", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["jifen", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["jinger", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["touzhierdu", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["state", dgv_order_new.CurrentRow.Index].Value.ToString(),
                    this.dgv_order_new["beizhu", dgv_order_new.CurrentRow.Index].Value.ToString()
                    );

                huiyuan_modify mypara = new huiyuan_modify(2, huiyuanRecord);
                int result = dlg_TMPL2.load_dlg(this, mypara, evdarix.Properties.Resources.sub_HuiYuan_huiyuan_xiugaihuiyuan);

                if (1 != result)
                {
                    return;
                }

                this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

                btn_query_click();

                return;
            }

            if (0 == btnname.CompareTo(Btns.del))
            {
                if (null == this.dgv_order_new.CurrentRow)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_xuanzeshanchuhuiyuan,  evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                // Deletes by the hidden huiyuanid of the current row; only a result of 2 counts as
                // success.
                int result = processor.delHuiyuan(this.dgv_order_new["huiyuanid", dgv_order_new.CurrentRow.Index].Value.ToString());

                if (2 == result)
                {

                    MessageBox.Show(this, evdarix.Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong,  evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
                else
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.fr_DianCai_delFood_shanchushibai,  evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                // After a successful delete, the end time is reset and the list reloads from page
                // 0.
                this.dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

                btn_query_click();

                return;
            }

            if (0 == btnname.CompareTo(Btns.dayingyuruan))
            {
                return;
            }

            if (0 == btnname.CompareTo(Btns.daying))
            {
                return;
            }

            // Excel export is the only action among the image-only buttons that does anything.
            if (0 == btnname.CompareTo(Btns.excel))
            {
                exportExcel();
                return;
            }
        }
    }
}
