/*
 * Builds a two-column settings view: the left column lists user types (groups) and the right
 * column lists users. Each column has a title label, a read-only grid and a row of two buttons.
 * loadControls fills all six panels. Each grid gets its rows from a processor query, and its
 * DataSourceChanged handler replaces the state codes "0" and "1" with display text. The buttons
 * call dlg_TMPL2.load_dlg with a usertype_modify or user_modify_v2 instance, and only a result of
 * 1 reloads the matching grid, so the edit dialogs receive state values in the same display form
 * the grids show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;//注册表


using LitJson;
using CommonClass;

namespace evdarix
{    
    public partial class sub_SheZhi_User : UserControl
    {
        /// <summary>
        /// Builds only the designer panels; the grids, labels and buttons appear only after a
        /// caller invokes loadControls.
        /// </summary>
        public sub_SheZhi_User()
        {
            InitializeComponent();              
        }

        /// <summary>
        /// Fills the left column first, then the right one. The button methods read each work
        /// panel's Height once, at call time, so the sizes follow whatever layout the control has
        /// when this runs; with the designer sizes that height is 40.
        /// </summary>
        public void loadControls()
        {            
            loadUserTypeTitle();
            loadUserType();
            loadUserTypeWork();

            loadUserTitle();
            // loadUser both configures dgv_user_items and runs the first user query, so the list
            // shown comes from this call.
            loadUser();  
            loadUserWork();          
        }

        /// <summary>
        /// 加载员工类型标题
        /// </summary>
        private void loadUserTypeTitle()
        {
            // Clearing first keeps a second call from stacking a new title label on top of the old
            // one.
            usertype_title_pl.Controls.Clear();

            string title = Properties.Resources.sub_ShiZhi_User_yuangongleixing;
            myLabel lb_title = new myLabel();
            lb_title.setText( title);            
            // The label is attached first and then set to fill the title panel, whose designer
            // height is 42.
            ctlLayout.setParent(this.usertype_title_pl, lb_title );
            ctlLayout.setWidth( lb_title,            layoutStyle.FIll_PARENT );
            ctlLayout.setHeight( lb_title,           layoutStyle.FIll_PARENT );           
        }
        /// <summary>
        /// 加载员工类型列表
        /// </summary>
        private DataGridView dgv_usertype_items = new DataGridView();
        /// <summary>
        /// The grid field is created once, together with the control. This method sets its display
        /// rules, hooks the state-text handler, docks the grid into usertype_pl and then loads the
        /// rows. ReadOnly blocks only user edits; the handler can still write display text into the
        /// state cells.
        /// </summary>
        private void loadUserType()
        {        
            //------DataGridView            
            dgv_usertype_items.ReadOnly = true;            
            dgv_usertype_items.BackgroundColor = Color.White;
            dgv_usertype_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_usertype_items.AllowUserToAddRows = false;
            dgv_usertype_items.AllowUserToDeleteRows = false;
            dgv_usertype_items.AllowUserToOrderColumns = true;
            // Full-row selection without multi-select gives the modify button a single CurrentRow
            // to read.
            dgv_usertype_items.MultiSelect = false;            
                    
            dgv_usertype_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;            
            dgv_usertype_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;            
                  
            dgv_usertype_items.Dock = DockStyle.Fill;
            dgv_usertype_items.Location = new Point(0, 0);
            dgv_usertype_items.RowTemplate.Height = 23;
            dgv_usertype_items.TabIndex = 0;
            // The handler is attached before loadDgv_usertype_items first assigns DataSource, so
            // the first load already has its state codes replaced.
            dgv_usertype_items.DataSourceChanged += new EventHandler(this.dgv_usertype_items_DataSourceChanged);           
            usertype_pl.Controls.Add(this.dgv_usertype_items);

            //------加载
            loadDgv_usertype_items();
        }
       /// <summary>
        /// 加载员工类型操作
        /// </summary>
        private void loadUserTypeWork()
        {
            // spaces is used both as the gap between the buttons and as the margin above and below
            // them.
            int spaces = ctlLayout.getLength(4);
            //-----
            int btnHeight = usertype_work_pl.Height - spaces*2;
            // Buttons are twice as wide as they are tall; for example, with a panel height of 40
            // and spaces of 4, the height is 40 - 8 = 32 and the width is 64.
            int btnWidth = btnHeight * 2;

            //-----
            string[] strs = new string[] { Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia, Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai };
            List<Control> ctls = new List<Control>();

            for (int i = 0; i < strs.Length; i++)
            {
                myLabel lb = new myLabel();
                // The Tag holds the button's index in strs, which usertypework_Click reads back: 0
                // runs addUserType and 1 runs the modify path.
                lb.Tag = i;
                lb.setText(strs[i]);
                lb.setWidth(btnWidth);
                lb.setHeight(btnHeight);
                lb.Click += new EventHandler(this.usertypework_Click);
                ctls.Add(lb);
            }
            //-----
            appFunction.resetBtnsBg(-1, ctls, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            //-----
            ctlLayout.loadctls(this.usertype_work_pl, ctls, spaces, CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        /// <summary>
        /// 加载用户标题
        /// </summary>
        private void loadUserTitle()
        {
            // Cleared for the same reason as the user type title, so repeated calls leave one
            // label.
            user_title_pl.Controls.Clear();

            string title = Properties.Resources.sub_ShiZhi_User_yuangongxingxi;
            myLabel lb_title = new myLabel();
            lb_title.setText(title);
            ctlLayout.setParent(this.user_title_pl, lb_title);
            ctlLayout.setWidth(lb_title, layoutStyle.FIll_PARENT);
            ctlLayout.setHeight(lb_title, layoutStyle.FIll_PARENT);        
        }
        /// <summary>
        /// 加载用户列表
        /// </summary>
        private DataGridView dgv_user_items = new DataGridView();
        /// <summary>
        /// Same setup as loadUserType, applied to dgv_user_items inside user_pl, followed by the
        /// user query.
        /// </summary>
        private void loadUser()
        {        
            //------DataGridView            
            dgv_user_items.ReadOnly = true;            
            dgv_user_items.BackgroundColor = Color.White;
            dgv_user_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_user_items.AllowUserToAddRows = false;
            dgv_user_items.AllowUserToDeleteRows = false;
            dgv_user_items.AllowUserToOrderColumns = true;
            dgv_user_items.MultiSelect = false;
            
     
            dgv_user_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;          
            dgv_user_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                   
            dgv_user_items.Dock = DockStyle.Fill;
            dgv_user_items.Location = new Point(0, 0);
            dgv_user_items.RowTemplate.Height = 23;
            dgv_user_items.TabIndex = 0;
            // Hooked before the first DataSource assignment in loadDgv_user_items, so userState is
            // converted on the first load as well.
            dgv_user_items.DataSourceChanged += new EventHandler(this.dgv_user_items_DataSourceChanged);            
            user_pl.Controls.Add(this.dgv_user_items);

            //------加载
            loadDgv_user_items();
        }
       /// <summary>
        /// 加载用户操作
        /// </summary>
        private void loadUserWork()
        {
            // Uses the same spacing, the same 2:1 button shape and the same two resource texts as
            // loadUserTypeWork, so both button rows match.
            int spaces = ctlLayout.getLength(4);
            //-----
            int btnHeight = user_work_pl.Height - spaces * 2;
            int btnWidth = btnHeight * 2;

            //-----
            string[] strs = new string[] { Properties.Resources.sub_HuiYuan_huiyuanleixing_tianjia, Properties.Resources.sub_HuiYuan_huiyuanleixing_xiugai };
            List<Control> ctls = new List<Control>();

            for (int i = 0; i < strs.Length; i++)
            {
                myLabel lb = new myLabel();
                // Tag 0 leads userwork_Click to addUser, and tag 1 leads it to the modify path.
                lb.Tag = i;
                lb.setText(strs[i]);
                lb.setWidth(btnWidth);
                lb.setHeight(btnHeight);
                lb.Click += new EventHandler(this.userwork_Click);
                ctls.Add(lb);
            }
            //-----
            appFunction.resetBtnsBg(-1, ctls, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            //-----
            ctlLayout.loadctls(this.user_work_pl, ctls, spaces, CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        /// <summary>
        /// Runs whenever a new DataTable is assigned, including after each reload. Cells holding
        /// "0" become 正常 and cells holding "1" become 停用; any other value is left as it is.
        /// </summary>
        private void dgv_usertype_items_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgv_usertype_items.Rows.Count; i++)
                {
                    // A null cell Value or a missing groupState column throws here; the empty
                    // catch then ends the whole loop, so rows after that point keep their raw
                    // codes.
                    if ("0" == dgv_usertype_items["groupState", i].Value.ToString())
                    {
                        // From here on the state cells hold display text, which is what
                        // modifyUserType later passes on to the dialog.
                        dgv_usertype_items["groupState", i].Value = "正常";
                    }
                    else if ("1" == dgv_usertype_items["groupState", i].Value.ToString())
                    {
                        dgv_usertype_items["groupState", i].Value = "停用";
                    }

                }
            }
            catch
            { }

        }
        /// <summary>
        /// Same conversion for the userState column of the user grid, with the same
        /// stop-at-first-error behaviour.
        /// </summary>
        private void dgv_user_items_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgv_user_items.Rows.Count; i++)
                {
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
            { }
        }
        /// <summary>
        /// 员工类型操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void usertypework_Click(object sender, EventArgs e)
        {
            // The Tag set in loadUserTypeWork selects the action; a tag other than 0 or 1 does
            // nothing.
            int tag = (int)(sender as Control).Tag;
            if (tag == 0)
            {
                addUserType();
            }
            else if (1 == tag)
            {
                // CurrentRow is null when the grid is empty or nothing is selected, so the user
                // gets a prompt instead of an exception.
                if (dgv_usertype_items.CurrentRow == null)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_usertypework_Click_xuanzejuesexiugai);
                    return;
                }
                // A negative row index is treated the same as having no selection.
                if (0 > dgv_usertype_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_usertypework_Click_xuanzejuesexiugai);
                    return;
                }
                // The state value passed here is the display text written by the DataSourceChanged
                // handler, not the raw code.
                modifyUserType(dgv_usertype_items["groupID", dgv_usertype_items.CurrentRow.Index].Value.ToString(),
                dgv_usertype_items["groupName", dgv_usertype_items.CurrentRow.Index].Value.ToString(),
                dgv_usertype_items["groupState", dgv_usertype_items.CurrentRow.Index].Value.ToString());
            }
        }
        /// <summary>
        /// 用户操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userwork_Click(object sender, EventArgs e)
        {
            // Same tag dispatch as usertypework_Click, applied to the user grid.
            int tag = (int)(sender as Control).Tag;
            if (tag == 0)
            {
                addUser();
            }
            else if (1 == tag)
            {
                if (dgv_user_items.CurrentRow == null)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_userwork_Click_xuanzeyonghuxiugai);
                    return;
                }
                if (0 > dgv_user_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_userwork_Click_xuanzeyonghuxiugai);
                    return;
                }
                // The record is built from 17 columns of the current row, including GroupId,
                // password and checkdate, which loadDgv_user_items hides; hiding a column affects
                // only the display, so their values are still read here. Each named column must
                // exist and hold a non-null value, or the lookup or ToString throws.
                JsonData ur = user.create(dgv_user_items["userId", dgv_user_items.CurrentRow.Index].Value.ToString(),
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
                    dgv_user_items["checkdate", dgv_user_items.CurrentRow.Index].Value.ToString());

                // The grid is refreshed inside modifyUser, and only when the dialog returns 1.
                modifyUser(ur);
            }
        }
        /// <summary>
        /// 加载员工类型数据
        /// </summary>
        private void loadDgv_usertype_items()
        {
            // getUserTypes is given an empty string and fills dt by reference; its int result
            // selects one of the three branches below.
            DataTable dt = new DataTable();
            int result = processor.getUserTypes("", ref dt);
            // A negative result shows a message and returns, leaving the grid as it was.
            if (0 > result)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_right_loadGroup_juesejiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi); return;
            }
            else if (result == 0)
            {
                // A zero result also returns without touching DataSource, so the grid keeps its
                // earlier rows; on the first load it stays empty.
                return;
            }           
            // Assigning a new table raises DataSourceChanged, which rewrites the groupState cells.
            dgv_usertype_items.DataSource = dt; 
            //----
            dgv_usertype_items.Columns["checkdate"].Visible = false;
                                    
            //----
            dgv_usertype_items.Columns["groupID"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_usertype_items_jueseID;
            // The name indexer returns null for a column missing from the table, so these lines
            // need groupID, groupName, groupState and checkdate in the result.
            dgv_usertype_items.Columns["groupName"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_usertype_items_jueseming;            
            dgv_usertype_items.Columns["groupState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
        }

        /// <summary>
        /// 加载用户数据
        /// </summary>
        private void loadDgv_user_items()
        {
            // Follows the same result rules as loadDgv_usertype_items: a negative result shows a
            // message, zero leaves the grid unchanged, and a positive result binds dt.
            DataTable dt = new DataTable();
            int result = processor.getUsers(ref dt);
            if (0 > result)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_User_loadDgv_user_items_yonghujiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi); return;
            }
            else if (result == 0)
            {
                return;
            }
            // Binding raises DataSourceChanged, which converts the userState cells.
            dgv_user_items.DataSource = dt;
            //------隐藏列
            dgv_user_items.Columns["GroupId"].Visible = false;
            // Hidden columns stay in the grid, so userwork_Click can still read their values.
            dgv_user_items.Columns["checkdate"].Visible = false;
            dgv_user_items.Columns["password"].Visible = false;
            //------
            dgv_user_items.Columns["groupName"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_juese;
            // The header is the resource text with the literal "ID" appended.
            dgv_user_items.Columns["userId"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_yonghu+"ID";
            dgv_user_items.Columns["loginName"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_dengluming;
            dgv_user_items.Columns["password"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_denglumima;
            dgv_user_items.Columns["userName"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_xingming;
            dgv_user_items.Columns["sex"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_xingbie;
            dgv_user_items.Columns["tel"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_dianhua;
            dgv_user_items.Columns["address"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_dizhi;
            dgv_user_items.Columns["email"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_youxiang;
            dgv_user_items.Columns["entryTime"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_ruzhishijian;
            dgv_user_items.Columns["birthDay"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_shengri;
            dgv_user_items.Columns["QQ"].HeaderText = "QQ";
            dgv_user_items.Columns["sina"].HeaderText = Properties.Resources.sub_SheZhi_User_loadDgv_user_items_weibo;           
            dgv_user_items.Columns["userState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
            dgv_user_items.Columns["note"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;
        }

        //-----------------员工类型
        /// <summary>
        /// 添加
        /// </summary>
        private void addUserType()
        {
            // The new usertype_modify gets an empty id and name, the state text 正常 and mode 1. The
            // grid reloads only when load_dlg returns 1, so any other result leaves the list
            // unchanged.
            if (1 != dlg_TMPL2.load_dlg(this, new usertype_modify("","", "正常", 1), Properties.Resources.sub_SheZhi_User_tianjiajuese)) return;
            //----
            loadDgv_usertype_items();
        }
        /// <summary>
        /// 修改
        /// </summary>
        private void modifyUserType(string id, string name, string state)
        {
            // Same dialog in mode 2, prefilled with the current row's id, name and state text.
            if (1 != dlg_TMPL2.load_dlg(this, new usertype_modify(id, name, state, 2), Properties.Resources.sub_SheZhi_User_xiugaijuese)) return;
            //----
            loadDgv_usertype_items();
        }
        //-----------------用户
        /// <summary>
        /// 添加
        /// </summary>
        private void addUser()
        {
            // user_modify_v2 receives only mode 1 here, and a result of 1 again triggers the
            // reload.
            if (1 != dlg_TMPL2.load_dlg(this, new user_modify_v2(1), Properties.Resources.sub_SheZhi_User_tianjiayonghu)) return;
            //----
            loadDgv_user_items();
        }
        /// <summary>
        /// 修改
        /// </summary>
        private void modifyUser( JsonData ur)
        {
            // In mode 2 the dialog receives the JsonData record built in userwork_Click.
            if (1 != dlg_TMPL2.load_dlg(this, new user_modify_v2(ur, 2), Properties.Resources.sub_SheZhi_User_xiugaiyonghu)) return;
            //----
            loadDgv_user_items();
        }            
    }
}
