/*
 * A recharge panel for member cards. The operator identifies a member by card number, phone number
 * or ID number, and the matching record fills the read-only fields and the current balance. The OK
 * button then checks for a whole-number amount, queries the card again, adds the amount to its
 * balance and saves the record through processor. The card box's Tag holds a bool that switches
 * off its TextChanged lookup while the box has focus or while code writes to it. The panel expects
 * its own Tag to be the hosting dlg_TMPL2, which the OK and cancel buttons close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LitJson;

namespace evdarix
{
    public partial class congzhi : UserControl
    {
        /// <summary>
        /// Written into the host dialog's result only after a recharge is saved; cancelling closes
        /// the dialog without setting it.
        /// </summary>
        public const int RESULT_OK = 1;
        public congzhi()
        {
            InitializeComponent();
            // Seeds the flag that tb_huiyuankahao_TextChanged unboxes with a bool cast, so the Tag
            // must hold a bool before any text change fires.
            tb_huiyuankahao.Tag = false;
        }
        private void congzhi_Load(object sender, EventArgs e)
        {
            loadControls();
        }
        /// <summary>
        /// Sizes and places the three buttons and attaches their Click handlers. Each call adds
        /// another handler, so it must run once, which the Load event does.
        /// </summary>
        public void loadControls()
        {
            // Spacing, button width and button height are scaled from design values through
            // ctlLayout.
            int left = CommonClass.ctlLayout.getLength(15);
            int w = CommonClass.ctlLayout.getLength(150);
            int h = CommonClass.ctlLayout.getLength(30);
            {
                btn_cancel.setText(evdarix.Properties.Resources.sub_inuptText_quxiao);
                btn_cancel.Width = w;
                btn_cancel.Height = h;
                // Parent is this panel, so cancel sits at its bottom-left corner and OK at the
                // bottom-right, both inset by the same margin.
                btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - left;
                btn_cancel.Left = left;
                btn_cancel.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
                this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            }
            {
                btn_ok.setText(evdarix.Properties.Resources.conzhi_chongzhi);
                btn_ok.Width = w;
                btn_ok.Height = h;
                btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - left;
                btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - left;
                btn_ok.setBg(evdarix.Properties.Resources.btn_green, evdarix.Properties.Resources.btn_green_down, evdarix.Properties.Resources.btn_green_cover);
                this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            }

            {
                btn_read.setText(evdarix.Properties.Resources.conzhi_duka);
                btn_read.Width = w;
                btn_read.Height = h;
                // Centres the read button vertically on the card box and puts it one pixel to its
                // right; the designer keeps it hidden.
                btn_read.Top = tb_huiyuankahao.Top + (tb_huiyuankahao.Height - btn_read.Height) / 2;
                btn_read.Left = tb_huiyuankahao.Right + 1;
                btn_read.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
                this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            }
        }
        #region 按钮操作
        #region btn_ok_Click
        /// <summary>
        /// Each failed check shows a message and returns, leaving the dialog open; only a save that
        /// returns 2 closes it with RESULT_OK.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            JsonData values = new JsonData();
            try
            {
                // int.Parse accepts only whole numbers, so an entry such as 10.5 or an empty box
                // throws and lands in the catch, while 0 or less is rejected here; both paths
                // reset the box to 0.
                if (0 >= int.Parse(tb_congzhijinger.Text.Trim()))
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_chongzhiedayuling, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_congzhijinger.Focus();
                    tb_congzhijinger.Text = "0";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_shuchongzhie, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_congzhijinger.Focus();
                tb_congzhijinger.Text = "0";
                return;
            }
            values["congzhi"] = tb_congzhijinger.Text.Trim();
            if (0 >= tb_huiyuankahao.Text.Trim().Length)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_shuhuiyuankahao, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            
            List<JsonData> rows = new List<JsonData>();
            // The card is looked up again instead of relying on the balance shown by loadHuiyuan.
            // A negative code means the query failed and zero means no such card, so rows[0] is
            // read only after a positive code.
            int code = processor.getHuiyuanka(tb_huiyuankahao.Text.Trim(), ref rows);
            if (0 > code)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_huiyuankahao.Focus();
                tb_huiyuankahao.SelectAll();
                return;
            }
            else if (0 == code)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_meiyouhuyuanka, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_huiyuankahao.Focus();
                tb_huiyuankahao.SelectAll();
                return;
            }
            values["kahao"] = tb_huiyuankahao.Text.Trim();
            decimal jinger = decimal.Zero;
            try
            {
                // The new balance is the stored one plus the amount, e.g. a card holding 12.5
                // recharged with 100 gives 112.5, formatted as 112.50. A stored balance that does
                // not parse aborts without saving.
                jinger = decimal.Parse(rows[0]["jinger"].ToString()) + decimal.Parse(tb_congzhijinger.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_kajinecuowu, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // The new balance goes into the record values and into the hidden tb_money_new, whose
            // text appears in the success message.
            values["yuer"] = this.tb_money_new.Text = jinger.ToString("0.00");
            values["danhao"] = "";
            values["note"] = tb_beizhu.Text;
            values["xiaofei"] = "";
            // The card row carries the new balance into addHY_moneyrecode together with the money
            // record built by huiyuancongzhixiaofei.getValues; danhao and xiaofei are passed as
            // empty strings.
            rows[0]["jinger"] = jinger.ToString("0.00");
            if (2 == processor.addHY_moneyrecode(huiyuancongzhixiaofei.getValues(values), rows[0]))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_chongzhichenggong + tb_congzhijinger.Text.Trim() + evdarix.Properties.Resources.congzhi_btn_ok_Click_dangqianjine + tb_money_new.Text.Trim() + evdarix.Properties.Resources.fr_Order_details_fr_Order_details_Load_rmbyuan, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else
            {
                MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_chongzhishibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            (this.Tag as dlg_TMPL2).result = RESULT_OK;
            (this.Tag as dlg_TMPL2).Close();
        }
        #endregion
        #region btn_cancel_Click
        /// <summary>
        /// Closes the host dialog without setting its result.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            (this.Tag as dlg_TMPL2).Close();
        }
        #endregion

        #region btn_read_Click
        /// <summary>
        /// Only shows a message; no card is read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_read_Click_meiyoudukashibei, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            return;
        }
        #endregion
        #endregion
        #region 控件事件
        #region tb_huiyuankahao_Leave
        /// <summary>
        /// Clearing the flag first lets later code-driven text changes run lookups again; an empty
        /// box skips the lookup.
        /// </summary>
        private void tb_huiyuankahao_Leave(object sender, EventArgs e)
        {
            tb_huiyuankahao.Tag = false;
            if (0 >= tb_huiyuankahao.Text.Trim().Length)
            {
                return;
            }
            loadHuiyuan("", "", tb_huiyuankahao.Text.Trim());
        }
        #endregion
        #region tb_huiyuankahao_Enter
        /// <summary>
        /// While the box has focus, typing does not query on every keystroke; the lookup runs on
        /// Leave or on Return instead.
        /// </summary>
        private void tb_huiyuankahao_Enter(object sender, EventArgs e)
        {
            tb_huiyuankahao.Tag = true;
        }
        #endregion
        #region tb_huiyuankahao_TextChanged
        /// <summary>
        /// Runs a card lookup only when the text changes while the flag is false, that is while the
        /// box lacks focus and loadHuiyuan is not writing to it.
        /// </summary>
        private void tb_huiyuankahao_TextChanged(object sender, EventArgs e)
        {
            if ((bool)tb_huiyuankahao.Tag)
            {
                return;
            }
            loadHuiyuan("", "", tb_huiyuankahao.Text.Trim());
        }
        #endregion
        #region loadHuiyuan
        /// <summary>
        /// Fills the form from a member found by phone, ID or card number; the callers in this
        /// panel pass the other two arguments as empty strings.
        /// </summary>
        private void loadHuiyuan(string telnum,string shengfenzhen,string kahao)
        {
            List<JsonData> rows = new List<JsonData>();
            // Negative means the query failed, zero means no member matched, and positive means a
            // match is read from rows[0].
            int code = processor.getHuiyuan(telnum, shengfenzhen, kahao, ref rows);
            if (0 > code)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 == code)
            {
                //会员没有查到尝试用卡号作为会员卡搜索
                code = processor.getHuiyuanka(kahao, ref rows);
                // When the search was by phone or ID, kahao is empty, so this fallback card query
                // runs with an empty string.
                if (0 > code)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (0 == code)
                {
                    //不存在会员卡
                    MessageBox.Show(this, evdarix.Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_meiyouhuyuanka, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
            }
            else if(0<code)
            {
                // A search by phone or ID fills in the card number. The flag is raised around the
                // assignment so tb_huiyuankahao_TextChanged does not start a second lookup, then
                // lowered again.
                if (0 >= kahao.Length)
                {
                    tb_huiyuankahao.Tag = true;
                    tb_huiyuankahao.Text = rows[0]["kahao"].ToString();
                    tb_huiyuankahao.Tag = false;
                }
                tb_telnum.Text = rows[0]["telnum"].ToString();
                tb_shengfenzhen.Text = rows[0]["shengfenzhen"].ToString();
                tb_name.Text = rows[0]["name"].ToString();
                tb_sex.Text = rows[0]["sex"].ToString();
            }
            // Reached after a member match or a card-only match. In the card-only case the phone,
            // ID, name and sex boxes keep their earlier text.
            tb_money.Text = rows[0]["jinger"].ToString();
            // Moves the operator on to the amount box, with its text selected so new typing
            // replaces it.
            tb_congzhijinger.Focus();
            tb_congzhijinger.SelectAll();
        }
        #endregion
        #region tb_congzhijinger_TextChanged
        /// <summary>
        /// Checks each edit of the amount: negative values and text that is not a whole number,
        /// including an empty box, show a message and reset to 0. Zero itself passes here but
        /// btn_ok_Click rejects it. Resetting the text fires this handler again, which then parses
        /// 0 and stops.
        /// </summary>
        private void tb_congzhijinger_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (0 > int.Parse(tb_congzhijinger.Text.Trim()))
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_chongzhiedayuling, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_congzhijinger.Focus();
                    tb_congzhijinger.Text = "0";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this, evdarix.Properties.Resources.congzhi_btn_ok_Click_shuchongzhie, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_congzhijinger.Focus();
                tb_congzhijinger.Text = "0";
                return;
            }
        }
        #endregion
        #region tb_telnum_Leave
        /// <summary>
        /// Phone lookup on leaving the box, skipped when it is empty; tb_telnum_KeyUp runs the same
        /// lookup on Return.
        /// </summary>
        private void tb_telnum_Leave(object sender, EventArgs e)
        {
            if (0 >= tb_telnum.Text.Trim().Length)
            {
                return;
            }
            loadHuiyuan(tb_telnum.Text.Trim(), "", "");
        }
        #endregion
        #region tb_shengfenzhen_Leave
        /// <summary>
        /// ID-number lookup on leaving the box, skipped when it is empty; tb_shengfenzhen_KeyUp
        /// runs the same lookup on Return.
        /// </summary>
        private void tb_shengfenzhen_Leave(object sender, EventArgs e)
        {
            if (0 >= tb_shengfenzhen.Text.Trim().Length)
            {
                return;
            }
            loadHuiyuan("",tb_shengfenzhen.Text.Trim(), "");
        }
        #endregion
        #region tb_huiyuankahao_KeyUp
        /// <summary>
        /// Return runs the card lookup at once. The text is selected first so that new typing
        /// replaces it, and the focus flag is still true, so TextChanged stays quiet.
        /// </summary>
        private void tb_huiyuankahao_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                if (0 >= tb_huiyuankahao.Text.Trim().Length)
                {
                    return;
                }
                tb_huiyuankahao.SelectAll();
                loadHuiyuan("", "", tb_huiyuankahao.Text.Trim());
            }
            
        }
        #endregion
        #region tb_telnum_KeyUp
        /// <summary>
        /// Return in the phone box runs the phone lookup without waiting for Leave; an empty box is
        /// ignored.
        /// </summary>
        private void tb_telnum_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                if (0 >= tb_telnum.Text.Trim().Length)
                {
                    return;
                }
                loadHuiyuan(tb_telnum.Text.Trim(), "", "");
            }
        }
        #endregion
        #region tb_shengfenzhen_KeyUp
        /// <summary>
        /// Return in the ID box runs the ID lookup without waiting for Leave; an empty box is
        /// ignored.
        /// </summary>
        private void tb_shengfenzhen_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                if (0 >= tb_shengfenzhen.Text.Trim().Length)
                {
                    return;
                }
                loadHuiyuan("", tb_shengfenzhen.Text.Trim(), "");
            }
        }
        #endregion
        #endregion
    }
}
