/*
 * Manages dish categories and dishes in one settings panel: a two-level category tree on the left
 * and a dish grid on the right, each with a row of action buttons under it. After construction,
 * loadControls must be called to build the titles, buttons and grid, and to replace the
 * placeholder tree nodes with categories read through processor.getFoodType. Each button's Tag
 * holds its index, which the two click handlers map to add, modify or delete actions. Add and
 * modify open a dialog through dlg_TMPL2.load_dlg and reload only when it returns 1. Deletes call
 * processor directly and act on its integer return codes before reloading the tree or the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    /// <summary>
    /// 设置菜品
    /// </summary>
    public partial class sub_SheZhi_CaiPing : UserControl
    {
        /// <summary>
        /// 正在编辑的树节点
        /// </summary>
        private TreeNode edit_treenode;

        /// <summary>
        /// 菜品清单
        /// </summary>
        DataGridView dgv_caiping_items = new DataGridView();

        /// <summary>
        /// 构造函数
        /// </summary>
        public sub_SheZhi_CaiPing()
        {
            InitializeComponent();
            // Lets the user rename tree nodes in place.
            this.tv_foodtypes.LabelEdit = true;
            // Expands only the nodes present now, which are the placeholder nodes from
            // InitializeComponent; nodes added later by loadCaiLei are not expanded by this call.
            this.tv_foodtypes.ExpandAll();
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        public void loadControls()
        {
            // Builds the left half (title, tree, buttons) and then the right half (title, grid,
            // buttons); each loader writes only to its own panel.
            loadCaiLeiTitle();
            loadCaiLei();
            loadCaiLeiWork();

            loadCaiPingTitle();
            loadCaiPing();
            loadCaiPingWork();
        }

        /// <summary>
        /// 页面初始化	菜类标题
        /// </summary>
        private void loadCaiLeiTitle()
        {
            // Clearing first keeps a second loadControls call from stacking another title label on
            // top of the first.
            this.cailei_title_pl.Controls.Clear();

            string title = Properties.Resources.sub_SheZhi_CaiPing_cailei;
            CommonClass.myLabel lb_title = new CommonClass.myLabel();
            lb_title.setText(title);

            CommonClass.ctlLayout.setParent(this.cailei_title_pl, lb_title);
            CommonClass.ctlLayout.setWidth(lb_title, CommonClass.layoutStyle.FIll_PARENT);
            CommonClass.ctlLayout.setHeight(lb_title, CommonClass.layoutStyle.FIll_PARENT);
        }

        /// <summary>
        /// 菜类
        /// </summary>
        private void loadCaiLei()
        {
            // The tree is emptied before the query, so after a load error or an empty result it
            // shows nothing rather than the designer placeholders or the previous categories.
            this.tv_foodtypes.Nodes.Clear();

            List<LitJson.JsonData> foodtypes = new List<LitJson.JsonData>();
            // Both filters are empty strings. A negative result means the load failed and zero
            // means there are no categories; only a positive result goes on to build the tree.
            int rel = processor.getFoodType("", "", ref foodtypes);
            if (0 > rel)
            {
                MessageBox.Show(this, Properties.Resources.caiping_detail_ccb_foodtype_Click_caileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == rel)
            {
                return;
            }
            // Entries are handled in list order: layer "1" becomes a root node, layer "2" becomes
            // a child of a root, and any other layer value is skipped. The whole JsonData is kept
            // in each node's Tag, which the modify and delete actions read back.
            foreach (LitJson.JsonData foodtype in foodtypes)
            {
                if ("1" == foodtype["layer"].ToString())
                {
                    TreeNode lvl1 = new TreeNode(foodtype["sjclName"].ToString());
                    lvl1.Tag = foodtype;
                    this.tv_foodtypes.Nodes.Add(lvl1);
                }
                else if ("2" == foodtype["layer"].ToString())
                {
                    // A level-2 entry is attached to the first root whose sjclId equals its
                    // sjdlId. If no such root has been added yet, because the parent comes later
                    // in the list or is absent, the entry is not shown.
                    foreach (TreeNode tn in this.tv_foodtypes.Nodes)
                    {
                        LitJson.JsonData jdata = (LitJson.JsonData)tn.Tag;
                        if (jdata["sjclId"].ToString() == foodtype["sjdlId"].ToString())
                        {
                            TreeNode lvl2 = new TreeNode(foodtype["sjclName"].ToString());
                            lvl2.Tag = foodtype;
                            tn.Nodes.Add(lvl2);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 页面初始化	菜类操作
        /// </summary>
        private void loadCaiLeiWork()
        {

            // Button size comes from the work panel: h is the panel height less a gap of
            // getLength(4) at top and bottom, and w is twice h. For example, if getLength returned
            // 4, the designer's 40-pixel panel gives h = 40 - 8 = 32 and w = 64.
            int g = 4;
            int hg = CommonClass.ctlLayout.getLength(g);
            int h = cailei_work_pl.Height - hg * 2;
            int w = h * 2;

            // The order of these names fixes each button's index, which caileiwork_Click maps as 0
            // to addFoodTypeLvl1, 1 to addFoodTypeLvl2, 2 to modifyFoodType and 3 to delFoodType;
            // reordering one side without the other changes what each button does.
            string[] btnnames = new string[]
            {

                Properties.Resources.sub_SheZhi_CaiPing_tianjiacaileiyi,
                Properties.Resources.sub_SheZhi_CaiPing_tianjiacaileier,
                Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai,
                Properties.Resources.sub_HuiYuan_huiyuanleixing_shanchu
            };

            List<Control> btns = new List<Control>();
            for (int i = 0; i < btnnames.Length; i++)
            {
                CommonClass.myLabel lb = new CommonClass.myLabel();
                // The index is stored boxed as an int, and the click handler unboxes it with an
                // (int) cast.
                lb.Tag = i;
                lb.setText(btnnames[i]);
                lb.setWidth(w);
                lb.setHeight(h);

                lb.Click += new EventHandler(caileiwork_Click);

                btns.Add(lb);
            }

            appFunction.resetBtnsBg(-1, btns,
               Properties.Resources.btn_gray,
                Properties.Resources.btn_gray_down,
                Properties.Resources.btn_gray_cover);

            CommonClass.ctlLayout.loadctls(cailei_work_pl, btns, hg, CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        /// <summary>
        /// 页面初始化	菜品标识
        /// </summary>
        private void loadCaiPingTitle()
        {
            // As with the category title, clearing first stops repeated loads from adding
            // duplicate labels.
            this.caiping_title_pl.Controls.Clear();

            string title = Properties.Resources.sub_SheZhi_CaiPing_caipin;
            CommonClass.myLabel lb_title = new CommonClass.myLabel();
            lb_title.setText(title);

            CommonClass.ctlLayout.setParent(this.caiping_title_pl, lb_title);
            CommonClass.ctlLayout.setWidth(lb_title, CommonClass.layoutStyle.FIll_PARENT);
            CommonClass.ctlLayout.setHeight(lb_title, CommonClass.layoutStyle.FIll_PARENT);
        }

        /// <summary>
        /// 页面初始化	菜品标识清单
        /// </summary>
        private void loadCaiPing()
        {
            // ReadOnly blocks in-grid edits, so dish changes go only through the add and modify
            // dialogs.
            dgv_caiping_items.ReadOnly = true;
            dgv_caiping_items.BackgroundColor = Color.White;
            dgv_caiping_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With no new-row placeholder and MultiSelect off, CurrentRow, when set, is a single
            // data row, which the modify and delete handlers depend on.
            dgv_caiping_items.AllowUserToAddRows = false;
            dgv_caiping_items.AllowUserToDeleteRows = false;
            // Users may drag columns into a new order; the handlers read cells by column name, so
            // reordering does not change which values they get.
            dgv_caiping_items.AllowUserToOrderColumns = true;
            dgv_caiping_items.MultiSelect = false;
            dgv_caiping_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv_caiping_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_caiping_items.Dock = DockStyle.Fill;
            dgv_caiping_items.Location = new Point(0, 0);
            dgv_caiping_items.RowTemplate.Height = 23;
            dgv_caiping_items.TabIndex = 0;

            // The grid fills caiping_pl, the upper part of the right-hand split.
            this.caiping_pl.Controls.Add(this.dgv_caiping_items);

            // The grid is filled only after it is configured and placed in its panel.
            loadDgv_caiping_items();
        }

        /// <summary>
        /// 页面初始化	菜品标识操作
        /// </summary>
        private void loadCaiPingWork()
        {

            // Same sizing as loadCaiLeiWork, but based on the dish work panel's height, which is
            // 39 in the designer.
            int g = 4;
            int hg = CommonClass.ctlLayout.getLength(g);
            int h = caiping_work_pl.Height - hg * 2;
            int w = h * 2;

            // Three buttons whose indexes 0, 1 and 2 caipingwork_Click maps to add, modify and
            // delete; the modify and delete labels reuse the same resource strings as the category
            // buttons.
            string[] btnnames = new string[]
            {

                Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia,
                Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai,
                Properties.Resources.sub_HuiYuan_huiyuanleixing_shanchu
            };

            List<Control> btns = new List<Control>();
            for (int i = 0; i < btnnames.Length; i++)
            {
                CommonClass.myLabel lb = new CommonClass.myLabel();
                lb.Tag = i;
                lb.setText(btnnames[i]);
                lb.setWidth(w);
                lb.setHeight(h);

                lb.Click += new EventHandler(caipingwork_Click);

                btns.Add(lb);
            }

            appFunction.resetBtnsBg(-1, btns,
               Properties.Resources.btn_gray,
                Properties.Resources.btn_gray_down,
                Properties.Resources.btn_gray_cover);

            CommonClass.ctlLayout.loadctls(caiping_work_pl, btns, hg, CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        /// <summary>
        /// 菜类操作按钮单击事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void caileiwork_Click(object sender, EventArgs e)
        {
            // Recovers the index that loadCaiLeiWork stored in Tag; an index outside 0 to 3 does
            // nothing.
            int i = (int)((Control)sender).Tag;

            if (0 == i)
            {
                addFoodTypeLvl1();
            }
            else if (1 == i)
            {
                addFoodTypeLvl2();
            }
            else if (2 == i)
            {
                // Modify and delete both need a selected node; without one a message is shown and
                // nothing else happens.
                TreeNode tn = this.tv_foodtypes.SelectedNode;
                if (null == tn)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caileiwork_Click_xuanzecailei);
                    return;
                }

                modifyFoodType((LitJson.JsonData)tn.Tag);
            }
            else if (3 == i)
            {
                TreeNode tn = this.tv_foodtypes.SelectedNode;
                if (null == tn)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caileiwork_Click_xuanzecaileishanchu);
                    return;
                }

                // Only the category's sjclId is sent for deletion; delFoodType decides from
                // processor's return codes what else to remove.
                delFoodType(((LitJson.JsonData)tn.Tag)["sjclId"].ToString());
            }
        }

        /// <summary>
        /// 菜类的文本框失去焦点事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void tb_LostFocus(object sender, EventArgs e)
        {
            // Ends an in-place category edit when the text box loses focus.
            treeNodeEndEdit((TextBox)sender);
        }

        /// <summary>
        /// 菜品操作按钮单击事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void caipingwork_Click(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;

            if (0 == i)
            {
                // A new, empty food object starts the add dialog.
                addFood(new food());
            }
            else if (1 == i)
            {
                // The null check and the negative-index check both lead to the same message;
                // either one means no dish row is current.
                if (null == dgv_caiping_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinxiugai);
                    return;
                }
                if (0 > dgv_caiping_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinxiugai);
                    return;
                }

                // Rebuilds the dish from the current row by column name, in the order the food
                // constructor takes its seventeen values. Hidden columns still hold their values,
                // which is why loadDgv_caiping_items hides them instead of removing them. A DBNull
                // cell becomes an empty string through ToString.
                modifyFood(new food(
                    dgv_caiping_items["sjcpId", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //sjcpId,
                    dgv_caiping_items["sjcpCode", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //sjcpCode
                     dgv_caiping_items["sjcpName", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //sjcpName
                     dgv_caiping_items["costPrice", dgv_caiping_items.CurrentRow.Index].Value.ToString(), // costPrice
                     dgv_caiping_items["price", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //price,
                     dgv_caiping_items["unit", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //unit
                     dgv_caiping_items["brevityCode", dgv_caiping_items.CurrentRow.Index].Value.ToString(), // brevityCode
                    dgv_caiping_items["sjclId", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //sjclId,
                     dgv_caiping_items["sjclName", dgv_caiping_items.CurrentRow.Index].Value.ToString(), // sjclName
                     dgv_caiping_items["isDiscount", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //isDiscount
                     dgv_caiping_items["sjcpState", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //sjcpState
                     dgv_caiping_items["required", dgv_caiping_items.CurrentRow.Index].Value.ToString(), // required
                     dgv_caiping_items["modifiNum", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //modifiNum,
                     dgv_caiping_items["modifiPrice", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //modifiPrice
                     dgv_caiping_items["Note", dgv_caiping_items.CurrentRow.Index].Value.ToString(), // Note
                     dgv_caiping_items["picPath", dgv_caiping_items.CurrentRow.Index].Value.ToString(), //picPath
                     dgv_caiping_items["checkdate", dgv_caiping_items.CurrentRow.Index].Value.ToString() // checkdate
                    ));
            }
            else if (2 == i)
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

                // Only the hidden sjcpId of the current row is needed to delete the dish.
                delFood(dgv_caiping_items["sjcpId", dgv_caiping_items.CurrentRow.Index].Value.ToString());
            }
        }

        /// <summary>
        /// 树节点编辑结束回调
        /// </summary>
        /// <param name="tb">发生编辑的文本框</param>
        private void treeNodeEndEdit(TextBox tb)
        {
            // Copies the typed text into the node held in edit_treenode and removes the text box
            // from cailei_pl, so the node is visible again.
            this.edit_treenode.Text = tb.Text;
            this.cailei_pl.Controls.Remove(tb);
        }

        /// <summary>
        /// 添加1级菜类
        /// </summary>
        private void addFoodTypeLvl1()
        {
            // A new level-1 category is created with layer "1" and empty fields. The tree is
            // reloaded only when load_dlg returns 1; any other result leaves it as it was.
            if (1 != dlg_TMPL2.load_dlg(this, new cailei_detail(foodtype.create("", "", "", "", "1", false, ""), 1, false), Properties.Resources.sub_SheZhi_CaiPing_tianjiacaileiyi))
            {
                return;
            }

            loadCaiLei();
        }

        /// <summary>
        /// 添加2级菜类
        /// </summary>
        private void addFoodTypeLvl2()
        {
            // Same as the level-1 add, but with layer "2" and true as the last dialog argument,
            // the same flag that modifyFoodType passes for a second-level category.
            if (1 != dlg_TMPL2.load_dlg(this, new cailei_detail(foodtype.create("", "", "", "", "2", false, ""), 1, true), Properties.Resources.sub_SheZhi_CaiPing_tianjiacaileier))
            {
                return;
            }

            loadCaiLei();
        }

        /// <summary>
        /// 修改菜类
        /// </summary>
        /// <param name="tmp">要修改的菜类</param>
        private void modifyFoodType(LitJson.JsonData tmp)
        {
            // Any layer other than "1" counts as second level, so the dialog gets true for it.
            bool lvl2 = false;
            if ("1" != tmp["layer"].ToString())
            {
                lvl2 = true;
            }
            // Mode 2 is passed here, while both add actions pass 1.
            if (1 != dlg_TMPL2.load_dlg(this, new cailei_detail(tmp, 2, lvl2), Properties.Resources.sub_SheZhi_CaiPing_xiugaicailei))
            {
                return;
            }

            loadCaiLei();
        }

        /// <summary>
        /// 删除菜类
        /// </summary>
        /// <param name="sjclId">要删除的菜类</param>
        private void delFoodType(string sjclId)
        {
            // Deletion starts with flag "0". The codes are handled as follows: negative means
            // failure, 2 means success, and 3 and 4 each ask the user before going further. Any
            // other value just reloads the tree.
            int rel = processor.delFoodType(sjclId, "0");
            if (0 > rel)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // For code 3 the user is asked with the _bunengshancaileiyi message; on Yes the delete
            // is retried with flag "1". On No, control reaches the final loadCaiLei.
            if (3 == rel)
            {
                if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaileiyi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    rel = processor.delFoodType(sjclId, "1");
                    if (0 > rel)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    // Code 4 on the retry asks again with the _bunengshancaileier message. On Yes,
                    // the dishes of this category are deleted by passing sjclId as the second
                    // argument of processor.delFood.
                    if (4 == rel)
                    {
                        if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaileier, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                        {
                            rel = processor.delFood("", sjclId);
                            if (0 > rel)
                            {
                                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                return;
                            }
                            // Code 3 from delFood stops the chain with a message and leaves both
                            // the tree and the grid unchanged.
                            if (3 == rel)
                            {
                                MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaipin, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                return;
                            }
                            // After the dishes are removed, the category deletes are repeated in
                            // order, flag "1" then flag "0", each needing code 2 before the next.
                            // For example, codes 3, 4, 2, 2, 2 in turn delete the dishes and then
                            // the category, show three success messages, and reload the tree and
                            // the grid.
                            if (2 == rel)
                            {
                                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                                rel = processor.delFoodType(sjclId, "1");
                                if (2 == rel)
                                {
                                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                                    rel = processor.delFoodType(sjclId, "0");
                                    if (2 == rel)
                                    {
                                        MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                    }
                                    loadCaiLei();
                                }
                                else
                                {
                                    MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                                }
                                // The grid is reloaded whenever delFood returned 2, even if a
                                // later category delete did not return 2, because dishes may
                                // already have been removed.
                                loadDgv_caiping_items();
                            }
                        }
                        // Returning here skips the final loadCaiLei for every outcome of this
                        // code-4 branch, including No.
                        return;
                    }
                    // Code 2 on the retry is followed by the flag "0" delete; the tree is reloaded
                    // here and again by the final loadCaiLei.
                    if (2 == rel)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        rel = processor.delFoodType(sjclId, "0");
                        if (2 == rel)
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
            else if (4 == rel)
            {
                // Code 4 from the first call goes straight to the dish question and skips the flag
                // "1" step.
                if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaileier, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    rel = processor.delFood("", sjclId);
                    if (0 > rel)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    if (3 == rel)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaipin, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    if (2 == rel)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);

                        // After the dishes are deleted only the flag "0" delete follows. The tree
                        // reloads just when it returns 2, while the grid reloads in both cases.
                        rel = processor.delFoodType(sjclId, "0");
                        if (2 == rel)
                        {
                            MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                            loadCaiLei();
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }
                        loadDgv_caiping_items();
                    }
                }
                // Every path of this branch ends here without the final reload.
                return;
            }
            else if (2 == rel)
            {
                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            // Reached after code 2, after code 3 unless one of its inner steps returned, and for
            // any non-negative code the chain does not name.
            loadCaiLei();
        }

        /// <summary>
        /// 添加菜品
        /// </summary>
        /// <param name="tmp">要添加的菜品</param>
        private void addFood(food tmp)
        {
            // caiping_detail gets mode 1 here and mode 2 in modifyFood; the grid reloads only when
            // the dialog returns 1.
            if (1 != dlg_TMPL2.load_dlg(this, new caiping_detail(tmp, 1), Properties.Resources.sub_SheZhe_CaiPing_tianjiacaipin))
            {
                return;
            }

            loadDgv_caiping_items();
        }

        /// <summary>
        /// 修改菜品
        /// </summary>
        /// <param name="tmp">要修改的菜品</param>
        private void modifyFood(food tmp)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new caiping_detail(tmp, 2), Properties.Resources.sub_SheZhe_CaiPing_xiugaicaipin))
            {
                return;
            }

            loadDgv_caiping_items();
        }

        /// <summary>
        /// 删除菜品
        /// </summary>
        /// <param name="sjcpId">要删除的菜品</param>
        private void delFood(string sjcpId)
        {
            // Here the dish id goes first and the second argument is empty, whereas delFoodType
            // passes an empty first argument and the category id second.
            int rel = processor.delFood(sjcpId, "");
            if (0 > rel)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // Code 3 shows the _bunengshancaipin message and returns without reloading; code 2
            // shows success; other non-negative codes reload without a message.
            if (3 == rel)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_CaiPing_delFoodType_bunengshancaipin, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (2 == rel)
            {
                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            loadDgv_caiping_items();
        }

        /// <summary>
        /// 菜品加载
        /// </summary>
        private void loadDgv_caiping_items()
        {
            DataTable dtFoods = new DataTable();
            // All five filters are empty strings. A negative code shows a load error and leaves
            // the grid's previous contents in place, since DataSource is not touched.
            int rel = processor.getFood("", "", "", "", "", ref dtFoods);
            if (0 > rel)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // On 0 the DataSource is cleared, so the grid shows no rows. For example, after the
            // last dish is deleted, the grid becomes empty.
            if (0 == rel)
            {
                dgv_caiping_items.DataSource = null;
                return;
            }

            // Binding a DataTable generates one grid column per table column, named after it, and
            // the name lookups below and in caipingwork_Click depend on this.
            dgv_caiping_items.DataSource = dtFoods;

            // Columns used only as keys or by the modify dialog are hidden, not removed, so their
            // cells can still be read. Columns[name] returns null for an unknown name, so each
            // name here must exist in the table or the line throws.
            dgv_caiping_items.Columns["sjcpId"].Visible = false;
            dgv_caiping_items.Columns["sjclId"].Visible = false;
            dgv_caiping_items.Columns["isDiscount"].Visible = false;
            dgv_caiping_items.Columns["modifiNum"].Visible = false;
            dgv_caiping_items.Columns["modifiPrice"].Visible = false;
            dgv_caiping_items.Columns["required"].Visible = false;
            dgv_caiping_items.Columns["picPath"].Visible = false;
            dgv_caiping_items.Columns["Note"].Visible = false;
            dgv_caiping_items.Columns["checkdate"].Visible = false;

            //更改列名
            dgv_caiping_items.Columns["sjclName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_suoshucailei;
            // The visible columns get their headers from resource strings.
            dgv_caiping_items.Columns["sjcpCode"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinbianhao;
            dgv_caiping_items.Columns["sjcpName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_caipinming;
            dgv_caiping_items.Columns["brevityCode"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinjianma;
            dgv_caiping_items.Columns["costPrice"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben;
            dgv_caiping_items.Columns["price"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
            dgv_caiping_items.Columns["unit"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
            dgv_caiping_items.Columns["sjcpState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
        }
    }
}
