using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Confirms merging two tables' bills: the bill of the picked table (od_from) is merged into
    /// the bill of the table the merge started from (od_to), as the handhelds' merge does, with
    /// order.bingdan, which also moves od_from's tables over, and od_from is then closed with
    /// order.bingdan_clear. Both bills are shown before the user confirms. Tag must hold the
    /// hosting dlg_TMPL2.
    /// </summary>
    public partial class sub_Diandan_BingDan : UserControl
    {
        public const int RESULT_OK = 1;

        private order od_from;
        private order od_to;

        public sub_Diandan_BingDan(order start, order end)
        {
            InitializeComponent();
            // start is stored as od_to, the bill kept open, and end as od_from, the bill merged in
            // and then closed.
            od_to = start;
            od_from = end;
            this.Width = ctlLayout.getLength(900);
            this.Height = ctlLayout.getLength(600);
        }

        private void sub_Diandan_BingDan_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(10);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);
            int middleW = ctlLayout.getLength(60);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = this.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Detaching first keeps a second loadControls call from attaching the handler twice,
            // which would run the merge twice per click.
            btn_cancel.Click -= new EventHandler(btn_cancel_Click);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_Diandan_bindan);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = this.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= new EventHandler(btn_ok_Click);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            // The two bill panels split the width left after the middle strip and the two outer
            // margins. If getLength returned its input, that is (900 - 60 - 20) / 2 = 410.
            int odW = (this.Width - middleW - margin * 2) / 2;
            // The panels run from the top margin to one margin above the buttons. With the same
            // sizes the buttons sit at 600 - 40 - 10 = 550, so the height is 550 - 20 = 530.
            int odH = btn_ok.Top - margin * 2;

            od_from_pl.Top = margin;
            od_from_pl.Left = margin;
            od_from_pl.Width = odW;
            od_from_pl.Height = odH;
            od_from_pl.setBg(Properties.Resources.bg1);

            middle_pl.Top = margin;
            middle_pl.Left = od_from_pl.Right;
            middle_pl.Width = middleW;
            middle_pl.Height = odH;
            middle_pl.setBg(Properties.Resources.bg_v1);

            btn_toright.setText("");
            btn_toright.Width = ctlLayout.getLength(19);
            btn_toright.Height = ctlLayout.getLength(22);
            btn_toright.Top = (middle_pl.Height - btn_toright.Height) / 2;
            btn_toright.Left = (middle_pl.Width - btn_toright.Width) / 2;
            btn_toright.setBg(Properties.Resources.to_right);

            od_to_pl.Top = margin;
            od_to_pl.Left = middle_pl.Right;
            od_to_pl.Width = odW;
            od_to_pl.Height = odH;
            od_to_pl.setBg(Properties.Resources.bg1);

            // The panels are sized before this, because loadOrder sizes its labels and dish list
            // from the panel's Width and Height.
            loadOrder(od_from_pl, od_from);
            loadOrder(od_to_pl, od_to);
        }

        /// <summary>
        /// Summary lines (tables, bill number, dish count, total) above the bill's dish list.
        /// </summary>
        private void loadOrder(Panel parent, order od)
        {
            // Removes what an earlier load put here, so a reload does not stack a second set of
            // lines.
            parent.Controls.Clear();

            int lineH = ctlLayout.getLength(24);
            Font font = new Font("宋体", ctlLayout.getLength(12));

            // This is the sum of the dish quantities, not the number of dish lines.
            decimal count = 0;
            foreach (order_fooditem of in od.fooditems)
            {
                count += of._count;
            }

            string[] lines = new string[] {
                Properties.Resources.fr_DianCai_zhuohao + "：" + od.getDestopsName(),
                Properties.Resources.sub_ZaiXianDianDan_getorders_danhao + "：" + od._danhao,
                Properties.Resources.sub_SelectZhanChun_kc_loaddgv_caipinshuliang + "：" + count.ToString(),
                Properties.Resources.sub_ZaiXianDianDan_getorders_zhongjinge + "：￥" + od._totalMoney.ToString("0.00") };

            int top = 0;
            foreach (string line in lines)
            {
                CommonClass.myLabel lb = new CommonClass.myLabel();
                parent.Controls.Add(lb);
                lb.setText(line, ContentAlignment.MiddleLeft);
                lb.Font = font;
                lb.BackColor = Color.Transparent;
                lb.Width = parent.Width - ctlLayout.getLength(10);
                lb.Height = lineH;
                lb.Top = top;
                lb.Left = ctlLayout.getLength(10);
                // The lines stack without gaps. If getLength returned its input, four lines of 24
                // would put the dish list at 96 + 6.
                top = lb.Bottom;
            }

            Panel foods_pl = new Panel();
            parent.Controls.Add(foods_pl);
            foods_pl.Top = top + ctlLayout.getLength(6);
            foods_pl.Left = 0;
            foods_pl.Width = parent.Width;
            // The dish list takes all the height left below the summary lines.
            foods_pl.Height = parent.Height - foods_pl.Top;

            order_foodstable_panel otp = new order_foodstable_panel();
            otp.initTitle(foods_pl.Width, order_foodstable_panel.itemswidth, foods_pl.Height);
            for (int i = 0; i < od.fooditems.Count; i++)
            {
                order_fooditem_panel fd_item = new order_fooditem_panel();
                fd_item.Tag = od.fooditems[i];
                // Row numbers on screen start at 1.
                fd_item.init(od.fooditems[i], foods_pl.Width - 2, (i + 1).ToString());
                fd_item.setBgColor(order_fooditem_panel.bgcolor);
                otp.addItem(fd_item);
            }
            foods_pl.Controls.Add(otp);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // bingdan refuses settled, cleared or held bills (-5) and reports a failed save as -2;
            // nothing has been saved in either case.
            if (2 != od_to.bingdan(od_from))
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_BingDan_btn_ok_Click_bingdanshibai);
                return;
            }

            // The dishes are now on od_to. If closing od_from fails they are on both bills, so the
            // dialog closes without RESULT_OK instead of offering the merge again.
            if (2 != od_from.bingdan_clear())
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_BingDan_btn_ok_Click_bingdanshibai);
                ((dlg_TMPL2)this.Tag).Close();
                return;
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
