using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Data maintenance page "账单修改": lists the settled bills of a time range (the same request
    /// as baobiao_jiezhang), deletes the chosen bill through sub_order_details
    /// (processor.delOrder), and reopens the chosen bill in fr_JieZhang to settle it again.
    /// </summary>
    public partial class sub_ShuJuWeiHu_DingDanXiuGai : UserControl
    {
        private delegate void MyInvoke();
        private DataGridView dgv_order_new = new DataGridView();
        private int currentPage_order_new = 0;
        /// <summary>
        /// Set just before the pager thread changes SelectedIndex, so the resulting
        /// SelectedIndexChanged only refreshes the link states and does not query again.
        /// </summary>
        private bool flag_justfreshctl_order_new = false;

        public sub_ShuJuWeiHu_DingDanXiuGai()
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
            dgv_order_new.Location = new Point(0, 0);
            dgv_order_new.RowTemplate.Height = 23;
            dgv_order_new.TabIndex = 0;
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);
            detail_pl.Controls.Add(dgv_order_new);

            // Today from 00:00 to 23:59. Value is set rather than Text: Mono's picker parses Text
            // with its own "yyyy-MM-dd HH:mm" format and rejects a string with seconds.
            dtp_starttime.Value = DateTime.Today;
            dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// The page is docked in sub_ShuJuWeiHu's content panel, so it has its size by Load.
        /// </summary>
        private void sub_ShuJuWeiHu_DingDanXiuGai_Load(object sender, EventArgs e)
        {
            loadControls();
            btn_query_click();
        }

        private void loadControls()
        {
            Color bgColor = Color.FromArgb(242, 242, 242);
            int margin = ctlLayout.getLength(15);

            workbtns_pl.Height = ctlLayout.getLength(70);
            workbtns_pl.BackColor = bgColor;

            // Time range, query button and pager from the left; the two work buttons on the right.
            requestparam_pl.Top = (workbtns_pl.Height - requestparam_pl.Height) / 2;
            requestparam_pl.Left = 0;

            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(60);
            btn_query.Height = ctlLayout.getLength(60);
            btn_query.Top = (workbtns_pl.Height - btn_query.Height) / 2;
            btn_query.Left = requestparam_pl.Right + margin;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);
            btn_query.Click -= btn_query_Click;
            btn_query.Click += btn_query_Click;

            page_pl.Top = (workbtns_pl.Height - page_pl.Height) / 2;
            page_pl.Left = btn_query.Right + margin;

            btn_jiezhang.setText(Properties.Resources.fr_DianCai_jiezhang);
            btn_jiezhang.Width = ctlLayout.getLength(120);
            btn_jiezhang.Height = ctlLayout.getLength(40);
            btn_jiezhang.Top = (workbtns_pl.Height - btn_jiezhang.Height) / 2;
            btn_jiezhang.Left = workbtns_pl.Width - btn_jiezhang.Width - margin;
            btn_jiezhang.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_jiezhang.Click -= btn_jiezhang_Click;
            btn_jiezhang.Click += btn_jiezhang_Click;

            btn_del.setText(Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_shandingdan);
            btn_del.Width = ctlLayout.getLength(120);
            btn_del.Height = ctlLayout.getLength(40);
            btn_del.Top = btn_jiezhang.Top;
            btn_del.Left = btn_jiezhang.Left - btn_del.Width - margin;
            btn_del.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_del.Click -= btn_del_Click;
            btn_del.Click += btn_del_Click;
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }

        /// <summary>
        /// Clearing drops SelectedIndex to -1, so selecting 0 always raises SelectedIndexChanged,
        /// and that handler runs getorders for page 0.
        /// </summary>
        private void btn_query_click()
        {
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }

        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
                return;  //只在鼠标右键按下时，做单元格定位操作  

            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// Loads the whole bill (summary, tables, dishes). The list's ordertype column tells a
        /// quick-service bill ("快餐", kept in its own tables) from a dine-in one ("点单").
        /// Returns null when the bill cannot be read.
        /// </summary>
        private order loadOrder(DataGridViewRow row)
        {
            order od = new order();
            od._danhao = row.Cells[dingdanxiugai.danhao].Value.ToString();
            string ordertype = row.Cells[order.ordertype].Value.ToString();
            if (!od.reloadOrder(order_type.KC == ordertype ? order_type.KC : ""))
            {
                return null;
            }
            return od;
        }

        /// <summary>
        /// 删除订单：shows the bill in sub_order_details, which asks for confirmation and deletes
        /// it with processor.delOrder. The list is reloaded after a deletion.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            if (null == dgv_order_new.CurrentRow)
            {
                MessageBox.Show(this, Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_btn_del_Click_xuandingdanshanchu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            order od = loadOrder(dgv_order_new.CurrentRow);
            if (null == od)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_huoqudingdanshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // 账单删除 needs right "14"; without it the authorisation dialog ("15") must return 1.
            if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "14"))
            {
                sub_Right_shouquan sub = new sub_Right_shouquan("15");
                if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                {
                    return;
                }
            }
            if (sub_order_details.RESULT_OK != dlg_TMPL2.load_dlg(this, new sub_order_details(od), Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_shandingdan))
            {
                return;
            }
            getorders();
        }

        /// <summary>
        /// 结账：reopens the chosen settled bill in fr_JieZhang, where payment, discount and notes
        /// can be changed and the bill is settled again through order.jiezhang
        /// (processor.modifyOrder). The list is reloaded after a settlement.
        /// </summary>
        private void btn_jiezhang_Click(object sender, EventArgs e)
        {
            if (null == dgv_order_new.CurrentRow)
            {
                MessageBox.Show(this, Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_btn_jiezhang_Click_xuandingdan, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // fr_JieZhang always settles with order.jiezhang(""), which writes the dine-in tables,
            // so a quick-service bill cannot be settled again there.
            if (order_type.KC == dgv_order_new.CurrentRow.Cells[order.ordertype].Value.ToString())
            {
                MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_bunengjiesuan, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            order od = loadOrder(dgv_order_new.CurrentRow);
            if (null == od)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_huoqudingdanshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // A settled bill is stored as "已清台", which order.jiezhang refuses for a bill with
            // dishes. "已结账" is the state in which fr_JieZhang and order.jiezhang settle a paid
            // bill again (no underpayment check, confirm button labelled 清台).
            if (orderstate.QINGTAI == od._danState)
            {
                od._danState = orderstate.JIEZHANG;
            }

            fr_JieZhang frjiezhang = new fr_JieZhang(od);
            frjiezhang.ShowDialog();
            // fr_JieZhang reports 0 (RESULT_OK) only after a completed settlement.
            if (fr_JieZhang.RESULT_OK != frjiezhang.result)
            {
                return;
            }
            getorders();
        }

        /// <summary>
        /// Runs on the thread started by initPagectls and updates the pager through Invoke.
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(200);
            }
            int count = (int)para;
            MyInvoke invoke1 = delegate
            {
                order_new_lb_totalorders.Text = "（共" + count + "条）";
            };
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, invoke1))
            {
                return;
            }
            MyInvoke invoke2 = delegate
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, invoke2);
        }

        /// <summary>
        /// Every path first greys the four links and disables the page box (LinkVisited doubles as
        /// "disabled"). A change made by the pager thread only re-enables them; any other change
        /// queries the chosen page.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = this.order_new_cbb_currentpage.SelectedIndex;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.Enabled = false;

            if (flag_justfreshctl_order_new)
            {
                this.order_new_llb_firstpage.LinkVisited = false;
                this.order_new_llb_prepage.LinkVisited = false;
                this.order_new_llb_nextpage.LinkVisited = false;
                this.order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;
                if (currentPage_order_new == 0)
                {
                    this.order_new_llb_firstpage.LinkVisited = true;
                    this.order_new_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_new == order_new_cbb_currentpage.Items.Count - 1)
                {
                    this.order_new_llb_nextpage.LinkVisited = true;
                    this.order_new_llb_endpage.LinkVisited = true;
                }
                flag_justfreshctl_order_new = false;
                return;
            }
            order_new_lb_totalorders.Text = "";
            getorders();
        }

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

        private void initPagectls(int count)
        {
            Thread thread1 = new Thread(initPagectls_order_new);
            thread1.Start((object)count);
        }

        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            // Ceiling division: 45 bills at 20 a page give "1/3", "2/3", "3/3".
            int totalpage = count / sysInfo.orderspagesize;
            if (0 < (count % sysInfo.orderspagesize))
            {
                totalpage++;
            }
            for (int i = 1; i <= totalpage; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + totalpage.ToString());
            }
        }

        /// <summary>
        /// 取得订单: the settled-bill report (processor.report_order) for the chosen time range,
        /// without a key filter.
        /// </summary>
        private void getorders()
        {
            DataTable dt = new DataTable();
            int flag_queryresult = processor.report_order(dtp_starttime.Text, dtp_endtime.Text, "", "", currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref dt);

            // An empty result on a later page jumps back to page 0; setting SelectedIndex re-runs
            // the query through the handler.
            if (0 >= flag_queryresult && 0 < order_new_cbb_currentpage.SelectedIndex)
            {
                order_new_cbb_currentpage.SelectedIndex = 0;
                return;
            }

            dgv_order_new.DataSource = dt;

            // Every row carries the total count (column "totalcount"); an empty table throws here
            // and the pager is left as it is.
            try
            {
                initPagectls(Convert.ToInt32(dt.Rows[0][dingdanxiugai.totalcount].ToString()));
            }
            catch
            {
            }

            try
            {
                dgv_order_new.Columns[dingdanxiugai.totalcount].Visible = false;

                dgv_order_new.Columns[dingdanxiugai.seatId].HeaderText = Properties.Resources.baobiao_jiezhang_getorders_zhuohaoliushuihao;
                dgv_order_new.Columns[dingdanxiugai.cashUserName].HeaderText = Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_getorders_shouyinyuan;
                dgv_order_new.Columns[dingdanxiugai.danhao].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_danhao;
                dgv_order_new.Columns[dingdanxiugai.endTime].HeaderText = Properties.Resources.sub_order_detail_jiezhangshijian;
                dgv_order_new.Columns[dingdanxiugai.startTime].HeaderText = Properties.Resources.sub_order_detail_kaitaishijian;
                dgv_order_new.Columns[dingdanxiugai.totalMoney].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_zhongjinge;
                dgv_order_new.Columns[dingdanxiugai.totalMoney_needpay].HeaderText = Properties.Resources.sub_SelectZhanChun_kc_loaddgv_yingfujine;
                dgv_order_new.Columns[order.ordertype].HeaderText = Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_getorders_leixing;
            }
            catch
            {
            }

            dgv_order_new.Focus();
        }
    }
}
