/*
 * Builds a settings page for dining areas and their tables: a left column lists areas and a right
 * column lists tables, each with a title label, a read-only grid and a strip of three buttons. The
 * constructor only lays out the split panels, and loadControls must be called afterwards to fill
 * them. A click on a button is routed by the index stored in its Tag to an add, modify or delete
 * method. Add and modify open an editor through dlg_TMPL2.load_dlg, delete calls processor, and
 * each then reloads its grid from processor. The two grids are the shared state, and the click
 * handlers read the selected row from them by column name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Security;
using LitJson;

  // 餐饮   - 设置  - 区域桌位
namespace evdarix{
    public partial class sub_SheZhi_AreaDesk : System.Windows.Forms.UserControl{
        /// <summary>
        /// Only builds the empty panel layout; the grids and buttons appear once loadControls runs.
        /// </summary>
        public sub_SheZhi_AreaDesk()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills all six panels, area column first and then table column; each step only touches
        /// its own panel, so the order between them carries no dependency.
        /// </summary>
        public void loadControls()
        {
            loadAreaTitle();
            loadArea();
            loadAreaWork();

            loadDesktopTitle();
            loadDesktop();
            loadDesktopWork();
        }

        #region 区域

        /// <summary>
        /// Clears the title panel first, so calling this again replaces the label instead of
        /// stacking a second one.
        /// </summary>
        private void loadAreaTitle()
        {
            area_title_pl.Controls.Clear();
            string titletxt = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_cantingquyu;
            CommonClass.myLabel lab= new CommonClass.myLabel();
            lab.setText(titletxt);
            CommonClass.ctlLayout.setParent(area_title_pl, lab);
            CommonClass.ctlLayout.setWidth(lab, CommonClass.layoutStyle.FIll_PARENT);
            CommonClass.ctlLayout.setHeight(lab, CommonClass.layoutStyle.FIll_PARENT);
            return;
        }

        /// <summary>
        /// Configures the area grid as a read-only, single-row, full-row selector, places it in
        /// area_pl and loads its rows. The grid object itself is created in the field initializer,
        /// so it exists before this runs.
        /// </summary>
        private void loadArea()
        {
            dgv_area_items.ReadOnly = true;
            dgv_area_items.BackgroundColor = Color.White;
            dgv_area_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_area_items.AllowUserToAddRows = false;
            dgv_area_items.AllowUserToDeleteRows = false;
            dgv_area_items.AllowUserToOrderColumns = true;
            dgv_area_items.MultiSelect = false;

            // Column widths follow cell content, so long area names widen their column rather than
            // being cut off.
            dgv_area_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;//自动调整大小
            dgv_area_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            dgv_area_items.Dock = DockStyle.Fill;
            dgv_area_items.Location = new System.Drawing.Point(0, 0);
            dgv_area_items.RowTemplate.Height = 23;
            dgv_area_items.TabIndex = 0;
            // Only after the grid is parented does loadDgv_area_items bind data, so column setup
            // there works on a grid already on screen.
            area_pl.Controls.Add(dgv_area_items);

            loadDgv_area_items();
            return;
        }

        /// <summary>
        /// Builds the Add, Modify and Delete buttons for areas, sized from the strip's current
        /// height, and lays them out centered in area_work_pl.
        /// </summary>
        private void loadAreaWork()
        {
            // Button height is the panel height minus an edge on top and bottom, and width is
            // twice that height; with the designer height of 37 and an edge of 4 this gives
            // buttons 29 high and 58 wide.
            int edge = CommonClass.ctlLayout.getLength(4);
            int height = area_work_pl.Height - edge * 2;
            int width = height * 2;

            // The position of each caption in this array becomes its button's Tag, and
            // areawork_Click maps 0, 1 and 2 to add, modify and delete, so reordering the array
            // changes what each button does.
            string[] strs = new string[] { 
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia,
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai,
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_shanchu
            };
            List<Control> lst = new List<Control>();
            for (int ii = 0; ii < strs.Length; ii++)
            {
                CommonClass.myLabel lab = new CommonClass.myLabel();
                // The boxed int stored here is unboxed with an int cast in the click handler, so
                // it must stay an int.
                lab.Tag = ii;
                lab.setText(strs[ii]);
                lab.setWidth(width);
                lab.setHeight(height);
                lab.Click += areawork_Click;
                lst.Add(lab);
            }

            appFunction.resetBtnsBg(-1, lst, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // The edge value is passed again as the spacing for the layout, so buttons keep the
            // same margin they were sized for.
            CommonClass.ctlLayout.loadctls(area_work_pl, lst, edge, CommonClass.layoutStyle.ALIGN_CENTER_H);
            return;
        }

        #endregion

        #region 桌位

        /// <summary>
        /// Same pattern as loadAreaTitle: clears desktop_title_pl and adds one label filling it.
        /// </summary>
        private void loadDesktopTitle()
        {
            desktop_title_pl.Controls.Clear();
            string titletxt = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_canzhuoxinxi;
            CommonClass.myLabel lab = new CommonClass.myLabel();
            lab.setText(titletxt);
            CommonClass.ctlLayout.setParent(desktop_title_pl, lab);
            CommonClass.ctlLayout.setWidth(lab, CommonClass.layoutStyle.FIll_PARENT);
            CommonClass.ctlLayout.setHeight(lab, CommonClass.layoutStyle.FIll_PARENT);
            return;
        }

        /// <summary>
        /// Mirrors loadArea for the table grid placed in desktop_pl, then binds its rows.
        /// </summary>
        private void loadDesktop()
        {
            dgv_desktop_items.ReadOnly = true;
            dgv_desktop_items.BackgroundColor = Color.White;
            dgv_desktop_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_desktop_items.AllowUserToAddRows = false;
            dgv_desktop_items.AllowUserToDeleteRows = false;
            dgv_desktop_items.AllowUserToOrderColumns = true;
            dgv_desktop_items.MultiSelect = false;

            dgv_desktop_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;//自动调整大小
            dgv_desktop_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            dgv_desktop_items.Dock = DockStyle.Fill;
            dgv_desktop_items.Location = new System.Drawing.Point(0, 0);
            dgv_desktop_items.RowTemplate.Height = 23;
            dgv_desktop_items.TabIndex = 0;
            desktop_pl.Controls.Add(dgv_desktop_items);

            loadDgv_desktop_items();
            return;
        }

        /// <summary>
        /// Mirrors loadAreaWork; the three captions again map to Tag values 0, 1 and 2, read back
        /// by desktopwork_Click.
        /// </summary>
        private void loadDesktopWork()
        {
            int edge = CommonClass.ctlLayout.getLength(4);
            int height = desktop_work_pl.Height - edge * 2;
            int width = height * 2;

            string[] strs = new string[] { 
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia,
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai,
                evdarix.Properties.Resources.sub_HuiYuan_huiyuanleixing_shanchu
            };
            List<Control> lst = new List<Control>();
            for (int ii = 0; ii < strs.Length; ii++)
            {
                CommonClass.myLabel lab = new CommonClass.myLabel();
                lab.Tag = ii;
                lab.setText(strs[ii]);
                lab.setWidth(width);
                lab.setHeight(height);
                lab.Click += desktopwork_Click;
                lst.Add(lab);
            }

            appFunction.resetBtnsBg(-1, lst, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            CommonClass.ctlLayout.loadctls(desktop_work_pl, lst, edge, CommonClass.layoutStyle.ALIGN_CENTER_H);
            return;
        }

        #endregion

        #region 业务

        /// <summary>
        /// Dispatches an area button by its Tag: 0 opens the add dialog, 1 and 2 first require a
        /// selected row and then modify or delete it.
        /// </summary>
        private void areawork_Click(object sender,EventArgs e){
            int operatFlag = (int)((Control)sender).Tag;

            if (0 == operatFlag)
            {   // 添加
                addArea();

            }
            else
            if (1 == operatFlag)
            {   // 修改
                // CurrentRow is null when the grid is empty or unbound, for example after
                // loadDgv_area_items set DataSource to null.
                if (null == dgv_area_items.CurrentRow)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzexiugaiquyu);
                    return;
                }

                if (dgv_area_items.CurrentRow.Index < 0)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzexiugaiquyu);
                    return;
                }

                // The areaId column is hidden but still bound, so its value can be read here; a
                // null cell value would throw on ToString.
                modifyArea(dgv_area_items["areaId", dgv_area_items.CurrentRow.Index].Value.ToString(),
                    dgv_area_items["areaName", dgv_area_items.CurrentRow.Index].Value.ToString(),
                    dgv_area_items["areaState", dgv_area_items.CurrentRow.Index].Value.ToString()
                    );
            }
            else
            if (2 == operatFlag)
            {   // 删除
                if (null == dgv_area_items.CurrentRow)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzeshanchuquyu);
                    return;
                }

                if (dgv_area_items.CurrentRow.Index < 0)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzeshanchuquyu);
                    return;
                }
                delArea(dgv_area_items["areaId", dgv_area_items.CurrentRow.Index].Value.ToString());
            }
            return;
        }

        /// <summary>
        /// Same dispatch as areawork_Click for tables; delete identifies the row by seatId only.
        /// </summary>
        private void desktopwork_Click(object sender, EventArgs e)
        {
            int operatFlag = (int)((Control)sender).Tag;

            if (0 == operatFlag)
            {   // 添加

                // desktop.create with no arguments supplies the blank record that the editor
                // starts from in add mode.
                addDesktop(desktop.create());
            }
            else
            if (1 == operatFlag)
            {   // 修改
                if (null == dgv_desktop_items.CurrentRow)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzexiugaizhuowei);
                    return;
                }

                if (dgv_desktop_items.CurrentRow.Index < 0)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzexiugaizhuowei);
                    return;
                }
                // The ten cell values are passed positionally, so their order must match the
                // parameter order of desktop.create; checkdate and the ids come from hidden
                // columns.
                modifyDesktop(desktop.create(
                    dgv_desktop_items["seatId", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["areaId", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["areaName", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatCode", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatName", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatNote", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatPeopleNum", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["workState", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatState", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["checkdate", dgv_desktop_items.CurrentRow.Index].Value.ToString()
                    ));
            }
            else
            if (2 == operatFlag)
            {   // 删除
                if (null == dgv_desktop_items.CurrentRow)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzeshancuzhuowei);
                    return;
                }

                if (dgv_desktop_items.CurrentRow.Index < 0)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzeshancuzhuowei);
                    return;
                }
                delDesktop(dgv_desktop_items["seatId", dgv_desktop_items.CurrentRow.Index].Value.ToString());
            }

            return;
        }

        /// <summary>
        /// Reloads the area grid from processor.getArea: a negative result shows an error and
        /// leaves the previous rows in place, zero clears the grid, and any positive result binds
        /// the new table.
        /// </summary>
        private void loadDgv_area_items()
        {
            DataTable dt = new DataTable();
            int loadRes = processor.getArea(ref dt);
            if (0 > loadRes)
            {   // 异常
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Desktops_loadArea_quyujiazaishibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else
            if (0 == loadRes)
            {   // 无数据
                // Unbinding here makes CurrentRow null, which the modify and delete handlers check
                // before reading cells.
                dgv_area_items.DataSource = null;
                return;
            }

            dgv_area_items.DataSource = dt;

            // Binding selects the first row by default; clearing it means no row looks selected
            // until the user picks one.
            dgv_area_items.Rows[0].Selected = false;
            // Hidden rather than removed, because the click handlers still read areaId from this
            // column.
            dgv_area_items.Columns["areaId"].Visible = false;          
            dgv_area_items.Columns["checkdate"].Visible = false;
            dgv_area_items.Columns["areaName"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_area_items_quyumingcheng;
            dgv_area_items.Columns["areaState"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_area_items_quyuzhuangtai;

            return;
        }

        /// <summary>
        /// Same result handling as loadDgv_area_items for the table grid; the four empty strings
        /// passed to getDesktops are the only filter values used here.
        /// </summary>
        private void loadDgv_desktop_items()
        {
            DataTable dt = new DataTable();
            int loadRes = processor.getDesktops("","","","",ref dt); 
            if (0 > loadRes)
            {   // 异常
                MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweijiazaishibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else
            if (0 == loadRes)
            {   // 无数据
                dgv_desktop_items.DataSource = null;
                return;
            }

            dgv_desktop_items.DataSource = dt;

            // seatId, areaId and checkdate stay bound but hidden, since modify and delete read
            // them from the current row.
            dgv_desktop_items.Columns["seatId"].Visible = false;  
            dgv_desktop_items.Columns["areaId"].Visible = false;  
            dgv_desktop_items.Columns["checkdate"].Visible = false;
            dgv_desktop_items.Columns["areaName"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_area_items_quyumingcheng;
            dgv_desktop_items.Columns["seatCode"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweibianhao;
            dgv_desktop_items.Columns["seatName"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweiming;
            dgv_desktop_items.Columns["seatPeopleNum"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_shiherenshu;
            dgv_desktop_items.Columns["workState"].HeaderText = evdarix.Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_yingyeqingkuang;
            dgv_desktop_items.Columns["seatState"].HeaderText = evdarix.Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
            dgv_desktop_items.Columns["seatNote"].HeaderText = evdarix.Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;
            return;
        }

        /// <summary>
        /// Opens the area editor in mode 1 with empty id and name and the state string 正常 as the
        /// starting state; the grid reloads only when load_dlg returns 1, any other value counts as
        /// cancel.
        /// </summary>
        private void addArea()
        {
            if (1 != dlg_TMPL2.load_dlg(this, new area_edit("","","正常",1), evdarix.Properties.Resources.sub_SheZhi_AreaDesk_tianjiaquyu))
            {   // 取消
                return;
            }

            // 加载
            loadDgv_area_items();

            return;
        }

        /// <summary>
        /// Opens the same editor in mode 2, prefilled from the selected row; as with add, only a
        /// return of 1 triggers a reload.
        /// </summary>
        private void modifyArea(string areaid,string areaname,string areastate)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new area_edit(areaid, areaname,areastate,2), evdarix.Properties.Resources.sub_SheZhi_AreaDesk_xiugaiquyu))
            {   // 取消
                return;
            }

            // 加载
            loadDgv_area_items();

            return;
        }

        /// <summary>
        /// Deletes an area by id and reports the result. A result of 3 means the area still has
        /// tables, in which case the user may confirm deleting those tables first and then the area
        /// is deleted again.
        /// </summary>
        private void delArea(string areaid)
        {
            // Result codes as handled below: negative is failure, 2 is success, 3 means tables
            // still exist in the area.
            int res = processor.delArea(areaid);
            if (0 > res)
            {   // 失败
                MessageBox.Show(this, evdarix.Properties.Resources.fr_DianCai_delFood_shanchushibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else
            if (3 == res)
            {   // 存在桌位

                // Answering No skips both deletions and falls through to the area reload at the
                // end.
                if (DialogResult.Yes == MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_delArea_bunengshanchuquyu, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    // 删除桌位
                    int cz_res = processor.delDesktop("", areaid);
                    // Here the area id is passed as the second argument, so all tables of that
                    // area are deleted rather than a single seat.
                    if (0 > cz_res)
                    {   // 失败
                        MessageBox.Show(this, evdarix.Properties.Resources.fr_DianCai_delFood_shanchushibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    else if (3 == cz_res)
                    {   // 桌位存在 未结账订单
                        // Returns without reloading either grid, since neither tables nor the area
                        // were removed.
                        MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_delArea_bunengshanchucanzhuo, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    else if (2 == cz_res)
                    {   // 成功
                        MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_delArea_canzhuoshanchuchenggong, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        
                        // 删除区域
                        int qy_res1 = processor.delArea(areaid);
                        // Second delete attempt on the area now that its tables are gone; anything
                        // other than 2 is reported as failure, and the table grid is reloaded
                        // either way because the tables were already deleted.
                        if (2 == qy_res1)
                        {   // 成功
                            MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_delArea_quyushanchuchenggong, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }
                        else
                        {
                            MessageBox.Show(this, evdarix.Properties.Resources.fr_DianCai_delFood_shanchushibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }
                        // 加载桌位
                        loadDgv_desktop_items();
                    }
                }
            }
            else
            if (2 == res)
            {   //成功
                // Every path that does not return early ends by reloading the area grid, including
                // a No answer and result codes not handled above.
                MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_delArea_quyushanchuchenggong, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            // 加载
            loadDgv_area_items();
            return;
        }

        /// <summary>
        /// Opens the table editor in mode 1 with the given record and reloads the table grid only
        /// when the dialog returns 1.
        /// </summary>
        private void addDesktop(JsonData dt)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new desktop_modify(dt,1), evdarix.Properties.Resources.sub_SheZhi_AreaDesk_tianjiazhuowei))
            {   // 取消
                return;
            }

            // 加载
            loadDgv_desktop_items();

            return;
        }

        /// <summary>
        /// Refuses to edit a table unless its workState is exactly the string 空闲; otherwise it
        /// opens the editor in mode 2 and reloads on a return of 1.
        /// </summary>
        private void modifyDesktop(JsonData dt)
        {
            // The comparison is by string value against the grid cell text, so any other text,
            // including extra spaces, blocks editing.
            if ("空闲" != dt["workState"].ToString())
            {// 非空闲 无法直接修改
                MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_modifyDesktop_bunengxiugai);
                return;
            }

            if (1 != dlg_TMPL2.load_dlg(this, new desktop_modify(dt, 2), evdarix.Properties.Resources.sub_SheZhi_AreaDesk_xiugaizhuowei))
            {   // 取消
                return;
            }

            // 加载
            loadDgv_desktop_items();
            return;
        }

        /// <summary>
        /// Deletes one table by seat id, passing an empty area id as the second argument; result 3
        /// means the table has unpaid orders and is kept.
        /// </summary>
        private void delDesktop(string seatId)
        {
            int res = processor.delDesktop(seatId,"");
            if (0 > res)
            {   // 失败
                MessageBox.Show(this, evdarix.Properties.Resources.fr_DianCai_delFood_shanchushibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else
            if (3 == res)
            {   // 存在 未结账订单
                MessageBox.Show(this, evdarix.Properties.Resources.sub_SheZhi_AreaDesk_delDesktop_bunengshanchucanzhuo, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else
            if (2 == res)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                // 加载
                loadDgv_desktop_items();
            }
            
            return;
        }

        #endregion
    }
}
