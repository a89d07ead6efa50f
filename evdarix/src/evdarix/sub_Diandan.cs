/*
 * Drives the order-taking screen. The left column holds a grid of desktops (sub_Desktops) above a
 * strip of three advert pictures, a thin divider sits in the middle, and the right column holds a
 * detail card for the selected desktop over a dock of action buttons. Clicking a desktop rebuilds
 * a popup menu, loads that desktop's order into the card and relabels two buttons. Every action
 * button and popup item is routed by its Name through workbtn_Click to a handler that checks user
 * rights, opens a dialog and then reloads the grid. On Load, loadControls lays out and fills the
 * panels before loadAdv starts a worker thread that downloads the adverts and hands them back to
 * the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LitJson;

namespace evdarix
{
    public partial class sub_Diandan : UserControl
    {
        /// <summary>
        /// Name strings for the action buttons. workbtn_Click compares a sender's Name with these,
        /// so a dock button, a popup item and the detail card's title button all take the same
        /// branch when they share a value. Popup items also show the value as their text. diandan
        /// and qingtai are only assigned as Text to relabel items; the Name of those items stays
        /// kaitai or jiezhang, so a relabeled item still takes the kaitai or jiezhang branch.
        /// </summary>
        public class Menus
        {
            public const string kaitai = "开台";
            public const string diandan = "点单";
            public const string dayingzhanjiedan = "打印暂结单";
            public const string jiezhang = "结账";
            public const string qingtai = "清台";
            public const string bingdan = "并单";
            public const string huantai = "换台";
            public const string zhuancai = "转菜/复制菜";
            public const string chaidan = "拆单";
            public const string guadan = "挂单结账";
            public const string jiaojieban = "收银员交接班";
            public const string kaiqianxiang = "开钱箱";
        }

        /// <summary>
        /// Values of the "workState" field in a desktop's JsonData. Among these, this control
        /// compares states only against empty and work.
        /// </summary>
        private class DesktopInfos
        {
            public const string all = "所有";
            public const string empty = "空闲";
            public const string work = "营业";
            public const string yuding = "预订";
        }
        /// <summary>
        /// Set to true by Dispose; reLoadDesktops_thread keeps looping until it sees true.
        /// </summary>
        private bool flag_isClose;
        /// <summary>
        /// The dock button created first in loadWork. desktopclick swaps its images between the
        /// kaitai and diandan sets according to workState, but its Name stays Menus.kaitai.
        /// </summary>
        private Control btn_kaitaiordiandan;
        /// <summary>
        /// Popup item named Menus.kaitai. It is replaced every time createWork_rightmenu rebuilds
        /// the popup, and desktopclick changes its Text between Menus.kaitai and Menus.diandan.
        /// </summary>
        private Control btn_kaitaiordiandan_rightmenu;
        /// <summary>
        /// The dock button named Menus.jiezhang. loadDesktopDetail swaps its images to the qingtai
        /// set when the loaded order is checked out or has no food items.
        /// </summary>
        private Control btn_jiezhangqingtai;
        /// <summary>
        /// Popup twin of btn_jiezhangqingtai. Its Text is switched between Menus.jiezhang and
        /// Menus.qingtai, while its Name keeps routing clicks to the jiezhang branch.
        /// </summary>
        private Control btn_jiezhangqingtai_rightmenu;
        /// <summary>
        /// The single popup panel, reused for every desktop click. Its Tag holds a bool:
        /// createWork_rightmenu sets it to true to mark a pending show, and each hide path sets it
        /// to false. loadWork_rightmenu_thread reads it after a delay to decide whether to show the
        /// popup.
        /// </summary>
        private CommonClass.myMutilPanel rightmenu_pl = new CommonClass.myMutilPanel();
        /// <summary>
        /// Screen position of the mouse at the last drag step on a food-list scrollbar. Point.Empty
        /// means no drag is in progress.
        /// </summary>
        private Point DRAGPOINT = Point.Empty;
        /// <summary>
        /// Only the control's own size is set here. The child panels are sized later by initSize,
        /// which reads this.Width and this.Height, so the size must be set before Load fires.
        /// </summary>
        public sub_Diandan(int width,int height)
        {
            InitializeComponent();
            this.Width = width;
            this.Height = height;
            this.right_pl.BackColor = System.Drawing.Color.FromArgb(246, 244, 238);
        }

        /// <summary>
        /// initSize must run before loadWork, because loadWork centers the dock buttons using
        /// content_work_pl.Width, which initSize sets.
        /// </summary>
        public void loadControls()
        {
            initSize();
            loadWork();
        }

        /// <summary>
        /// Writes a log line every 10 seconds until flag_isClose becomes true. The flag is checked
        /// only after each sleep, so the loop can run for up to 10 seconds after Dispose.
        /// </summary>
        private void reLoadDesktops_thread()
        {
            while (!flag_isClose)
            {                
                CommonClass.commonFunction.runLog("reLoadDesktops_thread..");
                System.Threading.Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Lays out the panels. Every design length goes through CommonClass.ctlLayout.getLength.
        /// The right column gets a fixed width taken from the detail card, the divider is 2 pixels
        /// wide, and the left column takes whatever width remains. For example, if getLength
        /// returned its argument on a 1000×700 control, right_pl would be 268+15+15=298 wide at
        /// Left 702, middle_pl would sit at 700, and left_pl would be 700 wide.
        /// </summary>
        private void initSize()
        {
            int left_margin = CommonClass.ctlLayout.getLength(15);
            int right_margin = CommonClass.ctlLayout.getLength(10);
            int up_margin = CommonClass.ctlLayout.getLength(10);
            int padding = CommonClass.ctlLayout.getLength(10);
            int bottom_margin = CommonClass.ctlLayout.getLength(15);

            this.content_desktopdetail_pl.Width = CommonClass.ctlLayout.getLength(268);
            this.content_desktopdetail_pl.Height = CommonClass.ctlLayout.getLength(255);
            // The detail card is anchored to the top-left of right_pl. The work panel below it is
            // anchored to the bottom.
            this.content_desktopdetail_pl.Top = up_margin;
            this.content_desktopdetail_pl.Left = left_margin;

            this.content_work_pl.Width = CommonClass.ctlLayout.getLength(268);
            this.content_work_pl.Height = CommonClass.ctlLayout.getLength(499);
            // Bottom-anchored to the control's height. On a 700-high control, with a height of 499
            // and a margin of 15, the work panel's Top is 186.
            this.content_work_pl.Top = this.Height - this.content_work_pl.Height - bottom_margin;
            this.content_work_pl.Left = this.content_desktopdetail_pl.Left;

            // left_margin is added on both sides, so the 268-wide card and the work panel, which
            // shares its Left, sit centered in the right column.
            this.right_pl.Width = this.content_desktopdetail_pl.Width + left_margin + left_margin;
            this.right_pl.Height = this.Height;
            this.right_pl.Top = 0;
            this.right_pl.Left = this.Width - this.right_pl.Width;

            this.middle_pl.Width = 2;
            this.middle_pl.Height = right_pl.Height;
            this.middle_pl.Top = 0;
            // The divider sits directly left of the right column, and its Left becomes the left
            // column's width.
            this.middle_pl.Left = this.right_pl.Left - middle_pl.Width;

            this.left_pl.Width = this.middle_pl.Left;
            this.left_pl.Height = right_pl.Height;
            this.left_pl.Top = 0;
            this.left_pl.Left = 0;



            // adv_pl and desktops_pl are children of left_pl, so left_pl must already have its
            // final size when they are sized here. The ad strip is bottom-anchored. With a left_pl
            // height of 700, a strip height of 70 and a margin of 15, its Top is 615.
            this.adv_pl.Width = this.adv_pl.Parent.Width - left_margin - right_margin;
            this.adv_pl.Height = CommonClass.ctlLayout.getLength(70);
            this.adv_pl.Top = this.adv_pl.Parent.Height - this.adv_pl.Height - bottom_margin;
            this.adv_pl.Left = left_margin;

            this.desktops_pl.Width = this.desktops_pl.Parent.Width - right_margin - left_margin;
            // The desktop grid fills the space above the ad strip and leaves a padding gap.
            // Continuing the example, its height is 615-10-10=595.
            this.desktops_pl.Height = this.adv_pl.Top - up_margin - padding;
            this.desktops_pl.Top = up_margin;
            this.desktops_pl.Left = left_margin;

            // The grid is built only after desktops_pl has its final size, because sub_Desktops
            // receives that size in its constructor.
            loadDestops();
        }

        /// <summary>
        /// Null until loadDestops runs. The action handlers check for null before reading
        /// current_desktop.
        /// </summary>
        private sub_Desktops subdesktop = null;
        /// <summary>
        /// Replaces any previous grid with a new sub_Desktops. A single click on a desktop goes to
        /// desktopbtn_Click and a double click goes to desktopbtn_DoubleClick.
        /// </summary>
        private void loadDestops()
        {
            this.desktops_pl.Controls.Clear();
            subdesktop = new sub_Desktops(this.desktops_pl.Width, this.desktops_pl.Height);
            subdesktop.addDesktopClick(new EventHandler(desktopbtn_Click));
            subdesktop.addDesktopDoubleClick(new EventHandler(desktopbtn_DoubleClick));
            this.desktops_pl.Controls.Add(subdesktop);
           
        }

        /// <summary>
        /// The download runs on its own thread, so loading the adverts does not block the UI.
        /// loadImage marshals the result back with Invoke.
        /// </summary>
        private void loadAdv()
        {
            Thread td = new Thread(loadImage);
            td.Start();
            
        }

        /// <summary>
        /// Parameterless delegate used with Control.Invoke to run lambdas on the UI thread.
        /// </summary>
        private delegate void MyInvoke();

        /// <summary>
        /// Builds the advert pictures from the server list, pads the list with built-in images up
        /// to three entries, positions three slots, and swaps them into adv_pl on the UI thread.
        /// </summary>
        private void loadImage()
        {
            List<PictureBox> pb_lst = new List<PictureBox>();
            List<JsonData> dt_lst = new List<JsonData>();
            // ct is the count returned by get_adv, and the loop reads dt_lst by index up to that
            // count.
            int ct = processor.get_adv(ref dt_lst);
            int adv_margin = CommonClass.ctlLayout.getLength(10);
            // There are three equal slots with two gaps. For an adv_pl width of 700 and a margin
            // of 10, each slot is (700-20)/3=226 wide.
            int adv_width = (this.adv_pl.Width-(adv_margin*2))/3;
            int adv_height = this.adv_pl.Height;

            PictureBox pic = null;
            for (int j = 0; j < ct; j++)
            {
                string uri = dt_lst[j]["imagepath"].ToString();
                List<byte> tmp = processor.downloadFromServer(uri, sysInfo.serverip, sysInfo.serverport_download);
                // A null download is skipped, so fewer than ct pictures can come out of the loop.
                if (null != tmp)
                {
                    pic = new PictureBox();
                    pic.SizeMode = PictureBoxSizeMode.StretchImage;
                    pic.Image = CommonClass.commonFunction.ByteToImage(tmp.ToArray());
                    // The Tag holds the entry's clickurl string, which pb_adv_Click reads.
                    pic.Tag = dt_lst[j]["clickurl"].ToString();
                    pic.Width = adv_width;
                    pic.Height = adv_height;
                    pic.Top = 0;                    
                    pb_lst.Add(pic);
                    pic.Click += new EventHandler(pb_adv_Click);
                }
            }

            // Each of the three padding blocks appends one resource image only while the count is
            // below its threshold. Zero downloads add adv1, adv2 and adv3; one download adds adv2
            // and adv3; two add adv3; three or more add none. The list therefore holds at least
            // three entries for the indexing below.
            if (pb_lst.Count < 1)
            {
                pic = new PictureBox();
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.Image = Properties.Resources.adv1;
                pic.Tag = "http://www.vendor.example";
                pic.Width = adv_width;
                pic.Height = adv_height;
                pic.Top = 0;
                // This Left is overwritten below for the first three entries.
                pic.Left = (adv_width + adv_margin) * pb_lst.Count;
                pic.Click += new EventHandler(pb_adv_Click);
                pb_lst.Add(pic);
            }


            if (pb_lst.Count < 2)
            {
                pic = new PictureBox();
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.Image = Properties.Resources.adv2;
                pic.Tag = "http://vendor.example/dzsw.html";
                pic.Width = adv_width;
                pic.Height = adv_height;
                pic.Top = 0;
                pic.Left = (adv_width + adv_margin) * pb_lst.Count;
                pic.Click += new EventHandler(pb_adv_Click);
                pb_lst.Add(pic);
            }



            if (pb_lst.Count < 3)
            {
                pic = new PictureBox();
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.Image = Properties.Resources.adv3;
                pic.Tag = "http://vendor.example/zzyw.html";
                pic.Width = adv_width;
                pic.Height = adv_height;
                pic.Top = 0;
                pic.Left = (adv_width + adv_margin) * pb_lst.Count;
                pic.Click += new EventHandler(pb_adv_Click);
                pb_lst.Add(pic);
            }

            // The first three entries are placed left, center and right. For a width of 700 and a
            // slot of 226, the Lefts are 0, (700-226)/2=237 and 474, which leaves gaps of 11
            // pixels.
            pb_lst[0].Left = 0;
            pb_lst[1].Left = (this.adv_pl.Width - adv_width) / 2;
            pb_lst[2].Left = this.adv_pl.Width - adv_width;


            // Controls must be changed on the UI thread. Invoke blocks the worker until the swap
            // is done.
            MyInvoke myinvoke = (() =>
            {
                this.adv_pl.Controls.Clear();
                this.adv_pl.Controls.AddRange(pb_lst.ToArray());
            });
            this.adv_pl.Invoke(myinvoke);  
        }

        /// <summary>
        /// Passes the clicked picture's Tag string to appFunction.openIE.
        /// </summary>
        private void pb_adv_Click(object sender, EventArgs e)
        {
            string uri = (string)((System.Windows.Forms.Control)sender).Tag;
            appFunction.openIE(uri, "", false, true);
        }

        /// <summary>
        /// Builds the dock of seven buttons. Each button's Tag is a running index and its Name is a
        /// Menus constant used for routing. Buttons stack downward, each one's Top being the
        /// previous one's Bottom plus padding. Huantai and zhuancai share one row.
        /// </summary>
        private void loadWork()
        {
            this.content_work_pl.Controls.Clear();
            int paddingtop=CommonClass.ctlLayout.getLength(40);
            int padding=CommonClass.ctlLayout.getLength(20);
            int btn1_width = CommonClass.ctlLayout.getLength(242);
            int btn1_height = CommonClass.ctlLayout.getLength(50);
            int btn2_width = CommonClass.ctlLayout.getLength(118);
            int btn2_height = CommonClass.ctlLayout.getLength(50);
            // Centers the wide buttons. For a 268-wide work panel and 242-wide buttons, btn_x is
            // 13.
            int btn_x = (this.content_work_pl.Width - btn1_width) / 2;
            List<Control> ctls = new List<Control>();
            int tag=0;
            
            CommonClass.myLabel work_btn_kaitai = new CommonClass.myLabel();
            work_btn_kaitai.Tag=tag++;
            work_btn_kaitai.Name = Menus.kaitai;
            work_btn_kaitai.setWidth(btn1_width);
            work_btn_kaitai.setHeight(btn1_height);
            // The first button starts at paddingtop plus padding, which is 60 when lengths are
            // unscaled. Its Bottom is 110, so the next button's Top is 130.
            work_btn_kaitai.Top = paddingtop + padding;
            work_btn_kaitai.Left = btn_x;
            work_btn_kaitai.Click += new EventHandler(workbtn_Click);
            work_btn_kaitai.setBg(Properties.Resources.diandan_work_kaitai, Properties.Resources.diandan_work_kaitai_down, Properties.Resources.diandan_work_kaitai_cover);
            ctls.Add(work_btn_kaitai);
            // desktopclick changes this button's images, so a reference is kept here.
            this.btn_kaitaiordiandan = work_btn_kaitai;

            CommonClass.myLabel work_btn_daying = new CommonClass.myLabel();
            work_btn_daying.Tag=tag++;
            work_btn_daying.Name = Menus.dayingzhanjiedan;
            work_btn_daying.setWidth(btn1_width);
            work_btn_daying.setHeight(btn1_height);
            work_btn_daying.Top = ctls[ctls.Count - 1].Bottom + padding;
            work_btn_daying.Left = btn_x;
            work_btn_daying.Click += new EventHandler(workbtn_Click);
            work_btn_daying.setBg(Properties.Resources.diandan_work_daying, Properties.Resources.diandan_work_daying_down, Properties.Resources.diandan_work_daying_cover);
            ctls.Add(work_btn_daying);

            CommonClass.myLabel work_btn_jiezhang = new CommonClass.myLabel();
            work_btn_jiezhang.Tag=tag++;
            work_btn_jiezhang.Name = Menus.jiezhang;
            work_btn_jiezhang.setWidth(btn1_width);
            work_btn_jiezhang.setHeight(btn1_height);
            work_btn_jiezhang.Top = ctls[ctls.Count - 1].Bottom + padding;
            work_btn_jiezhang.Left = btn_x;
            work_btn_jiezhang.Click += new EventHandler(workbtn_Click);
            work_btn_jiezhang.setBg(Properties.Resources.diandan_work_jiezhang, Properties.Resources.diandan_work_jiezhang_down, Properties.Resources.diandan_work_jiezhang_cover);
            ctls.Add(work_btn_jiezhang);
            // loadDesktopDetail changes this button's images, so a reference is kept here.
            this.btn_jiezhangqingtai = work_btn_jiezhang;

            CommonClass.myLabel work_btn_bingdan = new CommonClass.myLabel();
            work_btn_bingdan.Tag=tag++;
            work_btn_bingdan.Name = Menus.bingdan;
            work_btn_bingdan.setWidth(btn1_width);
            work_btn_bingdan.setHeight(btn1_height);
            work_btn_bingdan.Top = ctls[ctls.Count - 1].Bottom + padding;
            work_btn_bingdan.Left = btn_x;
            work_btn_bingdan.Click += new EventHandler(workbtn_Click);
            work_btn_bingdan.setBg(Properties.Resources.diandan_work_bingdan, Properties.Resources.diandan_work_bingdan_down, Properties.Resources.diandan_work_bingdan_cover);
            ctls.Add(work_btn_bingdan);

            // Starts a half-width row: huantai sits at btn_x with btn2_width, and zhuancai is
            // placed to its right at the same Top.
            CommonClass.myLabel work_btn_huantai = new CommonClass.myLabel();
            work_btn_huantai.Tag=tag++;
            work_btn_huantai.Name = Menus.huantai;
            work_btn_huantai.setWidth(btn2_width);
            work_btn_huantai.setHeight(btn1_height);
            work_btn_huantai.Top = ctls[ctls.Count - 1].Bottom + padding;
            work_btn_huantai.Left = btn_x;
            work_btn_huantai.Click += new EventHandler(workbtn_Click);
            work_btn_huantai.setBg(Properties.Resources.diandan_work_huantai, Properties.Resources.diandan_work_huantai_down, Properties.Resources.diandan_work_huantai_cover);
            ctls.Add(work_btn_huantai);

            CommonClass.myLabel work_btn_zhuancai = new CommonClass.myLabel();
            work_btn_zhuancai.Tag=tag++;
            work_btn_zhuancai.Name = Menus.zhuancai;
            work_btn_zhuancai.setWidth(btn2_width);
            work_btn_zhuancai.setHeight(btn2_height);
            work_btn_zhuancai.Top = ctls[ctls.Count - 1].Top;
            // Right-aligned to the wide buttons' right edge. With widths of 242 and 118,
            // zhuancai's Left is btn_x+124, which leaves a 6-pixel gap after huantai.
            work_btn_zhuancai.Left = btn_x + btn1_width - work_btn_zhuancai.Width;
            work_btn_zhuancai.Click += new EventHandler(workbtn_Click);
            work_btn_zhuancai.setBg(Properties.Resources.diandan_work_zhuancai, Properties.Resources.diandan_work_zhuancai_down, Properties.Resources.diandan_work_zhuancai_cover);
            ctls.Add(work_btn_zhuancai);

            CommonClass.myLabel work_btn_kaiqianxiang = new CommonClass.myLabel();
            work_btn_kaiqianxiang.Tag=tag++;            
            work_btn_kaiqianxiang.Name = Menus.kaiqianxiang;
            work_btn_kaiqianxiang.setWidth(btn1_width);
            work_btn_kaiqianxiang.setHeight(btn1_height);
            // ctls now ends with zhuancai, so this button goes below the shared row.
            work_btn_kaiqianxiang.Top = ctls[ctls.Count - 1].Bottom + padding;
            work_btn_kaiqianxiang.Left = btn_x;
            work_btn_kaiqianxiang.Click += new EventHandler(workbtn_Click);
            work_btn_kaiqianxiang.setBg(Properties.Resources.diandan_work_kaiqianxiang, Properties.Resources.diandan_work_kaiqianxiang_down, Properties.Resources.diandan_work_kaiqianxiang_cover);
            ctls.Add(work_btn_kaiqianxiang);
            this.content_work_pl.Controls.AddRange(ctls.ToArray());


            
            // The popup offers six entries, without kaiqianxiang. The array order becomes the
            // popup order and each item's Tag index.
            string[] menu_items = new string[] { 
            Menus.kaitai,
            Menus.dayingzhanjiedan,
            Menus.jiezhang,
            Menus.bingdan,
            Menus.huantai,
            Menus.zhuancai,
            };
            // createWork_rightmenu reads this field on every desktop click.
            rightmenu_items = menu_items;
        }

        /// <summary>
        /// Rebuilds the popup items for one desktop click. The panel is hidden, its Tag is set to
        /// true to mark a pending show, it is re-parented to desktops_pl, and its height is capped
        /// at six rows. The items are laid into an inner panel of the same size.
        /// </summary>
        private void createWork_rightmenu(string [] items)
        {            
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = true;

            int btn_width = CommonClass.ctlLayout.getLength(206);
            int btn_height = CommonClass.ctlLayout.getLength(39);
            // The font size also goes through getLength, so text follows the same length mapping
            // as the sizes.
            Font ft = new Font("宋体", CommonClass.ctlLayout.getLength(13));

            Color color = Color.FromArgb(96, 96, 96);
            List<Control> ctls = new List<Control>();
            int all_height = 0;
            for (int j = 0; j < items.Length; j++)
            {
                CommonClass.myLabel btn = new CommonClass.myLabel();
                btn.Tag = j;
                btn.Name = items[j];
                btn.setText(items[j]);
                btn.Font = ft;
                btn.ForeColor = color;
                btn.setWidth(btn_width);
                btn.setHeight(btn_height);
                btn.Click += new EventHandler(workbtn_Click);
                btn.setBg(Properties.Resources.rightmenu_item, Properties.Resources.rightmenu_item_down, Properties.Resources.rightmenu_item_down);
                ctls.Add(btn);
                // The references are replaced on every rebuild. desktopbtn_Click calls
                // desktopclick after this rebuild, so the newly built items are the ones that get
                // relabeled.
                if (Menus.kaitai == btn.Name)
                {
                    this.btn_kaitaiordiandan_rightmenu = btn;
                }
                else if (Menus.jiezhang == btn.Name)
                {
                    this.btn_jiezhangqingtai_rightmenu = btn;
                }

                all_height += btn.Height;
            }
            // Old items are cleared before the new inner panel is attached, so items from earlier
            // clicks do not accumulate.
            rightmenu_pl.Controls.Clear();
            CommonClass.ctlLayout.setParent(this.desktops_pl, rightmenu_pl);

            CommonClass.ctlLayout.setWidth(rightmenu_pl, btn_width);
            // With more than five items the height stays at six rows. For a row height of 39, six
            // or eight items give 234 and three items give 117.
            if (5 < items.Length)
            {
                CommonClass.ctlLayout.setHeight(rightmenu_pl, btn_height * 6);
            }
            else
            {
                CommonClass.ctlLayout.setHeight(rightmenu_pl, btn_height * items.Length);
            }

            // The items go to CommonClass.ctlLayout.loadctls with ALIGN_TOP inside a panel sized
            // like the popup, and that panel is then parented into rightmenu_pl.
            Panel tmp = new Panel();
            tmp.Height = rightmenu_pl.Height;
            tmp.Width = rightmenu_pl.Width;
            CommonClass.ctlLayout.loadctls(tmp, ctls, 0, CommonClass.layoutStyle.ALIGN_TOP);
            CommonClass.ctlLayout.setParent(rightmenu_pl, tmp);
        }

        /// <summary>
        /// Hides the popup and clears its pending flag, the same as the MouseLeave handler.
        /// </summary>
        private void tmp_LostFocus(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        /// <summary>
        /// Fills the detail card for one desktop. For any state other than empty it fetches the
        /// desktop's first order and reloads it. It then updates the jiezhang button from that
        /// order, stacks the info labels, and, for non-empty desktops, adds a button that toggles
        /// the food list panel.
        /// </summary>
        private void loadDesktopDetail(JsonData dt)
        {
            // The food list is hidden on every desktop change, and it reappears only through
            // btn_foods_Click.
            this.content_desktopdetail_foods_pl.Visible = false;
            this.content_desktopdetail_pl.Controls.Clear();
            string customerNum = "";
            string money = "";
            order o = null;
            // Every state other than empty, including work and yuding, looks up orders by seatId.
            if (dt["workState"].ToString().CompareTo(DesktopInfos.empty) != 0)
            {
                //营业
                List<JsonData> lst = new List<JsonData>();
                if (0 < processor.getOrdersBySeatId(dt["seatId"].ToString(), ref lst))
                {
                    // When several orders come back, only the first is used.
                    o = new order(lst[0]);
                    o.reloadOrder();
                }
            }

            // With no order, both jiezhang buttons keep whatever look they had before.
            if (null != btn_jiezhangqingtai && null != o)
            {
                // The qingtai images and text are used when _danState equals "已结账" or the order
                // has no food items. Otherwise the jiezhang look is restored.
                if ("已结账" == o._danState||0>=o.fooditems.Count)
                {
                    ((CommonClass.myLabel)btn_jiezhangqingtai).setBg(Properties.Resources.diandan_work_qingtai, Properties.Resources.diandan_work_qingtai_down, Properties.Resources.diandan_work_qingtai_cover);
                    if (null != btn_jiezhangqingtai_rightmenu)
                    {
                        btn_jiezhangqingtai_rightmenu.Text = Menus.qingtai;
                    }
                }
                else
                {
                    ((CommonClass.myLabel)btn_jiezhangqingtai).setBg(Properties.Resources.diandan_work_jiezhang, Properties.Resources.diandan_work_jiezhang_down, Properties.Resources.diandan_work_jiezhang_cover);
                    if (null != btn_jiezhangqingtai_rightmenu)
                    {
                        btn_jiezhangqingtai_rightmenu.Text = Menus.jiezhang;
                    }
                 }

                
            }



            int left_margin = CommonClass.ctlLayout.getLength(46);
            int top_margin1 = CommonClass.ctlLayout.getLength(47);
            int padding = CommonClass.ctlLayout.getLength(4);
            int lb_seatName_right_margin = CommonClass.ctlLayout.getLength(22);
            

            //桌台详情背景色
            Color bg_color = Color.FromArgb(255, 251, 255);
            Font font_lb1 = new Font("宋体", CommonClass.ctlLayout.getLength(12));
            Color forecolor_lb1 = Color.FromArgb(135, 135, 135);
            //桌位名称
            Font font_lb2 = new Font("宋体", CommonClass.ctlLayout.getLength(12));
            Color forecolor_lb2 = Color.White;

            List<Control> ctls = new List<Control>();
            CommonClass.myLabel lb_seatName = new CommonClass.myLabel();
            lb_seatName.Font = font_lb2;
            lb_seatName.ForeColor = forecolor_lb2;
            lb_seatName.Width = CommonClass.ctlLayout.getLength(75);
            lb_seatName.Height = CommonClass.ctlLayout.getLength(45);
            lb_seatName.setText(dt["seatName"].ToString(), ContentAlignment.MiddleCenter);
            // The seat name badge sits at the top-right. For a card width of 268, with a right
            // margin of 22 and a width of 75, its Left is 171. setTopLeft is called with the top
            // first and the left second.
            CommonClass.ctlLayout.setTopLeft(lb_seatName, 0, this.content_desktopdetail_pl.Width - lb_seatName_right_margin - lb_seatName.Width);
            lb_seatName.setBg(Properties.Resources.diandan_desktopdetail_seatname_bg);
            ctls.Add(lb_seatName);


            // Stays empty when there is no order, so the label shows only its caption.
            customerNum="";
            if (null != o)
            {
                customerNum = o._customerNum.ToString();
            }
            //客人数
            CommonClass.myLabel lb_customerNum = new CommonClass.myLabel();
            lb_customerNum.BackColor = bg_color;
            lb_customerNum.Font = font_lb1;
            lb_customerNum.ForeColor = forecolor_lb1;
            lb_customerNum.Width = CommonClass.ctlLayout.getLength(217);
            lb_customerNum.Height = CommonClass.ctlLayout.getLength(31);
            lb_customerNum.setText(Properties.Resources.sub_yuding_page_loadDgv_desk_items_renshu + "："+customerNum, ContentAlignment.MiddleLeft);
            CommonClass.ctlLayout.setTopLeft(lb_customerNum, top_margin1, left_margin);
            ctls.Add(lb_customerNum);



            money = "";
            if (null != o)
            {
                // Formatted with two decimals after the ￥ sign, so a total of 12.5 shows as
                // ￥12.50.
                money = "￥"+o._totalMoney.ToString("0.00");
            }
            //消费
            CommonClass.myLabel lb_money = new CommonClass.myLabel();
            lb_money.BackColor = bg_color;
            lb_money.Font = font_lb1;
            lb_money.ForeColor = forecolor_lb1;
            lb_money.Width = CommonClass.ctlLayout.getLength(217);
            lb_money.Height = CommonClass.ctlLayout.getLength(30);
            lb_money.setText(Properties.Resources.fr_XiaoShouShouYing_jine + "："+money, ContentAlignment.MiddleLeft);
            // Each following label is placed at the previous label's Bottom plus padding, so
            // inserting a label shifts everything below it.
            CommonClass.ctlLayout.setTopLeft(lb_money, ctls[ctls.Count - 1].Bottom+padding, left_margin);
            ctls.Add(lb_money);


            string kaitaishijian = "";
            if (null != o)
            {
                kaitaishijian = o._startTime;
                // Substring(11, 5) needs at least 16 characters. For a value laid out as
                // yyyy-MM-dd HH:mm:ss it yields HH:mm, and shorter values are shown whole.
                if (16 <= kaitaishijian.Length)
                {
                    kaitaishijian = kaitaishijian.Substring(11, 5);
                }
            }
            //开台时间
            CommonClass.myLabel lb_kaitaishijian = new CommonClass.myLabel();
            lb_kaitaishijian.BackColor = bg_color;
            lb_kaitaishijian.Font = font_lb1;
            lb_kaitaishijian.ForeColor = forecolor_lb1;
            lb_kaitaishijian.Width = CommonClass.ctlLayout.getLength(217);
            lb_kaitaishijian.Height = CommonClass.ctlLayout.getLength(30);
            lb_kaitaishijian.setText(Properties.Resources.sub_order_detail_kaitaishijian + "：" + kaitaishijian, ContentAlignment.MiddleLeft);
            CommonClass.ctlLayout.setTopLeft(lb_kaitaishijian, ctls[ctls.Count - 1].Bottom + padding, left_margin);
            ctls.Add(lb_kaitaishijian);
            


            money = "";
            if (null != o)
            {
                // The money variable is reused here to hold the food count followed by the
                // sub_Diandan_ge resource text.
                money = o._totalFoods.ToString()+Properties.Resources.sub_Diandan_ge;
            }
            //已点
            CommonClass.myLabel lb_yidian = new CommonClass.myLabel();
            lb_yidian.BackColor = bg_color;
            lb_yidian.Font = font_lb1;
            lb_yidian.ForeColor = forecolor_lb1;
            lb_yidian.Width = CommonClass.ctlLayout.getLength(217);
            lb_yidian.Height = CommonClass.ctlLayout.getLength(30);
            lb_yidian.setText(Properties.Resources.fr_DianCai_yidian + "：" + money, ContentAlignment.MiddleLeft);
            CommonClass.ctlLayout.setTopLeft(lb_yidian, ctls[ctls.Count - 1].Bottom + padding, left_margin);
            ctls.Add(lb_yidian);

            string beizhu = "";
            if (null != o)
            {
                beizhu = o._startNote;
            }

            int bottom_padding = CommonClass.ctlLayout.getLength(4);
            //开台备注
            CommonClass.myLabel lb_kaitaibeizhu = new CommonClass.myLabel();
            lb_kaitaibeizhu.BackColor = bg_color;
            lb_kaitaibeizhu.Font = font_lb1;
            lb_kaitaibeizhu.ForeColor = forecolor_lb1;
            lb_kaitaibeizhu.Width = CommonClass.ctlLayout.getLength(217);
            lb_kaitaibeizhu.Height = CommonClass.ctlLayout.getLength(55);
            lb_kaitaibeizhu.setText(Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitaibeizhu + "：\n" + beizhu, ContentAlignment.TopLeft);
            // An extra bottom_padding gap separates the taller, top-aligned note label from the
            // row above it.
            CommonClass.ctlLayout.setTopLeft(lb_kaitaibeizhu, ctls[ctls.Count - 1].Bottom + padding+bottom_padding, left_margin);
            ctls.Add(lb_kaitaibeizhu);


            
            // The foods toggle is built only for desktops whose state is not empty.
            if (DesktopInfos.empty != dt["workState"].ToString())
            {
                //菜品详情
                CommonClass.myLabel btn_foods = new CommonClass.myLabel();              

                btn_foods.Width = CommonClass.ctlLayout.getLength(24);
                btn_foods.Height = CommonClass.ctlLayout.getLength(20);
                // At this point ctls holds six labels, so Count-3 is the start-time label and
                // Count-2 is the food-count label. The button is vertically centered on the
                // food-count row: with a row height of 30 and a button height of 20 it sits 5
                // below that row's Top. Adding or reordering labels above changes which rows these
                // indices pick.
                CommonClass.ctlLayout.setTopLeft(btn_foods, ctls[ctls.Count - 3].Bottom + padding + (ctls[ctls.Count - 2].Height - btn_foods.Height) / 2, this.content_desktopdetail_pl.Width - (CommonClass.ctlLayout.getLength(47+2+20+20+3)));
                btn_foods.setBg(Properties.Resources.diandan_desktopdetail_btn_foods, Properties.Resources.diandan_desktopdetail_btn_foods_down, Properties.Resources.diandan_desktopdetail_btn_foods_cover);
                btn_foods.Click += new EventHandler(btn_foods_Click);
                ctls.Add(btn_foods);


                this.content_desktopdetail_foods_pl.BackColor = Color.FromArgb(127, 127, 127);
                this.content_desktopdetail_foods_pl.Width = CommonClass.ctlLayout.getLength(260);
                // The panel is sized to end at the bottom of right_pl and start just below the
                // foods button. For a parent height of 700, a card Top of 10 and a button Bottom
                // of 150, its height is 540 and its Top is 160. It is also centered horizontally.
                this.content_desktopdetail_foods_pl.Height = this.content_desktopdetail_foods_pl.Parent.Height - content_desktopdetail_pl.Top - btn_foods.Bottom;
                this.content_desktopdetail_foods_pl.Top = this.content_desktopdetail_foods_pl.Parent.Height - this.content_desktopdetail_foods_pl.Height;
                this.content_desktopdetail_foods_pl.Left = (this.content_desktopdetail_foods_pl.Parent.Width - content_desktopdetail_foods_pl.Width) / 2;


                //菜品清单
                if (null != o && 0 < o.fooditems.Count)
                {
                    // The list is rebuilt only when the order has items.
                    loadDesktopDetail_foods(o.fooditems);
                }               

                this.content_desktopdetail_pl.Controls.AddRange(ctls.ToArray());
                // The button overlaps the label area, so it is brought in front after the labels
                // are added.
                btn_foods.BringToFront();
            }
            else
            {
                this.content_desktopdetail_pl.Controls.AddRange(ctls.ToArray());
            }





        }

        /// <summary>
        /// Builds the food list panel. A title bar holds a button named Menus.kaitai, which routes
        /// to the kaitai branch and so to diancai on the current desktop. Below it is a clipped
        /// area with an inner panel of 46-high rows, each showing a food name and price. A drag
        /// scrollbar is added only when the rows overflow the area.
        /// </summary>
        private void loadDesktopDetail_foods(List<order_fooditem> od_fditem_lst)
        {
            this.content_desktopdetail_foods_pl.Controls.Clear();
            List<Control> ctls = new List<Control>();

            //桌台详情title            
            Panel content_desktopdetail_foods_title_pl = new Panel();
            content_desktopdetail_foods_title_pl.Width = CommonClass.ctlLayout.getLength(260);
            content_desktopdetail_foods_title_pl.Height = CommonClass.ctlLayout.getLength(61);

            CommonClass.ctlLayout.setTopLeft(content_desktopdetail_foods_title_pl, 0, 0);
            content_desktopdetail_foods_title_pl.BackgroundImage = Properties.Resources.diandan_desktopdetail_foods_title_bg;
            content_desktopdetail_foods_title_pl.BackgroundImageLayout = ImageLayout.Stretch;
            ctls.Add(content_desktopdetail_foods_title_pl);

            CommonClass.myLabel btn_diandan = new CommonClass.myLabel();
            // The button is added to the title panel before it is positioned, because its Top
            // reads Parent.Height. (61-27)/2 gives 17, and the same 17 is used as the left inset.
            content_desktopdetail_foods_title_pl.Controls.Add(btn_diandan);
            btn_diandan.Name = Menus.kaitai;
            btn_diandan.Width = CommonClass.ctlLayout.getLength(91);
            btn_diandan.Height = CommonClass.ctlLayout.getLength(27);
            btn_diandan.Top = (btn_diandan.Parent.Height - btn_diandan.Height)/2;
            btn_diandan.Left = btn_diandan.Top;
            btn_diandan.Click += new EventHandler(workbtn_Click);
            btn_diandan.setBg(Properties.Resources.diandan_desktopdetail_btn_titlediandan, Properties.Resources.diandan_desktopdetail_btn_titlediandan_down, Properties.Resources.diandan_desktopdetail_btn_titlediandan_cover);

            Panel scroll_content_pl = new Panel();
            scroll_content_pl.Width = CommonClass.ctlLayout.getLength(260);
            // The scroll area fills the rest of the food panel below the title.
            scroll_content_pl.Height =this.content_desktopdetail_foods_pl.Height - content_desktopdetail_foods_title_pl.Height;
            scroll_content_pl.Top = content_desktopdetail_foods_title_pl.Bottom;
            scroll_content_pl.Left=0;

            Panel scroll_pl = new Panel();
            scroll_pl.Width = CommonClass.ctlLayout.getLength(20);
            scroll_pl.Top = 0;
            scroll_pl.Left = scroll_content_pl.Width - scroll_pl.Width;
            scroll_pl.BackColor = Color.FromArgb(113, 113, 113);
            Font font_lb = new Font("宋体", CommonClass.ctlLayout.getLength(12));
            Color color_lb = Color.White;

            Panel pl_k = new Panel();
            scroll_content_pl.Controls.Add(pl_k);
            // pl_k is the panel that moves when the user scrolls. scroll_content_pl stays fixed
            // and clips it.
            pl_k.Width = CommonClass.ctlLayout.getLength(260);
            for (int j = 0; j < od_fditem_lst.Count; j++)
            {
                Panel od_fditem_pl = new Panel();
                od_fditem_pl.Width = CommonClass.ctlLayout.getLength(260);
                od_fditem_pl.Height = CommonClass.ctlLayout.getLength(46);
                // The first row goes at 0, and each later row goes at the Bottom of the last row
                // already in pl_k.
                if (0 >= pl_k.Controls.Count)
                {
                    CommonClass.ctlLayout.setTopLeft(od_fditem_pl, 0, 0);
                }
                else
                {
                    CommonClass.ctlLayout.setTopLeft(od_fditem_pl, pl_k.Controls[pl_k.Controls.Count - 1].Bottom, 0);
                }
                od_fditem_pl.BackgroundImage = Properties.Resources.diandan_desktopdetail_foods_item_bg;
                od_fditem_pl.BackgroundImageLayout = ImageLayout.Stretch;


                int scroll_margin_left = CommonClass.ctlLayout.getLength(15);

                CommonClass.myLabel seatNo;
                seatNo = new CommonClass.myLabel();
                // Despite its name, this label shows the item's food name.
                seatNo.setText(od_fditem_lst[j]._foodname, true);
                seatNo.Font = font_lb;
                seatNo.ForeColor = color_lb;
                CommonClass.ctlLayout.setTopLeft(seatNo, scroll_margin_left, 0);
                od_fditem_pl.Controls.Add(seatNo);


                CommonClass.myLabel money;

                money = new CommonClass.myLabel();
                money.setText("￥"+od_fditem_lst[j]._price.ToString(), true);
                money.Font = font_lb;
                money.ForeColor = color_lb;
                // Right-aligns the price with room left for the scrollbar. For a row width of 260,
                // a bar width of 20 and a measured text width of 40, its Left is 200.
                CommonClass.ctlLayout.setTopLeft(money, scroll_margin_left, od_fditem_pl.Width - scroll_pl.Width - CommonClass.commonFunction.widthForString(money.Text, money.Font, this.CreateGraphics()));
                od_fditem_pl.Controls.Add(money);

                pl_k.Controls.Add(od_fditem_pl);
            }              

            if (0 < pl_k.Controls.Count)
            {
                // The content height equals the last row's Bottom, so five rows give 230.
                pl_k.Height = pl_k.Controls[pl_k.Controls.Count - 1].Bottom;
            }
            else
            {
                pl_k.Height = 0;
            }

            // The scrollbar is attached only on overflow. Its height is the view's share of the
            // content applied to the view height: a 300 view over 460 of content gives a bar of
            // about 196. The bar's Tag points at pl_k so the drag handlers can move it.
            if (scroll_content_pl.Height < pl_k.Height)
            {

                scroll_pl.Tag = pl_k;
                scroll_pl.Height = Convert.ToInt32(scroll_content_pl.Height * 1.0f / pl_k.Height * scroll_content_pl.Height);
                scroll_pl.MouseDown += new MouseEventHandler(scroll_pl_MouseDown);
                scroll_pl.MouseMove += new MouseEventHandler(scroll_pl_MouseMove);
                scroll_pl.MouseUp += new MouseEventHandler(scroll_pl_MouseUp);
                scroll_content_pl.Controls.Add(scroll_pl);
            }

            ctls.Add(scroll_content_pl);

            this.content_desktopdetail_foods_pl.Controls.AddRange(ctls.ToArray());
            scroll_pl.BringToFront();
        }

        /// <summary>
        /// Ends the drag, so MouseMove ignores motion until the next left-button press.
        /// </summary>
        private void scroll_pl_MouseUp(object sender, MouseEventArgs e)
        {
             DRAGPOINT = Point.Empty;
        }

        /// <summary>
        /// Each move moves the bar by the change in screen Y since the last event, and moves the
        /// content the opposite way, scaled by content height over track height. At either end both
        /// are clamped: at the top both are set to 0, and at the bottom the last row is flush with
        /// the view's bottom. DRAGPOINT is updated after each step, so the offsets are incremental.
        /// </summary>
        private void scroll_pl_MouseMove(object sender, MouseEventArgs e)
        {
            if (Point.Empty == DRAGPOINT)
            {
                return;
            }
            Control bar = (Control)sender;
            Control content = (Control)bar.Tag;
            int offset = System.Windows.Forms.Control.MousePosition.Y - DRAGPOINT.Y;
            if (offset + bar.Top <= 0)
            {
                bar.Top = 0;
                content.Top = 0;
            }
            else if (offset + bar.Top >= bar.Parent.Height - bar.Height)
            {
                bar.Top = bar.Parent.Height - bar.Height;
                content.Top = content.Parent.Height - content.Height;
            }
            else
            {
                bar.Top += offset;
                // Scales the bar movement to content movement. On a 300 track with 460 of content,
                // a 10-pixel drag lifts the content by round(10/300*460)=15.
                content.Top -= Convert.ToInt32(offset * 1f / bar.Parent.Height * content.Height);
            }
            DRAGPOINT = System.Windows.Forms.Control.MousePosition;
        }

        /// <summary>
        /// Only a left-button press starts a drag.
        /// </summary>
        private void scroll_pl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DRAGPOINT = System.Windows.Forms.Control.MousePosition;
            }
        }        

        /// <summary>
        /// WM_ERASEBKGND is dropped, so Windows never clears the background before painting. This
        /// is the usual way to avoid a flash of the cleared background.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_ERASEBKGND = 0x14;
            if (m.Msg == WM_ERASEBKGND)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// loadControls runs first, because loadImage sizes the pictures from adv_pl, whose size
        /// initSize sets.
        /// </summary>
        private void sub_Diandan_Load(object sender, EventArgs e)
        {
            loadControls();

            loadAdv();
        }

        
        /// <summary>
        /// The popup is rebuilt before desktopclick, so the relabeling in desktopclick reaches the
        /// new popup items. The sender's Tag carries the desktop's JsonData. The popup itself
        /// appears about 200 ms later from loadWork_rightmenu_thread.
        /// </summary>
        private void desktopbtn_Click(object sender, EventArgs e)
        {
            loadWork_rightmenu();
            desktopclick((JsonData)((Control)sender).Tag);

            
        }

        /// <summary>
        /// Clearing Tag also cancels a show that is still waiting in loadWork_rightmenu_thread.
        /// </summary>
        private void rightmenu_pl_MouseLeave(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        /// <summary>
        /// Without right "3" for the current user, the authorization dialog built with "15" must
        /// return 1 to go on. A double click also delivers a click first, so a popup show is
        /// pending; setting Tag to false here makes that pending show quit.
        /// </summary>
        private void desktopbtn_DoubleClick(object sender, EventArgs e)
        {
            if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "3"))
            {
                sub_Right_shouquan sub = new sub_Right_shouquan("15");
                if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                {
                    return;
                }
            }
            diancai((JsonData)((Control)sender).Tag);
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        

        /// <summary>
        /// Dispatches on the sender's Name. Most branches first check a user right (jiezhang checks
        /// "10", the others "3") and otherwise require the "15" authorization dialog to return 1.
        /// They then require a grid with a selected desktop and pass that desktop's JsonData to the
        /// handler.
        /// </summary>
        private void workbtn_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            if (name.CompareTo(Menus.kaitai)==0)
            {
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "3"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    {
                        return;
                    }
                }
                // subdesktop is null until Load has run loadDestops.
                if (null == subdesktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (null == this.subdesktop.current_desktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                // The grid's current selection is acted on, not the sender, so popup items and
                // title buttons all act on the selected desktop.
                diancai((JsonData)this.subdesktop.current_desktop.Tag);
                
            }
            else if (name.CompareTo(Menus.dayingzhanjiedan)==0)
            {
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "3"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    {
                        return;
                    }
                }
                if (null == subdesktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (null == this.subdesktop.current_desktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                printchecks((JsonData)this.subdesktop.current_desktop.Tag);
            }
            else if (name.CompareTo(Menus.jiezhang)==0)
            {
                // Checkout checks right "10" instead of "3".
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "10"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    {
                        return;
                    }
                }
                if (null == subdesktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (null == this.subdesktop.current_desktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                jiezhang((JsonData)this.subdesktop.current_desktop.Tag);
            }
            else if (name.CompareTo(Menus.bingdan)==0)
            {
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "3"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    {
                        return;
                    }
                }
                if (null == subdesktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (null == this.subdesktop.current_desktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                bingdan((JsonData)this.subdesktop.current_desktop.Tag);
            }
            else if (name.CompareTo(Menus.huantai)==0)
            {
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "3"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    {
                        return;
                    }
                }
                if (null == subdesktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (null == this.subdesktop.current_desktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                huantai((JsonData)this.subdesktop.current_desktop.Tag);
            }
            else if (name.CompareTo(Menus.zhuancai)==0)
            {
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "3"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    {
                        return;
                    }
                }
                if (null == subdesktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (null == this.subdesktop.current_desktop)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                zhuancai((JsonData)this.subdesktop.current_desktop.Tag);
            }
            else if (name.CompareTo(Menus.chaidan)==0)
            {


            }
            else if (name.CompareTo(Menus.guadan)==0)
            {


            }
            else if (name.CompareTo(Menus.jiaojieban)==0)
            {


            }
            else if (name.CompareTo(Menus.kaiqianxiang)==0)
            {
                // The cash drawer is opened through the checkout printer setting, and a value of
                // "--" only brings up a message.
                string printer_qianxiang = currentInfo.current_printersettings.printer_jiezhang;
                if (printer_qianxiang.CompareTo("--") == 0)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_printchecks_meiyoudayingji);
                }
                else
                {
                    CommonClass.commonFunction.openQianxiang(printer_qianxiang);
                }
            }

            // Reached by every branch that doesn't return early, so the popup closes after the
            // action.
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        /// <summary>
        /// Shows or hides the food list panel built by loadDesktopDetail.
        /// </summary>
        private void btn_foods_Click(object sender, EventArgs e)
        {
            this.content_desktopdetail_foods_pl.Visible = !this.content_desktopdetail_foods_pl.Visible;
        }

        /// <summary>
        /// After loading the detail card, a desktop whose state equals work gets the diandan images
        /// and popup text. Every other state, including yuding, gets the kaitai look.
        /// </summary>
        private void desktopclick(JsonData dt)
        {
            loadDesktopDetail(dt);

            if (null != this.btn_kaitaiordiandan)
            {
                if (dt["workState"].ToString().CompareTo(DesktopInfos.work) == 0)
                {
                    ((CommonClass.myLabel)this.btn_kaitaiordiandan).setBg(Properties.Resources.diandan_work_diandan, Properties.Resources.diandan_work_diandan_down, Properties.Resources.diandan_work_diandan_cover);
                    if (null != this.btn_kaitaiordiandan_rightmenu)
                    {
                        this.btn_kaitaiordiandan_rightmenu.Text = Menus.diandan;
                    }
                }
                else
                {
                    ((CommonClass.myLabel)this.btn_kaitaiordiandan).setBg(Properties.Resources.diandan_work_kaitai, Properties.Resources.diandan_work_kaitai_down, Properties.Resources.diandan_work_kaitai_cover);
                    if (null != this.btn_kaitaiordiandan_rightmenu)
                    {
                        this.btn_kaitaiordiandan_rightmenu.Text = Menus.kaitai;
                    }
                }
            }
            
        }

        /// <summary>
        /// The popup is rebuilt on the UI thread before the worker starts, so rightmenu_pl.Tag is
        /// already true when the worker reads it.
        /// </summary>
        private void loadWork_rightmenu()
        {
            this.createWork_rightmenu(this.rightmenu_items);
            Thread td = new Thread(this.loadWork_rightmenu_thread);
            td.Start();
        }

       
        /// <summary>
        /// Set by loadWork. It must be set before any desktop click, because createWork_rightmenu
        /// reads its Length.
        /// </summary>
        private string[] rightmenu_items;
        

        /// <summary>
        /// Reads the mouse position on the UI thread at once, so the popup opens where the click
        /// happened. It then waits 200 ms. If a double click, a button action or MouseLeave has set
        /// Tag to false meanwhile, nothing is shown. Otherwise it positions, shows and raises the
        /// popup on the UI thread and passes rightmenu_pl_MouseLeave to onMouseLeave.
        /// </summary>
        private void loadWork_rightmenu_thread()
        {
            Point position=new Point();
            MyInvoke getposition = (() =>
            {
                position = CommonClass.commonFunction.getMousePositionForControl(this.rightmenu_pl.Parent);
            });
            this.rightmenu_pl.Parent.Invoke(getposition);
            System.Threading.Thread.Sleep(200);
            if (!((Boolean)this.rightmenu_pl.Tag))
            {
                return;
            }

            MyInvoke myinvoke = (() =>
            {
                CommonClass.ctlLayout.setPositionInParent(this.rightmenu_pl, position);
                this.rightmenu_pl.Visible = true;
                this.rightmenu_pl.BringToFront();
                this.rightmenu_pl.onMouseLeave(new EventHandler(rightmenu_pl_MouseLeave));

            });
            this.rightmenu_pl.Parent.Invoke(myinvoke);
        }
        /// <summary>
        /// 点菜
        /// </summary>
        /// <param name="dt"></param>
        private void diancai(JsonData dt)
        {
            // Opens a desktop for ordering. It first checks for a reservation on the seat and asks
            // whether to use it, opens an order through the head-count dialog when the seat has
            // none, marks an accepted reservation, then shows fr_DianCai for the desktop's order
            // and reloads the grid.
            if (null == dt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            string customerNum = "";
            string beizhu = "";
            List<JsonData> lst = new List<JsonData>();
            int ct = processor.yuding_get_info_by_seat(dt["seatId"].ToString(), ref lst);
            // -1 from the reservation lookup is reported as a server connection failure and stops
            // the flow.
            if (-1 == ct)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // A zero count or a null list becomes an empty list, so the Count check below is
            // always safe.
            if (0 >= ct||null==lst)
            {
                lst = new List<JsonData>();
            }

            bool flag_yuding = false;
            if (0 < lst.Count)
            {
                // Only the first reservation is offered. Yes takes its person count and builds a
                // note from its name, tel and beizhu; No continues as a plain opening; Cancel, or
                // any other result, stops.
                DialogResult dr = MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_zhuobeiguke + lst[0]["name"].ToString().Trim() + "】"+Properties.Resources.sub_Diandan_diancai_lianxidianhua+"【"+lst[0]["tel"].ToString().Trim() + Properties.Resources.sub_Diandan_diancai_shifouyudingkaitai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNoCancel);
                if (DialogResult.Yes == dr)
                {
                    flag_yuding = true;
                    customerNum = lst[0]["personNum"].ToString().Trim();
                    beizhu = Properties.Resources.sub_Diandan_guke+"【" + lst[0]["name"].ToString().Trim() + "】"+Properties.Resources.sub_Diandan_diancai_lianxidianhua+"【" + lst[0]["tel"].ToString().Trim() + "】"+Properties.Resources.sub_Diandan_yuding+"。"+lst[0]["beizhu"].ToString().Trim();
                }
                else if (DialogResult.No != dr)
                {
                    return;
                }
            }

            List<JsonData> lst23 = new List<JsonData>();
            order order;
            // The head-count dialog appears only when the seat has no order yet. A seat that
            // already has one goes straight to ordering.
            if (0 >= processor.getOrdersBySeatId(dt["seatId"].ToString(), ref lst23))
            {
                order = new order();
                // The new order is passed by ref to sub_kaitairenshu_v2 along with the reservation
                // values. Any result other than 1 stops.
                if (1 != dlg_TMPL2.load_dlg(this, new sub_kaitairenshu_v2(dt, ref order, customerNum, beizhu,false), "开台人数"))
                {
                    return;
                }
            }

            if (flag_yuding)
            {
                // A result of -1 shows the connection message, and because -1 is also below 0 it
                // then shows the processing failure message too. Ordering continues in either
                // case.
                int result = processor.yuding_state_change(currentInfo.current_user_id, currentInfo.current_user_loginname, lst[0]["id"].ToString(), Properties.Resources.sub_Diandan_keyidao);
                if (-1 == result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
                if (0 > result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_yudingchulishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }

            // The order is fetched from the desktop after any opening above, so it includes an
            // order created by the dialog.
            order o = order.getOrderByDesktop(dt);
            if (null == o)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_huoqudingdanshibai);
                return;
            }

            fr_DianCai fr = new fr_DianCai(o);
            fr.ShowDialog();
            // fr_DianCai is modal, so the grid reloads only after it closes.
            subdesktop.loadDesktops();
        }
        /// <summary>
        /// 打印暂结单
        /// </summary>
        /// <param name="dt"></param>
        private void printchecks(JsonData dt)
        {
            // Prints the interim bill for an occupied desktop on the checkout printer. Empty
            // desktops return without a message, and a "--" printer setting shows a message
            // instead.
            if (null == dt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            string printer = currentInfo.current_printersettings.printer_jiezhang;
            if (printer.CompareTo("--") == 0)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_printchecks_meiyoudayingji);
                return;
            }

            if (DesktopInfos.empty == dt["workState"].ToString())
            {
               return;
            }

            order o = order.getOrderByDesktop(dt);
            if (null == o)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_huoqudingdanshibai);
                return;
            }


            printlabel_checks pp = new printlabel_checks(o);
            pp.setPrinter(printer);
            // 1 is reported as success and -1 as failure. Any other result shows no message.
            int result = CommonClass.commonFunction.print(pp, currentInfo.current_printersettings.flag_previewprint);
            if (1 == result)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_printchecks_dayingchenggong);
            }
            else if (-1 == result)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_printchecks_dayingshibai);
            }
        }
        /// <summary>
        /// 结账
        /// </summary>
        /// <param name="dt"></param>
        private void jiezhang(JsonData dt)
        {
            // Checks out a desktop. With no order, it returns without a message.
            if (null == dt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            List<JsonData> lst23 = new List<JsonData>();
            if (0 >= processor.getOrdersBySeatId(dt["seatId"].ToString(), ref lst23))
            {
                return;
            }

            order o = order.getOrderByDesktop(dt);
            if (null == o)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_huoqudingdanshibai);
                return;            
            }

            // An order with no dishes in these states, or one already checked out, is cleared
            // without a payment window.
            if (0>=o.fooditems.Count&&"新订单" == o._danState)
            {
                qingtai(o);
            }
            else if (0 >=o.fooditems.Count && "已下单" == o._danState)
            {
                qingtai(o);
            }
            else if ("已结账" == o._danState)
            {
                qingtai(o);
            }
            else
            {
                // An order in any state other than "已下单" must be placed with xiadan first, after a
                // Yes confirmation. If xiadan doesn't return 2, a failure message is shown and the
                // checkout window still opens.
                if ("已下单" != o._danState)
                {
                    //先下单
                    if (DialogResult.Yes != MessageBox.Show(this, Properties.Resources.sub_Diandan_jiezhang_shifouxiadan, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                    {                        
                        return;
                    }
                    if (2 != o.xiadan())
                    {
                        MessageBox.Show(this,Properties.Resources.sub_Diandan_jiezhang_xiadanshibai);
                    }
                }

                fr_JieZhang sub = new fr_JieZhang(o);
                sub.ShowDialog();
                // A nonzero result from fr_JieZhang returns without reloading the grid. A result
                // of 0, and every qingtai path, reload it.
                if (0 != sub.result)
                {
                    return;
                }
            }

            subdesktop.loadDesktops();
        }

        /// <summary>
        /// Clears a desktop by calling the order's jiezhang with an empty string. Only a return of
        /// 2 counts as success.
        /// </summary>
        private void qingtai(order od)
        {
            if (2 == od.jiezhang(""))
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_qingtai_qingtaichenggong);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_qingtai_qingtaishibai);
            }
        }
        /// <summary>
        /// 并单
        /// </summary>
        /// <param name="dt"></param>
        private void bingdan(JsonData dt)
        {
            // Merges the selected desktop's order into another. The target is picked among
            // desktops passed the state string "营业", which equals DesktopInfos.work, together with
            // the source order's desktops. The merge dialog must return 1 before the success
            // message appears and the grid reloads.
            if (null == dt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }


            order order_start=order.getOrderByDesktop(dt);
            if (null == order_start)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_bingdan_xuanzhuobindan);
                return;
            }

            sub_SelectDestop optionpage_sub = new sub_SelectDestop("营业", order_start.desktops);
            if (1 != dlg_TMPL2.load_dlg(this, optionpage_sub, Properties.Resources.fr_Order_details_xuanzhuo))
            {
                return;
            }

            // The target desktop comes from the selection page's dt, and it must have an order of
            // its own.
            order order_end = order.getOrderByDesktop(optionpage_sub.dt);
            if (null == order_end)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_bingdan_xuanzhuobindan);
                return;
            }

            sub_Diandan_BingDan sub = new sub_Diandan_BingDan(order_start, order_end);  
            if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.sub_Diandan_bindan))
            {
                return ;
            }

            MessageBox.Show(this, Properties.Resources.sub_Diandan_bingdan_bindanshenggong);
            subdesktop.loadDesktops();
        }
        /// <summary>
        /// 换台
        /// </summary>
        /// <param name="dt"></param>
        private void huantai(JsonData dt)
        {
            if (null == dt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            order od=order.getOrderByDesktop(dt);
            if (null == od)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_huantai_xuanzhuohuantai);
                return;
            }

            sub_SelectDestop optionpage_sub = new sub_SelectDestop(DesktopInfos.empty, od.desktops);
            if (1 != dlg_TMPL2.load_dlg(this,optionpage_sub, Properties.Resources.fr_Order_details_xuanzhuo))
            {
                return;
            }
            
            int result = od.huantai(optionpage_sub.dt);
            if (2 != result)
            {
                MessageBox.Show(this,Properties.Resources.sub_Diandan_huantai_huanzhuoshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return; 
            }
            subdesktop.loadDesktops();
        }
        /// <summary>
        /// 转菜
        /// </summary>
        /// <param name="dt"></param>
        private void zhuancai(JsonData dt)
        {
            if (null == dt)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_workbtn_Click_meiyouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            order o = order.getOrderByDesktop(dt);
            if (null==o)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_zhuancai_xuanzhuozhuancai);
                return;
            }

            if (0 >= o.fooditems.Count)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_zhuancai_meicaiqingxuanzhuozhuangcai);
                return;
            }
            if ("已结账" == o._danState)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_zhuancai_bulengzhuancai);
                return;
            }

            sub_Diandan_Zhuancai sub = new sub_Diandan_Zhuancai(o);
            if (1 != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.sub_Diandan_zhuancai))
            {
                return ;
            }
            subdesktop.loadDesktops();
        }
    }
}
