using System;
using System.Data;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or modify (TYPE_MODIFY) one dining area: its name and its state, 正常 or
    /// 停用. Hosted in a dlg_TMPL2 reached through Tag; RESULT_OK only after a save.
    /// </summary>
    public partial class area_edit : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        private string area_id = string.Empty;
        private string area_name = string.Empty;
        private string area_state = area.STATE_USE;
        private int type = TYPE_ADD;

        /// <summary>
        /// _type selects the save path. Only TYPE_MODIFY updates the area with _id, and any other
        /// value adds a new area. _id is used only when modifying.
        /// </summary>
        public area_edit(string _id, string _name, string _state, int _type)
        {
            InitializeComponent();

            area_id = _id;
            area_name = _name;
            area_state = _state;
            type = _type;
        }

        private void area_edit_Load(object sender, EventArgs e)
        {
            loadControls();

            tb_name.Text = area_name;

            cbb_state.Items.Clear();
            cbb_state.Items.AddRange(new string[] { area.STATE_USE, area.STATE_NOUSE });
            cbb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            // Any state other than STATE_NOUSE, including one that is not a known state, opens on
            // the first item, STATE_USE.
            cbb_state.SelectedIndex = (area.STATE_NOUSE == area_state) ? 1 : 0;
        }

        private void loadControls()
        {
            int offset = ctlLayout.getLength(15);
            int width = ctlLayout.getLength(150);
            int height = ctlLayout.getLength(30);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = width;
            btn_cancel.Height = height;
            // The buttons are placed from this control's own size. Cancel sits offset from the
            // bottom-left corner, and ok sits at the same height offset from the bottom-right.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - offset;
            btn_cancel.Left = offset;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // The click handlers are attached here, so loadControls must run only once per
            // control. Load is its only caller.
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
            // Because of the trim, a name of only spaces is rejected, and the trimmed form is what
            // gets saved.
            string name = tb_name.Text.Trim();
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.area_edit_btn_ok_Click_shuruquyuming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }
            // The list is a DropDownList, so Text is always one of the two states added in Load.
            string state = cbb_state.Text;

            int ret;
            string action;
            if (TYPE_MODIFY == type)
            {
                // A stopped area is hidden from the table screen, so it may only be stopped while
                // none of its tables is in service or booked.
                if (area.STATE_NOUSE == state && area.STATE_NOUSE != area_state && !isAllDesktopsEmpty())
                {
                    MessageBox.Show(this, Properties.Resources.area_edit_btn_ok_Click_bunengtingyong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                action = Properties.Resources.area_edit_btn_ok_Click_xiugaiquyu;
                ret = processor.modifyArea(area_id, name, state);
            }
            else
            {
                action = Properties.Resources.area_edit_btn_ok_Click_tianjiaquyu;
                ret = processor.addArea(name, state);
            }

            // 2 is saved and 3 means the name is already taken; anything else failed.
            if (2 == ret)
            {
                MessageBox.Show(this, action + name + Properties.Resources.area_edit_btn_ok_Click_chenggong);
            }
            else if (3 == ret)
            {
                MessageBox.Show(this, Properties.Resources.area_edit_btn_ok_Click_cunzaiquyuming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                tb_name.SelectAll();
                return;
            }
            else
            {
                MessageBox.Show(this, action + name + Properties.Resources.area_edit_btn_ok_Click_shibai);
                return;
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// True when every table of the area is free. A failed lookup counts as not free, so the
        /// area is not stopped on a guess.
        /// </summary>
        private bool isAllDesktopsEmpty()
        {
            DataTable dt = new DataTable();
            int ret = processor.getDesktopsByArea(area_id, "", ref dt);
            if (0 > ret)
            {
                return false;
            }
            // An area with no tables returns no rows and counts as all free.
            foreach (DataRow dr in dt.Rows)
            {
                if (desktop.WORKSTATE_EMPTY != dr[desktop.workState].ToString())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Cancel closes without setting result, so the host sees RESULT_OK only after a save.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
