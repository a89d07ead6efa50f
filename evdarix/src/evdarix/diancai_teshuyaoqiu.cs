using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Edits the special requests of one ordered dish. The requests set up in the system
    /// (processor.getTeshuyaoqiu) are toggle buttons; anything else goes in the note box. On OK
    /// they are joined with "/" (the separator order.cs uses for requests) into of._sjcpRequire.
    /// Tag must hold the hosting dlg_TMPL2.
    /// </summary>
    public partial class diancai_teshuyaoqiu : UserControl
    {
        /// <summary>
        /// Written to the host dialog's result only by OK. Cancel leaves both the result and of
        /// unchanged.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// The item being edited; callers pass a copy and read it back after OK.
        /// </summary>
        public order_fooditem of;

        /// <summary>
        /// Used both to split the stored requests and to join them again. Text containing "/" in
        /// the note box comes back as several parts the next time it loads.
        /// </summary>
        private const string SEPARATOR = "/";

        private List<Control> te_btns = new List<Control>();
        /// <summary>
        /// Selected state per request button, in the same order as te_btns.
        /// </summary>
        private List<bool> te_selected = new List<bool>();

        /// <summary>
        /// Images for an unselected request button. A selected one shows only the down image.
        /// </summary>
        private Image bg_up = Properties.Resources.btn_gray;
        private Image bg_down = Properties.Resources.btn_gray_down;
        private Image bg_cover = Properties.Resources.btn_gray_cover;

        public diancai_teshuyaoqiu(order_fooditem _of)
        {
            InitializeComponent();
            of = _of;
            this.Width = ctlLayout.getLength(520);
            this.Height = ctlLayout.getLength(420);
        }

        private void diancai_teshuyaoqiu_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);
            // Shared by the note label and the note box so the two line up.
            Font font = new Font("宋体", ctlLayout.getLength(12));

            mlb_foodname.setText(of._foodname, ContentAlignment.MiddleLeft);
            mlb_foodname.Font = new Font("宋体", ctlLayout.getLength(14), FontStyle.Bold);
            mlb_foodname.Width = this.Width - margin * 2;
            mlb_foodname.Height = mlb_foodname.Font.Height + ctlLayout.getLength(6);
            mlb_foodname.Top = margin;
            mlb_foodname.Left = margin;

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = this.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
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

            // The note box sits above the buttons, its label on the left.
            mlb_beizhu.setText(Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu + "：", ContentAlignment.MiddleLeft);
            mlb_beizhu.Font = font;
            // The label is exactly as wide as its text, so the note box starts right after it.
            mlb_beizhu.Width = commonFunction.widthForString(mlb_beizhu.Text, mlb_beizhu.Font, this.CreateGraphics());
            mlb_beizhu.Height = mlb_beizhu.Font.Height;
            mlb_beizhu.Left = margin;

            tb_beizhu.Font = font;
            tb_beizhu.Left = mlb_beizhu.Right;
            tb_beizhu.Width = this.Width - tb_beizhu.Left - margin;
            // The note box is placed from btn_ok.Top and te_pl from the note box, so the buttons
            // have to be laid out first.
            tb_beizhu.Top = btn_ok.Top - margin - tb_beizhu.Height;
            mlb_beizhu.Top = tb_beizhu.Top + (tb_beizhu.Height - mlb_beizhu.Height) / 2;

            te_pl.Top = mlb_foodname.Bottom + margin;
            te_pl.Left = margin;
            te_pl.Width = this.Width - margin * 2;
            // The request area fills the space between the food name and the note box.
            te_pl.Height = tb_beizhu.Top - margin - te_pl.Top;
            te_pl.AutoScroll = true;

            loadTe();
        }

        /// <summary>
        /// Builds one toggle button per configured request, four to a row. The item's current
        /// requests that match a configured name start selected; the rest go to the note box.
        /// </summary>
        private void loadTe()
        {
            te_pl.Controls.Clear();
            te_btns.Clear();
            te_selected.Clear();

            List<string> current = new List<string>();
            // Empty and blank parts are dropped, so "a/ /b" and "a//b" both give a and b.
            foreach (string part in of.getFdTeShuYaoQiu().Split(new string[] { SEPARATOR }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (0 < part.Trim().Length)
                {
                    current.Add(part.Trim());
                }
            }

            DataTable dt = new DataTable();
            // On failure a message is shown but the dialog stays usable. With no buttons, every
            // current request goes to the note box.
            int ret = processor.getTeshuyaoqiu(ref dt);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.diancai_teshuyaoqiu_loadTe_jiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            int space = ctlLayout.getLength(6);
            // Four buttons and five gaps share the width left beside the scroll bar. With a panel
            // 490 wide, space 6 and a 17-wide bar, each is (490 - 17 - 30) / 4 = 110.
            int itemW = (te_pl.Width - myTable_panel.SCROLL_BAR_WIDTH - space * 5) / 4;
            int itemH = ctlLayout.getLength(36);
            if (0 < ret)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string name = dt.Rows[i]["teshuyaoqiu_name"].ToString().Trim();
                    // A blank name is skipped before it takes an index, so Tag stays aligned with
                    // te_btns and te_selected.
                    if (0 >= name.Length)
                    {
                        continue;
                    }

                    CommonClass.myLabel bt = new CommonClass.myLabel();
                    bt.setText(name);
                    bt.setWidth(itemW);
                    bt.setHeight(itemH);
                    // Row is count / 4 and column is count % 4, so the sixth button (count 5) sits
                    // in row 1, column 1.
                    bt.Top = space + (space + itemH) * (te_btns.Count / 4);
                    bt.Left = space + (space + itemW) * (te_btns.Count % 4);
                    bt.Tag = te_btns.Count;
                    bt.Click += new EventHandler(te_Click);

                    // Matching is exact after trimming. Remove takes out one occurrence, so a
                    // request stored twice leaves one copy in the note.
                    bool selected = current.Contains(name);
                    if (selected)
                    {
                        current.Remove(name);
                    }
                    te_btns.Add(bt);
                    te_selected.Add(selected);
                    setBtnBg(bt, selected);
                }
                // Added to the panel only once all buttons have been built.
                te_pl.Controls.AddRange(te_btns.ToArray());
            }

            // Whatever did not match a configured request is kept as free text.
            tb_beizhu.Text = string.Join(SEPARATOR, current.ToArray());
        }

        private void setBtnBg(CommonClass.myLabel bt, bool selected)
        {
            if (selected)
            {
                // Only the down image is set, so a selected button looks the same under hover and
                // press.
                bt.setBg(bg_down);
            }
            else
            {
                bt.setBg(bg_up, bg_down, bg_cover);
            }
        }

        private void te_Click(object sender, EventArgs e)
        {
            // Tag is the button's index into te_selected.
            int index = (int)((Control)sender).Tag;
            te_selected[index] = !te_selected[index];
            setBtnBg((CommonClass.myLabel)sender, te_selected[index]);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            List<string> parts = new List<string>();
            // Selected requests come first in configured order, then the note. With nothing
            // selected and a blank note, the stored text becomes empty.
            for (int i = 0; i < te_btns.Count; i++)
            {
                if (te_selected[i])
                {
                    parts.Add(te_btns[i].Text);
                }
            }
            string note = tb_beizhu.Text.Trim();
            if (0 < note.Length)
            {
                parts.Add(note);
            }
            of.setFdTeShuYaoQiu(string.Join(SEPARATOR, parts.ToArray()));

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// Closes without touching of, so the caller's item keeps its old requests.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
