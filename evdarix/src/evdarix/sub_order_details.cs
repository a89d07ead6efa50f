/*
 * Shows one order's summary and its food items, and lets the user delete that order. On Load,
 * loadControls pins the two buttons to the bottom corners and then fills the summary panel at the
 * top. loadSuminfo sets that panel's height, and the details panel grid fills the space left
 * between the summary and the buttons. The control expects its Tag to hold the dlg_TMPL2 that
 * hosts it: every button path closes that dialog, and a confirmed deletion first sets its result
 * to RESULT_OK. When no order is given, both panels stay empty and the ok button only closes the
 * host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using evdarix.Properties;

namespace evdarix
{
    public partial class sub_order_details : UserControl
    {
        /// <summary>
        /// Written to the host's result only when delOrder returns 2, so the caller can tell that
        /// the order was deleted.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// May be null; loadSuminfo, loadDetails and btn_ok_Click each check for that before
        /// reading it.
        /// </summary>
        private order od;

        public sub_order_details(order _od)
        {
            InitializeComponent();
            od = _od;
        }

        /// <summary>
        /// Layout runs here rather than in the constructor, so the sizes read through each child's
        /// Parent are those in effect when the control loads.
        /// </summary>
        private void sub_order_details_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            // All spacing and button sizes go through ctlLayout.getLength, so they follow whatever
            // scaling it applies instead of raw pixels.
            var gap = CommonClass.ctlLayout.getLength(15);
            var gapSmall = CommonClass.ctlLayout.getLength(5);
            var btnWidth = CommonClass.ctlLayout.getLength(80);
            var btnHeight = CommonClass.ctlLayout.getLength(30);

            //删除按钮
            btn_ok.setText(Resources.sub_HuiYuan_huiyuanleixing_shanchu);
            btn_ok.Width = btnWidth;
            btn_ok.Height = btnHeight;
            // If getLength returned its argument unchanged, a 534-wide control would give Left =
            // 534 - 80 - 15 = 439.
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - gap;
            btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - gap;
            btn_ok.setBg(Resources.btn_green, Resources.btn_green_down, Resources.btn_green_cover);
            // Detaching before attaching keeps a single handler even if Load runs more than once.
            btn_ok.Click -= btn_ok_Click;
            btn_ok.Click += btn_ok_Click;
            //取消按钮
            btn_cancel.setText(Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnWidth;
            btn_cancel.Height = btnHeight;
            btn_cancel.Left = gap;
            btn_cancel.Top = btn_ok.Top;
            btn_cancel.setBg(Resources.btn_gray, Resources.btn_gray_down, Resources.btn_gray_cover);
            btn_cancel.Click -= btn_cancel_Click;
            btn_cancel.Click += btn_cancel_Click;
            //信息概要
            suminfo_pl.Width = suminfo_pl.Parent.Width;
            suminfo_pl.Top = 0;
            suminfo_pl.Left = 0;
            // This must run before the details panel is sized, because it sets suminfo_pl.Height
            // and details_pl reads suminfo_pl.Bottom.
            loadSuminfo();
            //菜品详情
            details_pl.Width = suminfo_pl.Width;
            // The grid area is whatever lies between the summary's bottom and the buttons' top,
            // less gapSmall.
            details_pl.Height = btn_ok.Top - suminfo_pl.Bottom - gapSmall;
            details_pl.Top = suminfo_pl.Bottom;
            details_pl.Left = suminfo_pl.Left;
            loadDetails();
        }

        private void loadSuminfo()
        {
            var gap = CommonClass.ctlLayout.getLength(15);
            // Clearing first means a repeated call replaces the labels instead of stacking them.
            suminfo_pl.Controls.Clear();
            if (od == null)
            {
                return;
            }
            var cs = new List<Control>();
            //账单号
            var lb = new CommonClass.myLabel();
            lb.setText(Resources.sub_ZaiXianDianDan_getorders_danhao + "：" + od._danhao);
            // Single-line labels are sized to their measured text width.
            lb.Width = CommonClass.commonFunction.widthForString(lb.Text, lb.Font, CreateGraphics());
            lb.Height = lb.Font.Height;
            lb.Top = gap;
            lb.Left = gap;
            cs.Add(lb);
            //台桌
            lb = new CommonClass.myLabel();
            lb.setText(Resources.sub_ZaiXianDianDan_getorders_zhuowei + "：" + od.getDestopsName());
            lb.Width = CommonClass.commonFunction.widthForString(lb.Text, lb.Font, CreateGraphics());
            lb.Height = lb.Font.Height;
            lb.Top = gap;
            // There are two columns: the left one starts at gap and the right one at half the
            // panel width.
            lb.Left = suminfo_pl.Width / 2;
            cs.Add(lb);
            //开单时间
            lb = new CommonClass.myLabel();
            lb.setText(Resources.sub_order_detail_kaitaishijian + "：" + od._startTime);
            lb.Width = CommonClass.commonFunction.widthForString(lb.Text, lb.Font, CreateGraphics());
            lb.Height = lb.Font.Height;
            lb.Top = cs[cs.Count - 1].Bottom + gap;
            lb.Left = gap;
            cs.Add(lb);
            //开单说明
            lb = new CommonClass.myLabel();
            // Note labels get a fixed half-panel width and two lines of height, with text anchored
            // top-left.
            lb.setText(Resources.sub_order_detail_kaitaishuoming + "：" + od._startNote, ContentAlignment.TopLeft);
            lb.Width = suminfo_pl.Width / 2 - gap;
            lb.Height = lb.Font.Height * 2;
            lb.Top = cs[cs.Count - 1].Bottom + gap;
            lb.Left = gap;
            cs.Add(lb);
            //结账时间
            lb = new CommonClass.myLabel();
            lb.setText(Resources.sub_order_detail_jiezhangshijian + "：" + od._endTime);
            lb.Width = CommonClass.commonFunction.widthForString(lb.Text, lb.Font, CreateGraphics());
            lb.Height = lb.Font.Height;
            // Here cs holds four labels, so Count - 3 is the table label, which puts the end time
            // on the same row as the start time.
            lb.Top = cs[cs.Count - 3].Bottom + gap;
            lb.Left = suminfo_pl.Width / 2;
            cs.Add(lb);
            //结账说明
            lb = new CommonClass.myLabel();
            lb.setText(Resources.sub_order_detail_jiezhangshuoming + "：" + od._endNote, ContentAlignment.TopLeft);
            lb.Width = suminfo_pl.Width / 2 - gap;
            lb.Height = lb.Font.Height * 2;
            lb.Top = cs[cs.Count - 1].Bottom + gap;
            lb.Left = suminfo_pl.Width / 2;
            cs.Add(lb);

            // The last label ends at the same height as the start-note label beside it, so its
            // bottom sets the panel height.
            suminfo_pl.Height = lb.Bottom + gap;
            suminfo_pl.Controls.AddRange(cs.ToArray());
        }

        private void loadDetails()
        {
            details_pl.Controls.Clear();
            if (od == null)
            {
                return;
            }
            var dgv = new DataGridView();
            dgv.ReadOnly = true;
            dgv.BackgroundColor = Color.White;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = true;
            dgv.MultiSelect = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = DockStyle.Fill;
            dgv.Location = new Point(0, 0);
            dgv.RowTemplate.Height = 23;
            dgv.TabIndex = 0;
            details_pl.Controls.Add(dgv);

            // Every column name used below must exist in the table that createTableFromList
            // builds.
            dgv.DataSource = order_fooditem.createTableFromList(od.fooditems);
            // Internal fields are hidden, and the columns left visible get localized headers.
            dgv.Columns["costPrice"].Visible = false;
            dgv.Columns["danhao"].Visible = false;
            dgv.Columns["checkdate"].Visible = false;
            dgv.Columns["userId"].Visible = false;
            dgv.Columns["loginName"].Visible = false;
            dgv.Columns["sjclId"].Visible = false;
            dgv.Columns["sjclName"].Visible = false;
            dgv.Columns["seatId"].Visible = false;
            dgv.Columns["sjcpId"].Visible = false;
            dgv.Columns["sjcpRequire"].Visible = false;
            dgv.Columns["sjcpRequired"].Visible = false;
            dgv.Columns["printState"].Visible = false;
            dgv.Columns["tuicailiyou_name"].Visible = false;
            dgv.Columns["amount"].HeaderText = Resources.sub_ZaiXianDianDan_getorders_shuliang;
            dgv.Columns["price_discount"].HeaderText = Resources.sub_HuiYuan_huiyuan_getorders_zhekou;
            dgv.Columns["units"].HeaderText = Resources.sub_shujutongbu_loadDgv_foods_danwei;
            dgv.Columns["sjcpName"].HeaderText = Resources.sub_shujutongbu_loadDgv_foods_caipinming;
            dgv.Columns["price"].HeaderText = Resources.sub_order_details_loadDetails_danjia;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no order there is nothing to delete, so ok just closes the host.
            if (od == null)
            {
                ((dlg_TMPL2)Tag).Close();
                return;
            }
            // Any answer other than Yes leaves the dialog open and deletes nothing.
            if (DialogResult.Yes != MessageBox.Show(this, Resources.sub_order_details_bunengshanchudingdan,
                Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
            {
                return;
            }
            var r = processor.delOrder(od._danhao);
            // A negative result and any other non-2 result show different failure messages; only 2
            // counts as success.
            if (0 > r)
            {
                MessageBox.Show(this, Resources.sub_order_details_btn_ok_Click_shanchushibai);
            }
            else if (2 != r)
            {
                MessageBox.Show(this, Resources.sub_order_details_btn_ok_Click_shanchushibailianxikefu);
            }
            else
            {
                ((dlg_TMPL2)Tag).result = RESULT_OK;
                ((dlg_TMPL2)Tag).Close();
            }
        }

        /// <summary>
        /// Cancel closes without touching result, so the host keeps whatever value it already had.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)Tag).Close();
        }
    }
}
