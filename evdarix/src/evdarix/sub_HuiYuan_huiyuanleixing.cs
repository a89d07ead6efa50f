using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Member types: the list, and add / modify (huiyuanleixing_modify) / delete under it.
    /// </summary>
    public class sub_HuiYuan_huiyuanleixing : UserControl
    {
        private DataGridView dgv_items = new DataGridView();
        private Panel work_pl = new Panel();

        public sub_HuiYuan_huiyuanleixing()
        {
            dgv_items.ReadOnly = true;
            dgv_items.BackgroundColor = System.Drawing.Color.White;
            dgv_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_items.AllowUserToAddRows = false;
            dgv_items.AllowUserToDeleteRows = false;
            dgv_items.MultiSelect = false;
            dgv_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv_items.Dock = DockStyle.Fill;
            work_pl.Height = CommonClass.ctlLayout.getLength(46);
            work_pl.Dock = DockStyle.Bottom;
            // Docked controls lay out in reverse z-order, so work_pl, added last, takes the bottom
            // strip first and the grid fills what remains. Swapping these two adds lets the grid
            // fill the whole control with the panel lying over it.
            this.Controls.Add(dgv_items);
            this.Controls.Add(work_pl);
            this.Load += new EventHandler(sub_HuiYuan_huiyuanleixing_Load);
        }

        private void sub_HuiYuan_huiyuanleixing_Load(object sender, EventArgs e)
        {
            // Needs a parent by Load time; the control takes the parent's size once, on load.
            this.Size = this.Parent.Size;
            loadWork();
            loaddgv_items();
        }

        private void loadWork()
        {
            int workSpace = CommonClass.ctlLayout.getLength(4);
            // Leaves a workSpace margin above and below each button inside the panel; button width
            // is twice this height.
            int height = work_pl.Height - workSpace * 2;
            string[] ls_VWork = new string[] {
                Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia,
                Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai,
                Properties.Resources.sub_HuiYuan_huiyuanleixing_shanchu};
            List<Control> ctlsBtn = new List<Control>();
            for (int i = 0; i < ls_VWork.Length; i++)
            {
                CommonClass.myLabel btn = new CommonClass.myLabel();
                // The Tag is the array index that work_Click switches on, so reordering ls_VWork
                // changes which action each button runs.
                btn.Tag = i;
                btn.setText(ls_VWork[i]);
                btn.setWidth(height * 2);
                btn.setHeight(height);
                btn.Click += new EventHandler(work_Click);
                ctlsBtn.Add(btn);
            }
            appFunction.resetBtnsBg(-1, ctlsBtn, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            CommonClass.ctlLayout.loadctls(work_pl, ctlsBtn, workSpace, CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        private void loaddgv_items()
        {
            DataTable dt = new DataTable();
            // Only a negative result counts as failure; the grid is then left as it was.
            if (0 > processor.getHuiyuanleixing("", ref dt))
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            dgv_items.DataSource = dt;
            // A missing column throws and skips the remaining header changes, but the data still
            // shows.
            try
            {
                dgv_items.Columns[huiyuantype.typeid].Visible = false;
                dgv_items.Columns[huiyuantype.paixuid].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_paixuhao;
                dgv_items.Columns[huiyuantype.typename].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing;
                dgv_items.Columns[huiyuantype.chushijifen].HeaderText = Properties.Resources.sub_HuiYuan_huiyuanleixing_loaddgv_items_chushijifen;
                dgv_items.Columns[huiyuantype.xiaofeijinger].HeaderText = Properties.Resources.sub_HuiYuan_huiyuanleixing_loaddgv_items_meixiaofei;
                dgv_items.Columns[huiyuantype.xiaofeijifen].HeaderText = Properties.Resources.sub_HuiYuan_huiyuanleixing_loaddgv_items_huojifen;
                dgv_items.Columns[huiyuantype.zhekou].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_zhekou;
                dgv_items.Columns[huiyuantype.flag_hasmoney].HeaderText = Properties.Resources.conzhi_chongzhi;
                dgv_items.Columns[huiyuantype.chushijinger].HeaderText = Properties.Resources.sub_HuiYuan_huiyuanleixing_loaddgv_items_chushijine;
                dgv_items.Columns[huiyuantype.touzhierdu].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_touzhiedu;
                dgv_items.Columns[huiyuantype.checkdate].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tag 0 adds, 1 modifies the selected type, 2 deletes it.
        /// </summary>
        private void work_Click(object sender, EventArgs e)
        {
            int index = (int)((Control)sender).Tag;
            if (0 == index)
            {
                // The list reloads only when the dialog returns 1.
                if (1 != dlg_TMPL2.load_dlg(this, new huiyuanleixing_modify(new JsonData(), huiyuanleixing_modify.TYPE_ADD), Properties.Resources.sub_HuiYuan_huiyuanleixing_xinzenhuiyuanleixing)) return;
                loaddgv_items();
                return;
            }

            // Modify and delete need a selected row; the prompt wording depends on which button
            // was pressed.
            if (null == dgv_items.CurrentRow)
            {
                MessageBox.Show(this, 1 == index ? Properties.Resources.sub_HuiYuan_huiyuanleixing_work_Click_xuanzehuiyuanleixing : Properties.Resources.sub_HuiYuan_huiyuanleixing_work_Click_xuanzeshanchuhuiyuanleixing, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // Reads the hidden typeid column of the current row.
            string typeid = dgv_items[huiyuantype.typeid, dgv_items.CurrentRow.Index].Value.ToString();
            if (1 == index)
            {
                List<JsonData> types = new List<JsonData>();
                // Zero or less is treated as nothing found; otherwise the first entry is the one
                // edited.
                if (0 >= processor.getHuiyuanleixing(typeid, ref types))
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                // A dialog result other than 1 returns without reloading; a 1 falls through to the
                // reload below.
                if (1 != dlg_TMPL2.load_dlg(this, new huiyuanleixing_modify(types[0], huiyuanleixing_modify.TYPE_MODIFY), Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugaihuiyuanleixing)) return;
            }
            else if (2 == index)
            {
                // Only a result of 2 counts as a successful delete.
                if (2 == processor.delHuiyuanleixing(typeid))
                {
                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuanleixing_del_shanchuhuiyuanleixingchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuanleixing_del_shanchuhuiyuanleixingshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }
            // Runs after a delete whatever its outcome, and after a modify that returned 1.
            loaddgv_items();
        }
    }
}
