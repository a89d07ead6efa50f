/*
 * A borderless settings window that fills the show area and hosts a control supplied by the
 * caller. The constructor stores that control and builds the subtitle text. The Load event then
 * calls loadControls, which lays out a title bar, a subtitle bar and a content panel. Each element
 * is positioned from the sizes of the ones set before it, so the order of steps in loadControls
 * matters. The back and close buttons both end in closefr, which closes the form.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace evdarix
{
    public partial class fr_TEMPLE_SheZhi : Form
    {
        public static int CONTENT_WIDTH = CommonClass.ctlLayout.SHOWAREA_W;
        /// <summary>
        /// The 80 matches the two bars that loadControls builds with getLength(40) each.
        /// </summary>
        public static int CONTENT_HEIGHT = CommonClass.ctlLayout.SHOWAREA_H - CommonClass.ctlLayout.getLength(80);
        public static Color CONTENT_BACKCOLOR = Color.FromArgb(206, 206, 206);
        /// <summary>
        /// The constructor appends " - " and the caller's title to this prefix, so a title of
        /// "Printer" ends as the prefix followed by " - Printer".
        /// </summary>
        private string content_title = "设置";
        /// <summary>
        /// Added to content_pl and centred by reading its size, so it must not be null when the
        /// form loads.
        /// </summary>
        private Control content_ctl;
        public fr_TEMPLE_SheZhi(string _title, Control _content_ctl)
        {
            // InitializeComponent must run first so the designer controls exist; all sizing is
            // deferred to Load.
            InitializeComponent();
            content_title = content_title + " - " + _title;
            content_ctl = _content_ctl;
        }
        private void fr_TEMPLE_SheZhi_Load(object sender, EventArgs e)
        {
            loadControls();
        }
        private void loadControls()
        {
            //加载主窗体（title）
            title.Text = sysInfo.APPNAME + "  " + shop.getShopName(currentInfo.current_shopinfo);
            // The form is placed at the screen origin and covers the whole show area.
            this.Width = CommonClass.ctlLayout.SHOWAREA_W;
            this.Height = CommonClass.ctlLayout.SHOWAREA_H;
            this.Top = 0;
            this.Left = 0;
            //加载top确定位置和大小

            int main_title_height = CommonClass.ctlLayout.getLength(15);
            int main_title_height_1 = CommonClass.ctlLayout.getLength(10);
            int main_title_height_2 = CommonClass.ctlLayout.getLength(10);
            int main_title_height_3 = CommonClass.ctlLayout.getLength(10);
            int main_title_height_4 = CommonClass.ctlLayout.getLength(15);
            // Used as the margin around the title bar buttons, which are inset by btnSize at the
            // top and bottom.
            int btnSize = CommonClass.ctlLayout.getLength(2);
            int title_pl_height = CommonClass.ctlLayout.getLength(40);

            //题目（画面控产品名）
            title_pl.Width = this.Width;
            title_pl.Height = title_pl_height;
            title_pl.Top = 0;
            title_pl.Left = 0;
            title_pl.BackgroundImage = evdarix.Properties.Resources.fr_title_bg;
            title_pl.BackgroundImageLayout = ImageLayout.Stretch;

            title.Font = sysInfo.TITLE_FONT;
            title.ForeColor = sysInfo.TITLE_COLOR;
            // The width fits the measured text, so the title never wraps or clips.
            title.Width = CommonClass.commonFunction.widthForString(title.Text, title.Font, CreateGraphics());
            // Worked example: if the bar is 40 high and btnSize is 2, the label is 36 high and
            // sits 2 from the top.
            title.Height = title_pl.Height - btnSize * 2;
            title.Top = btnSize;
            title.setBg(evdarix.Properties.Resources.fr_title_bg);

            int btnSizeHeight = title_pl.Height - btnSize * 2;
            // The buttons are square.
            int btnSizeWidth = btnSizeHeight;

            

            // Must run before the next width measurement, because lb_loginuser's width comes from
            // the text set here.
            loadLoginUer();
            //登录用户名
            lb_loginuser.Font = sysInfo.TITLE_FONT;
            lb_loginuser.ForeColor = sysInfo.TITLE_COLOR;
            lb_loginuser.Width = CommonClass.commonFunction.widthForString(lb_loginuser.Text, lb_loginuser.Font, CreateGraphics());
            lb_loginuser.Height = btnSizeHeight;
            lb_loginuser.Top = btnSize;
            // Worked example, with bar width W, buttons 36 wide and btnSize 2: close starts at
            // W-38, minimize at W-76, and the label ends at W-80. That leaves a 4 gap before the
            // minimize slot, even though that button is hidden.
            lb_loginuser.Left = title_pl.Width - (btnSizeWidth + btnSize) * 2 - lb_loginuser.Width - btnSize * 2;
            lb_loginuser.setBg(evdarix.Properties.Resources.fr_title_bg);
            //最小化按钮
            btn_min.Width = btnSizeWidth;
            btn_min.Height = btnSizeHeight;
            btn_min.Top = btnSize;
            btn_min.Left = title_pl.Width - (btnSizeWidth + btnSize) * 2;
            btn_min.setBg(evdarix.Properties.Resources.fr_min, evdarix.Properties.Resources.fr_min_down, evdarix.Properties.Resources.fr_min_cover);
            btn_min.Visible = false;
            //关闭按钮
            btn_close.Width = btnSizeWidth;
            btn_close.Height = btnSizeHeight;
            btn_close.Top = btnSize;
            btn_close.Left = title_pl.Width - (btnSizeWidth + btnSize);
            btn_close.setBg(evdarix.Properties.Resources.fr_close, evdarix.Properties.Resources.fr_close_down, evdarix.Properties.Resources.fr_close_cover);
            // Wired here rather than in the designer.
            btn_close.Click += new EventHandler(btn_close_Click);

            //子类题目
            sub_title_pl.Width = title_pl.Width;
            sub_title_pl.Height = CommonClass.ctlLayout.getLength(40);
            // Relies on title_pl.Height already being set above.
            sub_title_pl.Top = title_pl.Bottom;
            sub_title_pl.Left = title_pl.Left;
            sub_title_pl.BackgroundImage = evdarix.Properties.Resources.fr_temple_shezhi_sub_title_bg;
            sub_title_pl.BackgroundImageLayout = ImageLayout.Stretch;

            //子标题
            CommonClass.myLabel lbsubtitle = new CommonClass.myLabel();
            lbsubtitle.setText(content_title);
            lbsubtitle.Font = sysInfo.TITLE_FONT;
            lbsubtitle.ForeColor = sysInfo.TITLE_COLOR;

            lbsubtitle.Width = CommonClass.ctlLayout.getLength(363);
            lbsubtitle.Height = CommonClass.ctlLayout.getLength(30);
            lbsubtitle.Top = (sub_title_pl.Height - lbsubtitle.Height) / 2;
            lbsubtitle.Left = (sub_title_pl.Width - lbsubtitle.Width) / 2;
            lbsubtitle.setBg(evdarix.Properties.Resources.fr_temple_shezhi_sub_title_pl_contenttitle_bg);
            // Clearing first leaves lbsubtitle as the panel's only child.
            sub_title_pl.Controls.Clear();
            sub_title_pl.Controls.Add(lbsubtitle);

            // top_pl's parent is the form, so it spans the full width and stacks both bars.
            top_pl.Width = top_pl.Parent.Width;
            top_pl.Height = title_pl.Height + sub_title_pl.Height;
            top_pl.Left = 0;
            top_pl.Top = 0;

            btn_back.setText("");
            btn_back.Width = CommonClass.ctlLayout.getLength(84);
            btn_back.Height = top_pl.Height;
            btn_back.Top = 0;
            btn_back.Left = 0;
            btn_back.setBg(evdarix.Properties.Resources.fr_temple_shezhi_sub_title_pl_btn_back, evdarix.Properties.Resources.fr_temple_shezhi_sub_title_pl_btn_back_down, evdarix.Properties.Resources.fr_temple_shezhi_sub_title_pl_btn_back_cover);
            // The back button shares the close handler.
            btn_back.Click += new EventHandler(btn_close_Click);
            // Must come after btn_back's width is set, so the title starts to the right of the
            // back button.
            title.Left = btn_back.Right;

            //加载content
            content_pl.Width = content_pl.Parent.Width;
            // The content panel fills whatever height remains below top_pl, so top_pl must be
            // sized first.
            content_pl.Height = content_pl.Parent.Height - top_pl.Height;
            content_pl.Top = top_pl.Bottom;
            content_pl.Left = 0;
            content_pl.BackColor = CONTENT_BACKCOLOR;
            content_pl.Controls.Clear();
            content_pl.Controls.Add(content_ctl);
            // Centres the hosted control in content_pl. For example, a panel 600 wide with a
            // control 400 wide gives Left 100; a control larger than the panel gets a negative
            // offset.
            content_ctl.Top = (content_ctl.Parent.Height - content_ctl.Height)/2;
            content_ctl.Left = (content_ctl.Parent.Width - content_ctl.Width)/2;
        }
        //取消
        private void btn_close_Click(object sender, EventArgs e)
        {
            closefr();
        }
        //登录用户
        private void loadLoginUer()
        {

            // The text is a fixed contact prefix, a resource label and the current login name.
            lb_loginuser.Text = "TEL：400-555-0100  " + evdarix.Properties.Resources.fr_XiaoShouShouYing_yonghu + "：" + currentInfo.current_user_loginname;
            lb_loginuser.Focus();
        }
        //关闭窗体
        private void closefr()
        {
            this.Close();
        }
    }
}
