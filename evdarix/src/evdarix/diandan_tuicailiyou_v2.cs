using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Returning a dish: pick one of the return reasons set up in the system
    /// (processor.getTuicailiyou) and the number of portions to return, from 1 up to the count
    /// ordered (whole portions). On OK, liyou holds the reason name and result_fensu the portions. Tag must hold the
    /// hosting dlg_TMPL2.
    /// </summary>
    public partial class diandan_tuicailiyou_v2 : UserControl
    {
        /// <summary>
        /// Written into the host's result only by OK; cancel closes without setting it, so liyou
        /// stays empty.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// The chosen reason name; empty until OK succeeds.
        /// </summary>
        public string liyou = string.Empty;
        /// <summary>
        /// The number of portions to return; set when OK succeeds.
        /// </summary>
        public decimal result_fensu = 0;

        /// <summary>
        /// The count on the order line, the most that can be returned.
        /// </summary>
        private decimal _count = 0;

        private List<Control> liyou_btns = new List<Control>();
        /// <summary>
        /// -1 means no reason chosen; otherwise an index into liyou_btns, equal to the chosen
        /// button's Tag.
        /// </summary>
        private int current_liyou = -1;

        public diandan_tuicailiyou_v2(decimal count)
        {
            InitializeComponent();
            _count = count;
            this.Width = ctlLayout.getLength(520);
            this.Height = ctlLayout.getLength(420);
        }

        private void diandan_tuicailiyou_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);
            int smallBtn = ctlLayout.getLength(30);
            Font font = new Font("宋体", ctlLayout.getLength(12));

            mlb_liyou.setText(Properties.Resources.fr_XiaoShouShouYing_tuicailiyou + "：", ContentAlignment.MiddleLeft);
            mlb_liyou.Font = font;
            mlb_liyou.Width = this.Width - margin * 2;
            mlb_liyou.Height = mlb_liyou.Font.Height;
            mlb_liyou.Top = margin;
            mlb_liyou.Left = margin;

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = this.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Removing before adding keeps a single handler if loadControls runs again.
            btn_cancel.Click -= new EventHandler(btn_cancel_Click);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = this.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= new EventHandler(btn_ok_Click);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            // Portions row above the buttons: label, minus, count box, plus.
            mlb_fensu.setText(Properties.Resources.baobiao_tuicai_getorders_fenshu + "：", ContentAlignment.MiddleLeft);
            mlb_fensu.Font = font;
            // Fitted to its text so the minus button can sit right after it.
            mlb_fensu.Width = commonFunction.widthForString(mlb_fensu.Text, mlb_fensu.Font, this.CreateGraphics());
            mlb_fensu.Height = mlb_fensu.Font.Height;
            mlb_fensu.Left = margin;

            tb_fensu.Font = font;
            tb_fensu.Width = ctlLayout.getLength(80);
            tb_fensu.TextAlign = HorizontalAlignment.Center;
            // The portions row sits one margin above the buttons, tall enough for the taller of
            // the box and the small buttons.
            tb_fensu.Top = btn_ok.Top - margin - Math.Max(tb_fensu.Height, smallBtn);
            mlb_fensu.Top = tb_fensu.Top + (tb_fensu.Height - mlb_fensu.Height) / 2;

            btn_jian.setText("");
            btn_jian.Width = smallBtn;
            btn_jian.Height = smallBtn;
            btn_jian.Top = tb_fensu.Top + (tb_fensu.Height - btn_jian.Height) / 2;
            btn_jian.Left = mlb_fensu.Right;
            btn_jian.setBg(Properties.Resources.diancai_btn_jianhao, Properties.Resources.diancai_btn_jianhao_down, Properties.Resources.diancai_btn_jianhao_cover);
            btn_jian.Click -= new EventHandler(btn_jian_Click);
            btn_jian.Click += new EventHandler(btn_jian_Click);

            // Set only after btn_jian is placed, and btn_jian only after the label width is known,
            // because each left edge follows the previous right edge.
            tb_fensu.Left = btn_jian.Right + ctlLayout.getLength(6);

            btn_jia.setText("");
            btn_jia.Width = smallBtn;
            btn_jia.Height = smallBtn;
            btn_jia.Top = btn_jian.Top;
            btn_jia.Left = tb_fensu.Right + ctlLayout.getLength(6);
            btn_jia.setBg(Properties.Resources.diancai_btn_jiahao, Properties.Resources.diancai_btn_jiahao_down, Properties.Resources.diancai_btn_jiahao_cover);
            btn_jia.Click -= new EventHandler(btn_jia_Click);
            btn_jia.Click += new EventHandler(btn_jia_Click);

            // One portion by default; a line of less than one portion starts at its whole count.
            tb_fensu.Text = (1 <= _count ? 1 : _count).ToString();

            liyou_pl.Top = mlb_liyou.Bottom + ctlLayout.getLength(6);
            liyou_pl.Left = margin;
            liyou_pl.Width = this.Width - margin * 2;
            // The reasons panel fills the gap between the title and the portions row, so
            // tb_fensu.Top must already be set.
            liyou_pl.Height = tb_fensu.Top - margin - liyou_pl.Top;
            liyou_pl.AutoScroll = true;

            loadLiyou();
        }

        /// <summary>
        /// One button per reason, four to a row; a click makes it the only highlighted one.
        /// </summary>
        private void loadLiyou()
        {
            liyou_pl.Controls.Clear();
            liyou_btns.Clear();
            current_liyou = -1;

            DataTable dt = new DataTable();
            int ret = processor.getTuicailiyou(ref dt);
            // A negative result means the server could not be reached. Zero leaves the panel
            // empty, and OK then refuses for lack of a reason.
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == ret)
            {
                return;
            }

            int space = ctlLayout.getLength(6);
            // Four columns with five gaps, leaving room for a scroll bar. For example, a width of
            // 490, a bar of 20 and a gap of 6 give (490 - 20 - 30) / 4 = 110.
            int itemW = (liyou_pl.Width - myTable_panel.SCROLL_BAR_WIDTH - space * 5) / 4;
            int itemH = ctlLayout.getLength(36);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string name = dt.Rows[i]["tuicailiyou_name"].ToString().Trim();
                // Blank names get no button. Placement and Tag use liyou_btns.Count rather than i,
                // so they stay gap-free. For example, the sixth button is at row 1, column 1.
                if (0 >= name.Length)
                {
                    continue;
                }
                CommonClass.myLabel bt = new CommonClass.myLabel();
                bt.setText(name);
                bt.setWidth(itemW);
                bt.setHeight(itemH);
                bt.Top = space + (space + itemH) * (liyou_btns.Count / 4);
                bt.Left = space + (space + itemW) * (liyou_btns.Count % 4);
                bt.Tag = liyou_btns.Count;
                bt.Click += new EventHandler(liyou_Click);
                liyou_btns.Add(bt);
            }
            // With -1, every button is drawn unselected.
            appFunction.resetBtnsBg(current_liyou, liyou_btns, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            liyou_pl.Controls.AddRange(liyou_btns.ToArray());
        }

        private void liyou_Click(object sender, EventArgs e)
        {
            current_liyou = (int)((Control)sender).Tag;
            appFunction.resetBtnsBg(current_liyou, liyou_btns, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
        }

        /// <summary>
        /// Reads the portions box; false when it is not a number.
        /// </summary>
        private bool getFensu(ref decimal fensu)
        {
            try
            {
                // Any parse exception, including an empty box, counts as not a number.
                fensu = decimal.Parse(tb_fensu.Text.Trim());
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void btn_jian_Click(object sender, EventArgs e)
        {
            decimal fensu = 0;
            if (!getFensu(ref fensu))
            {
                // Unreadable text resets to 1. Otherwise the value drops by one only while it is
                // above 1.
                fensu = 1;
            }
            else if (1 < fensu)
            {
                fensu = fensu - 1;
            }
            tb_fensu.Text = fensu.ToString();
        }

        private void btn_jia_Click(object sender, EventArgs e)
        {
            decimal fensu = 0;
            if (!getFensu(ref fensu))
            {
                fensu = 1;
            }
            else if (fensu + 1 <= _count)
            {
                fensu = fensu + 1;
            }
            tb_fensu.Text = fensu.ToString();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Covers both no click yet and no reasons loaded.
            if (0 > current_liyou || current_liyou >= liyou_btns.Count)
            {
                MessageBox.Show(this, Properties.Resources.diandan_tuicailiyou_btn_ok_Click_meiyoutuicailiyou);
                return;
            }

            decimal fensu = 0;
            if (!getFensu(ref fensu))
            {
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi);
                tb_fensu.Focus();
                tb_fensu.SelectAll();
                return;
            }
            // Whole portions from 1 up to the line's count; more than was ordered is refused.
            if (1 > fensu || _count < fensu || decimal.Truncate(fensu) != fensu)
            {
                // The message ends with the count as the upper limit.
                MessageBox.Show(this, Properties.Resources.diandan_tuicailiyou_v2_btn_ok_Click_fensucuowu + _count.ToString());
                tb_fensu.Focus();
                tb_fensu.SelectAll();
                return;
            }

            // The button text is the trimmed reason name from the table.
            liyou = liyou_btns[current_liyou].Text;
            result_fensu = fensu;

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
