using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 主窗体：标题栏、主菜单，所选功能的页面放在内容区。result 为 0 时退出程序，否则回到登录
    /// </summary>
    public partial class fr_Main : Form
    {
        /// <summary>
        /// Each constant is used four ways: as the button's visible text, as its control Name, as
        /// the key in menuRights and as a case label in menuBtnclick. Keeping them in one place
        /// keeps the text and these lookups from drifting apart.
        /// </summary>
        class Menus
        {
            public const string diandan = "点单";
            public const string kuaican = "快餐";
            public const string yuding = "预订";
            public const string huiyuan = "会员";
            public const string baobiao = "报表";
            public const string yuangongjixiao = "员工绩效";
            public const string shujuweihu = "数据维护";
            public const string wuxiandiandan = "无线点单";
            public const string dianzhishangwu = "电子商务";
            public const string shezhi = "设置";
            public const string zhuche = "注册";
            public const string lianxiwomen = "联系我们";
        }

        //各功能所需的权限（服务器启动时定义的权限编号）；点单、数据维护由其页面自行检查
        internal static readonly Dictionary<string, string> menuRights = new Dictionary<string, string>
        {
            { Menus.kuaican, "10" }, { Menus.yuding, "3" }, { Menus.dianzhishangwu, "7" }, { Menus.huiyuan, "8" },
            { Menus.baobiao, "11" }, { Menus.yuangongjixiao, "11" }, { Menus.shezhi, "15" }, { Menus.wuxiandiandan, "15" },
            { Menus.zhuche, "16" }
        };

        /// <summary>
        /// 0 exits the program and 1 returns to login. It stays 0 when the form is closed any way
        /// other than the logout button.
        /// </summary>
        public int result = 0;
        private string current_menu = string.Empty;
        private List<Control> menu_btn_lst = new List<Control>();

        public fr_Main()
        {
            InitializeComponent();
        }

        //点菜宝基站程序（WX.exe）发来的消息交给点菜宝处理
        protected override void WndProc(ref Message m)
        {
            // WM_WX messages are consumed here and never reach base.WndProc.
            if (diancaibao_bl42x.WM_WX == m.Msg)
            {
                diancaibao_bl42x.processMessage(ref m);
                return;
            }
            base.WndProc(ref m);
        }

        private void fr_Main_Load(object sender, EventArgs e)
        {
            // Shop info is loaded before layout because the title text is built from it.
            currentInfo.current_shopinfo = appFunction.loadShopInfo();
            loadControls();
        }

        private void loadControls()
        {
            this.Width = ctlLayout.SHOWAREA_W;
            this.Height = ctlLayout.SHOWAREA_H;
            this.Top = 0;
            this.Left = 0;
            int btnSize = ctlLayout.getLength(2);

            //标题栏
            title_pl.Width = this.Width;
            title_pl.Height = ctlLayout.getLength(40);
            title_pl.Top = 0;
            title_pl.Left = 0;
            title_pl.BackgroundImage = evdarix.Properties.Resources.main_title;
            title_pl.BackgroundImageLayout = ImageLayout.Stretch;

            title.setText(sysInfo.APPNAME + "  " + shop.getShopName(currentInfo.current_shopinfo));
            title.Font = sysInfo.TITLE_FONT;
            title.ForeColor = sysInfo.TITLE_COLOR;
            title.Width = commonFunction.widthForString(title.Text, title.Font, CreateGraphics());
            // The title row keeps one margin above and one below. For example, with getLength(40)
            // = 40 and btnSize = 2, the title buttons and labels are 40 - 2*2 = 36 tall.
            int btnHeight = title_pl.Height - btnSize * 2;
            title.Height = btnHeight;
            title.Top = btnSize;
            title.Left = btnSize * 4;
            title.setBg(evdarix.Properties.Resources.main_title);

            //关闭：退出程序
            btn_close.Width = btnHeight;
            btn_close.Height = btnHeight;
            btn_close.Top = btnSize;
            // The right-aligned items are chained from the right edge: close, then logout, then
            // the user label. Each Left depends on the item laid out before it.
            btn_close.Left = title_pl.Width - btnHeight - btnSize;
            btn_close.setBg(evdarix.Properties.Resources.main_title_btn_close, evdarix.Properties.Resources.main_title_btn_close_down, evdarix.Properties.Resources.main_title_btn_close_cover);

            //注销：回到登录
            btn_logout.setText(evdarix.Properties.Resources.fr_Main_loadControls_zhuxiao);
            btn_logout.Font = sysInfo.TITLE_FONT;
            btn_logout.ForeColor = sysInfo.TITLE_COLOR;
            btn_logout.Width = btnHeight * 2;
            btn_logout.Height = btnHeight;
            btn_logout.Top = btnSize;
            btn_logout.Left = btn_close.Left - btn_logout.Width - btnSize;
            btn_logout.setBg(evdarix.Properties.Resources.fr_menu, evdarix.Properties.Resources.fr_menu_down, evdarix.Properties.Resources.fr_menu_cover);

            //登录用户
            lb_loginuser.setText(evdarix.Properties.Resources.fr_XiaoShouShouYing_yonghu + "：" + currentInfo.current_user_loginname);
            lb_loginuser.Font = sysInfo.TITLE_FONT;
            lb_loginuser.ForeColor = sysInfo.TITLE_COLOR;
            lb_loginuser.Width = commonFunction.widthForString(lb_loginuser.Text, lb_loginuser.Font, CreateGraphics());
            lb_loginuser.Height = btnHeight;
            lb_loginuser.Top = btnSize;
            lb_loginuser.Left = btn_logout.Left - lb_loginuser.Width - btnSize * 4;
            lb_loginuser.setBg(evdarix.Properties.Resources.main_title);

            //主菜单
            menu_pl.Width = this.Width;
            menu_pl.Height = ctlLayout.getLength(90);
            // The menu and content panels hang off the Bottom of the panel above them, so this
            // layout order must be kept.
            menu_pl.Top = title_pl.Bottom;
            menu_pl.Left = 0;
            menu_pl.BackgroundImage = evdarix.Properties.Resources.main_tools_bg;
            menu_pl.BackgroundImageLayout = ImageLayout.Stretch;
            // addMenu sizes buttons from menu_pl.Height, so it must run after that height is set.
            loadMenus();

            //内容区
            content_pl.Width = this.Width;
            content_pl.Height = this.Height - menu_pl.Bottom;
            content_pl.Top = menu_pl.Bottom;
            content_pl.Left = 0;
            content_pl.BackgroundImage = evdarix.Properties.Resources.main_content_hr;
            content_pl.BackgroundImageLayout = ImageLayout.None;
        }

        private void loadMenus()
        {
            // Both lists are cleared together so Count restarts at 0 and a reload does not stack
            // duplicate buttons.
            menu_pl.Controls.Clear();
            menu_btn_lst.Clear();
            addMenu(Menus.diandan, evdarix.Properties.Resources.main_menu_diandan, evdarix.Properties.Resources.main_menu_diandan_down, evdarix.Properties.Resources.main_menu_diandan_cover);
            addMenu(Menus.kuaican, evdarix.Properties.Resources.main_menu_kuaican, evdarix.Properties.Resources.main_menu_kuaican_down, evdarix.Properties.Resources.main_menu_kuaican_cover);
            addMenu(Menus.yuding, evdarix.Properties.Resources.main_menu_yuding, evdarix.Properties.Resources.main_menu_yuding_down, evdarix.Properties.Resources.main_menu_yuding_cover);
            addMenu(Menus.huiyuan, evdarix.Properties.Resources.main_menu_huiyuan, evdarix.Properties.Resources.main_menu_huiyuan_down, evdarix.Properties.Resources.main_menu_huiyuan_cover);
            addMenu(Menus.baobiao, evdarix.Properties.Resources.main_menu_baobiao, evdarix.Properties.Resources.main_menu_baobiao_down, evdarix.Properties.Resources.main_menu_baobiao_cover);
            addMenu(Menus.yuangongjixiao, evdarix.Properties.Resources.main_menu_yuangongjixiao, evdarix.Properties.Resources.main_menu_yuangongjixiao_down, evdarix.Properties.Resources.main_menu_yuangongjixiao_cover);
            addMenu(Menus.shujuweihu, evdarix.Properties.Resources.main_menu_shujuweihu, evdarix.Properties.Resources.main_menu_shujuweihu_down, evdarix.Properties.Resources.main_menu_shujuweihu_cover);
            addMenu(Menus.wuxiandiandan, evdarix.Properties.Resources.main_menu_wuxiandiandan, evdarix.Properties.Resources.main_menu_wuxiandiandan_down, evdarix.Properties.Resources.main_menu_wuxiandiandan_cover);
            addMenu(Menus.dianzhishangwu, evdarix.Properties.Resources.main_menu_dianzhishangwu, evdarix.Properties.Resources.main_menu_dianzhishangwu_down, evdarix.Properties.Resources.main_menu_dianzhishangwu_cover);
            addMenu(Menus.shezhi, evdarix.Properties.Resources.main_menu_shezhi, evdarix.Properties.Resources.main_menu_shezhi_down, evdarix.Properties.Resources.main_menu_shezhi_cover);
            addMenu(Menus.zhuche, evdarix.Properties.Resources.main_menu_zhuche, evdarix.Properties.Resources.main_menu_zhuche_down, evdarix.Properties.Resources.main_menu_zhuche_cover);
            addMenu(Menus.lianxiwomen, evdarix.Properties.Resources.main_menu_lianxiwomen, evdarix.Properties.Resources.main_menu_lianxiwomen_down, evdarix.Properties.Resources.main_menu_lianxiwomen_cover);
        }

        private void addMenu(string name, Image bg_up, Image bg_down, Image bg_cover)
        {
            int width = ctlLayout.getLength(96);
            myLabel lab = new myLabel();
            lab.Name = name;
            lab.setText(name);
            lab.Font = sysInfo.TITLE_FONT;
            lab.TextAlign = ContentAlignment.BottomCenter;
            lab.Width = width;
            lab.Height = menu_pl.Height - ctlLayout.getLength(10);
            lab.Top = ctlLayout.getLength(5);
            // Buttons are placed left to right in the order addMenu is called, using the list
            // count before this one is added. For example, if getLength returned its argument, the
            // fourth button (Count 3) would start at 10 + 96*3 = 298.
            lab.Left = ctlLayout.getLength(10) + width * menu_btn_lst.Count;
            lab.setBg(bg_up, bg_down, bg_cover);
            lab.Click += new EventHandler(menu_Click);
            menu_pl.Controls.Add(lab);
            menu_btn_lst.Add(lab);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // The sender's Name is the menu text set in addMenu.
            menuBtnclick(((Control)sender).Name);
        }

        //打开所选的功能
        public void menuBtnclick(string name)
        {
            current_menu = name;
            //没有该功能的权限时，须经授权（"15"）才能打开
            string right;
            // Menus with no entry in menuRights, here 点单, 数据维护 and 联系我们, skip this check. A user
            // lacking the right must pass the authorization dialog with right "15". Any dialog
            // result other than 1 returns before a page is shown, but current_menu has already
            // been set.
            if (menuRights.TryGetValue(name, out right) && !sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, right))
            {
                sub_Right_shouquan sub = new sub_Right_shouquan("15");
                if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                {
                    return;
                }
            }
            switch (name)
            {
                case Menus.diandan:
                    sub_Diandan diandan = new sub_Diandan(content_pl.Width, content_pl.Height);
                    showContent(diandan);
                    break;
                case Menus.kuaican:
                    // 快餐 opens a modal form instead of replacing the content area, so the current
                    // page stays. A null order ends here with nothing opened.
                    order od = fr_XiaoShouShouYing.createNewOrder(this);
                    if (null == od)
                    {
                        return;
                    }
                    using (fr_XiaoShouShouYing kuaican = new fr_XiaoShouShouYing(od))
                    {
                        kuaican.ShowDialog(this);
                    }
                    break;
                case Menus.huiyuan:
                    sub_HuiYuan huiyuan = new sub_HuiYuan();
                    showContent(huiyuan);
                    // loadControls runs after showContent, so the page already has the content
                    // area's size and parent when it builds its controls.
                    huiyuan.loadControls();
                    break;
                case Menus.yuding:
                    showContent(new yuding.sub_yuding_record());
                    break;
                case Menus.baobiao:
                    sub_BaoBiao baobiao = new sub_BaoBiao();
                    showContent(baobiao);
                    baobiao.loadControls();
                    break;
                case Menus.yuangongjixiao:
                    showContent(new sub_YuanGongJiXiao());
                    break;
                case Menus.shujuweihu:
                    sub_ShuJuWeiHu shujuweihu = new sub_ShuJuWeiHu();
                    showContent(shujuweihu);
                    shujuweihu.loadControls();
                    break;
                case Menus.wuxiandiandan:
                    showContent(new sub_wuxiandiandan());
                    break;
                case Menus.dianzhishangwu:
                    showContent(new sub_DianZiShangWu(content_pl.Width, content_pl.Height));
                    break;
                case Menus.shezhi:
                    sub_SheZhi shezhi = new sub_SheZhi();
                    showContent(shezhi);
                    shezhi.loadControls();
                    break;
                case Menus.zhuche:
                    showContent(new sub_zhuche());
                    break;
                case Menus.lianxiwomen:
                    showContent(new sub_lianxiwomen());
                    break;
            }
        }

        //页面铺满内容区
        private void showContent(Control ctl)
        {
            // Controls.Clear only detaches the old page and does not dispose it, so the page is
            // passed to appFunction.disposeControls first.
            appFunction.disposeControls(content_pl);
            content_pl.Controls.Clear();
            ctl.Width = content_pl.Width;
            ctl.Height = content_pl.Height;
            ctl.Top = 0;
            ctl.Left = 0;
            content_pl.Controls.Add(ctl);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            result = 0;
            this.Close();
        }

        private void btn_logout_Click(object sender, EventArgs e)
        {
            result = 1;
            this.Close();
        }
    }
}
