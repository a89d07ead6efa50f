/*
 * Builds a scrolling list of five paid online services, each showing whether it has been bought,
 * when the control loads. loadServerList first asks processor.getObrotixServerList to fill the
 * serverlist field; on some return codes it shows a message and clears the list. loadControls then
 * reads that field, so the two must run in this order. loadControls rebuilds the control from
 * scratch: two optional bound-user labels, then one stacked Panel per service key, each with a
 * title, a date line and a button. The text and colour of each part depend on whether
 * mhtservicestate.find returned an entry. Each button opens a web page through appFunction.openIE.
 */
using LitJson;
using CommonClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class sub_DianZiShangWu_ServerList : UserControl
    {
        /// <summary>
        /// Services returned by processor.getObrotixServerList. Null means there is no list to
        /// search, and every section then shows as not bought.
        /// </summary>
        private List<JsonData> serverlist;

        /// <summary>
        /// Only builds the designer layout; nothing is fetched until the Load event, when Parent is
        /// available.
        /// </summary>
        public sub_DianZiShangWu_ServerList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: panel widths in loadControls come from this.Width, set on the next
        /// line, and loadControls reads serverlist, which loadServerList sets.
        /// </summary>
        private void sub_DianZiShangWu_ServerList_Load(object sender, EventArgs e)
        {
            // Parent must be non-null here; the width taken from it sets every panel's width
            // (this.Width minus twice paddingleft).
            Size = Parent.Size;
            loadServerList();
            loadControls();
        }
        /// <summary>
        /// 获取云端可用的功能列表
        /// </summary>
        void loadServerList()
        {
            // A fresh empty list is created on each call and passed by ref for
            // getObrotixServerList to fill.
            serverlist = new List<JsonData>();
            // The return code picks the outcome below: negative and 1 show a message and drop the
            // list, 3 drops it silently, and any other value keeps whatever was filled.
            int d = processor.getObrotixServerList(ref serverlist);
            if (0 > d)
            {
                // After the message, serverlist becomes null, so every section renders in its
                // not-bought form.
                MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_ServerList_loadServerList_huoquxinxishibai);
                serverlist = null;
                return;
            }
            // Code 1 is handled like a failure, but with its own resource message.
            if (1 == d)
            {
                MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_ServerList_loadServerList_meiyouzhuce);
                serverlist = null;
                return;
            }
            // Code 3 clears the list without any message; every section then shows the buy button.
            if (3 == d)
            {
                serverlist = null;
            }
        }

        /// <summary>
        /// Rebuilds all child controls from serverlist and the bind info. Top-level controls are
        /// gathered in cl and added in one AddRange at the end. Each new panel is placed below
        /// cl[cl.Count - 2], the entry added just before it, so list order is also vertical order.
        /// </summary>
        void loadControls()
        {
            // Clearing first means a second call replaces the old panels instead of stacking new
            // ones under them.
            Controls.Clear();
            this.AutoScroll = true;
            // Every spacing and size below comes from ctlLayout.getLength rather than being used
            // raw, so all of them follow whatever that method does to its argument.
            int paddingleft = ctlLayout.getLength(20);
            int paddingtop = ctlLayout.getLength(20);
            // titleH is only a starting height for each panel; each panel's height is reassigned
            // once its labels and button are placed.
            int titleH = ctlLayout.getLength(80);
            int left1 = ctlLayout.getLength(20);
            int top1 = ctlLayout.getLength(20);
            int top2 = ctlLayout.getLength(15);
            int btnw = ctlLayout.getLength(150);
            int btnh = ctlLayout.getLength(40);
            // font1 is used for every panel title and font2 for every date line and button; both
            // objects are shared by all five panels.
            Font font1 = new Font("宋体", ctlLayout.getLength(16), FontStyle.Bold);
            Font font2 = new Font("宋体", ctlLayout.getLength(12));
            System.Collections.Generic.List<Control> cl = new System.Collections.Generic.List<Control>();
            //
            //如果是绑定机型 则先显示用户信息
            //
            JsonData user = new JsonData();
            // getBindInfo fills user by ref; only a return of 2 adds the two user labels, so cl
            // holds either zero or two labels before the first panel.
            int n11 = processor.getBindInfo(ref user);
            if (2 == n11)
            {
                // The first label shows a fixed resource text at (left1, top1), sized to its text
                // with widthForString and to one line of its font.
                myLabel lb = new myLabel();
                cl.Add(lb);
                lb.setText(Properties.Resources.sub_DianZiShangWu_ServerList_yonghumimadenglu);
                lb.Left = left1;
                lb.Top = top1;
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, CreateGraphics());
                lb.Height = lb.Font.Height;

                // The second label shows the user_name field of the bind info. cl[cl.Count - 2] is
                // the first label because this one was just added, so it sits directly under it.
                lb = new myLabel();
                cl.Add(lb);
                lb.setText(user["user_name"].ToString());
                lb.Left = left1;
                lb.Top = cl[cl.Count - 2].Bottom;
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, CreateGraphics());
                lb.Height = lb.Font.Height;
            }
            #region 营业状态统计
            // service stays null when serverlist is null, and a null service is what selects the
            // not-bought texts and green button below.
            JsonData service = null;
            if (serverlist != null)
            {
                // The key is passed to mhtservicestate.find as written; a null result is treated
                // the same as having no list.
                service = mhtservicestate.find("BusinessStastic", serverlist);
            }
            //
            Panel pl = new Panel();
            cl.Add(pl);
            pl.BackgroundImage = Properties.Resources.btn_item_v;
            pl.BackgroundImageLayout = ImageLayout.Stretch;
            // Count is 1 when this panel is the only entry, meaning no user labels were added, so
            // the panel starts at paddingtop. With the two user labels Count is 3, and cl[1], the
            // user-name label, is the one above it.
            if (1 >= cl.Count)
            {
                pl.Top = paddingtop;
            }
            else
            {
                // Example: if the user-name label ends at Bottom 60 and paddingtop is 20, this
                // panel starts at Top 80.
                pl.Top = cl[cl.Count - 2].Bottom + paddingtop;
            }
            pl.Left = paddingleft;
            // The panel spans the control's width less paddingleft on both sides, which is why
            // Size is set from Parent before this runs.
            pl.Width = this.Width - paddingleft * 2;
            pl.Height = titleH;
            //
            myLabel lb1 = new myLabel();
            pl.Controls.Add(lb1);
            // With an entry, the title joins the section name, the entry's versionName and the
            // yigoumai resource. Without one, it joins the name and the meiyougoumai resource,
            // with no version.
            if (service != null)
            {
                lb1.setText("营业状态查询-" + service["versionName"].ToString() + Properties.Resources.sub_DianZiShangWu_ServerList_yigoumai);
            }
            else
            {
                lb1.setText("营业状态查询" + Properties.Resources.sub_DianZiShangWu_ServerList_meiyougoumai);
            }
            lb1.BackgroundImage = Properties.Resources.btn_item_v;
            lb1.BackgroundImageLayout = ImageLayout.Stretch;
            lb1.Font = font1;
            lb1.Left = left1;
            lb1.Top = top1;
            // Width is measured after the bold font1 is applied, so it matches the rendered title.
            lb1.Width = commonFunction.widthForString(lb1.Text, lb1.Font, CreateGraphics());
            lb1.Height = lb1.Font.Height;
            //
            myLabel lb2 = new myLabel();
            pl.Controls.Add(lb2);
            // The date line joins the resource captions with the entry's createTime, expiryTime
            // and updateTime values, in that order.
            if (service != null)
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian +
                    service["createTime"].ToString() +
                    Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi +
                    service["expiryTime"].ToString()
                    + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian + service["updateTime"].ToString() + "     ");
            }
            else
            {
                // With no entry, each date is replaced by a run of spaces, so the line still shows
                // all three captions with blank gaps.
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian
                    + "                        ");
            }
            lb2.BackgroundImage = Properties.Resources.btn_item_v;
            lb2.BackgroundImageLayout = ImageLayout.Stretch;
            lb2.Font = font2;
            lb2.Left = left1;
            // Panel children use panel coordinates: lb1 sits at top1 inside the panel and lb2 top2
            // pixels below lb1.
            lb2.Top = lb1.Bottom + top2;
            lb2.Width = commonFunction.widthForString(lb2.Text, lb2.Font, CreateGraphics());
            lb2.Height = lb2.Font.Height;
            //
            pl.Height = lb2.Bottom + paddingtop;
            //
            myLabel btn = new myLabel();
            pl.Controls.Add(btn);
            btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_fuwuxufei);
            btn.Font = font2;
            btn.Left = left1;
            btn.Top = lb2.Bottom + top2;
            btn.Width = btnw;
            btn.Height = btnh;
            btn.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // The bought and not-bought states share this handler, so a click opens the same page
            // either way.
            btn.Click += new System.EventHandler(this.btn_yingye_Click);
            //
            pl.Height = btn.Bottom + paddingtop;
            //
            if (service == null)
            {
                btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_goumaifuwu);
                btn.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            }
            #endregion
            //
            #region 微信CRM客户关系管理
            service = null;
            if (serverlist != null)
            {
                // The layout repeats the section above for key WeixinCRM. From here on cl always
                // holds at least one panel, so Top needs no Count check.
                service = mhtservicestate.find("WeixinCRM", serverlist);
            }
            //
            pl = new Panel();
            cl.Add(pl);
            pl.BackgroundImage = Properties.Resources.btn_item_v;
            pl.BackgroundImageLayout = ImageLayout.Stretch;
            // cl[cl.Count - 2] is the previous service panel, since this panel was just appended.
            pl.Top = cl[cl.Count - 2].Bottom + paddingtop;
            pl.Left = paddingleft;
            pl.Width = this.Width - paddingleft * 2;
            pl.Height = titleH;
            //
            lb1 = new myLabel();
            pl.Controls.Add(lb1);
            if (service != null)
            {
                lb1.setText("微信CRM客户关系管理-" + service["versionName"].ToString() + Properties.Resources.sub_DianZiShangWu_ServerList_yigoumai);
            }
            else
            {
                lb1.setText("微信CRM客户关系管理" + Properties.Resources.sub_DianZiShangWu_ServerList_meiyougoumai);
            }
            lb1.BackgroundImage = Properties.Resources.btn_item_v;
            lb1.BackgroundImageLayout = ImageLayout.Stretch;
            lb1.Font = font1;
            lb1.Left = left1;
            lb1.Top = top1;
            lb1.Width = commonFunction.widthForString(lb1.Text, lb1.Font, CreateGraphics());
            lb1.Height = lb1.Font.Height;
            //
            lb2 = new myLabel();
            pl.Controls.Add(lb2);
            if (service != null)
            {
                // Unlike the first section, this date line puts five spaces between each value and
                // the next caption.
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian +
                    service["createTime"].ToString() +
                    "     " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi +
                    service["expiryTime"].ToString()
                    + "     " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian + service["updateTime"].ToString() + "     ");
            }
            else
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian
                    + "                        ");
            }
            lb2.BackgroundImage = Properties.Resources.btn_item_v;
            lb2.BackgroundImageLayout = ImageLayout.Stretch;
            lb2.Font = font2;
            lb2.Left = left1;
            lb2.Top = lb1.Bottom + top2;
            lb2.Width = commonFunction.widthForString(lb2.Text, lb2.Font, CreateGraphics());
            lb2.Height = lb2.Font.Height;
            //
            pl.Height = lb2.Bottom + paddingtop;
            //
            btn = new myLabel();
            pl.Controls.Add(btn);
            btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_fuwuxufei);
            btn.Font = font2;
            btn.Left = left1;
            btn.Top = lb2.Bottom + top2;
            btn.Width = btnw;
            btn.Height = btnh;
            btn.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // This section's button, in either state, opens its page through btn_wxcrm_Click.
            btn.Click += new System.EventHandler(this.btn_wxcrm_Click);
            //
            pl.Height = btn.Bottom + paddingtop;
            //
            if (service == null)
            {
                btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_goumaifuwu);
                btn.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            }
            #endregion

            #region 微信活动营销
            service = null;
            if (serverlist != null)
            {
                // The third section, for key WeixinActivity, is built the same way and wired to
                // btn_yxhd_Click.
                service = mhtservicestate.find("WeixinActivity", serverlist);
            }
            //
            pl = new Panel();
            cl.Add(pl);
            pl.BackgroundImage = Properties.Resources.btn_item_v;
            pl.BackgroundImageLayout = ImageLayout.Stretch;
            pl.Top = cl[cl.Count - 2].Bottom + paddingtop;
            pl.Left = paddingleft;
            pl.Width = this.Width - paddingleft * 2;
            pl.Height = titleH;
            //
            lb1 = new myLabel();
            pl.Controls.Add(lb1);
            if (service != null)
            {
                lb1.setText("微信活动营销-" + service["versionName"].ToString() + Properties.Resources.sub_DianZiShangWu_ServerList_yigoumai);
            }
            else
            {
                lb1.setText("微信活动营销" + Properties.Resources.sub_DianZiShangWu_ServerList_meiyougoumai);
            }
            lb1.BackgroundImage = Properties.Resources.btn_item_v;
            lb1.BackgroundImageLayout = ImageLayout.Stretch;
            lb1.Font = font1;
            lb1.Left = left1;
            lb1.Top = top1;
            lb1.Width = commonFunction.widthForString(lb1.Text, lb1.Font, CreateGraphics());
            lb1.Height = lb1.Font.Height;
            //
            lb2 = new myLabel();
            pl.Controls.Add(lb2);
            if (service != null)
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian +
                    service["createTime"].ToString() +
                    "     " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi +
                    service["expiryTime"].ToString()
                    + "     " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian + service["updateTime"].ToString() + "     ");
            }
            else
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian
                    + "                        ");
            }
            lb2.BackgroundImage = Properties.Resources.btn_item_v;
            lb2.BackgroundImageLayout = ImageLayout.Stretch;
            lb2.Font = font2;
            lb2.Left = left1;
            lb2.Top = lb1.Bottom + top2;
            lb2.Width = commonFunction.widthForString(lb2.Text, lb2.Font, CreateGraphics());
            lb2.Height = lb2.Font.Height;
            //
            pl.Height = lb2.Bottom + paddingtop;
            //
            btn = new myLabel();
            pl.Controls.Add(btn);
            btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_fuwuxufei);
            btn.Font = font2;
            btn.Left = left1;
            btn.Top = lb2.Bottom + top2;
            btn.Width = btnw;
            btn.Height = btnh;
            btn.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn.Click += new System.EventHandler(this.btn_yxhd_Click);
            //
            pl.Height = btn.Bottom + paddingtop;
            //
            if (service == null)
            {
                btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_goumaifuwu);
                btn.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            }
            #endregion

            #region 手机餐厅
            service = null;
            if (serverlist != null)
            {
                // The fourth section, for key MobileRestaurant, is built the same way and wired to
                // btn_zxdd_Click.
                service = mhtservicestate.find("MobileRestaurant", serverlist);
            }
            //
            pl = new Panel();
            cl.Add(pl);
            pl.BackgroundImage = Properties.Resources.btn_item_v;
            pl.BackgroundImageLayout = ImageLayout.Stretch;
            pl.Top = cl[cl.Count - 2].Bottom + paddingtop;
            pl.Left = paddingleft;
            pl.Width = this.Width - paddingleft * 2;
            pl.Height = titleH;
            //
            lb1 = new myLabel();
            pl.Controls.Add(lb1);
            if (service != null)
            {
                lb1.setText("手机餐厅-" + service["versionName"].ToString() + Properties.Resources.sub_DianZiShangWu_ServerList_yigoumai);
            }
            else
            {
                lb1.setText("手机餐厅" + Properties.Resources.sub_DianZiShangWu_ServerList_meiyougoumai);
            }
            lb1.BackgroundImage = Properties.Resources.btn_item_v;
            lb1.BackgroundImageLayout = ImageLayout.Stretch;
            lb1.Font = font1;
            lb1.Left = left1;
            lb1.Top = top1;
            lb1.Width = commonFunction.widthForString(lb1.Text, lb1.Font, CreateGraphics());
            lb1.Height = lb1.Font.Height;
            //
            lb2 = new myLabel();
            pl.Controls.Add(lb2);
            if (service != null)
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian +
                    service["createTime"].ToString() +
                    "     " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi +
                    service["expiryTime"].ToString()
                    + "     " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian + service["updateTime"].ToString() + "     ");
            }
            else
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian
                    + "                        ");
            }
            lb2.BackgroundImage = Properties.Resources.btn_item_v;
            lb2.BackgroundImageLayout = ImageLayout.Stretch;
            lb2.Font = font2;
            lb2.Left = left1;
            lb2.Top = lb1.Bottom + top2;
            lb2.Width = commonFunction.widthForString(lb2.Text, lb2.Font, CreateGraphics());
            lb2.Height = lb2.Font.Height;
            //
            pl.Height = lb2.Bottom + paddingtop;
            //
            btn = new myLabel();
            pl.Controls.Add(btn);
            btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_fuwuxufei);
            btn.Font = font2;
            btn.Left = left1;
            btn.Top = lb2.Bottom + top2;
            btn.Width = btnw;
            btn.Height = btnh;
            btn.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn.Click += new System.EventHandler(this.btn_zxdd_Click);
            //
            pl.Height = btn.Bottom + paddingtop;
            //
            if (service == null)
            {
                btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_goumaifuwu);
                btn.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            }
            #endregion

            #region OpenAPI
            //
            service = null;
            if (serverlist != null)
            {
                // The fifth and last section, for key OpenPlatform, is wired to btn_api_Click.
                // Because AutoScroll is on, its panel's Bottom sets how far the control can
                // scroll.
                service = mhtservicestate.find("OpenPlatform", serverlist);
            }
            //
            pl = new Panel();
            cl.Add(pl);
            pl.BackgroundImage = Properties.Resources.btn_item_v;
            pl.BackgroundImageLayout = ImageLayout.Stretch;
            pl.Top = cl[cl.Count - 2].Bottom + paddingtop;
            pl.Left = paddingleft;
            pl.Width = this.Width - paddingleft * 2;
            pl.Height = titleH;
            //
            lb1 = new myLabel();
            pl.Controls.Add(lb1);
            if (service != null)
            {
                lb1.setText("开放平台-" + service["versionName"].ToString() + Properties.Resources.sub_DianZiShangWu_ServerList_yigoumai);
            }
            else
            {
                lb1.setText("开放平台" + Properties.Resources.sub_DianZiShangWu_ServerList_meiyougoumai);
            }
            lb1.BackgroundImage = Properties.Resources.btn_item_v;
            lb1.BackgroundImageLayout = ImageLayout.Stretch;
            lb1.Font = font1;
            lb1.Left = left1;
            lb1.Top = top1;
            lb1.Width = commonFunction.widthForString(lb1.Text, lb1.Font, CreateGraphics());
            lb1.Height = lb1.Font.Height;
            //
            lb2 = new myLabel();
            pl.Controls.Add(lb2);
            if (service != null)
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian +
                    service["createTime"].ToString() +
                    "     " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi +
                    service["expiryTime"].ToString()
                    + "     " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian + service["updateTime"].ToString() + "     ");
            }
            else
            {
                lb2.setText(Properties.Resources.sub_DianZiShangWu_ServerList_kaitongshijian + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_youxiaoqi + "                        " + Properties.Resources.sub_DianZiShangWu_ServerList_shangcixufeishijian
                    + "                        ");
            }
            lb2.BackgroundImage = Properties.Resources.btn_item_v;
            lb2.BackgroundImageLayout = ImageLayout.Stretch;
            lb2.Font = font2;
            lb2.Left = left1;
            lb2.Top = lb1.Bottom + top2;
            lb2.Width = commonFunction.widthForString(lb2.Text, lb2.Font, CreateGraphics());
            lb2.Height = lb2.Font.Height;
            //
            pl.Height = lb2.Bottom + paddingtop;
            //
            btn = new myLabel();
            pl.Controls.Add(btn);
            btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_fuwuxufei);
            btn.Font = font2;
            btn.Left = left1;
            btn.Top = lb2.Bottom + top2;
            btn.Width = btnw;
            btn.Height = btnh;
            btn.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn.Click += new System.EventHandler(this.btn_api_Click);
            //
            pl.Height = btn.Bottom + paddingtop;
            //
            if (service == null)
            {
                btn.setText(Properties.Resources.sub_DianZiShangWu_ServerList_goumaifuwu);
                btn.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            }
            #endregion
            // The panels and user labels join the control only here, in list order. Their
            // positions are already fixed, and each panel's own children were added to it
            // directly.
            Controls.AddRange(cl.ToArray());
        }
        /// <summary>
        /// Each of the five click handlers passes an address, an empty string and two false flags
        /// to appFunction.openIE. They differ only in the service number in the address, 1 through
        /// 5 in section order.
        /// </summary>
        private void btn_yingye_Click(object sender, EventArgs e)
        {
            appFunction.openIE("http://www.vendor.example/Functions/Service/ServiceId/1.html", "", false, false);
        }

        private void btn_wxcrm_Click(object sender, EventArgs e)
        {
            appFunction.openIE("http://www.vendor.example/Functions/Service/ServiceId/2.html", "", false, false);
        }

        private void btn_yxhd_Click(object sender, EventArgs e)
        {
            appFunction.openIE("http://www.vendor.example/Functions/Service/ServiceId/3.html", "", false, false);
        }

        private void btn_zxdd_Click(object sender, EventArgs e)
        {
            appFunction.openIE("http://www.vendor.example/Functions/Service/ServiceId/4.html", "", false, false);
        }
        private void btn_api_Click(object sender, EventArgs e)
        {
            appFunction.openIE("http://www.vendor.example/Functions/Service/ServiceId/5.html", "", false, false);
        }
    }
}
