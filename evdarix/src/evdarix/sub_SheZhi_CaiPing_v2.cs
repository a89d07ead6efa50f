/*
 * Builds a settings page for dish categories and dishes, entirely in code when the control loads.
 * The left panel shows a two-level category tree with three buttons, and the right panel shows a
 * dish grid with its own three buttons. Data comes from processor calls. Adds and edits go through
 * dlg_TMPL2.load_dlg dialogs, and after a change the tree or grid is rebuilt from processor
 * instead of being patched in place. The button handlers act on the selected tree node's JsonData
 * Tag or on the grid's current row, and a category delete can cascade through several processor
 * calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LitJson;

namespace evdarix
{
    /// <summary>
    /// All state lives in the four panel fields, the tree field and the grid field, and
    /// loadControls replaces them each time it runs.
    /// </summary>
    public class sub_SheZhi_CaiPing_v2 : UserControl
    {

        /// <summary>
        /// Only the designer setup runs here. Child controls are built later in the Load handler,
        /// so the tree and panel fields stay null until the control has loaded.
        /// </summary>
        public sub_SheZhi_CaiPing_v2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fires once, before the control is first shown, so the layout is built against the
        /// control's final parent.
        /// </summary>
        private void sub_SheZhi_CaiPing_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// Can be called again: the Clear below drops the previous children, so repeated calls
        /// rebuild the page instead of stacking controls on top of each other.
        /// </summary>
        public void loadControls()
        {
            // Every size goes through ctlLayout.getLength, so the whole page scales with what it
            // returns. height is the shared row height for the title label, both button bars and
            // the grid header.
            int space = CommonClass.ctlLayout.getLength(10);
            int space5 = CommonClass.ctlLayout.getLength(7);
            int height = CommonClass.ctlLayout.getLength(35);

            this.Controls.Clear();

            // The page is inset by space on each side of the template's content area. For example,
            // a CONTENT_WIDTH of 800 and a space of 10 give a control 780 wide.
            this.Width = fr_TEMPLE_SheZhi.CONTENT_WIDTH - space * 2;
            this.Height = fr_TEMPLE_SheZhi.CONTENT_HEIGHT - space * 2;

            cailei_pl = new Panel();
            this.Controls.Add(cailei_pl);
            cailei_pl.Width = CommonClass.ctlLayout.getLength(300);
            cailei_pl.Height = this.Height;
            cailei_pl.Top = 0;
            cailei_pl.Left = 0;
            cailei_pl.BorderStyle = BorderStyle.FixedSingle;
            // Hooks the handler that draws the gray 3-pixel border around this panel.
            cailei_pl.Paint += new PaintEventHandler(cailei_pl_Paint);

            CommonClass.myLabel l1 = new CommonClass.myLabel();
            cailei_pl.Controls.Add(l1);
            l1.setText(Properties.Resources.sub_SheZhi_CaiPing_cailei, false, ContentAlignment.MiddleCenter);
            l1.Width = cailei_pl.Width;
            l1.Height = height;
            l1.Top = 0;
            l1.Left = 0;
            l1.setBg(Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg);

            tv_foodtypes = new TreeView();
            cailei_pl.Controls.Add(tv_foodtypes);
            tv_foodtypes.Font = new System.Drawing.Font("宋体", CommonClass.ctlLayout.getLength(14));
            tv_foodtypes.Width = cailei_pl.Width;
            // l1.Height equals height, so the tree gets the panel height minus two rows: the title
            // above and the button bar below. For example, a panel of 500 with a height of 35
            // leaves 430, and the bar then spans 465 to 500.
            tv_foodtypes.Height = this.Height - l1.Height - height;
            tv_foodtypes.Top = l1.Bottom;
            tv_foodtypes.Left = l1.Left;
            tv_foodtypes.BorderStyle = BorderStyle.None;
            // loadCaiLei must run only after the tree is created and added, because it fills
            // tv_foodtypes directly. ExpandAll then opens both levels it built.
            loadCaiLei();
            tv_foodtypes.ExpandAll();

            cailei_work_pl = new Panel();
            cailei_pl.Controls.Add(cailei_work_pl);
            cailei_work_pl.Width = tv_foodtypes.Width;
            cailei_work_pl.Height = height;
            cailei_work_pl.Top = tv_foodtypes.Bottom;
            cailei_work_pl.Left = tv_foodtypes.Left;
            cailei_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            cailei_work_pl.BackgroundImageLayout = ImageLayout.Stretch;

            // loadCaiLeiWork sizes its buttons from cailei_work_pl.Height, so the panel's height
            // must be set before this call.
            loadCaiLeiWork();

            caiping_pl = new Panel();
            this.Controls.Add(caiping_pl);
            // The dish panel takes the remaining width and is right-aligned, which leaves a gap of
            // space5 after the category panel. For example, a width of 780, a tree 300 wide and a
            // gap of 7 give a panel 473 wide starting at x=307.
            caiping_pl.Width = this.Width - tv_foodtypes.Width - space5;
            caiping_pl.Height = this.Height;
            caiping_pl.Top = l1.Top;
            caiping_pl.Left = this.Width - caiping_pl.Width;
            caiping_pl.BorderStyle = BorderStyle.FixedSingle;

            dgv_caiping_items = new DataGridView();
            caiping_pl.Controls.Add(dgv_caiping_items);
            dgv_caiping_items.Width = caiping_pl.Width;
            dgv_caiping_items.Height = this.Height - height;
            dgv_caiping_items.Top = 0;
            dgv_caiping_items.Left = 0;
            dgv_caiping_items.ColumnHeadersHeight = height;
            // The grid's Width must be set before loadCaiPing, because loadDgv_caiping_items
            // computes the column widths as fractions of it.
            loadCaiPing();

            caiping_work_pl = new Panel();
            caiping_pl.Controls.Add(caiping_work_pl);
            caiping_work_pl.Width = caiping_pl.Width;
            caiping_work_pl.Height = height;
            caiping_work_pl.Top = dgv_caiping_items.Bottom;
            caiping_work_pl.Left = dgv_caiping_items.Left;
            caiping_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            caiping_work_pl.BackgroundImageLayout = ImageLayout.Stretch;

            // caiping_work_pl.Height must be set first, because the three buttons are square with
            // sides equal to that height.
            loadCaiPingWork();
        }

        private void cailei_pl_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 3-pixel border in the grid's gray, outset on the left and solid on the other
            // three sides. Bounds is in parent coordinates, and because the panel sits at 0,0 it
            // matches the panel's own area.
            ControlPaint.DrawBorder(e.Graphics, (sender as Panel).Bounds,
            Color.FromArgb(205, 205, 205), 3, ButtonBorderStyle.Outset,
            Color.FromArgb(205, 205, 205), 3, ButtonBorderStyle.Solid,
            Color.FromArgb(205, 205, 205), 3, ButtonBorderStyle.Solid,
            Color.FromArgb(205, 205, 205), 3, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Result codes from getFoodType: negative means failure and gets a message; 0 means there
        /// are no categories, and the tree holds only the root, under which the first is added.
        /// </summary>
        private void loadCaiLei()
        {
            // Clearing first means each reload after an add, modify or delete rebuilds the tree
            // from scratch.
            tv_foodtypes.Nodes.Clear();

            List<JsonData> tmpList = new List<JsonData>();

            int res = processor.getFoodType("", "", ref tmpList);

            if (0 > res)
            {
                MessageBox.Show(this, Properties.Resources.caiping_detail_ccb_foodtype_Click_caileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            // The root node has a null Tag. caileiwork_Click relies on that null to tell the root
            // apart from real categories.
            TreeNode tn_root = new TreeNode("全部");
            tn_root.Tag = null;
            tv_foodtypes.Nodes.Add(tn_root);

            foreach (JsonData jd in tmpList)
            {
                // Only layers "1" and "2" are displayed; entries with any other layer value are
                // skipped.
                if ("1" == jd["layer"].ToString())
                {
                    TreeNode tn = new TreeNode(jd["sjclName"].ToString());
                    tn.Tag = jd;
                    tn_root.Nodes.Add(tn);
                }
                else if ("2" == jd["layer"].ToString())
                {
                    // A second-level entry is attached under the first root child whose sjclId
                    // equals its sjdlId. Only nodes already added are searched, so a parent must
                    // come earlier in tmpList than its children; an entry with no match is not
                    // shown.
                    foreach (TreeNode t in tn_root.Nodes)
                    {
                        JsonData tmp = (JsonData)t.Tag;

                        if (tmp["sjclId"].ToString() == jd["sjdlId"].ToString())
                        {
                            TreeNode tn = new TreeNode(jd["sjclName"].ToString());
                            tn.Tag = jd;
                            t.Nodes.Add(tn);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds three square buttons with sides equal to the bar height, tagged 0, 1 and 2 in
        /// creation order. caileiwork_Click dispatches on that Tag: 0 adds, 1 deletes, 2 modifies.
        /// Buttons 0 and 1 sit side by side at the left edge, and button 2 sits at the right edge.
        /// </summary>
        private void loadCaiLeiWork()
        {
            cailei_work_pl.Controls.Clear();

            int space = CommonClass.ctlLayout.getLength(4);

            int height = cailei_work_pl.Height;
            int width = height;

            int ord = 0;

            CommonClass.myLabel l = new CommonClass.myLabel();
            l.Tag = ord++;
            l.setWidth(width);
            l.setHeight(height);
            l.Top = 0;
            l.Left = 0;
            l.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            l.Click += new EventHandler(caileiwork_Click);
            cailei_work_pl.Controls.Add(l);

            l = new CommonClass.myLabel();
            l.Tag = ord++;
            l.setWidth(width);
            l.setHeight(height);
            l.Top = 0;
            // Placed to the right of the last control added, which is the add button, so the order
            // of creation decides the layout.
            l.Left = cailei_work_pl.Controls[cailei_work_pl.Controls.Count - 1].Right;
            l.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            l.Click += new EventHandler(caileiwork_Click);
            cailei_work_pl.Controls.Add(l);

            l = new CommonClass.myLabel();
            l.Tag = ord++;
            l.setWidth(width);
            l.setHeight(height);
            l.Top = 0;
            // Right-aligned: the left edge is the bar width minus one button width.
            l.Left = cailei_work_pl.Width - width;
            l.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            l.Click += new EventHandler(caileiwork_Click);
            cailei_work_pl.Controls.Add(l);
        }

        /// <summary>
        /// The grid is read-only and allows one full-row selection, so CurrentRow names exactly one
        /// dish for the modify and delete buttons.
        /// </summary>
        private void loadCaiPing()
        {
            dgv_caiping_items.ScrollBars = ScrollBars.Vertical;
            dgv_caiping_items.ReadOnly = true;
            dgv_caiping_items.BackgroundColor = Color.White;
            dgv_caiping_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_caiping_items.AllowUserToAddRows = false;
            dgv_caiping_items.AllowUserToDeleteRows = false;
            dgv_caiping_items.AllowUserToOrderColumns = true;
            dgv_caiping_items.MultiSelect = false;
            dgv_caiping_items.Location = new System.Drawing.Point(0, 0);
            // The row height is a fixed 23 pixels and is not scaled through getLength, unlike the
            // other sizes.
            dgv_caiping_items.RowTemplate.Height = 23;
            dgv_caiping_items.TabIndex = 0;
            dgv_caiping_items.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_caiping_items.GridColor = Color.FromArgb(205, 205, 205);
            dgv_caiping_items.Paint += new PaintEventHandler(dgv_caiping_items_Paint);

            loadDgv_caiping_items();
        }

        private void dgv_caiping_items_Paint(object sender, PaintEventArgs e)
        {
            // DrawRectangle paints one pixel wider and taller than the size it is given, so
            // Width-1 and Height-1 keep the right and bottom edges inside the grid.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)), new Rectangle(0, 0, (sender as DataGridView).Width - 1, (sender as DataGridView).Height - 1));
        }

        /// <summary>
        /// Uses the same three-button layout and the same Tag convention (0 add, 1 delete, 2
        /// modify) as loadCaiLeiWork, but the buttons are wired to caipingwork_Click.
        /// </summary>
        private void loadCaiPingWork()
        {
            caiping_work_pl.Controls.Clear();

            int space = CommonClass.ctlLayout.getLength(4);

            int height = caiping_work_pl.Height;
            int width = height;

            int ord = 0;

            CommonClass.myLabel l = new CommonClass.myLabel();
            l.Tag = ord++;
            l.setWidth(width);
            l.setHeight(height);
            l.Top = 0;
            l.Left = 0;
            l.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            l.Click += new EventHandler(caipingwork_Click);
            caiping_work_pl.Controls.Add(l);

            l = new CommonClass.myLabel();
            l.Tag = ord++;
            l.setWidth(width);
            l.setHeight(height);
            l.Top = 0;
            l.Left = caiping_work_pl.Controls[caiping_work_pl.Controls.Count - 1].Right;
            l.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            l.Click += new EventHandler(caipingwork_Click);
            caiping_work_pl.Controls.Add(l);

            l = new CommonClass.myLabel();
            l.Tag = ord++;
            l.setWidth(width);
            l.setHeight(height);
            l.Top = 0;
            l.Left = caiping_work_pl.Width - width;
            l.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            l.Click += new EventHandler(caipingwork_Click);
            caiping_work_pl.Controls.Add(l);
        }

        private void caileiwork_Click(object sender, EventArgs e)
        {
            // The Tag set in loadCaiLeiWork is a boxed int, and this cast unboxes it.
            int ord = (int)((Control)sender).Tag;

            if (0 == ord)
            {
                // Adding is allowed in two cases. With the root selected (null Tag), a first-level
                // category is added; with a first-level node selected, a second-level category is
                // added under it. Any other selection, or none, shows the same hint.
                TreeNode tn = tv_foodtypes.SelectedNode;

                if (tn == null)
                {
                    MessageBox.Show(this, "请选中全部添加一级菜类，或是选中一个一级菜类添加二级菜类。", "提示");
                    return;
                }
                else
                {
                    if (tn.Tag == null)
                    {
                        //一级菜类
                        addFoodTypeLvl1();
                    }
                    else
                    {
                        // tn's Tag is non-null here, so tn is not the root and has a Parent. That
                        // parent's Tag is null only when the parent is the root, which makes tn a
                        // first-level node.
                        if (((JsonData)tn.Parent.Tag) == null)
                        {
                            //二级菜类
                            addFoodTypeLvl2((JsonData)tn.Tag);
                        }
                        else
                        {
                            MessageBox.Show(this, "请选中全部添加一级菜类，或是选中一个一级菜类添加二级菜类。", "提示");
                            return;
                        }
                    }
                }
            }
            else if (2 == ord)
            {
                TreeNode tn = tv_foodtypes.SelectedNode;

                // Modify and delete need a real category, so both the root and an empty selection
                // are rejected.
                if (tn == null || tn.Tag == null)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caileiwork_Click_xuanzecailei);
                    return;
                }
                else
                {
                    modifyFoodType((JsonData)tn.Tag);
                }
            }
            else if (1 == ord)
            {
                TreeNode tn = tv_foodtypes.SelectedNode;

                if (tn == null || tn.Tag == null)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caileiwork_Click_xuanzecaileishanchu);
                    return;
                }
                else
                {
                    // Deletes by the node's sjclId. delFoodType handles the prompts and the
                    // cascade when sub-categories or dishes exist.
                    delFoodType(((JsonData)tn.Tag)["sjclId"].ToString());
                }
            }

            // The helpers rebuild the tree collapsed, so it is expanded again here. The early
            // returns above skip this step.
            tv_foodtypes.ExpandAll();
        }

        private void tb_LostFocus(object sender, EventArgs e)
        {
            treeNodeEndEdit((TextBox)sender);
        }

        private void caipingwork_Click(object sender, EventArgs e)
        {
            // The Tag set in loadCaiPingWork selects the action: 0 adds, 1 deletes, 2 modifies.
            int ord = (int)((Control)sender).Tag;

            if (0 == ord)
            {
                // A food from the parameterless constructor is passed to the add dialog as its
                // starting value.
                addFood(new food());
            }
            else if (2 == ord)
            {
                //修改
                if (null == dgv_caiping_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinxiugai);
                    return;
                }

                // Together the two guards cover having no current row and having a row without a
                // valid index; both show the same message.
                if (0 > dgv_caiping_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinxiugai);
                    return;
                }

                // Builds a food from the current row's cells, looked up by column name. This
                // includes the columns hidden in loadDgv_caiping_items, which stay in the grid.
                // The values are passed by position, so their order must match the food
                // constructor's parameters.
                modifyFood(new food(dgv_caiping_items["sjcpId", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["sjcpCode", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["sjcpName", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["costPrice", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["price", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["unit", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["brevityCode", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["sjclId", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["sjclName", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["isDiscount", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["sjcpState", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["required", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["modifiNum", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["modifiPrice", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["Note", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["picPath", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["checkdate", dgv_caiping_items.CurrentRow.Index].Value.ToString()));
            }
            else if (1 == ord)
            {
                if (null == dgv_caiping_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinshanchu);
                    return;
                }

                if (0 > dgv_caiping_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinshanchu);
                    return;
                }

                // The same row-to-food copy as the modify branch. delFood sends only _sjcpId for
                // the delete, but it needs the full record when it falls back to modifyFood to
                // disable the dish.
                delFood(new food(dgv_caiping_items["sjcpId", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["sjcpCode", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["sjcpName", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["costPrice", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["price", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["unit", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["brevityCode", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["sjclId", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["sjclName", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["isDiscount", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["sjcpState", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["required", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["modifiNum", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["modifiPrice", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["Note", dgv_caiping_items.CurrentRow.Index].Value.ToString(), dgv_caiping_items["picPath", dgv_caiping_items.CurrentRow.Index].Value.ToString(),
                    dgv_caiping_items["checkdate", dgv_caiping_items.CurrentRow.Index].Value.ToString()));
            }
        }

        private void treeNodeEndEdit(TextBox tb)
        {
        }

        private void addFoodTypeLvl1()
        {
            // Only a load_dlg result of 1 triggers a reload; any other result leaves the tree
            // unchanged. The new record has layer "1", an empty fourth argument and a false flag,
            // whereas addFoodTypeLvl2 passes true.
            if (1 != dlg_TMPL2.load_dlg(this, new cailei_detail(foodtype.create("", "", "", "", "1", false, ""), 1, false), Properties.Resources.sub_SheZhi_CaiPing_tianjiacaileiyi))
            {
                return;
            }

            loadCaiLei();
        }

        private void addFoodTypeLvl2(JsonData dalei)
        {
            // The selected first-level node's sjclId goes in the fourth argument, with layer "2",
            // the layer loadCaiLei places under a first-level node.
            if (1 != dlg_TMPL2.load_dlg(this, new cailei_detail(foodtype.create("", "", "", dalei["sjclId"].ToString(), "2", false, ""), 1, true), Properties.Resources.sub_SheZhi_CaiPing_tianjiacaileier))
            {
                return;
            }

            loadCaiLei();
        }

        private void modifyFoodType(JsonData tmp)
        {
            // Any layer other than "1" counts as a child, so isChild matches the flag the add
            // dialogs pass. Mode 2 is passed here where the add dialogs pass 1.
            bool isChild = false;

            if ("1" != tmp["layer"].ToString())
            {
                isChild = true;
            }

            if (1 != dlg_TMPL2.load_dlg(this, new cailei_detail(tmp, 2, isChild), Properties.Resources.sub_SheZhi_CaiPing_xiugaicailei))
            {
                return;
            }

            loadCaiLei();
        }

        private void delFoodType(string sjclId)
        {
            // The first call passes "0" as the second argument. A negative result fails, 3 and 4
            // lead to prompts, and 2 shows a message; any other non-negative result reaches the
            // final loadCaiLei with no message.
            int res = processor.delFoodType(sjclId, "0");

            if (0 > res)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            // After the user confirms, the call is repeated with "1". If the user declines, or
            // that call returns neither 4 nor 2, control falls through to the final loadCaiLei.
            if (3 == res)
            {
                //该菜类存在二级菜类
                if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaileiyi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    res = processor.delFoodType(sjclId, "1");

                    if (0 > res)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }

                    // This branch always returns before the final loadCaiLei, so it reloads on its
                    // own. It deletes dishes by category id, then calls with "1", then with "0",
                    // and each step needs a result of 2 to continue. A full run shows the message
                    // three times.
                    if (4 == res)
                    {
                        //该菜类的二级菜类存在菜品
                        if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaileier, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                        {
                            //删除全部菜品
                            res = processor.delFood("", sjclId);

                            if (0 > res)
                            {
                                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                return;
                            }

                            if (3 == res)
                            {
                                MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaipin, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                return;
                            }

                            if (2 == res)
                            {
                                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                                //删除2级菜类
                                res = processor.delFoodType(sjclId, "1");

                                if (2 == res)
                                {
                                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                                    //删除1级菜类
                                    res = processor.delFoodType(sjclId, "0");

                                    if (2 == res)
                                    {
                                        MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                    }

                                    // The tree is reloaded after the "0" step whether or not that
                                    // step succeeded, but only when the "1" step returned 2.
                                    loadCaiLei();
                                }
                                else
                                {
                                    MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                }

                                // The grid is reloaded because dishes were removed, even if a
                                // later category step failed.
                                loadDgv_caiping_items();
                            }
                        }

                        return;
                    }
                    else if (2 == res)
                    {
                        //该菜类的二级菜类没有菜品可以删除
                        MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                        //删除1级菜类
                        res = processor.delFoodType(sjclId, "0");

                        // Whatever the outcome, this path reloads the tree here and then again at
                        // the end of the method.
                        if (2 == res)
                        {
                            MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }

                        loadCaiLei();
                    }
                }
            }
            else if(4==res)
            {
                //该菜类存在二级菜类的菜品
                if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaileier, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    //删除全部菜品
                    res = processor.delFood("", sjclId);

                    // When the first call returns 4 directly, the "1" step is skipped: dishes are
                    // removed by category id, and then "0" is retried.
                    if (0 > res)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }

                    if (3 == res)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaipin, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }

                    if (2 == res)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                        //删除1级菜类
                        res = processor.delFoodType(sjclId, "0");

                        if (2 == res)
                        {
                            MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                            // In this path the tree is reloaded only when the "0" retry returns 2,
                            // but the grid is reloaded either way.
                            loadCaiLei();
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }

                        loadDgv_caiping_items();
                    }
                }

                // Returns whether or not the user confirmed, so the final loadCaiLei never runs
                // for an initial result of 4.
                return;
            }
            else if (2 == res)
            {
                //该菜类没有菜品，可以直接删除
                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            // Reached for an initial result of 2, for other non-negative codes, and when the
            // result-3 prompt is declined or its retry returns neither 4 nor 2.
            loadCaiLei();
        }
        /// <summary>
        /// Reloads the whole grid only when the dialog returns 1. The add dialog uses mode 1 and
        /// modifyFood uses mode 2, the same values the category dialogs use.
        /// </summary>
        private void addFood(food tmp)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new caiping_detail(tmp, 1), Properties.Resources.sub_SheZhe_CaiPing_tianjiacaipin))
            {
                return;
            }

            loadDgv_caiping_items();
        }
        private void modifyFood(food tmp)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new caiping_detail(tmp, 2), Properties.Resources.sub_SheZhe_CaiPing_xiugaicaipin))
            {
                return;
            }

            loadDgv_caiping_items();
        }
        /// <summary>
        /// Deletes by dish id with an empty category argument, the reverse of the by-category call
        /// in delFoodType. A result of 3 leads to an offer to disable the dish instead of deleting
        /// it.
        /// </summary>
        private void delFood(food tmp)
        {
            int res = processor.delFood(tmp._sjcpId, "");

            if (0 > res)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            if (3 == res)
            {
                if (DialogResult.Yes != MessageBox.Show(this, "此菜品有关联的订单，不能删除，只能停用，是否立即停用？", Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    return;
                }

                // Only _foodstate is changed; every other field is the value read from the grid
                // row. The whole record is then sent through modifyFood.
                tmp._foodstate = "停用";

                res = processor.modifyFood(tmp);

                if (2 == res)
                {
                    MessageBox.Show(this, Properties.Resources.caiping_detail_btn_ok_Click_xiugaicaipin + tmp._bianhao + tmp._foodname + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (3 == res)
                {
                    // A result of 3 from modifyFood returns without reloading the grid. The
                    // message is built around the dish's code and name.
                    MessageBox.Show(this, Properties.Resources.caiping_detail_btn_ok_Click_caipinhuobianhao + tmp._bianhao + tmp._foodname + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.caiping_detail_btn_ok_Click_xiugaicaipin + tmp._bianhao + tmp._foodname + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }
            else if (2 == res)
            {
                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            // Reached after a delete that returns 2, after a successful disable, and for any other
            // non-negative result.
            loadDgv_caiping_items();
        }

        /// <summary>
        /// Loads all dishes with no filters. A negative result shows a message and 0 (the last dish
        /// deleted) empties the grid.
        /// </summary>
        private void loadDgv_caiping_items()
        {
            DataTable tmpTable = new DataTable();

            int res = processor.getFood("", "", "", "", "", ref tmpTable);

            if (0 > res)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            if (0 == res)
            {
                dgv_caiping_items.DataSource = null;
                return;
            }

            // Binding creates one column per DataTable column, named after it. Each lookup below
            // needs that column to be present in the table getFood returns.
            dgv_caiping_items.DataSource = tmpTable;

            dgv_caiping_items.RowHeadersVisible = false;

            // Hidden columns stay in the grid, and caipingwork_Click still reads them when it
            // builds a food from the current row.
            dgv_caiping_items.Columns["sjcpId"].Visible = false;
            dgv_caiping_items.Columns["sjclId"].Visible = false;
            dgv_caiping_items.Columns["isDiscount"].Visible = false;
            dgv_caiping_items.Columns["modifiNum"].Visible = false;
            dgv_caiping_items.Columns["modifiPrice"].Visible = false;
            dgv_caiping_items.Columns["required"].Visible = false;
            dgv_caiping_items.Columns["picPath"].Visible = false;
            dgv_caiping_items.Columns["Note"].Visible = false;
            dgv_caiping_items.Columns["checkdate"].Visible = false;

            dgv_caiping_items.Columns["sjclName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_suoshucailei;
            dgv_caiping_items.Columns["sjcpCode"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinbianhao;
            dgv_caiping_items.Columns["sjcpName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_caipinming;
            dgv_caiping_items.Columns["brevityCode"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinjianma;
            dgv_caiping_items.Columns["costPrice"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben;
            dgv_caiping_items.Columns["price"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
            dgv_caiping_items.Columns["unit"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
            dgv_caiping_items.Columns["sjcpState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
            
            // Seven columns take a tenth of the grid width each and the name column takes three
            // tenths, which adds up to the full width. For example, a grid 700 wide gives 70 per
            // column and 210 for the name.
            dgv_caiping_items.Columns["sjclName"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
            dgv_caiping_items.Columns["sjcpCode"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
            dgv_caiping_items.Columns["sjcpName"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.3);
            dgv_caiping_items.Columns["brevityCode"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
            dgv_caiping_items.Columns["costPrice"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
            dgv_caiping_items.Columns["price"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
            dgv_caiping_items.Columns["unit"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
            dgv_caiping_items.Columns["sjcpState"].Width = Convert.ToInt32(dgv_caiping_items.Width * 0.1);
        }

        #region 绘制
        /// <summary>
        /// All of these are created in loadControls and replaced each time it runs, and the
        /// handlers assume Load has already run.
        /// </summary>
        private TreeView tv_foodtypes;
        private Panel cailei_work_pl;
        private Panel caiping_pl;
        private Panel caiping_work_pl;
        private Panel cailei_pl;
        #endregion
        #region 设计器生成
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does any work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // sub_SheZhi_CaiPing_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_SheZhi_CaiPing_v2";
            this.Load += new System.EventHandler(this.sub_SheZhi_CaiPing_v2_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// A grid is assigned here, but loadControls replaces it with a new one, and that new grid
        /// is the one shown and used.
        /// </summary>
        private DataGridView dgv_caiping_items = new DataGridView();
        #endregion
    }
}
