/*
 * Builds a two-tab settings panel when the control loads. One tab lists users in a read-only grid
 * with add, delete and modify buttons. The other lists roles as buttons on the left and a checkbox
 * tree of rights on the right. Reads and writes go through processor calls whose integer result
 * picks the outcome: -1 gets one message box, other failures get another, and writes count 2 as
 * success before the grid or role list is reloaded. loadGroup must run before loadRight, because
 * it fills group_btn_lst and current_groupitem, which the role buttons, the tree and save all
 * share. The tree accepts check changes only while isNodeCheckedChangging is raised, and each
 * toggle by the user saves every checked right of the selected role in one call.
 */
namespace evdarix
{
    #region using

    using CommonClass;
    using LitJson;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion using

    public class sub_shezhi_user_v2 : UserControl
    {
        /// <summary>
        /// Only the bare control and its Load hook are set up here. Every child control is created
        /// later, in loadControls, when Load fires.
        /// </summary>
        public sub_shezhi_user_v2()
        {
            this.InitializeComponent();
        }

        #region member

        /// <summary>
        /// Designer container that Dispose releases. Nothing in this class adds to it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Serves both as the tab captions passed to addTabPage and as the name used to select the
        /// first tab when no tab is selected yet.
        /// </summary>
        private string[] tabnames = { "用户管理", "角色权限分配" };

        #region tabpageitem1:

        /// <summary>
        /// 用户
        /// </summary>
        private DataGridView dgv_user_items = new DataGridView();

        #endregion tabpageitem1:

        #region tabpageitem2:

        //left:
        private List<JsonData> grouprights_lst = new List<JsonData>();

        /// <summary>
        /// Holds only the role buttons, in the same order as the role list, so a button's Name (its
        /// index) is also its position here. The spacer and delete labels drawn beside each role
        /// are not added.
        /// </summary>
        private List<Control> group_btn_lst = new List<Control>();
        /// <summary>
        /// Index of the selected role in group_btn_lst. It stays -1 until loadGroup finds at least
        /// one role, and loadRight and save do nothing while it is negative.
        /// </summary>
        private int current_groupitem = -1;

        //right:
        /// <summary>
        /// 判断当前节点被点击，打勾，还是程序加载，打勾
        /// </summary>
        private bool isNodeCheckedChangging;

        #endregion tabpageitem2:

        /// <summary>
        /// Created in loadControls, not in InitializeComponent, so these fields are null until the
        /// Load event has run.
        /// </summary>
        private myTabControl tc_content;
        private Panel user_pl;
        private Panel user_work_pl;
        private Panel group_pl;
        private Panel right_pl;
        private TreeView tv_rights;

        #endregion member

        #region load

        /// <summary>
        /// The whole UI is built here rather than in the constructor. At this point the control has
        /// a parent, and the layout values from fr_TEMPLE_SheZhi and ctlLayout can be applied.
        /// </summary>
        private void sub_shezhi_user_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        #endregion load

        #region function:

        #region UI:

        /// <summary>
        /// 加载控件
        /// </summary>
        private void loadControls()
        {
            // Margin used around the whole control and again around the rights panel on the second
            // tab. The control is shrunk by twice this value so it sits inset on every side of the
            // content area.
            int offset = ctlLayout.getLength(10);
            this.Width = this.Width = fr_TEMPLE_SheZhi.CONTENT_WIDTH - offset * 2;
            this.Height = fr_TEMPLE_SheZhi.CONTENT_HEIGHT - offset * 2;
            this.Top = offset;
            this.Left = offset;
            this.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;

            // Height of the header and button strip on the user tab. It is used three times: for
            // the grid's column header height, for the height of the button strip, and subtracted
            // from the grid panel so the strip fits below it.
            int work_height = ctlLayout.getLength(35);
            // The tab control takes this control's full size, so it must be created after Width
            // and Height have been set above.
            this.tc_content = new myTabControl(this.Width, this.Height, Properties.Resources.tabpage_item, Properties.Resources.tabpage_item_down);
            this.Controls.Add(this.tc_content);
            this.tc_content.Top = 0;
            this.tc_content.Left = 0;

            #region panel1:

            // One panel per tab, in the same order as tabnames. addTabPage pairs captions with
            // panels by position.
            List<Control> tabcontrol_lst = new List<Control>();
            Panel pl_tab1 = new Panel();
            tabcontrol_lst.Add(pl_tab1);
            pl_tab1.Width = this.tc_content.getContentSize().Width;
            pl_tab1.Height = this.tc_content.getContentSize().Height;
            pl_tab1.Left = 0;
            pl_tab1.Top = 0;

            this.user_pl = new Panel();
            pl_tab1.Controls.Add(this.user_pl);
            this.user_pl.Width = this.user_pl.Parent.Width;
            // The grid panel leaves work_height free at the bottom. user_work_pl is then placed at
            // user_pl.Bottom so the two panels together fill the tab.
            this.user_pl.Height = this.user_pl.Parent.Height - work_height;
            this.user_pl.Top = 0;
            this.user_pl.Left = 0;
            this.dgv_user_items = new DataGridView();
            this.user_pl.Controls.Add(this.dgv_user_items);
            this.dgv_user_items.Width = this.user_pl.Width;
            this.dgv_user_items.Height = this.user_pl.Height;
            this.dgv_user_items.Top = 0;
            this.dgv_user_items.Left = 0;
            this.dgv_user_items.ColumnHeadersHeight = work_height;

            this.user_work_pl = new Panel();
            pl_tab1.Controls.Add(this.user_work_pl);
            this.user_work_pl.Width = this.user_work_pl.Parent.Width;
            this.user_work_pl.Height = work_height;
            this.user_work_pl.Top = this.user_pl.Bottom;
            this.user_work_pl.Left = 0;
            this.user_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            this.user_work_pl.BackgroundImageLayout = ImageLayout.Stretch;
            #endregion panel1:

            #region panel2:

            Panel pl_tab2 = new Panel();
            tabcontrol_lst.Add(pl_tab2);
            pl_tab2.Width = this.tc_content.getContentSize().Width;
            pl_tab2.Height = this.tc_content.getContentSize().Height;
            pl_tab2.Left = 0;
            pl_tab2.Top = 0;

            this.group_pl = new Panel();
            pl_tab2.Controls.Add(this.group_pl);
            // The role column on the left has a fixed width. The rights panel takes whatever width
            // is left.
            this.group_pl.Width = ctlLayout.getLength(210);
            this.group_pl.Height = this.group_pl.Parent.Height;
            this.group_pl.Top = 0;
            this.group_pl.Left = 0;

            this.right_pl = new Panel();
            pl_tab2.Controls.Add(this.right_pl);
            // With a tab width of 800, a role column of 210 and an offset of 10, the panel is 570
            // wide and starts at 220. Its right edge is therefore at 790, leaving the same
            // 10-pixel gap on the right as on the left.
            this.right_pl.Width = this.right_pl.Parent.Width - this.group_pl.Width - offset * 2;
            this.right_pl.Height = this.right_pl.Parent.Height - offset * 2;
            this.right_pl.Top = offset;
            this.right_pl.Left = this.group_pl.Right + offset;
            this.tv_rights = new TreeView();
            this.right_pl.Controls.Add(this.tv_rights);
            // Checkboxes are needed because tv_rights_NodeMouseClick toggles Checked and
            // saveAllNodes reads it.
            this.tv_rights.CheckBoxes = true;
            this.tv_rights.Width = this.right_pl.Width;
            this.tv_rights.Height = this.right_pl.Height;
            this.tv_rights.Top = 0;
            this.tv_rights.Left = 0;

            #endregion panel2:

            // The tab pages must be added before a tab can be selected below.
            this.tc_content.addTabPage(this.tabnames, tabcontrol_lst);

            // With no tab selected yet, the first caption is chosen. Otherwise the current
            // selection is clicked again, so its page is shown after the pages were just added.
            if (0 >= this.tc_content.currentSelectedTabPageName.Length)
            {
                this.tc_content.tabpageClicked(this.tabnames[0]);
            }
            else
            {
                this.tc_content.tabpageClicked(this.tc_content.currentSelectedTabPageName);
            }

            // Order matters. loadGroup sets current_groupitem and fills group_btn_lst, and
            // loadRight reads both. If no role was loaded, the index is still -1 and loadRight
            // returns at once.
            this.loadUser();
            this.loadUserWork();
            this.loadGroup();
            this.loadRight(this.current_groupitem);
        }

        /// <summary>
        /// 加载"用户管理"
        /// </summary>
        private void loadUser()
        {
            // The grid is display-only, with one row selected at a time, because userwork_Click
            // reads the values of CurrentRow to build the user it acts on.
            this.dgv_user_items.ScrollBars = ScrollBars.Vertical;
            this.dgv_user_items.ReadOnly = true;
            this.dgv_user_items.BackgroundColor = Color.White;
            this.dgv_user_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_user_items.AllowUserToAddRows = false;
            this.dgv_user_items.AllowUserToDeleteRows = false;
            this.dgv_user_items.AllowUserToOrderColumns = true;
            this.dgv_user_items.MultiSelect = false;
            this.dgv_user_items.Location = new Point(0, 0);
            this.dgv_user_items.RowTemplate.Height = 23;
            this.dgv_user_items.TabIndex = 0;
            this.dgv_user_items.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dgv_user_items.GridColor = Color.FromArgb(205, 205, 205);//205,205,205
            // Events are hooked before loadDgv_user_items sets DataSource. The first load
            // therefore already goes through dgv_user_items_DataSourceChanged.
            this.dgv_user_items.Paint += new PaintEventHandler(dgv_user_items_Paint);
            this.dgv_user_items.DataSourceChanged += new EventHandler(dgv_user_items_DataSourceChanged);

            this.loadDgv_user_items();
        }

        private void dgv_user_items_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is one pixel smaller than the grid in each direction, so its right and
            // bottom lines land inside the client area and stay visible.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205), 1), new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));
        }

        /// <summary>
        /// 加载"用户管理"的动作栏
        /// </summary>
        private void loadUserWork()
        {
            // Clearing first lets this method run again without stacking duplicate buttons.
            this.user_work_pl.Controls.Clear();
            int margin = ctlLayout.getLength(4);

            //size:////////////////////////////////////////////////////////////////////////////////////////
            int height = user_work_pl.Height;
            // Each button is square, with a side equal to the strip height.
            int width = height;

            int i = 0;
            //btn_add://///////////////////////////////////////////////////////////////////////////////////
            myLabel lb_add = new myLabel();
            // The Tag values 0, 1 and 2 are what userwork_Click switches on. Add, delete and
            // modify are taken in that order.
            lb_add.Tag = i++;
            lb_add.setWidth(width);
            lb_add.setHeight(height);
            lb_add.Top = 0;
            lb_add.Left = 0;
            lb_add.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            lb_add.Click += new EventHandler(userwork_Click);
            user_work_pl.Controls.Add(lb_add);

            //btn_delete://///////////////////////////////////////////////////////////////////////////////
            lb_add = new myLabel();
            lb_add.Tag = i++;
            lb_add.setWidth(width);
            lb_add.setHeight(height);
            lb_add.Top = 0;
            // The last control added is the add button, so delete is placed right after it. Modify
            // is placed against the strip's right edge instead.
            lb_add.Left = user_work_pl.Controls[user_work_pl.Controls.Count - 1].Right;
            lb_add.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            lb_add.Click += new EventHandler(userwork_Click);
            user_work_pl.Controls.Add(lb_add);

            //btn_modify://///////////////////////////////////////////////////////////////////////////////
            lb_add = new myLabel();
            lb_add.Tag = i++;
            lb_add.setWidth(width);
            lb_add.setHeight(height);
            lb_add.Top = 0;
            lb_add.Left = user_work_pl.Width - width;
            lb_add.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            lb_add.Click += new EventHandler(userwork_Click);
            user_work_pl.Controls.Add(lb_add);
        }

        /// <summary>
        /// 加载"左边，栏目"
        /// </summary>
        private void loadGroup()
        {
            // Rebuilding the column from scratch lets add and delete reuse this method to show the
            // new role list.
            this.group_pl.Controls.Clear();
            int offset_top = ctlLayout.getLength(15);
            int offset_left = ctlLayout.getLength(20);
            int width = ctlLayout.getLength(120);
            int height = ctlLayout.getLength(30);
            int width_item = ctlLayout.getLength(24);
            int height_item = ctlLayout.getLength(24);
            int margin = ctlLayout.getLength(4);

            //获取所有的栏目类型:
            List<JsonData> usertypes_lst = new List<JsonData>();
            // An empty string asks for the full list of roles. delUser passes a user id in the
            // same argument.
            int rt = processor.getUserTypes("", ref usertypes_lst);
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 > rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_right_loadGroup_juesejiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // With a result of 0, nothing is drawn: no role buttons and no add button.
            // group_btn_lst and current_groupitem also keep their earlier contents.
            if (0 == rt)
            {
                return;
            }

            int i = 0;
            this.group_btn_lst.Clear();

            //栏目按钮:
            for (; i < usertypes_lst.Count; i++)
            {
                myLabel btn_item = new myLabel();
                // Each role's JsonData is kept in the button's Tag. loadRight, save and
                // group_btn_del_Click read its groupID from there.
                btn_item.setText(usertypes_lst[i]["groupName"].ToString());
                btn_item.Tag = usertypes_lst[i];
                btn_item.Name = i.ToString();
                btn_item.Width = width;
                btn_item.Height = height;
                btn_item.Left = offset_left;
                // If getLength returned 30 for the height and 15 for the offset, the buttons would
                // sit at tops 15, 60 and 105 for i = 0, 1 and 2. Each button is one height plus
                // one gap below the one before it.
                btn_item.Top = btn_item.Height * i + offset_top * (i + 1);
                btn_item.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
                btn_item.Click += new EventHandler(gruopitem_Click);
                this.group_pl.Controls.Add(btn_item);
                this.group_btn_lst.Add(btn_item);

                // Each reload selects the first role again and draws it with the pressed image.
                // After an add or a delete, the rights tree therefore shows the first role.
                if (0 == i)
                {
                    this.current_groupitem = 0;
                    btn_item.setBg(Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
                }

                // This label has no image or handler. Its position alone puts the delete button
                // one item width, plus margins, to the right of the role button.
                myLabel btn_minus = new myLabel();
                btn_minus.Width = width_item;
                btn_minus.Height = height_item;
                // The small label is centered vertically on its role button. A 30-pixel button and
                // a 24-pixel label give an offset of (30 - 24) / 2 = 3.
                btn_minus.Top = btn_item.Top + (btn_item.Height - btn_minus.Height) / 2;
                btn_minus.Left = btn_item.Right + margin;
                this.group_pl.Controls.Add(btn_minus);

                // The first role gets no delete button, so it cannot be removed from this panel.
                // loadRight also locks its rights.
                if (0 < i)
                {
                    //删除栏目按钮:
                    myLabel btn_group_del = new myLabel();
                    // The delete button carries the same index as its role button, so
                    // group_btn_del_Click can find the role in group_btn_lst.
                    btn_group_del.Name = i.ToString();
                    btn_group_del.Width = width_item;
                    btn_group_del.Height = height_item;
                    btn_group_del.Top = btn_minus.Top;
                    btn_group_del.Left = btn_minus.Right + margin;
                    btn_group_del.setBg(Properties.Resources.fr_close, Properties.Resources.fr_close_down, Properties.Resources.fr_close_cover);
                    btn_group_del.Click += new EventHandler(group_btn_del_Click);
                    this.group_pl.Controls.Add(btn_group_del);
                }
            }

            //新加栏目按钮:
            myLabel btn_new = new myLabel();
            btn_new.setText("+" + Properties.Resources.sub_SheZhi_User_tianjiajuese);
            btn_new.Width = width;
            btn_new.Height = height;
            btn_new.Left = offset_left;
            // Once the loop ends, i equals the number of roles. The add button therefore takes the
            // next free slot under the same spacing formula.
            btn_new.Top = btn_new.Height * i + offset_top * (i + 1);
            btn_new.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_new.Click += new EventHandler(group_btn_add_Click);
            this.group_pl.Controls.Add(btn_new);

            // A hidden text box is placed exactly over the add button and stored in its Tag.
            // group_btn_add_Click swaps the two to let the user type a name in place.
            TextBox tb_new = new TextBox();
            tb_new.Width = btn_new.Width;
            tb_new.Height = btn_new.Height;
            tb_new.Top = btn_new.Top;
            tb_new.Left = btn_new.Left;
            tb_new.Visible = false;
            group_pl.Controls.Add(tb_new);
            btn_new.Tag = tb_new;
        }

        /// <summary>
        /// 栏目按钮被点击
        /// </summary>
        private void gruopitem_Click(object sender, EventArgs e)
        {
            // The button's Name holds its index in group_btn_lst, as set in loadGroup.
            int new_groupitem = int.Parse(((Control)sender).Name);

            ((myLabel)this.group_btn_lst[this.current_groupitem]).setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // The previous button is drawn back with the normal image before the index moves, so
            // exactly one role looks pressed.
            this.current_groupitem = new_groupitem;
            ((myLabel)this.group_btn_lst[this.current_groupitem]).setBg(Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            this.loadRight(this.current_groupitem);
        }

        /// <summary>
        /// 加载"右边"
        /// 分组显示
        /// </summary>
        private void loadRight(int groupitem)
        {
            // A negative index means no role has been loaded, so the tree is left as it is.
            if (0 > groupitem)
            {
                return;
            }
            if (0 == groupitem)
            {
                //admin 拒绝 修改权限
                this.tv_rights.Enabled = false;
            }
            else
            {
                this.tv_rights.Enabled = true;
            }
            // A failed load below leaves no tree, so the previous role's rights cannot be saved
            // to this one.
            this.tv_rights.Nodes.Clear();

            // Every failed load below returns after the tree has been cleared. The role's id is
            // read before any server call.
            string groupid = ((JsonData)this.group_btn_lst[groupitem].Tag)["groupID"].ToString();
            //获取所有权限:
            List<JsonData> rights_lst = new List<JsonData>();
            // A result of -1 gets its own message and other negative results get a load message. A
            // result of 0 is treated as an empty list, so the tree shows only its root.
            int rt = processor.getAllRight(ref rights_lst);
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 > rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_loadRight_quxianjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == rt)
            {
                rights_lst = new List<JsonData>();
            }

            //获取该类型的权限
            List<JsonData> grouprigjts_lst = new List<JsonData>();
            // Only the role id is sent. The two empty strings are passed as they are, and the
            // rights this role already holds come back in grouprigjts_lst.
            rt = processor.getRightsByTypeAndId_V2(groupid, "", "", ref grouprigjts_lst);
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 > rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_loadRight_juesequanxianjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // A result of 0 means the role holds no rights yet. Every node is then built
            // unchecked.
            if (0 == rt)
            {
                grouprigjts_lst = new List<JsonData>();
            }

            //对比
            this.loadRightContent(rights_lst, grouprigjts_lst);
            this.tv_rights.ExpandAll();
            // Each handler is removed before it is added. loadRight runs on every role change, and
            // without the removal each call would add one more copy of the handler.
            this.tv_rights.NodeMouseClick -= new TreeNodeMouseClickEventHandler(tv_rights_NodeMouseClick);
            this.tv_rights.NodeMouseClick += new TreeNodeMouseClickEventHandler(tv_rights_NodeMouseClick);

            this.tv_rights.BeforeCheck -= new TreeViewCancelEventHandler(tv_rights_BeforeCheck);
            this.tv_rights.BeforeCheck += new TreeViewCancelEventHandler(tv_rights_BeforeCheck);
        }

        /// <summary>
        /// 加载区域的内容：用于处理 勾选
        /// </summary>
        /// <param name="rights_js_lst">所有权限</param>
        /// <param name="grouprights_js_lst">本栏目已有权限</param>
        private void loadRightContent(List<JsonData> rights_js_lst, List<JsonData> grouprights_js_lst)
        {
            // The flag is raised for the whole build. tv_rights_BeforeCheck lets the Checked
            // assignments below through only while it is true.
            this.isNodeCheckedChangging = true;
            this.tv_rights.Nodes.Clear();

            // A single root node holds everything. save starts from Nodes[0], so this node must
            // stay first.
            TreeNode tn = new TreeNode(Properties.Resources.fr_XiaoShouShouYing_quanbu);
            tv_rights.Nodes.Add(tn);

            // The rights are grouped by right_type into a second level, with the rights as leaves
            // below it. For example, rights 1 and 2 of type X and right 3 of type Y, where the
            // role holds right 2, give root > X [1, 2 checked] and root > Y [3], with X checked. A
            // type node is checked as soon as one of its rights is held.
            foreach (JsonData item_all in rights_js_lst)
            {
                bool exist = false;

                // A linear search of the role's rights on right_id, done for each right. The ids
                // are compared as strings, so 5 and "5" count as equal.
                foreach (JsonData item_own in grouprights_js_lst)
                {
                    if (item_own["right_id"].ToString() == item_all["right_id"].ToString())
                    {
                        exist = true;
                        break;
                    }
                }

                bool isnew = true;
                // The type node for this right_type is searched among the root's children. If none
                // exists, isnew stays true and one is created below.
                foreach (TreeNode item_tn in tn.Nodes)
                {
                    JsonData j = (JsonData)item_tn.Tag;
                    if (j["right_type"].ToString() == item_all["right_type"].ToString())
                    {
                        TreeNode tnt = new TreeNode(item_all["right_name"].ToString());
                        tnt.Tag = item_all;
                        item_tn.Nodes.Add(tnt);
                        if (exist)
                        {
                            item_tn.Checked = true;
                            tnt.Checked = true;
                        }
                        isnew = false;
                        break;
                    }
                }
                if (isnew)
                {
                    TreeNode temp = new TreeNode(item_all["right_type"].ToString());
                    // The type node shares the JsonData of the first right of its type.
                    // saveAllNodes skips it because it has children.
                    temp.Tag = item_all;
                    tn.Nodes.Add(temp);
                    TreeNode tnt = new TreeNode(item_all["right_name"].ToString());
                    tnt.Tag = item_all;
                    temp.Nodes.Add(tnt);
                    if (exist)
                    {
                        temp.Checked = true;
                        tnt.Checked = true;
                    }
                }
            }
            this.isNodeCheckedChangging = false;
        }

        /// <summary>
        /// 加载完毕用户信息后，与is_current_user一 起处理
        /// </summary>
        private void dgv_user_items_DataSourceChanged(object sender, EventArgs e)
        {
            // Any exception stops the loop and leaves the remaining rows unchanged. A missing
            // userState column or a null cell value would cause one.
            try
            {
                for (int i = 0; i < dgv_user_items.Rows.Count; i++)
                {
                    // The codes "0" and "1" are replaced with the text 正常 and 停用. Other values
                    // stay as they are. delUser compares against 停用, and modify sends this text.
                    if ("0" == dgv_user_items["userState", i].Value.ToString())
                    {
                        dgv_user_items["userState", i].Value = "正常";
                    }
                    else if ("1" == dgv_user_items["userState", i].Value.ToString())
                    {
                        dgv_user_items["userState", i].Value = "停用";
                    }
                }
            }
            catch
            {
                return;
            }
        }

        #endregion UI:

        #region 用户管理:

        /// <summary>
        /// 用户管理
        /// </summary>
        private void userwork_Click(object sender, EventArgs e)
        {
            // The Tag is the index set in loadUserWork: 0 is add, 1 is delete and 2 is modify.
            int index = (int)((Control)sender).Tag;
            if (0 == index)
            {
                addUser();
                return;
            }
            if (2 == index)
            {
                // CurrentRow is null when the grid has no rows, so the user is asked to pick one
                // first.
                if (null == dgv_user_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_userwork_Click_xuanzeyonghuxiugai);
                    return;
                }
                if (0 > dgv_user_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_userwork_Click_xuanzeyonghuxiugai);
                    return;
                }
                // Every column, hidden ones included, is read from the current row by name to
                // build the user passed to the dialog. Each of these columns must exist in the
                // table from getUsers_v2.
                modifyUser(user.create(dgv_user_items["userId", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["loginName", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["password", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["userName", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["sex", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["tel", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["address", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["email", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["entryTime", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["birthDay", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["QQ", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["sina", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["GroupId", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["groupName", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["userState", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["note", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["checkdate", dgv_user_items.CurrentRow.Index].Value.ToString()));
                return;
            }
            if (1 == index)
            {
                if (null == dgv_user_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_userwork_Click_xuanzeyonghushanchu);
                    return;
                }
                if (0 > dgv_user_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_userwork_Click_xuanzeyonghushanchu);
                    return;
                }
                // The same seventeen columns are read as for modify. delUser needs only userId,
                // userState and loginName, but passes the whole record on if it switches the user
                // to 停用.
                delUser(user.create(dgv_user_items["userId", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["loginName", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["password", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["userName", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["sex", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["tel", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["address", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["email", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["entryTime", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["birthDay", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["QQ", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["sina", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["GroupId", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["groupName", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["userState", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["note", dgv_user_items.CurrentRow.Index].Value.ToString(),
                    dgv_user_items["checkdate", dgv_user_items.CurrentRow.Index].Value.ToString()));
                return;
            }
        }

        #endregion 用户管理:

        #region 角色权限分配:

        /// <summary>
        /// 判断当前节点被点击，打勾，还是程序加载，打勾
        /// </summary>
        private void tv_rights_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Every check change is cancelled unless the flag is raised. A click on a checkbox
            // therefore cannot change a node by itself.
            e.Cancel = !this.isNodeCheckedChangging;
            return;
        }

        /// <summary>
        /// A click on a node's row, on the text or on the checkbox, toggles it here under
        /// the raised flag. The built-in toggle from the checkbox is cancelled in BeforeCheck, so
        /// the node changes only through this handler.
        /// </summary>
        private void tv_rights_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicks on the expand/collapse glyph only open or close the node and do not toggle
            // it.
            if (TreeViewHitTestLocations.PlusMinus == this.tv_rights.HitTest(e.Location).Location)
            {
                return;
            }
            //会触发 beforcheck
            this.isNodeCheckedChangging = true;
            //取反
            e.Node.Checked = !e.Node.Checked;
            // The new state is pushed down to every descendant. Ancestors keep whatever state they
            // had.
            this.refreshAllNodes(e.Node);
            // The rights are saved on every toggle while the flag is still raised. The flag is
            // lowered only after the save returns.
            this.save();
            this.isNodeCheckedChangging = false;
        }

        private void save()
        {
            // With no role selected, there is no group id to save under.
            if (0 > this.current_groupitem)
            {
                return;
            }
            string groupid = ((JsonData)this.group_btn_lst[this.current_groupitem].Tag)["groupID"].ToString();
            // grouprights_lst is reused as a scratch list. It is cleared so that only the rights
            // checked now are sent.
            this.grouprights_lst.Clear();
            // The walk starts at the root node made in loadRightContent.
            this.saveAllNodes(groupid, this.tv_rights.Nodes[0]);
            int rt = processor.saveRightsByType_V2(groupid, this.grouprights_lst);
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // Only 2 counts as success. Any other result apart from -1 shows a save failure, but
            // the tree keeps the state the user just set.
            if (2 != rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_save_quanxianbaocunshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
        }

        private void saveAllNodes(string groupid, TreeNode parent)
        {
            // A depth-first walk over the whole tree. Recursion continues below nodes that are
            // unchecked, so a checked leaf under an unchecked type is still collected.
            foreach (TreeNode item_left in parent.Nodes)
            {
                if (item_left.Checked && 0 == item_left.Nodes.Count)
                {
                    JsonData j = (JsonData)item_left.Tag;
                    // Writes into the Tag object itself, so the tree's JsonData keeps the groupID
                    // of the last save. Only rights, the leaf nodes, are collected; a type node
                    // shares its Tag with its first right and is skipped.
                    j["groupID"] = groupid;
                    // right_id is replaced with its string form before the list is sent.
                    j["right_id"] = j["right_id"].ToString();
                    this.grouprights_lst.Add(j);
                }
                this.saveAllNodes(groupid, item_left);
            }
        }

        private void refreshAllNodes(TreeNode parent)
        {
            foreach (TreeNode item in parent.Nodes)
            {
                // The parent's state is copied to every child, recursively. Unchecking a type node
                // therefore unchecks all its rights, and unchecking the root clears the whole
                // tree.
                item.Checked = parent.Checked;
                this.refreshAllNodes(item);
            }
        }

        /// <summary>
        /// 删除栏目类型
        /// </summary>
        private void group_btn_del_Click(object sender, EventArgs e)
        {
            //ask:////////////////////////////////////////////////////
            if (DialogResult.Yes != MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_group_btn_del_Click_shanchujuese, "", MessageBoxButtons.YesNo))
            {
                return;
            }

            // The delete button's Name is the index of its role in group_btn_lst.
            int i = int.Parse(((Control)sender).Name);
            string groupid = ((JsonData)(this.group_btn_lst[i]).Tag)["groupID"].ToString();
            int rt = processor.delUserType(groupid);
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else if (2 != rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_group_btn_del_Click_jueseshanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            // The roles are reloaded whatever the result, so the list matches what processor now
            // returns. Because loadGroup selects the first role again, loadRight then shows that
            // role.
            this.loadGroup();
            this.loadRight(this.current_groupitem);
        }

        /// <summary>
        /// 新加 栏目类型
        /// </summary>
        private void group_btn_add_Click(object sender, EventArgs e)
        {
            ((Control)sender).Visible = false;
            // The text box was stored in the add button's Tag by loadGroup. It is shown in the
            // button's place and pre-filled with a default name, all selected, so typing replaces
            // it.
            TextBox tb_new = (TextBox)((Control)sender).Tag;
            tb_new.Visible = true;
            tb_new.BringToFront();
            tb_new.Text = Properties.Resources.sub_shezhi_user_v2_group_btn_add_Click_xinjuese;
            tb_new.Focus();
            tb_new.SelectAll();
            // Each handler is removed before it is added. The same text box can be opened many
            // times before loadGroup replaces it, and this keeps one copy of each handler.
            tb_new.KeyUp -= new KeyEventHandler(new_group_KeyUp);
            tb_new.KeyUp += new KeyEventHandler(new_group_KeyUp);

            tb_new.Leave -= new EventHandler(new_group_Leave);
            tb_new.Leave += new EventHandler(new_group_Leave);
        }

        /// <summary>
        /// 新加栏目:取消
        /// </summary>
        private void new_group_Leave(object sender, EventArgs e)
        {
            // Leaving the box counts as cancel. An empty name makes add_group just rebuild the
            // column, which brings the add button back.
            this.add_group("");
        }

        /// <summary>
        /// 新加栏目
        /// </summary>
        private void new_group_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter submits the trimmed text and Escape cancels. All other keys are ignored, so
            // typing goes on.
            if (Keys.Enter == e.KeyCode)
            {
                this.add_group(((TextBox)sender).Text.Trim());
                return;
            }
            if (Keys.Escape == e.KeyCode)
            {
                this.add_group("");
                return;
            }
        }

        /// <summary>
        /// 添加 栏目类型
        /// </summary>
        private void add_group(string groupname)
        {
            // A name that is empty or only spaces adds nothing. The column is only rebuilt, which
            // hides the text box again.
            if (0 >= groupname.Trim().Length)
            {
                this.loadGroup();
                this.loadRight(this.current_groupitem);
                return;
            }
            // A new role is created with the status text 正常. A result of 3 has its own message,
            // and any result other than 2 is reported as a failure.
            int rt = processor.addUserType(groupname.Trim(), "正常");
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else if (3 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_add_group_juesemingcunzai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else if (2 != rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_add_group_xinzengjueseshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            // The column is rebuilt on every outcome, so the text box goes away and a new role
            // appears as a button. The first role is selected again.
            this.loadGroup();
            this.loadRight(this.current_groupitem);
        }

        #endregion 角色权限分配:

        #region sql:

        /// <summary>
        /// 加载所有用户信息
        /// </summary>
        private void loadDgv_user_items()
        {
            DataTable dt = new DataTable();
            // A negative result shows a message. A result of 0 leaves the grid with whatever
            // DataSource it had before.
            int rt = processor.getUsers_v2(ref dt);
            if (0 > rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_loadDgv_user_items_yonghujiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == rt)
            {
                return;
            }
            // Setting the source fires dgv_user_items_DataSourceChanged, which rewrites the
            // userState codes before the columns are arranged below.
            this.dgv_user_items.DataSource = dt;

            this.dgv_user_items.RowHeadersVisible = false;
            // These columns stay in the grid although they are hidden, because userwork_Click
            // reads them from the current row.
            this.dgv_user_items.Columns["GroupId"].Visible = false;
            this.dgv_user_items.Columns["checkdate"].Visible = false;
            this.dgv_user_items.Columns["groupName"].Visible = false;
            this.dgv_user_items.Columns["userId"].Visible = false;
            this.dgv_user_items.Columns["password"].Visible = false;
            this.dgv_user_items.Columns["sex"].Visible = false;
            this.dgv_user_items.Columns["address"].Visible = false;
            this.dgv_user_items.Columns["email"].Visible = false;
            this.dgv_user_items.Columns["birthDay"].Visible = false;
            this.dgv_user_items.Columns["sina"].Visible = false;

            this.dgv_user_items.Columns["loginName"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_dengluming;
            this.dgv_user_items.Columns["userName"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_xingming;
            this.dgv_user_items.Columns["tel"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_dianhua;
            this.dgv_user_items.Columns["entryTime"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_ruzhishijian;
            this.dgv_user_items.Columns["QQ"].HeaderText = "QQ";
            this.dgv_user_items.Columns["userState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
            this.dgv_user_items.Columns["note"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;

            // The shares add up to exactly the grid width. A grid 800 wide gives 160, 160, 80, 80,
            // 80, 80 and 160.
            this.dgv_user_items.Columns["loginName"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.2);
            this.dgv_user_items.Columns["userName"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.2);
            this.dgv_user_items.Columns["tel"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.1);
            this.dgv_user_items.Columns["entryTime"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.1);
            this.dgv_user_items.Columns["QQ"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.1);
            this.dgv_user_items.Columns["userState"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.1);
            this.dgv_user_items.Columns["note"].Width = Convert.ToInt32(this.dgv_user_items.Width * 0.2);
        }

        /// <summary>
        ///  添加用户信息
        /// </summary>
        private void addUser()
        {
            // The grid is reloaded only when the dialog returns 1. Any other result leaves it as
            // it was. The argument 1 passed to user_modify_v2 differs from the 2 used by
            // modifyUser.
            if (1 != dlg_TMPL2.load_dlg(this, new user_modify_v2(1), Properties.Resources.sub_SheZhi_User_tianjiayonghu))
            {
                return;
            }
            this.loadDgv_user_items();
        }

        /// <summary>
        ///  修改用户信息
        /// </summary>
        private void modifyUser(JsonData ur)
        {
            if (1 != dlg_TMPL2.load_dlg(this, new user_modify_v2(ur, 2), Properties.Resources.sub_SheZhi_User_xiugaiyonghu))
                return;
            this.loadDgv_user_items();
        }

        /// <summary>
        ///  删除用户信息
        /// </summary>
        private void delUser(JsonData ur)
        {
            // The user whose userId is "1" is refused before any server call.
            if ("1" == ur["userId"].ToString())
            {
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_delUser_bunengshanchu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            int rt = processor.delUser(ur["userId"].ToString());
            if (-1 == rt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai,Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 > rt)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // A result of 3 offers to switch the user to 停用 instead of deleting them. If the row
            // already shows 停用, as set by dgv_user_items_DataSourceChanged, there is nothing to
            // switch, so a message is shown and nothing else happens.
            if (3 == rt)
            {
                if ("停用" == ur["userState"].ToString())
                {
                    MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_delUser_bunengshanchuyonghu);
                    return;
                }
                if (DialogResult.Yes != MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_delUser_shifoutingyong, "", MessageBoxButtons.YesNo))
                {
                    return;
                }

                //get
                List<JsonData> usertype_lst = new List<JsonData>();
                // The user's id is passed as the filter, so only this user's roles come back. They
                // are resent unchanged with the modified user.
                int rt1 = processor.getUserTypes(ur["userId"].ToString(), ref usertype_lst);
                if (-1 == rt1)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai,Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                if (0 > rt1)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_delUser_tingyongshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                if (0 == rt1)
                {
                    usertype_lst = new List<JsonData>();
                }

                //set
                user u = new user();
                // The same JsonData built in userwork_Click is assigned, so setting userState here
                // also changes ur.
                u.userinfo = ur;
                u.userinfo["userState"] = "停用";
                u.usertype_lst = usertype_lst;
                rt = processor.modifyUser(u);
                if (-1 == rt)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai,Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                // Only 2 reaches the success message. Any other result except -1 stops here with a
                // failure message that includes the login name.
                if (2 != rt)
                {
                    MessageBox.Show(this, Properties.Resources.fr_XiaoShouShouYing_yonghu + "[" + u.userinfo["loginName"].ToString() + Properties.Resources.sub_shezhi_user_v2_delUser_shibai);
                    return;
                }
                if (3 == rt)
                {
                    MessageBox.Show(this, Properties.Resources.fr_XiaoShouShouYing_yonghu + "[" + u.userinfo["loginName"].ToString() + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                MessageBox.Show(this, Properties.Resources.fr_XiaoShouShouYing_yonghu + "[" + u.userinfo["loginName"].ToString() + Properties.Resources.sub_shezhi_user_v2_delUser_chenggong);
            }
            else
            {
                // Any result that is not -1, not negative and not 3 takes this branch, including
                // 0.
                MessageBox.Show(this, Properties.Resources.sub_shezhi_user_v2_delUser_yonghushanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            // The grid is reloaded only when the method reaches its end. Every early return above
            // leaves the grid as it was.
            this.loadDgv_user_items();
        }

        #endregion sql:

        #endregion function:

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the Load hook matters here. The size set below is replaced by loadControls, which
        /// sizes the control from the fr_TEMPLE_SheZhi content dimensions.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "sub_shezhi_user_v2";
            this.Size = new Size(274, 203);
            this.Load += new EventHandler(this.sub_shezhi_user_v2_Load);
            this.ResumeLayout(false);
        }

        #endregion designer
    }
}
