using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Data maintenance page "挂单结账": lists the bills left on account and settles the chosen one
    /// in fr_JieZhang.
    /// </summary>
    public partial class sub_ShuJuWeiHu_GuaDanJieZhang : UserControl
    {
        private delegate void MyInvoke();
        private DataGridView dgv_guadan = new DataGridView();
        private int currentPage_order_new = 0;
        /// <summary>
        /// Set just before the pager thread changes SelectedIndex, so the resulting
        /// SelectedIndexChanged only refreshes the link states and does not query again.
        /// </summary>
        private bool flag_justfreshctl_order_new = false;

        public sub_ShuJuWeiHu_GuaDanJieZhang()
        {
            InitializeComponent();
            dgv_guadan.ReadOnly = true;
            dgv_guadan.BackgroundColor = Color.White;
            dgv_guadan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_guadan.AllowUserToAddRows = false;
            dgv_guadan.AllowUserToDeleteRows = false;
            dgv_guadan.AllowUserToOrderColumns = true;
            dgv_guadan.MultiSelect = false;
            dgv_guadan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_guadan.Dock = DockStyle.Fill;
            dgv_guadan.Location = new Point(0, 0);
            dgv_guadan.RowTemplate.Height = 23;
            dgv_guadan.TabIndex = 0;
            dgv_guadan.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_guadan_CellMouseDown);
            detail_pl.Controls.Add(dgv_guadan);
        }

        /// <summary>
        /// Called by sub_ShuJuWeiHu once this page is docked in its content panel; sizes come from
        /// that panel. Lays out the bar and loads the first page.
        /// </summary>
        public void loadControls()
        {
            Color bgColor = Color.FromArgb(242, 242, 242);
            int margin = ctlLayout.getLength(15);

            workbtns_pl.Height = ctlLayout.getLength(70);
            workbtns_pl.BackColor = bgColor;

            // Pager on the left, centred in the bar.
            page_pl.Top = (workbtns_pl.Height - page_pl.Height) / 2;
            page_pl.Left = margin;

            btn_jiezhang.setText(Properties.Resources.fr_DianCai_jiezhang);
            btn_jiezhang.Width = ctlLayout.getLength(150);
            btn_jiezhang.Height = ctlLayout.getLength(40);
            btn_jiezhang.Top = (workbtns_pl.Height - btn_jiezhang.Height) / 2;
            btn_jiezhang.Left = workbtns_pl.Width - btn_jiezhang.Width - margin;
            btn_jiezhang.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_jiezhang.Click -= btn_jiezhang_Click;
            btn_jiezhang.Click += btn_jiezhang_Click;

            // Refresh: reloads the list from page 1.
            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(60);
            btn_query.Height = ctlLayout.getLength(60);
            btn_query.Top = (workbtns_pl.Height - btn_query.Height) / 2;
            btn_query.Left = btn_jiezhang.Left - btn_query.Width - margin;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);
            btn_query.Click -= btn_query_Click;
            btn_query.Click += btn_query_Click;

            btn_query_click();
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

        private void dgv_guadan_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
                return;  //只在鼠标右键按下时，做单元格定位操作  

            dgv_guadan.CurrentCell = dgv_guadan[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// 结账：reloads the chosen bill and opens it in fr_JieZhang, which settles it through
        /// order.jiezhang (processor.modifyOrder). The list is reloaded after a settlement.
        /// </summary>
        private void btn_jiezhang_Click(object sender, EventArgs e)
        {
            if (null == dgv_guadan.CurrentRow)
            {
                MessageBox.Show(this, Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_btn_jiezhang_Click_xuanguadanjiezhang, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            string danhao = dgv_guadan.CurrentRow.Cells[guadanjiezhang.danhao].Value.ToString();

            // On-account bills are dine-in bills, so they are read from the dine-in tables ("").
            order od = new order();
            od._danhao = danhao;
            if (!od.reloadOrder(""))
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_huoqudingdanshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // The list may be stale: another terminal may have settled the bill meanwhile.
            if (orderstate.GUADAN != od._danState)
            {
                MessageBox.Show(this, Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_btn_jiezhang_Click_yijiezhang, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                getorders();
                return;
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
            MyInvoke threadShow = delegate
            {
                order_new_lb_totalorders.Text = "（共" + count + "条）";
            };
            if (!appFunction.invokeUnlessClosed(this, this.order_new_lb_totalorders, threadShow))
            {
                return;
            }
            MyInvoke threadShow2 = delegate
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    this.flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, this.order_new_cbb_currentpage, threadShow2);
        }

        /// <summary>
        /// Every path first greys the four links and disables the page box (LinkVisited doubles as
        /// "disabled"). A change made by the pager thread only re-enables them; any other change
        /// queries the chosen page.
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
            Thread process = new Thread(initPagectls_order_new);
            process.Start(count);
        }

        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            // Ceiling division: 45 bills at 20 a page give "1/3", "2/3", "3/3".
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
        /// 取得挂单: the same request as the on-account report (processor.report_guadan). Empty
        /// start and end times make the server list on-account bills of all dates, and no key
        /// filter is sent.
        /// </summary>
        private void getorders()
        {
            DataTable orders = new DataTable();
            int count = processor.report_guadan("", "", "", "", currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref orders);
            // An empty page past the first goes back to page 0; that assignment re-enters the
            // handler and queries again.
            if (0 >= count && 0 < order_new_cbb_currentpage.SelectedIndex)
            {
                order_new_cbb_currentpage.SelectedIndex = 0;
                return;
            }
            dgv_guadan.DataSource = orders;
            try
            {
                // As in baobiao_guadan, the total is read from a "totalCount" column; without it
                // the pager stays at one page.
                this.initPagectls(Convert.ToInt32(orders.Rows[0]["totalCount"].ToString()));
            }
            catch { }
            loaddgv();
            dgv_guadan.Focus();
        }

        /// <summary>
        /// Column headers for the on-account list; a missing column stops the remaining renames.
        /// </summary>
        private void loaddgv()
        {
            DataGridView dgv = dgv_guadan;
            try
            {
                dgv.Columns[guadanjiezhang.danhao1].Visible = false;
                dgv.Columns[guadanjiezhang.cashUserId].Visible = false;
                dgv.Columns[guadanjiezhang.createUserId].Visible = false;
                dgv.Columns[guadanjiezhang.sourceType].Visible = false;

                dgv.Columns[guadanjiezhang.danhao].HeaderText = Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao;
                dgv.Columns[guadanjiezhang.customerNum].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukerenshu;
                dgv.Columns[guadanjiezhang.memberId].HeaderText = Properties.Resources.baobiao_guadan_getorders_huiyuanka;
                dgv.Columns[guadanjiezhang.totalFoods].HeaderText = Properties.Resources.baobiao_guadan_getorders_zongfenshu;
                dgv.Columns[guadanjiezhang.totalMoney].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_zhongjinge;
                dgv.Columns[guadanjiezhang.money_serviceCharge].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_fuwufei;
                dgv.Columns[guadanjiezhang.money_discount].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhekoujine;
                dgv.Columns[guadanjiezhang.weishuchuli_type].HeaderText = Properties.Resources.baobiao_guadan_getorders_weishuchuli;
                dgv.Columns[guadanjiezhang.weishuchuli_money].HeaderText = Properties.Resources.baobiao_guadan_getorders_weishujine;
                dgv.Columns[guadanjiezhang.totalMoney_needpay].HeaderText = Properties.Resources.yingshoujine;
                dgv.Columns[guadanjiezhang.totalMoney_shishou].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_shishoujine;
                dgv.Columns[guadanjiezhang.xiaofei].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_xiaofei;
                dgv.Columns[guadanjiezhang.money_change].HeaderText = Properties.Resources.fr_XiaoShouShouYing_zhaoling;
                dgv.Columns[guadanjiezhang.totalCost].HeaderText = Properties.Resources.baobiao_guadan_getorders_xiaofeijine;
                dgv.Columns[guadanjiezhang.danState].HeaderText = Properties.Resources.baobiao_guadan_getorders_dingdanzhuangtai;
                dgv.Columns[guadanjiezhang.startNote].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitaibeizhu;
                dgv.Columns[guadanjiezhang.startTime].HeaderText = Properties.Resources.sub_order_detail_kaitaishijian;
                dgv.Columns[guadanjiezhang.endNote].HeaderText = Properties.Resources.sub_order_detail_jiezhangshuoming;
                dgv.Columns[guadanjiezhang.endTime].HeaderText = Properties.Resources.sub_order_detail_jiezhangshijian;
                dgv.Columns[guadanjiezhang.custom_nichen].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukenicheng;
                dgv.Columns[guadanjiezhang.custom_name].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_gukeming;
                dgv.Columns[guadanjiezhang.custom_tel].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukedianhua;
                dgv.Columns[guadanjiezhang.createUserName].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitairenyuan;
                dgv.Columns[guadanjiezhang.cashUserName].HeaderText = Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_getorders_shouyinyuan;
                dgv.Columns[guadanjiezhang.rmb].HeaderText = Properties.Resources.fr_XiaoShouShouYing_xianjin;
                dgv.Columns[guadanjiezhang.bankCard].HeaderText = Properties.Resources.yinhangka;
                dgv.Columns[guadanjiezhang.coupon].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_youhuiquan;
                dgv.Columns[guadanjiezhang.other].HeaderText = Properties.Resources.fr_XiaoShouShouYing_qita;
                dgv.Columns[guadanjiezhang.free].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhijieyouhui;
            }
            catch { }
        }
    }
}
