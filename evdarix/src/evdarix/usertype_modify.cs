using System;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or modify (TYPE_MODIFY) one role (user group): its name and its state,
    /// 正常 or 停用. Hosted in a dlg_TMPL2 reached through Tag; RESULT_OK only after a save.
    /// </summary>
    public partial class usertype_modify : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        private string usertype_id = string.Empty;
        private string usertype_name = string.Empty;
        private string usertype_state = usertype.STATE_USE_TEXT;
        /// <summary>
        /// Any value other than TYPE_MODIFY is treated as an add.
        /// </summary>
        private int type = TYPE_ADD;

        /// <param name="_state">The state as the role grid shows it; the codes "0" and "1" are
        /// also understood.</param>
        public usertype_modify(string _id, string _name, string _state, int _type)
        {
            InitializeComponent();

            usertype_id = _id;
            usertype_name = _name;
            usertype_state = _state;
            type = _type;
        }

        private void usertype_modify_Load(object sender, EventArgs e)
        {
            loadControls();

            tb_name.Text = usertype_name;

            cbb_state.Items.Clear();
            cbb_state.Items.AddRange(new string[] { usertype.STATE_USE_TEXT, usertype.STATE_NOUSE_TEXT });
            // DropDownList keeps Text equal to one of the two items, and that text is what the
            // save sends.
            cbb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            // Stored states are text; the old codes are mapped so the right item is selected.
            if (usertype.STATE_NOUSE_TEXT == usertype_state || usertype.STATE_NOUSE == usertype_state)
            {
                // Index 1 is STATE_NOUSE_TEXT, following the AddRange order. Any other state,
                // including an empty one, selects 正常.
                cbb_state.SelectedIndex = 1;
            }
            else
            {
                cbb_state.SelectedIndex = 0;
            }
        }

        private void loadControls()
        {
            int offset = ctlLayout.getLength(15);
            int width = ctlLayout.getLength(150);
            int height = ctlLayout.getLength(30);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = width;
            btn_cancel.Height = height;
            // Parent must already be set when Load fires. Both buttons sit offset from the bottom
            // corners of the parent.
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

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string name = tb_name.Text.Trim();
            // A name of only whitespace counts as empty. The box also caps input at 20 characters.
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.usertype_modify_btn_ok_Click_shurujueseming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }
            // The display text, not a "0"/"1" code, is what gets stored.
            string state = cbb_state.Text;

            // Both calls return 2 when saved and 3 when another role already has the name.
            int ret;
            string action;
            if (TYPE_MODIFY == type)
            {
                action = Properties.Resources.sub_SheZhi_User_xiugaijuese;
                ret = processor.modifyUserType(usertype_id, name, state);
            }
            else
            {
                action = Properties.Resources.sub_SheZhi_User_tianjiajuese;
                ret = processor.addUserType(name, state);
            }

            // Only 2 falls through to close the host with RESULT_OK. On 3 or any other value the
            // dialog stays open.
            if (2 == ret)
            {
                MessageBox.Show(this, action + name + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
            }
            else if (3 == ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_add_group_juesemingcunzai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                tb_name.SelectAll();
                return;
            }
            else
            {
                MessageBox.Show(this, action + name + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                return;
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// Closes without setting result, so the host keeps whatever result it already held.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
