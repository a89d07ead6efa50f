using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or modify (TYPE_MODIFY) one table: number (up to four digits), name, area,
    /// seats, state and note. The caller's record supplies the initial values and, when
    /// modifying, the seatId. Hosted in a dlg_TMPL2 reached through Tag; RESULT_OK only after a
    /// save.
    /// </summary>
    public partial class desktop_modify : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        private JsonData desktop_js;
        private int type = TYPE_ADD;
        /// <summary>
        /// Parallel to cbb_area.Items: index i is the area shown as the i-th item.
        /// </summary>
        private List<JsonData> area_lst = new List<JsonData>();

        public desktop_modify(JsonData _desktop, int _type)
        {
            InitializeComponent();

            desktop_js = _desktop;
            type = _type;
        }

        private void desktop_modify_Load(object sender, EventArgs e)
        {
            loadControls();
            loadAreas();

            cbb_state.Items.Clear();
            cbb_state.Items.AddRange(new string[] { desktop.STATE_USE, desktop.STATE_NOUSE });
            cbb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb_state.SelectedIndex = (desktop.STATE_NOUSE == desktop_js[desktop.seatState].ToString()) ? 1 : 0;

            tb_bianhao.Text = desktop_js[desktop.seatCode].ToString();
            tb_name.Text = desktop_js[desktop.seatName].ToString();
            tb_renshu.Text = desktop_js[desktop.seatPeopleNum].ToString();
            tb_note.Text = desktop_js[desktop.seatNote].ToString();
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
        /// Lists the areas in use, plus the table's own area even if it was stopped, and selects
        /// the table's area.
        /// </summary>
        private void loadAreas()
        {
            List<JsonData> all = new List<JsonData>();
            int ret = processor.getArea(ref all);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_Desktops_loadArea_quyujiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            string current_areaid = desktop_js[desktop.areaId].ToString();
            area_lst.Clear();
            cbb_area.Items.Clear();
            foreach (JsonData item in all)
            {
                if (area.STATE_NOUSE == item[area.areaState].ToString() && current_areaid != item[area.areaId].ToString())
                {
                    continue;
                }
                area_lst.Add(item);
                cbb_area.Items.Add(item[area.areaName].ToString());
                if (current_areaid == item[area.areaId].ToString())
                {
                    cbb_area.SelectedIndex = cbb_area.Items.Count - 1;
                }
            }
            cbb_area.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string code = tb_bianhao.Text.Trim();
            string name = tb_name.Text.Trim();
            if (0 >= code.Length)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_btn_ok_Click_meiyouzhuoweihao, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_bianhao.Focus();
                return;
            }
            if (!checkBianhao())
            {
                tb_bianhao.Focus();
                tb_bianhao.SelectAll();
                return;
            }
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_btn_ok_Click_meiyouzhuoweiming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }
            if (0 > cbb_area.SelectedIndex)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_btn_ok_Click_xuanquyu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                cbb_area.Focus();
                return;
            }
            if (0 > cbb_state.SelectedIndex)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_btn_ok_Click_xuanzhuozhuangtai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                cbb_state.Focus();
                return;
            }
            // The seat count is optional; when given it must be a whole number.
            string renshu = tb_renshu.Text.Trim();
            if (0 < renshu.Length)
            {
                int tmp_renshu;
                if (!int.TryParse(renshu, out tmp_renshu) || 0 > tmp_renshu)
                {
                    MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_renshu.Focus();
                    tb_renshu.SelectAll();
                    return;
                }
                renshu = tmp_renshu.ToString();
            }

            // A new record is sent, so the caller's record (a grid row) stays as it was if the
            // save fails. workState is only sent when adding; modifyDesktop leaves it alone.
            JsonData area_js = area_lst[cbb_area.SelectedIndex];
            JsonData dt = desktop.create(desktop_js[desktop.seatId].ToString(), area_js[area.areaId].ToString(), area_js[area.areaName].ToString(),
                code, name, tb_note.Text.Trim(), renshu, desktop_js[desktop.workState].ToString(), cbb_state.Text, desktop_js[desktop.checkdate].ToString());

            int ret;
            string action;
            if (TYPE_MODIFY == type)
            {
                action = Properties.Resources.sub_SheZhi_AreaDesk_xiugaizhuowei;
                ret = processor.modifyDesktop(dt);
            }
            else
            {
                if (0 >= dt[desktop.workState].ToString().Length)
                {
                    dt[desktop.workState] = desktop.WORKSTATE_EMPTY;
                }
                action = Properties.Resources.desktop_modify_btn_ok_Click_tianjiazhuowei;
                ret = processor.addDesktop(dt);
            }

            // 2 is saved and 3 means the number or the name is already used by another table.
            if (2 == ret)
            {
                MessageBox.Show(this, action + name + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
            }
            else if (3 == ret)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_btn_ok_Click_zhuoweihuobianhao + code + " " + name + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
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
        /// The table number is a whole number from 0 to 9999. Shows the matching message and
        /// returns false otherwise; empty text passes here (btn_ok checks for it).
        /// </summary>
        private bool checkBianhao()
        {
            string text = tb_bianhao.Text.Trim();
            if (0 >= text.Length)
            {
                return true;
            }
            int bianhao;
            if (!int.TryParse(text, out bianhao))
            {
                MessageBox.Show(this, Properties.Resources.caiping_detail_btn_ok_Click_shushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return false;
            }
            if (0 > bianhao)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_tb_bianhao_TextChanged_bunengweifushu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return false;
            }
            if (9999 < bianhao)
            {
                MessageBox.Show(this, Properties.Resources.desktop_modify_tb_bianhao_TextChanged_siweishu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return false;
            }
            return true;
        }

        private void tb_bianhao_TextChanged(object sender, EventArgs e)
        {
            // Checked only while the user types, so a stored number loaded into the box raises no
            // message; btn_ok checks it again. The text is left for the user to correct.
            if (!tb_bianhao.Focused)
            {
                return;
            }
            if (!checkBianhao())
            {
                tb_bianhao.Focus();
                tb_bianhao.SelectAll();
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
