/*
 * Builds a settings page of image-backed label buttons split into two group boxes, and opens a
 * modal settings dialog for whichever button is clicked. On load the control takes its parent's
 * size. loadCtrols then creates the "基础数据" box, fills it through loadMenus_jichushuju, and places
 * the "其它设置" box below it before filling that through loadMenus_other. Each button's Name is one
 * of the Menus constants. menu_Click hands that name to menuBtnclick, which matches it against the
 * same constants to choose the settings control to wrap in fr_TEMPLE_SheZhi. Every size and
 * spacing is passed through ctlLayout.getLength first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClass;
using System.Data.OleDb;
namespace evdarix
{
    public partial class sub_SheZhi_v2 : UserControl
    {
        /// <summary>
        /// Button size and the two fonts shared by every menu button and group box; the constructor
        /// assigns them again, and its values are the ones used when the menus are built.
        /// </summary>
        private int btnwidth = ctlLayout.getLength(135);
        private int btnheight = ctlLayout.getLength(34);
        private Font gb_font = new Font("宋体", (float)ctlLayout.getLength(14));
        private Font btn_font = new Font("宋体", (float)ctlLayout.getLength(12));
        private Color btn_FontColor = Color.Black;

        /// <summary>
        /// Group boxes use the same background colour the constructor gives the control itself, so
        /// the boxes blend into the page; only their grey titles and borders stand out.
        /// </summary>
        private Color gb_BgColor = Color.FromArgb(237, 237, 237);
        private Color gb_FontColor = Color.FromArgb(128, 128, 128);
        public sub_SheZhi_v2()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(237, 237, 237);
            // Replaces the field-initialised title font with a bold one; the other assignments
            // here give the same values as the field initialisers.
            gb_font = new Font("宋体", (float)ctlLayout.getLength(14), FontStyle.Bold);
            btn_font = new Font("宋体", (float)ctlLayout.getLength(12));
            btnwidth = ctlLayout.getLength(135);
            btnheight = ctlLayout.getLength(34);
        }
        /// <summary>
        /// The size must be copied before loadCtrols runs, because both box widths are derived from
        /// this.Width. Parent is dereferenced, so the control has to be placed in a container
        /// before it loads.
        /// </summary>
        private void sub_SheZhi_v2_Load(object sender, EventArgs e)
        {
            this.Size = this.Parent.Size;
            loadCtrols();
        }
      
        /// <summary>
        /// Both boxes are recreated on every loadCtrols call; loadMenus_other reads gb_jichushuju's
        /// width, so the first box must exist before the second menu is filled.
        /// </summary>
        private GroupBox gb_jichushuju;
        private GroupBox gb_other;
        /// <summary>
        /// 加载设置菜单区域
        /// </summary>
        private void loadCtrols()
        {
            // Horizontal inset kept on both sides of each box: with a control width of 1000 and a
            // scaled inset of 180, each box is 1000 - 360 = 640 wide.
            int gb_toppading = ctlLayout.getLength(180);
            // Drops the boxes from any earlier call so that reloading rebuilds the page instead of
            // stacking a second copy.
            this.Controls.Clear();
            gb_jichushuju = new GroupBox();
            this.Controls.Add(gb_jichushuju);
            gb_jichushuju.Text = "基础数据";
            gb_jichushuju.Width = this.Width - gb_toppading * 2;
            gb_jichushuju.Top = ctlLayout.getLength(43);
            gb_jichushuju.Left = gb_toppading;
            gb_jichushuju.BackColor = gb_BgColor;
            gb_jichushuju.Font = gb_font;
            gb_jichushuju.ForeColor = gb_FontColor;
            // Must run before gb_other is positioned, because it sets gb_jichushuju.Height and
            // gb_other.Top is computed from gb_jichushuju.Bottom.
            loadMenus_jichushuju();
            gb_other = new GroupBox();
            this.Controls.Add(gb_other);
            gb_other.Text = "其它设置";
            gb_other.Width = this.Width - gb_toppading * 2;
            // Stacks the second box a fixed scaled gap below the first box's final height.
            gb_other.Top = gb_jichushuju.Bottom + ctlLayout.getLength(34);
            gb_other.Left = gb_jichushuju.Left;
            gb_other.BackColor = gb_BgColor;
            gb_other.Font = gb_font;
            gb_other.ForeColor = gb_FontColor;
            loadMenus_other();
        }  
        /// <summary>
        /// Fills the base-data box with four buttons laid out left to right, wrapping into rows,
        /// and then sizes the box to enclose them.
        /// </summary>
        private void loadMenus_jichushuju()
        {
            this.gb_jichushuju.Controls.Clear();
            int menutaoppadding = ctlLayout.getLength(30);
            int menugappadding = ctlLayout.getLength(28);
            int menuleftpadding = ctlLayout.getLength(107);
            //菜类菜品维护
            int indexer = 0;
            // Buttons per row, found by integer division: the usable width plus one gap, divided
            // by one button plus one gap. For example, box width 800, gap 28, inset 107 and button
            // 135 give (800 + 28 - 107) / 163 = 721 / 163 = 4. The box must fit at least one
            // button, because a result of 0 makes the later / and % throw DivideByZeroException.
            int lineNumber = (gb_jichushuju.Width + menugappadding - menuleftpadding) / (btnwidth + menugappadding);
            List<Control> labels = new List<Control>();
            CommonClass.myLabel m_myLabel = new CommonClass.myLabel();
            // Tag records the button's index. Name must stay equal to the Menus constant, because
            // menu_Click dispatches on Name.
            m_myLabel.Tag = indexer++;m_myLabel.Name=Menus.tianjian_caiping;
            m_myLabel.setText(Menus.tianjian_caiping, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;
            m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            // The first button sits at the top-left inset; every later button derives its grid
            // cell from its index.
            m_myLabel.Top = menutaoppadding;
            m_myLabel.Left = menuleftpadding;
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);
            //餐桌信息维护
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++;
            m_myLabel.Name=Menus.tianjian_desktop;
            m_myLabel.setText(Menus.tianjian_desktop, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;
            m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            // After indexer++, the current index is indexer - 1, with row = index / lineNumber and
            // column = index % lineNumber. Top = pad * (row + 1) + height * row - 1, and Left =
            // inset + (gap + width) * column. With pad 30, height 34, width 135, gap 28, inset 107
            // and 4 per row, index 1 lands at Top 29, Left 270; index 4 would wrap to Top 93, Left
            // 107.
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);

            //特殊要求
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++;
            m_myLabel.Name=Menus.teisuyaoqiu;
            m_myLabel.setText(Menus.teisuyaoqiu, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;
            m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);

            //退菜理由
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++;
            m_myLabel.Name = Menus.tuicailiyou;         
            m_myLabel.setText(Menus.tuicailiyou, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;
            m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);
     
            // Labels are added in index order, so the last one is in the bottom row and its Bottom
            // plus one top padding gives the box height set next.
            gb_jichushuju.Controls.AddRange(labels.ToArray());
            //设置区域的显示窗口高度
            gb_jichushuju.Height = labels[labels.Count - 1].Bottom + menutaoppadding;
        }
        /// <summary>
        /// Restores the regular style by building a new Font with the same family and size.
        /// </summary>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            ((myLabel)sender).Font = new Font(((myLabel)sender).Font.FontFamily, ((myLabel)sender).Font.Size, FontStyle.Regular);
        }
        /// <summary>
        /// Underlines the label's text by building a new Font with the same family and size.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            ((myLabel)sender).Font = new Font(((myLabel)sender).Font.FontFamily, ((myLabel)sender).Font.Size, FontStyle.Underline);
        }
        /// <summary>
        /// 加载其它设置菜单
        /// </summary>
        private void loadMenus_other()
        {
            this.gb_other.Controls.Clear();
            int menutaoppadding = ctlLayout.getLength(30);
            int menugappadding = ctlLayout.getLength(28);
            // 100 + 7 equals the 107 inset of the first box, so the button columns of the two
            // boxes line up.
            int menuleftpadding = ctlLayout.getLength(100 + 7);
            //用户维护
            int indexer = 0;
            // Uses gb_jichushuju's width rather than gb_other's. The grid comes out right because
            // loadCtrols gives both boxes the same width; if either width changes, this has to
            // change with it.
            int lineNumber = (gb_jichushuju.Width + menugappadding - menuleftpadding) / (btnwidth + menugappadding);
            List<Control> labels = new List<Control>();
            CommonClass.myLabel m_myLabel = new CommonClass.myLabel();
            // With 4 buttons per row, as in the earlier example, the fifth button (index 4) wraps
            // to the start of a second row.
            m_myLabel.Tag = indexer++; m_myLabel.Name = Menus.tianjian_user;
            m_myLabel.setText(Menus.tianjian_user, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;
            m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding;
            m_myLabel.Left = menuleftpadding;
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);
            //打印设置
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++;m_myLabel.Name = Menus.printsetting; 
            m_myLabel.setText(Menus.printsetting, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);
            //网络版设置
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++;m_myLabel.Name = Menus.wangluoban; m_myLabel.setText(Menus.wangluoban, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor;m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);

            //微信设置
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++; m_myLabel.Name = Menus.weixinshezhi;
            m_myLabel.setText(Menus.weixinshezhi, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor; m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);

            //收银条信息设置
            m_myLabel = new CommonClass.myLabel();
            m_myLabel.Tag = indexer++; m_myLabel.Name = Menus.shouyingtiaoshezhi;
            m_myLabel.setText(Menus.shouyingtiaoshezhi, false, ContentAlignment.MiddleCenter);
            m_myLabel.Font = btn_font;
            m_myLabel.ForeColor = btn_FontColor; m_myLabel.Width = btnwidth;
            m_myLabel.setHeight(btnheight);
            m_myLabel.Top = menutaoppadding * ((indexer - 1) / lineNumber + 1) + btnheight * ((indexer - 1) / lineNumber) - 1;
            m_myLabel.Left = menuleftpadding + menugappadding * ((indexer - 1) % lineNumber) + btnwidth * ((indexer - 1) % lineNumber);
            m_myLabel.Click += new EventHandler(menu_Click);
            m_myLabel.setBg(global::evdarix.Properties.Resources.btn_gray, global::evdarix.Properties.Resources.btn_gray_down, global::evdarix.Properties.Resources.btn_gray_cover);
            labels.Add((Control)m_myLabel);

            // The box height below depends on the last label, which is in the last occupied row.
            gb_other.Controls.AddRange(labels.ToArray());
            //设置区域的显示窗口高度
            gb_other.Height = labels[labels.Count - 1].Bottom + menutaoppadding;
        }
        /// <summary>
        /// 点击菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Click(object sender, EventArgs e)
        {
            // Every menu button's Name was set to its Menus constant, so the Name alone identifies
            // the entry; the sender must be a Control.
            string btnname = ((Control)sender).Name;
            menuBtnclick(btnname);
            return;
        }
        /// <summary>
        /// Public, so a caller can open a settings page by its menu text without a click. The
        /// checks run in order and return after the first match; a name that matches no constant
        /// does nothing, and a null name throws NullReferenceException on CompareTo.
        /// </summary>
        public void menuBtnclick(string btnname)
        {
            if (btnname.CompareTo(Menus.tianjian_caiping) == 0)//菜类菜品维护
            {
                sub_SheZhi_CaiPing_v2 sub = new sub_SheZhi_CaiPing_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.tianjian_caiping, sub);
                // ShowDialog blocks until the dialog closes. A fresh settings control and dialog
                // are created on every call, so nothing carries over between openings.
                form.ShowDialog();
                return;
            }
            if (btnname.CompareTo(Menus.tianjian_user) == 0)//用户维护
            {
                sub_shezhi_user_v2 sub = new sub_shezhi_user_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.tianjian_user, sub);
                form.ShowDialog();
                return;
            }
            if (btnname.CompareTo(Menus.tianjian_desktop) == 0)//桌位区域维护
            {
                sub_SheZhi_AreaDesk_v2 sub = new sub_SheZhi_AreaDesk_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.tianjian_desktop, sub);
                form.ShowDialog();
                return;
            }
           
            if (btnname.CompareTo(Menus.teisuyaoqiu) == 0)//特殊要求
            {
                sub_SheZhi_Te_v2 sub = new sub_SheZhi_Te_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.teisuyaoqiu, sub);
                form.ShowDialog();
                return;
            }

            if (btnname.CompareTo(Menus.printsetting) == 0)//打印设置
            {
                sub_Shezhi_printer_v2 sub = new sub_Shezhi_printer_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.printsetting, sub);
                form.ShowDialog();
                return;
            }

            if (btnname.CompareTo(Menus.tuicailiyou) == 0)//退菜理由
            {
                sub_SheZhi_tuicailiyou_v2 sub = new sub_SheZhi_tuicailiyou_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.tuicailiyou, sub);
                form.ShowDialog();
                return;
            }

            if (btnname.CompareTo(Menus.wangluoban) == 0)//网络版设置
            {
                sub_SheZhi_wangluoban_v2 sub = new sub_SheZhi_wangluoban_v2();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.wangluoban, sub);
                form.ShowDialog();
                return;
            }

            if (btnname.CompareTo(Menus.weixinshezhi) == 0)//微信设置
            {
                sub_SheZhi_weixinshezhi sub = new sub_SheZhi_weixinshezhi();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.weixinshezhi, sub);
                form.ShowDialog();
                return;
            }

            if (btnname.CompareTo(Menus.shouyingtiaoshezhi) == 0)//收银条信息设置
            {
                sub_SheZhi_shouyingtiaoshezhi sub = new sub_SheZhi_shouyingtiaoshezhi();
                fr_TEMPLE_SheZhi form = new fr_TEMPLE_SheZhi(Menus.shouyingtiaoshezhi, sub);
                form.ShowDialog();
                return;
            }
        }
        /// <summary>
        /// Each constant serves as button caption, control Name, the text passed to
        /// fr_TEMPLE_SheZhi, and the key menuBtnclick compares. The constants must stay distinct,
        /// because only the first matching branch runs.
        /// </summary>
        public class Menus
        {
            public const string tianjian_caiping = "菜类菜品维护";
            public const string tianjian_desktop = "餐桌信息维护";
            public const string tianjian_user = "用户维护";
            public const string teisuyaoqiu = "特殊要求";
            public const string printsetting = "打印设置";
            public const string tuicailiyou = "退菜理由";
            public const string wangluoban = "网络版设置";
            public const string weixinshezhi = "微信设置";
            public const string shouyingtiaoshezhi = "收银条信息设置";
        }
    }
}
