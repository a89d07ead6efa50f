using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or modify (TYPE_MODIFY) one staff account: login name, password, name,
    /// phone, entry date, QQ, state, note, and the roles (user groups) it belongs to. Hosted in a
    /// dlg_TMPL2 reached through Tag; RESULT_OK only after a save.
    /// </summary>
    public partial class user_modify_v2 : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        /// <summary>
        /// The account being modified, with every column of the user table (see user.create);
        /// null when adding.
        /// </summary>
        private JsonData user_js = null;
        private int type = TYPE_ADD;
        /// <summary>
        /// Parallel to clb_usertype.Items: index i is the role shown as the i-th item.
        /// </summary>
        private List<JsonData> usertype_lst = new List<JsonData>();

        public user_modify_v2(int _type)
        {
            InitializeComponent();

            type = _type;
        }

        public user_modify_v2(JsonData _user, int _type)
        {
            InitializeComponent();

            user_js = _user;
            type = _type;
        }

        private void user_modify_v2_Load(object sender, EventArgs e)
        {
            loadControls();

            cbb_state.Items.Clear();
            cbb_state.Items.AddRange(new string[] { user.STATE_USE_TEXT, user.STATE_NOUSE_TEXT });
            cbb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb_state.SelectedIndex = 0;

            dtp_entrytime.Checked = false;

            if (TYPE_MODIFY == type && null != user_js)
            {
                tb_loginname.Text = user_js[user.loginName].ToString();
                tb_password.Text = user_js[user.password].ToString();
                tb_username.Text = user_js[user.userName].ToString();
                tb_tel.Text = user_js[user.tel].ToString();
                tb_qq.Text = user_js[user.QQ].ToString();
                tb_note.Text = user_js[user.note].ToString();

                // The grids show the state as text; the old codes "0"/"1" are mapped as well.
                string state = user_js[user.userState].ToString();
                if (user.STATE_NOUSE_TEXT == state || user.STATE_NOUSE == state)
                {
                    cbb_state.SelectedIndex = 1;
                }

                DateTime entry;
                if (DateTime.TryParse(user_js[user.entryTime].ToString(), out entry))
                {
                    dtp_entrytime.Value = entry;
                    dtp_entrytime.Checked = true;
                }
            }

            loadUsertypes();
        }

        private void loadControls()
        {
            int offset = ctlLayout.getLength(15);
            int width = ctlLayout.getLength(150);
            int height = ctlLayout.getLength(30);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = width;
            btn_cancel.Height = height;
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - offset;
            btn_cancel.Left = offset;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = width;
            btn_ok.Height = height;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - offset;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        /// <summary>
        /// Lists every role and, when modifying, ticks the roles the account has now.
        /// </summary>
        private void loadUsertypes()
        {
            usertype_lst.Clear();
            clb_usertype.Items.Clear();

            List<JsonData> all = new List<JsonData>();
            int ret = processor.getUserTypes("", ref all);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_right_loadGroup_juesejiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            List<JsonData> own = new List<JsonData>();
            if (TYPE_MODIFY == type && null != user_js)
            {
                if (0 > processor.getUserTypes(user_js[user.userId].ToString(), ref own))
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_right_loadGroup_juesejiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    own.Clear();
                }
            }

            foreach (JsonData item in all)
            {
                bool isOwn = false;
                foreach (JsonData o in own)
                {
                    if (o[usertype.groupID].ToString() == item[usertype.groupID].ToString())
                    {
                        isOwn = true;
                        break;
                    }
                }
                usertype_lst.Add(item);
                clb_usertype.Items.Add(item[usertype.groupName].ToString(), isOwn);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string loginname = tb_loginname.Text.Trim();
            if (0 >= loginname.Length)
            {
                MessageBox.Show(this, Properties.Resources.user_modify_v2_btn_ok_Click_shurudengluming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_loginname.Focus();
                return;
            }

            // At least one role is required: an account sent without roles would be given the
            // rights of role 1 by the server when added, and keep its old roles when modified.
            List<JsonData> chosen = new List<JsonData>();
            foreach (int i in clb_usertype.CheckedIndices)
            {
                chosen.Add(usertype_lst[i]);
            }
            if (0 >= chosen.Count)
            {
                MessageBox.Show(this, Properties.Resources.user_modify_v2_btn_ok_Click_xuanzejuese, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                clb_usertype.Focus();
                return;
            }

            string entrytime = dtp_entrytime.Checked ? dtp_entrytime.Value.ToString("yyyy-MM-dd") : string.Empty;

            user u = user.create_v2(loginname, tb_password.Text.Trim(), cbb_state.Text, tb_username.Text.Trim(),
                tb_tel.Text.Trim(), entrytime, tb_qq.Text.Trim(), tb_note.Text.Trim(), chosen);
            if (TYPE_MODIFY == type && null != user_js)
            {
                // The fields this form does not show are kept as they were.
                u.userinfo[user.userId] = user_js[user.userId].ToString();
                u.userinfo[user.sex] = user_js[user.sex].ToString();
                u.userinfo[user.address] = user_js[user.address].ToString();
                u.userinfo[user.email] = user_js[user.email].ToString();
                u.userinfo[user.birthDay] = user_js[user.birthDay].ToString();
                u.userinfo[user.sina] = user_js[user.sina].ToString();
                u.userinfo[user.checkdate] = user_js[user.checkdate].ToString();
            }
            // The old single-role column follows the first chosen role, so pages that still join
            // on it show the account with a role that exists.
            u.userinfo[user.GroupId] = chosen[0][usertype.groupID].ToString();

            int ret;
            string action;
            if (TYPE_MODIFY == type)
            {
                action = Properties.Resources.sub_SheZhi_User_xiugaiyonghu;
                ret = processor.modifyUser(u);
            }
            else
            {
                action = Properties.Resources.sub_SheZhi_User_tianjiayonghu;
                ret = processor.addUser(u);
            }

            // 2 is saved and 3 means another account already has the login name.
            if (2 == ret)
            {
                MessageBox.Show(this, action + loginname + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
            }
            else if (3 == ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_XiaoShouShouYing_yonghu + "[" + loginname + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                tb_loginname.Focus();
                tb_loginname.SelectAll();
                return;
            }
            else
            {
                MessageBox.Show(this, action + loginname + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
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
