/*
 * Shows a fixed description and the current server address from sysInfo.serverip, and lets the
 * user change it through sub_ServerConfig in a dlg_TMPL2 dialog. All setup happens in the
 * constructor: the address label is stacked directly under the description, and the button sits a
 * getLength(10) gap below that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CommonClass;

namespace evdarix
{
    public partial class sub_SheZhi_wangluoban : UserControl
    {
        public sub_SheZhi_wangluoban()
        {
            InitializeComponent();

            string t = Properties.Resources.sub_SheZhi_wangluoban_wangluoban;


            lb_tishi.setText(t, ContentAlignment.MiddleLeft);
            lb_tishi.setBg(Properties.Resources.bg1);

            //显示当前服务器地址
            lb_currentserverip.setText(Properties.Resources.sub_SheZhi_wangluoban_wufuqidizhi + sysInfo.serverip, ContentAlignment.MiddleLeft);
            // Stacked flush under the description, sharing its left edge.
            lb_currentserverip.Top = lb_tishi.Bottom;
            lb_currentserverip.Left = lb_tishi.Left;
            lb_currentserverip.setBg(Properties.Resources.bg1);


            btn_setserver.setText(Properties.Resources.sub_SheZhi_wangluoban_shezhiwufuqidizhi);
            btn_setserver.Width = CommonClass.ctlLayout.getLength(150);
            btn_setserver.Height = CommonClass.ctlLayout.getLength(40);
            btn_setserver.Top = lb_currentserverip.Bottom + ctlLayout.getLength(10);
            btn_setserver.Left = lb_currentserverip.Left;
            btn_setserver.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_setserver.Click += btn_setserver_Click;
        }

        private void btn_setserver_Click(object sender, EventArgs e)
        {
            //设置服务器地址
            sub_ServerConfig ser = new sub_ServerConfig();
            // When load_dlg returns 1 the label is rebuilt from sysInfo.serverip, so it shows
            // whatever that field holds after the dialog; otherwise the old text stays.
            if (1 == dlg_TMPL2.load_dlg(this, ser, Properties.Resources.sub_SheZhi_wangluoban_peizhiwufuqidizhi))
            {
                lb_currentserverip.setText(Properties.Resources.sub_SheZhi_wangluoban_wufuqidizhi + sysInfo.serverip);
            }
        }

        private void sub_shezhi_wangluoban_Load(object sender, EventArgs e)
        {

        }
    }
}
