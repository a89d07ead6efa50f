/*
 * Manages the list of 退菜理由 records. loadControls fills the panels built by InitializeComponent
 * with a title label, a read-only grid and three buttons. Each button's Tag (0, 1 or 2) sends its
 * click to add, modify or delete. Add and modify open a tuicailiyou_modify dialog through
 * dlg_TMPL2 and reload the grid only when it returns 1. Delete calls processor.delTuicailiyou and
 * reloads the grid whatever the result. loadControls needs the panels that the constructor
 * creates, so it has to be called after construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace evdarix
{
    public partial class sub_SheZhi_tuicailiyou : UserControl
    {
        public sub_SheZhi_tuicailiyou()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One grid instance lives as long as the control. loadDgv_tui_items rebinds its DataSource
        /// instead of creating a new grid.
        /// </summary>
        private DataGridView dgv_tui_items = new DataGridView();


        public void loadControls()
        {
            loadTuiTitle();
            loadTui();
            loadTuiWork();
        }

        //加载标题栏
        private void loadTuiTitle()
        {
            // Clearing first stops a repeated call from stacking a second title label in the
            // panel.
            tui_title_pl.Controls.Clear();
            //加载文本信息
            string title = evdarix.Properties.Resources.fr_XiaoShouShouYing_tuicailiyou;

            CommonClass.myLabel my_tuititle = new CommonClass.myLabel();
            my_tuititle.setText(title);
            CommonClass.ctlLayout.setParent(tui_title_pl, my_tuititle);
            CommonClass.ctlLayout.setWidth(my_tuititle, CommonClass.layoutStyle.FIll_PARENT);
            CommonClass.ctlLayout.setHeight(my_tuititle, CommonClass.layoutStyle.FIll_PARENT);
        }

        //加载退菜理由列表
        private void loadTui()
        {
            dgv_tui_items.ReadOnly = true;
            dgv_tui_items.BackgroundColor = System.Drawing.Color.White;
            dgv_tui_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_tui_items.AllowUserToAddRows = false;
            dgv_tui_items.AllowUserToDeleteRows = false;
            dgv_tui_items.AllowUserToOrderColumns = true;
            dgv_tui_items.MultiSelect = false;
            dgv_tui_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv_tui_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_tui_items.Dock = DockStyle.Fill;
            dgv_tui_items.Location = new System.Drawing.Point(0, 0);
            dgv_tui_items.RowTemplate.Height = 23;
            dgv_tui_items.TabIndex = 0;
            tui_pl.Controls.Add(dgv_tui_items);
            // The grid is configured and attached before data is bound, so the header renaming in
            // loadDgv_tui_items finds the generated columns.
            loadDgv_tui_items();
        }

        private void loadTuiWork()
        {
            // Button size follows the panel height. With tui_work_pl at 38 pixels and a spacing s,
            // each button is 38 - 2s tall and twice that wide.
            int workSpace = CommonClass.ctlLayout.getLength(4);
            int height = tui_work_pl.Height - workSpace * 2;
            int width = height * 2;
            string[] ls_VWork = new string[] {
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia,
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai,
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_shanchu};
            List<Control> ctlsBtn = new List<Control>();
            for (int i = 0; i < ls_VWork.Length; i++)
            {
                CommonClass.myLabel btn = new CommonClass.myLabel();
                // The Tag stores the button's position in ls_VWork, and tuiwork_Click casts it
                // back to int to pick the action. Reordering the array changes which action each
                // label triggers.
                btn.Tag = i;
                btn.setText(ls_VWork[i]);
                btn.setWidth(width);
                btn.setHeight(height);

                btn.Click += new EventHandler(tuiwork_Click);
                ctlsBtn.Add(btn);
            }
            appFunction.resetBtnsBg(-1, ctlsBtn,
                evdarix.Properties.Resources.btn_gray,
                evdarix.Properties.Resources.btn_gray_down,
                evdarix.Properties.Resources.btn_gray_cover);
            CommonClass.ctlLayout.loadctls(tui_work_pl, ctlsBtn, workSpace,
                CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        protected override void WndProc(ref Message m)
        {
            //捕获非法刷新命令
            if (m.Msg == 0x0014) // 禁掉清除背景消息 
                return;
            // Only message 0x0014 is swallowed. Every other message reaches the base handler.
            base.WndProc(ref m);
        }

        private void tuiwork_Click(object sender, EventArgs e)
        {
            // This cast works only because loadTuiWork stores an int in each button's Tag.
            int index = (int)((Control)sender).Tag;
            if (index == 0)
            {
                addTui();
            }
            else if (1 == index)
            {
                // A missing current row and a negative row index both get the same prompt, and the
                // dialog is not opened.
                if (null == dgv_tui_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_tuiwork_Click_xuanzetuicailiyou);
                    return;
                }
                else if (0 > dgv_tui_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_tuiwork_Click_xuanzetuicailiyou);
                    return;
                }
                else
                {
                    // Cells are read by column index, so column 0 is passed as the id and column 1
                    // as the name. Users can reorder columns on screen, but that does not change
                    // these indexes.
                    modifyTui(dgv_tui_items[0, dgv_tui_items.CurrentRow.Index].Value.ToString(), dgv_tui_items[1, dgv_tui_items.CurrentRow.Index].Value.ToString());
                }
            }
            else if (2 == index)
            {
                if (null == dgv_tui_items.CurrentRow)
                {
                    MessageBox.Show(this, "请选择一个要删除的退菜理由！");
                    return;
                }
                else if (0 > dgv_tui_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, "请选择一个要删除的退菜理由！");
                    return;
                }
                else
                {
                    delTui(dgv_tui_items[0, dgv_tui_items.CurrentRow.Index].Value.ToString(), dgv_tui_items[1, dgv_tui_items.CurrentRow.Index].Value.ToString());
                }
            }
        }

        private void loadDgv_tui_items()
        {
            DataTable allitems = new DataTable();
            // A negative result shows a failure message and leaves the grid as it was. Zero
            // unbinds the grid. A positive result binds the table.
            int res = processor.getTuicailiyou(ref allitems);
            if (0 > res)
            {
                MessageBox.Show(this, "加载失败！", Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (res == 0)
            {
                dgv_tui_items.DataSource = null;
                return;
            }
            dgv_tui_items.DataSource = allitems;
            // Renaming the headers assumes the table has columns named tuicailiyou_id and
            // tuicailiyou_name. A missing column would make the indexer return null.
            dgv_tui_items.Columns["tuicailiyou_id"].HeaderText = "序号";
            dgv_tui_items.Columns["tuicailiyou_name"].HeaderText = "退菜理由";
        }

        private void addTui()
        {
            // Add passes empty id and name with mode 1, while modify passes the selected row with
            // mode 2. If the dialog does not return 1, the grid is not reloaded.
            if (1 != dlg_TMPL2.load_dlg(this, new tuicailiyou_modify("", "", 1), "新增退菜理由")) return;

            loadDgv_tui_items();
        }

        private void modifyTui(string id, string name)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new tuicailiyou_modify(id, name, 2), "修改退菜理由")) return;

            loadDgv_tui_items();
        }

        private void delTui(string tuiid, string tuiname)
        {
            // Only a return value of 2 counts as success. The grid is reloaded after either
            // message.
            if (2 == processor.delTuicailiyou(tuiid))
            {
                MessageBox.Show(this, "删除一个退菜理由[" + tuiname + "]成功！");
            }
            else
            {
                MessageBox.Show(this, "删除一个退菜理由[" + tuiname + "]失败！");
            }
            loadDgv_tui_items();
        }
    }
}
