using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// 绑定网上平台：登录平台账号，选一家该账号的网上店铺，把绑定信息存到服务端。
    /// 账号只有一家店铺时直接绑定；有多家时先列出来，选好后再按确定。
    /// </summary>
    public partial class obrotix_login : UserControl
    {
        public const int RESULT_OK = 1;

        // 登录后得到的平台用户，和他的店铺；用户名或密码一改就作废
        JsonData obrotix_user = null;
        List<JsonData> obrotix_shops = null;

        public obrotix_login()
        {
            InitializeComponent();
            this.Width = ctlLayout.getLength(420);
            this.Height = ctlLayout.getLength(240);
        }

        private void obrotix_login_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        private void loadControls()
        {
            int col_left = ctlLayout.getLength(15);
            int row_space = ctlLayout.getLength(15);

            Color backColor = this.BackColor;
            Font font_text = new Font("宋体", (float)ctlLayout.getLength(16));

            //用户名
            mlb_username.setText(Properties.Resources.sub_Right_shouquan_yonghuming + "：");
            mlb_username.AutoSize = false;
            mlb_username.TextAlign = ContentAlignment.MiddleRight;
            mlb_username.Font = font_text;
            mlb_username.BackColor = backColor;
            // All three labels share this one width, measured from the shop label's text, so the
            // text boxes and the shop list start at the same x. The other labels copy it below.
            mlb_username.Width = commonFunction.widthForString(Properties.Resources.sub_shujutongbu_loadTitle_mhtdianpu, mlb_username.Font, this.CreateGraphics());
            mlb_username.Height = mlb_username.Font.Height;
            mlb_username.Left = col_left;
            mlb_username.Top = ctlLayout.getLength(30);
            tb_username.Font = font_text;
            // The box fills what is left after the label and three margins. Example: a control 420
            // wide, a label 100 wide and col_left 15 give 420 − 100 − 45 = 275. The password box
            // and the shop list copy this width.
            tb_username.Width = this.Width - mlb_username.Width - col_left * 3;
            tb_username.Left = mlb_username.Right;
            // Centres the box on the label's row. A box taller than the label gets a negative
            // offset and sits a little above the label's top.
            tb_username.Top = mlb_username.Top + (mlb_username.Height - tb_username.Height) / 2;
            // Any edit to the user name or the password drops the earlier login, see
            // tb_TextChanged.
            tb_username.TextChanged += new EventHandler(tb_TextChanged);

            //密码
            mlb_pswd.setText(Properties.Resources.sub_Right_shouquan_mima + "：");
            mlb_pswd.AutoSize = false;
            mlb_pswd.TextAlign = ContentAlignment.MiddleRight;
            mlb_pswd.Font = font_text;
            mlb_pswd.BackColor = backColor;
            mlb_pswd.Width = mlb_username.Width;
            mlb_pswd.Height = mlb_pswd.Font.Height;
            mlb_pswd.Top = mlb_username.Bottom + row_space;
            mlb_pswd.Left = mlb_username.Left;
            tb_pswd.Width = tb_username.Width;
            tb_pswd.Font = font_text;
            tb_pswd.Left = mlb_pswd.Right;
            tb_pswd.Top = mlb_pswd.Top + (mlb_pswd.Height - tb_pswd.Height) / 2;
            tb_pswd.TextChanged += new EventHandler(tb_TextChanged);

            //网上店铺，登录后有多家时才显示
            mlb_shop.setText(Properties.Resources.sub_shujutongbu_loadTitle_mhtdianpu);
            mlb_shop.AutoSize = false;
            mlb_shop.TextAlign = ContentAlignment.MiddleRight;
            mlb_shop.Font = font_text;
            mlb_shop.BackColor = backColor;
            mlb_shop.Width = mlb_username.Width;
            mlb_shop.Height = mlb_shop.Font.Height;
            mlb_shop.Top = mlb_pswd.Bottom + row_space;
            mlb_shop.Left = mlb_username.Left;
            cbb_shops.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb_shops.Width = tb_username.Width;
            cbb_shops.Font = font_text;
            cbb_shops.Left = mlb_shop.Right;
            cbb_shops.Top = mlb_shop.Top + (mlb_shop.Height - cbb_shops.Height) / 2;
            // Hidden until a login returns more than one shop.
            mlb_shop.Visible = false;
            cbb_shops.Visible = false;

            //取消
            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = ctlLayout.getLength(130);
            btn_cancel.Height = ctlLayout.getLength(37);
            btn_cancel.Left = col_left;
            // Parent is this control, because InitializeComponent added the buttons to its
            // Controls. The buttons sit row_space above its bottom edge.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - row_space;
            btn_cancel.setBg(Properties.Resources.btn_gray,
                Properties.Resources.btn_gray_down,
                Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            //确定
            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = ctlLayout.getLength(130);
            btn_ok.Height = ctlLayout.getLength(37);
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - col_left;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.setBg(Properties.Resources.btn_green,
                Properties.Resources.btn_green_down,
                Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        /// <summary>
        /// 换了用户名或密码，之前登录得到的店铺不再算数
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            // With obrotix_shops null, the next press of OK logs in again instead of binding.
            obrotix_user = null;
            obrotix_shops = null;
            cbb_shops.Items.Clear();
            mlb_shop.Visible = false;
            cbb_shops.Visible = false;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// 确定：登录，取店铺，绑定
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            string user_name = tb_username.Text.Trim();
            if (user_name.Length <= 0)
            {
                MessageBox.Show(this, Properties.Resources.obrotix_login_btn_ok_Click_shuruyonghuming);
                tb_username.Focus();
                return;
            }

            // A null list means there has been no successful login since the last edit. When the
            // list is already filled, this press skips the login and binds the chosen shop.
            if (null == obrotix_shops)
            {
                #region 登录平台
                JsonData user = new JsonData();
                int result = processor.obrotix_login_user_pswd(user_name, tb_pswd.Text.Trim(), ref user);
                // -1 is a connection failure. Every other value except 2 is shown as a failed
                // login.
                if (-1 == result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                    return;
                }
                if (2 != result)
                {
                    MessageBox.Show(this, Properties.Resources.obrotix_login_btn_ok_Click_denglushibai);
                    return;
                }
                #endregion

                #region 该账号的店铺
                List<JsonData> shops = new List<JsonData>();
                int count = processor.obrotix_getShopsByUserid(user[bindmht.obrotix_user_id].ToString(), ref shops);
                // A negative count means the request failed. 0 means the account has no shops.
                if (0 > count)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                    return;
                }
                if (0 == count)
                {
                    MessageBox.Show(this, Properties.Resources.obrotix_login_btn_ok_Click_meiyoushenqing);
                    return;
                }
                #endregion

                // The login state is kept only after both calls succeed, so any failure above
                // leaves the next press to log in again.
                obrotix_user = user;
                obrotix_shops = shops;
                cbb_shops.Items.Clear();
                foreach (JsonData shop in shops)
                {
                    cbb_shops.Items.Add(shop[bindmht.obrotix_shop_name].ToString());
                }
                // The first shop is preselected, so an account with one shop is bound at once
                // without showing the list.
                cbb_shops.SelectedIndex = 0;

                // 有多家店铺：先让用户选，选好再按确定
                if (1 < shops.Count)
                {
                    mlb_shop.Visible = true;
                    cbb_shops.Visible = true;
                    cbb_shops.Focus();
                    return;
                }
            }

            #region 绑定选中的店铺
            // Items were added in the same order as obrotix_shops, and DropDownList allows only
            // listed items, so the selected index is also the index into obrotix_shops.
            JsonData selected = obrotix_shops[cbb_shops.SelectedIndex];
            JsonData bd = bindmht.create(obrotix_user[bindmht.obrotix_user_id].ToString(),
                obrotix_user[bindmht.obrotix_user_name].ToString(),
                selected[bindmht.obrotix_shop_id].ToString(),
                selected[bindmht.obrotix_shop_name].ToString());
            // Only 2 counts as saved.
            if (2 != processor.saveBindInfo(bd))
            {
                MessageBox.Show(this, Properties.Resources.obrotix_login_btn_ok_Click_bangdingshibai);
                return;
            }
            #endregion

            // The host dialog is in Tag. Its result is set to RESULT_OK only on this path, so
            // Cancel or any failure leaves it unchanged.
            MessageBox.Show(this, Properties.Resources.obrotix_login_btn_ok_Click_bangdingchenggong);

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
