/*
 * Shows a binding status page as three panels stacked vertically: binding information on top, then
 * a functions panel and an introduction panel. loadControls fetches the bind info, stacks the
 * panels and calls loadBindInfo, which fills the top panel with either the bound shop details and
 * a sync button, or a bind button with a description and a link. bindinfo is the shared state:
 * null means not bound, and it decides which controls appear and whether the functions panel is
 * shown. A successful bind dialog calls loadControls again, so the whole page is rebuilt from
 * freshly fetched bind info.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class sub_DianZiShangWu_bindOBROTIX : UserControl
    {
        /// <summary>
        /// Result of processor.getBindInfo, or null when not bound; fetched again on every
        /// loadControls.
        /// </summary>
        LitJson.JsonData bindinfo = null;

        /// <summary>
        /// The caller passes the size of the area it hosts this control in, and every panel height
        /// and width below is derived from it.
        /// </summary>
        public sub_DianZiShangWu_bindOBROTIX(int width,int height)
        {
            InitializeComponent();

            this.Width = width;
            this.Height = height;
        }

        private void sub_DianZiShangWu_bindOBROTIX_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        void loadControls()
        {
            bindinfo = new LitJson.JsonData();
            // Only a result of 2 counts as bound; any other result drops the data so the rest of
            // the page treats it as unbound.
            if (2 != processor.getBindInfo(ref bindinfo))
            {
                bindinfo = null;
            }

            bindinfo_pl.Width = this.Width;
            bindinfo_pl.Height = CommonClass.ctlLayout.getLength(180);
            bindinfo_pl.Top = 0;
            bindinfo_pl.Left = 0;
            bindinfo_pl.setBg(Properties.Resources.bg1);

            // loadBindInfo reads both bindinfo and bindinfo_pl.Width, so it must run after both
            // are set.
            loadBindInfo();

            gongneng_pl.Width = this.Width;
            gongneng_pl.Height = CommonClass.ctlLayout.getLength(200);
            gongneng_pl.Top = bindinfo_pl.Bottom;
            gongneng_pl.Left = 0;
            gongneng_pl.setBg(Properties.Resources.bg2);

            jieshao_pl.Width = this.Width;
            // The intro panel fills the remaining height below the functions panel.
            jieshao_pl.Height = this.Height - gongneng_pl.Bottom;
            jieshao_pl.Top = gongneng_pl.Bottom;
            jieshao_pl.Left = 0;
            jieshao_pl.setBg(Properties.Resources.bg2);

            gongneng_pl.Visible = true;
            // When unbound, the functions panel is hidden and the intro panel moves up to start
            // right under the top panel, taking over the freed height.
            if (null == bindinfo)
            {
                gongneng_pl.Visible = false;
                jieshao_pl.Height = this.Height - bindinfo_pl.Bottom;
                jieshao_pl.Top = bindinfo_pl.Bottom;
            }
        }

        void loadBindInfo()
        {
            // Cleared first because loadControls runs again after a successful bind, and without
            // this a second set of controls would pile up.
            bindinfo_pl.Controls.Clear();

            int distance = CommonClass.ctlLayout.getLength(30);

            // Created in both cases but added to the panel only when unbound.
            CommonClass.myLabel btn_bindmht = new CommonClass.myLabel();
            if (null == bindinfo)
            {
                btn_bindmht.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_bangdingshoujicanting);
            }
            else
            {
                btn_bindmht.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_bangdingshoujicanting);
            }
            btn_bindmht.Width = CommonClass.ctlLayout.getLength(150);
            btn_bindmht.Height = CommonClass.ctlLayout.getLength(40);
            btn_bindmht.Top = distance;
            btn_bindmht.Left = distance;
            btn_bindmht.Click += new EventHandler(btn_bindmht_Click);
            btn_bindmht.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            if (null != bindinfo)
            {
                // Bound case: a sync button at the top-left margin, then a shop name line and an
                // account name line below it, each as wide as its measured text; the account line
                // sits one font height below the shop line.
                CommonClass.myLabel btn_tongbushuju = new CommonClass.myLabel();
                btn_tongbushuju.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_tongbushuju);
                btn_tongbushuju.Width = btn_bindmht.Width;
                btn_tongbushuju.Height = btn_bindmht.Height;
                btn_tongbushuju.Top = distance;
                btn_tongbushuju.Left = distance;
                btn_tongbushuju.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
                btn_tongbushuju.Click += new EventHandler(btn_tongbushuju_Click);
                bindinfo_pl.Controls.Add(btn_tongbushuju);

                CommonClass.myLabel lb_bindmhtinfo = new CommonClass.myLabel();
                lb_bindmhtinfo.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_yibangding + "：" + bindinfo["shop_name"].ToString());
                lb_bindmhtinfo.Width = CommonClass.commonFunction.widthForString(lb_bindmhtinfo.Text, lb_bindmhtinfo.Font, this.CreateGraphics());
                lb_bindmhtinfo.Height = lb_bindmhtinfo.Font.Height;
                lb_bindmhtinfo.Top = btn_tongbushuju.Bottom + distance;
                lb_bindmhtinfo.Left = btn_tongbushuju.Left;
                lb_bindmhtinfo.setBg(Properties.Resources.bg1);
                bindinfo_pl.Controls.Add(lb_bindmhtinfo);

                CommonClass.myLabel lb_bindbindmhtinfo = new CommonClass.myLabel();
                lb_bindbindmhtinfo.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_bangdingzhanghao + "：" + bindinfo["user_name"].ToString());
                lb_bindbindmhtinfo.Width = CommonClass.commonFunction.widthForString(lb_bindbindmhtinfo.Text, lb_bindbindmhtinfo.Font, this.CreateGraphics());
                lb_bindbindmhtinfo.Height = lb_bindbindmhtinfo.Font.Height;
                lb_bindbindmhtinfo.Top = lb_bindmhtinfo.Bottom + lb_bindbindmhtinfo.Font.Height;
                lb_bindbindmhtinfo.Left = lb_bindmhtinfo.Left;
                lb_bindbindmhtinfo.setBg(Properties.Resources.bg1);
                bindinfo_pl.Controls.Add(lb_bindbindmhtinfo);
            }
            else
            {
                // Unbound case: the bind button, a wrapping description, and a caption followed by
                // a clickable address label.
                bindinfo_pl.Controls.Add(btn_bindmht);

                CommonClass.myLabel lb_des = new CommonClass.myLabel();
                lb_des.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_bangdingdehaochu,false,ContentAlignment.TopLeft);
                lb_des.Top = btn_bindmht.Bottom + distance;
                lb_des.Left = btn_bindmht.Left;
                lb_des.Width = bindinfo_pl.Width - lb_des.Left * 2;
                // Line count is the text width divided by the label width plus one, using integer
                // division; a 900-pixel text in a 400-pixel label gives 900 / 400 = 2, plus 1, so
                // the height is 3 font heights.
                lb_des.Height = lb_des.Font.Height * (CommonClass.commonFunction.widthForString(lb_des.Text, lb_des.Font, this.CreateGraphics()) / lb_des.Width + 1);
                lb_des.setBg(Properties.Resources.bg1);
                bindinfo_pl.Controls.Add(lb_des);

                CommonClass.myLabel lb_liaojiegengduo = new CommonClass.myLabel();
                lb_liaojiegengduo.setText(Properties.Resources.sub_DianZiShangWu_bindOBROTIX_liaojiegengduo + "：");
                lb_liaojiegengduo.Width = CommonClass.commonFunction.widthForString(lb_liaojiegengduo.Text, lb_liaojiegengduo.Font, this.CreateGraphics());
                lb_liaojiegengduo.Height = lb_liaojiegengduo.Font.Height;
                lb_liaojiegengduo.Top = lb_des.Bottom + lb_liaojiegengduo.Font.Height;
                lb_liaojiegengduo.Left = lb_des.Left;
                lb_liaojiegengduo.setBg(Properties.Resources.bg1);
                bindinfo_pl.Controls.Add(lb_liaojiegengduo);

                CommonClass.myLabel lb_obrotix_url = new CommonClass.myLabel();
                lb_obrotix_url.Font = new Font(lb_obrotix_url.Font, FontStyle.Underline);
                lb_obrotix_url.ForeColor = Color.Blue;
                lb_obrotix_url.setText("http://www.sweetshop.example");
                // The address is kept in Tag because openIE_click reads it from the sender.
                lb_obrotix_url.Tag = "http://www.sweetshop.example";
                lb_obrotix_url.Width = CommonClass.commonFunction.widthForString(lb_obrotix_url.Text, lb_obrotix_url.Font, this.CreateGraphics());
                lb_obrotix_url.Height = lb_obrotix_url.Font.Height;
                // Same top as the caption and starting at its right edge, so the two read as one
                // line.
                lb_obrotix_url.Top = lb_liaojiegengduo.Top;
                lb_obrotix_url.Left = lb_liaojiegengduo.Right;
                lb_obrotix_url.setBg(Properties.Resources.bg1);
                lb_obrotix_url.Click += new EventHandler(openIE_click);
                bindinfo_pl.Controls.Add(lb_obrotix_url);
            }
        }

        void openIE_click(object sender,EventArgs e)
        {
            // Works for any control whose Tag holds an address string.
            appFunction.openIE((string)((Control)sender).Tag, "", false, true);
        }

        void btn_bindmht_Click(object sender, EventArgs e)
        {
            // Only a dialog result of 1 counts as success; then the page is rebuilt so the new
            // binding is fetched and shown.
            int result = dlg_TMPL2.load_dlg(this, new obrotix_login(), Properties.Resources.sub_DianZiShangWu_bindOBROTIX_bangdingOBROTIX);
            if(1!=result)
            {
                return;
            }

            loadControls();
        }

        void btn_tongbushuju_Click(object sender, EventArgs e)
        {
            // Guards the click even though loadBindInfo creates the sync button only when bound.
            if (null == bindinfo)
            {
                MessageBox.Show(this, Properties.Resources.sub_DianZiShangWu_bindOBROTIX_btn_tongbushuju_Click_meiyoubangdingshoujicanting);
                return;
            }
            // The sync dialog receives the current bind info object as fetched by the last
            // loadControls.
            sub_shujutongbu shujutongbu = new sub_shujutongbu(bindinfo);
            dlg_TMPL2.load_dlg(this, shujutongbu, Properties.Resources.sub_DianZiShangWu_bindOBROTIX_tongbushuju);
        }


    }
}
