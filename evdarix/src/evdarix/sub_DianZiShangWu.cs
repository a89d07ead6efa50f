/*
 * Shows a settings page as a user control with three panels side by side: a menu column, a thin
 * divider and a content area. loadControls sizes the panels, builds the menu labels through
 * loadMenus and then shows a page through menuBtnclick. A menu click goes through menu_Click into
 * menuBtnclick, which restyles the buttons, empties the content panel and adds the control for the
 * chosen caption. current_menu and menubtns_lst are shared by these steps, so loadMenus must run
 * before menuBtnclick uses the button list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

namespace evdarix
{
    public partial class sub_DianZiShangWu : UserControl
    {
        /// <summary>
        /// Menu captions also act as page keys: loadMenus puts them into label names and
        /// menuBtnclick compares against them, so editing a caption changes the match in both
        /// places.
        /// </summary>
        class Menus
        {
            public const string serverlist = "我当前的棉花糖服务情况";
            public const string zaixiandiandan = "网友在线点单";
            public const string bingdingOBROTIX = "同步数据";
        }

        /// <summary>
        /// Caption of the page currently shown; empty until loadMenus sets it to the first menu.
        /// </summary>
        string current_menu = string.Empty;
        /// <summary>
        /// Menu labels in display order, kept so menuBtnclick can restyle them; null until
        /// loadMenus has run.
        /// </summary>
        List<Control> menubtns_lst;

        /// <summary>
        /// Width and Height set here drive the whole panel layout computed later in loadControls.
        /// </summary>
        public sub_DianZiShangWu(int width,int height)
        {
            InitializeComponent();

            this.Width = width;
            this.Height = height;
        }

        private void sub_DianZiShangWu_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        public void loadControls()
        {
            //menu
            menu_pl.Width = CommonClass.ctlLayout.getLength(290);
            menu_pl.Height = this.Height;
            menu_pl.Top = 0;
            menu_pl.Left = 0;
            // Must come after the width assignment above, since the button width is derived from
            // menu_pl.Width.
            loadMenus();

            //middle
            middle_pl.Width = CommonClass.ctlLayout.getLength(10);
            middle_pl.Height = this.Height;
            middle_pl.Top = 0;
            middle_pl.Left = menu_pl.Right;

            //content
            content_pl.Width = this.Width - middle_pl.Right;
            content_pl.Height = this.Height;
            content_pl.Top = 0;
            content_pl.Left = middle_pl.Right;

            // loadMenus has just reset current_menu to the first caption, so each load opens on
            // the server list page.
            menuBtnclick(current_menu);
        }

        public void loadMenus()
        {
            int distance = CommonClass.ctlLayout.getLength(14);

            // Buttons fill the menu width minus a margin on each side, at an 8:1 ratio; for a
            // 290-wide panel and a distance of 14, width is 262 and height is 262 / 8 = 32 after
            // integer division.
            int width = menu_pl.Width - distance * 2;
            int height = width / 8;

            List<string> lst = new List<string>();
            lst.Add(Menus.serverlist);
            lst.Add(Menus.zaixiandiandan);
            lst.Add(Menus.bingdingOBROTIX);

            List<Control> ctls = new List<Control>();
            for (int i = 0; i < lst.Count; i++)
            {
                CommonClass.myLabel lb = new CommonClass.myLabel();
                // Tag holds the index, and Name holds the caption, which menu_Click reads to
                // choose the page.
                lb.Tag = i;
                lb.Name = lst[i];
                lb.setText(lst[i]);
                lb.setWidth(width);
                lb.setHeight(height);
                
                lb.Click += new EventHandler(menu_Click);

                ctls.Add(lb);
            }
            menubtns_lst = ctls;

            current_menu = Menus.serverlist;
            appFunction.resetBtnsBg(current_menu, ctls, Properties.Resources.btn_gray, Properties.Resources.btn_green_cover, Properties.Resources.btn_gray_cover);
            CommonClass.ctlLayout.loadctls(menu_pl, ctls, distance, CommonClass.layoutStyle.ALIGN_TOP);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            // Clicking the page already shown does nothing, so its content is not rebuilt.
            if (name == current_menu)
            {
                return;
            }
            current_menu = name;

            menuBtnclick(current_menu);
        }

        public void menuBtnclick(string name)
        {
            // Set here as well because loadControls calls this method directly, not through
            // menu_Click.
            current_menu = name;

            appFunction.resetBtnsBg(name, menubtns_lst, Properties.Resources.btn_gray, Properties.Resources.btn_green_cover, Properties.Resources.btn_gray_cover);

            // The old page is disposed and removed before a new one is added, so at most one page
            // sits in content_pl.
            appFunction.disposeControls(content_pl);
            content_pl.Controls.Clear();

            if (name.CompareTo(Menus.serverlist)==0)
            {
                sub_DianZiShangWu_ServerList l = new sub_DianZiShangWu_ServerList();
                content_pl.Controls.Add(l);
            }
            else if (name.CompareTo(Menus.zaixiandiandan)==0)
            {
                // The ordering page opens only when getBindInfo returns 2; any other result shows
                // the not-bound message and leaves the content panel empty.
                LitJson.JsonData bindinfo = new LitJson.JsonData();
                int result = processor.getBindInfo(ref bindinfo);
                if (2 != result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_bindOBROTIX_btn_tongbushuju_Click_meiyoubangdingshoujicanting);
                    return;
                }

                List<LitJson.JsonData> slist = new List<LitJson.JsonData>();
                // A negative result means the query failed, 1 shows the not-registered message and
                // 3 returns silently; every other value goes on to the lookup below.
                int rs = processor.getObrotixServerList(ref slist);
                if (0 > rs)
                {
                    MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_ServerList_loadServerList_huoquxinxishibai);
                    slist = null;
                    return;
                }
                else if (1 == rs)
                {
                    MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_ServerList_loadServerList_meiyouzhuce);
                    slist = null;
                    return;
                }
                else if (3 == rs)
                {
                    slist = null;
                    return;
                }

                // The MobileRestaurant entry must be in the list, otherwise a message is shown and
                // no page is added.
                LitJson.JsonData d = mhtservicestate.find("MobileRestaurant", slist);
                if (null == d)
                {
                    MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_menuBtnclick_meiyoukashoujicanting);
                    return;
                }
                // Expiry is compared as text with the current time formatted by
                // dateTime_formatString, so the order is chronological only when expiryTime uses
                // the same format; an earlier value counts as expired.
                if (0 > d["expiryTime"].ToString().Trim().CompareTo(DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString)))
                {
                    MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_menuBtnclick_daoqixufei);
                    return;
                }

                // The shop id and name from the bind info are handed to the ordering page.
                sub_ZaiXianDianDan bindOBROTIX = new sub_ZaiXianDianDan(bindinfo["shop_id"].ToString(),bindinfo["shop_name"].ToString());
                bindOBROTIX.Dock = DockStyle.Fill;
                content_pl.Controls.Add(bindOBROTIX);
            }
            else if (name.CompareTo(Menus.bingdingOBROTIX)==0)
            {
                sub_DianZiShangWu_bindOBROTIX bindOBROTIX = new sub_DianZiShangWu_bindOBROTIX(content_pl.Width,content_pl.Height);
                content_pl.Controls.Add(bindOBROTIX);
            }
        }
    }



}
