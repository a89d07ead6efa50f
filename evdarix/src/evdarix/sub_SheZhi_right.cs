/*
 * A settings panel for editing which rights each role and each user holds. On load it fetches
 * every right from `processor`, builds one tab per `right_type` holding one check box per right,
 * then lists the roles as clickable labels. Picking a role or user fetches that item's rights and
 * ticks the matching boxes. "应用" sends the ticked boxes back for the chosen item. `select_item_id`
 * and `select_item_type` carry the current choice from loading to saving, and the check boxes must
 * be built before any item's rights are shown, because boxes are matched to rights by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using LitJson;
using CommonClass;

namespace evdarix
{
    public partial class sub_SheZhi_right : UserControl
    {
        /// <summary>
        /// Every right returned by `processor.getAllRight`; each entry carries `right_type`,
        /// `right_id` and `right_name`.
        /// </summary>
        private List<JsonData> all_right_lst = new List<JsonData>();//保存所有权限
        /// <summary>
        /// One check box per right, in load order; each box's `Name` holds its `right_id`, which
        /// both refreshing and saving rely on.
        /// </summary>
        private List<CheckBox> all_right_cb_lst = new List<CheckBox>();//存储可编辑按钮

        /// <summary>
        /// Labels in `pl_user` and `pl_group`, in display order; each label's `Tag` is its index in
        /// its own list.
        /// </summary>
        private List<Control> user_lst=new List<Control>();
        private List<Control> group_lst = new List<Control>();
        /// <summary>
        /// The id and the type ("角色" or "用户") whose rights are shown; saving does nothing while
        /// either is empty.
        /// </summary>
        private string select_item_id=string.Empty;
        private string select_item_type = string.Empty;
        /// <summary>
        /// Indexes into `user_lst` and `group_lst` of the highlighted label, or -1 when none is
        /// highlighted.
        /// </summary>
        private int current_select_user_index=-1, current_select_group_index=-1;
        public sub_SheZhi_right()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rights must be loaded first so the check boxes exist when the first role's rights are
        /// applied.
        /// </summary>
        private void init()
        {
            loadAllRight();
            if (tc_userandgroup.SelectedIndex == 0)
            {
                loadGroup();
            }
            else 
            {
                // Setting a different index raises `SelectedIndexChanged`, whose handler loads the
                // roles. Assigning the index it already has raises no event, which is why index 0
                // loads directly.
                tc_userandgroup.SelectedIndex = 0;
            }
        }

        private void loadAllRight()
        {
            // When nothing is returned, no tabs are rebuilt, so the designer's tab stays and
            // `all_right_cb_lst` stays empty.
            int num = processor.getAllRight(ref all_right_lst);
            if (num > 0)
            {
                createAllRightTag(all_right_lst);
            }
        }

        /// <summary>
        /// The selection is stored before the request, so a later save targets this item. A zero
        /// count still refreshes, leaving every box unticked.
        /// </summary>
        private void loadRightByUserOrGroup(string type, string id)
        {
            select_item_id = id;
            select_item_type = type;
            List<JsonData> lst = new List<JsonData>();
            int num = processor.getRightsByTypeAndId(type, id, string.Empty,ref lst);
            if (num >= 0)
            {
                refeshAllRight_cb(lst);
            }
            else 
            {
                // On failure the selection is cleared so "应用" cannot save the previous item's
                // boxes under a failed load; the boxes keep their old state.
                select_item_id = string.Empty;
                select_item_type = string.Empty;
                return;
            }
            if (tc_rights.TabPages.Count > 0)
            {
                tc_rights.SelectTab(0);
            }
        }

        private void sub_SheZhi_right_Load(object sender, EventArgs e)
        {
            init();
        }

        private void tc_userandgroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tc_userandgroup.SelectedIndex < 0)
            {
                return;
            }
            // The selection is cleared before reloading, so if the new list turns out empty,
            // saving stays disabled.
            select_item_id = string.Empty;
            select_item_type = string.Empty;
            if (tc_userandgroup.SelectedIndex == 0)
            {
                loadGroup();
            }
            else if (1 == tc_userandgroup.SelectedIndex) 
            {
                loadUser();
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (select_item_id.Length <= 0 || select_item_type.Length <= 0)
            {
                return;
            }
            // Only ticked boxes are sent, one object each with the right id and the chosen item's
            // id and type.
            List<JsonData> listjs = new List<JsonData>();
            foreach (CheckBox cb in all_right_cb_lst)
            {
                if (cb.Checked)
                {
                    JsonData js = new JsonData();
                    js["right_id"] = cb.Name;
                    js["item_id"] = select_item_id;
                    js["item_type"] = select_item_type;
                    listjs.Add(js);
                }

            }
            int num = processor.saveRightsByTypeAndId(select_item_type, select_item_id, listjs);
            // Only a result of 2 counts as success; any other value reports failure.
            if (2 != num)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_right_btn_save_Click_yingyongshibai);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.sub_Shezhi_printer_dgv_foodtype_CellContentClick_yingyongchenggong);
            }
        }

        /// <summary>
        /// Each tab's `Tag` holds the next free position on that tab. Boxes sit at `Left` 4 and
        /// step down by 24, so three rights of one type land at Y = 4, 28 and 52. Existing tabs,
        /// including the designer's, are removed first.
        /// </summary>
        private void createAllRightTag(List<JsonData> allright)
        {
            int edge = 4;
            int interval = 20;//之间间隔
            tc_rights.TabPages.Clear();
            all_right_cb_lst.Clear();
            foreach (JsonData js in allright)
            {
                string tag = js["right_type"].ToString();
                if (!tc_rights.TabPages.ContainsKey(tag))
                {//没有则增加
                    TabPage tp=new TabPage(tag);
                    // The tab's name is set to the type so `ContainsKey` and the string indexer
                    // find it on later rights.
                    tp.Name = tag;
                    tp.Tag = new Point(edge,edge);
                    tc_rights.TabPages.Add(tp);
                }
                CheckBox cb = new CheckBox();
                cb.Name = js["right_id"].ToString();
                cb.Text = js["right_name"].ToString();
                // Four trailing spaces are added before measuring, so the width covers the text
                // plus some extra room.
                cb.Width = commonFunction.widthForString(cb.Text + "    ", cb.Font, this.CreateGraphics());
                all_right_cb_lst.Add(cb);
                tc_rights.TabPages[tag].Controls.Add(cb);
                Point pointit = (Point)tc_rights.TabPages[tag].Tag;
                cb.Left = edge;
                cb.Top = pointit.Y;
                pointit.Y += interval + edge;
                tc_rights.TabPages[tag].Tag = pointit;
            }
        }
        
        /// <summary>
        /// A box ends up ticked when any returned entry has a `right_id` equal to its name; all
        /// others are cleared.
        /// </summary>
        private void refeshAllRight_cb(List<JsonData> allright)
        {
            foreach (CheckBox cb in all_right_cb_lst)
            {
                cb.Checked = false;
                foreach (JsonData js in allright)
                {
                    if (cb.Name == js["right_id"].ToString())
                    {
                        cb.Checked = true;
                    }
                }
            }
        }

        private void loadGroup()
        {
            DataTable dt = new DataTable();
            // A negative count shows a load error. A zero count returns before the panel is
            // cleared, so labels from an earlier load stay.
            int num = processor.getUserTypes(string.Empty, ref dt);
            if (num < 0)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_right_loadGroup_juesejiazaishibai,
                    Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == num)
            {
                return;
            }
            int edge = 10;
            int interval = 20;//之间间隔
            DataTableReader dr = dt.CreateDataReader();
             pl_group.Controls.Clear();
            group_lst.Clear();
            // Labels stack from `Top` 10, stepping by 21 (20 high plus 1 gap): 10, 31, 52…
            int index=0;
            while (dr.Read())
            {
                myLabel lb = new myLabel();
                lb.Tag = index;
                lb.Name = dr["groupID"].ToString();
                lb.setText(dr["groupName"].ToString(), ContentAlignment.MiddleLeft);
                lb.Height = interval;
                lb.Width = pl_group.Width;
                lb.Top = edge;
                lb.Left = 0;
                pl_group.Controls.Add(lb);
                // The background is set after the label is added to the panel; the first image is
                // its normal look and the second its pressed look.
                lb.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
                lb.Click += new EventHandler(group_Click);
                group_lst.Add(lb);
                edge += interval + 1;
                ++index;
            }
            if (0 < group_lst.Count)
            {
                // The first role is highlighted and its rights are loaded at once, so a selection
                // always exists when roles are present.
                current_select_group_index = 0;
                ((myLabel)group_lst[current_select_group_index]).setBg(Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
                loadRightByUserOrGroup("角色", group_lst[0].Name);
            }
            else 
            {
                current_select_group_index = -1;
            }
        }

        private void loadUser()
        {
            List<JsonData> lst = new List<JsonData>();
            // The user list is obtained through `login_user_pswd`, using the current login name
            // and password. A negative result reports a connection failure, and a result of 3
            // leaves the panel unchanged.
            int num = processor.login_user_pswd(currentInfo.current_user_loginname, currentInfo.current_user["password"].ToString(), ref lst);
            if (num < 0)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            if (num == 3)
            {
                return;
            }
            int edge = 10;
            int interval = 20;
            pl_user.Controls.Clear();
            user_lst.Clear();
            for (int i = 0; i < lst.Count; ++i)
            {
                // Entries with login name "admin" are left out of the list.
                if (lst[i]["loginName"].ToString()=="admin")
                {
                    continue;
                }
                myLabel lb = new myLabel();
                // `Tag` is taken from `user_lst.Count` rather than from `i`, so it stays a valid
                // index when admin is skipped: with users admin, a and b, a gets 0 and b gets 1.
                lb.Tag = user_lst.Count;
                lb.Name = lst[i]["userId"].ToString();
                lb.setText(lst[i]["loginName"].ToString(), ContentAlignment.MiddleLeft);
                lb.Width = pl_user.Width;
                lb.Height = interval;
                lb.Left = 0;
                lb.Top = edge;
                pl_user.Controls.Add(lb);
                lb.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
                lb.Click += new EventHandler(user_Click);
                user_lst.Add(lb);
                edge += interval + 1;
            }
            if (0 < user_lst.Count)
            {
                current_select_user_index = 0;
                ((myLabel)user_lst[current_select_user_index]).setBg(Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
                loadRightByUserOrGroup("用户", user_lst[0].Name);
            }
            else 
            {
                current_select_user_index = -1;
            }
        }

        private void user_Click(object sender, EventArgs e)
        {
            // The previous label's normal look is restored before the clicked one is marked, so
            // only one label appears pressed.
            if (0 <= current_select_user_index)
            {
                ((myLabel)user_lst[current_select_user_index]).setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            }
            string nm = ((Control)sender).Name;
            if (null == nm)
            {
                return;
            }
            // `Tag` indexes `user_lst` because `loadUser` assigned it as the label's position
            // there.
            current_select_user_index = (int)((Control)sender).Tag;
            if (0 <= current_select_user_index)
            {
                ((myLabel)user_lst[current_select_user_index]).setBg(Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            }
            loadRightByUserOrGroup("用户", nm);
        }

        private void group_Click(object sender, EventArgs e)
        {
            // Works the same way as `user_Click`, over `group_lst`, and loads the rights as type
            // "角色".
            if (0 <= current_select_group_index)
            {
                ((myLabel)group_lst[current_select_group_index]).setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            }
            string nm = ((Control)sender).Name;
            if (null == nm)
            {
                return;
            }
            current_select_group_index = (int)((Control)sender).Tag;
            if (0 <= current_select_group_index)
            {
                ((myLabel)group_lst[current_select_group_index]).setBg(Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            }
            loadRightByUserOrGroup("角色", nm);
        }

        #region 功能函数

        public static bool hasRight_user(string userid, string regedFunction_rightid)
        {
            // An empty right id is never granted, and no request is made.
            if (0 >= regedFunction_rightid.Length)
            {
                return false;
            }
            List<JsonData> lst = new List<JsonData>();
            // No group: the right through the user's roles (the _V2 request); any positive count
            // means the user holds it.
            int num = processor.getRightsByTypeAndId_V2(string.Empty, userid, regedFunction_rightid, ref lst);
            if (0 < num) 
            { 
                return true; 
            }
            else if (0 == num)
            {
                return false;
            }
            // A negative count, meaning the request failed, also denies the right.
            return false;
        }
        
        #endregion
    }
}
