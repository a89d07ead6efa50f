using System;
using System.Data;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 启动画面：载入配置、检查显示器、连不上服务器时先设置服务器地址、与服务器版本不同时提示升级，然后关闭，进入登录
    /// </summary>
    public partial class fr_Loading : Form
    {
        public fr_Loading()
        {
            InitializeComponent();
            lb_title.Text = sysInfo.APPNAME;
        }

        private void fr_Loading_Shown(object sender, EventArgs e)
        {
            // Lets the splash paint before init() blocks the UI thread with synchronous work.
            Application.DoEvents();
            init();
            this.Close();
        }

        private void init()
        {
            appFunction.loadCfg();
            appFunction.checkDisplay();
            // Repeats until the server check passes; any dialog result other than 1 exits instead.
            while (appFunction.needConfigServer())
            {
                if (1 != dlg_TMPL2.load_dlg(this, new sub_ServerConfig(), Properties.Resources.sub_SheZhi_wangluoban_peizhiwufuqidizhi))
                {
                    appFunction.exit();
                }
            }
            //客户端与服务器版本不同：到平台找比本客户端新的版本，有就提示升级（下载后退出）
            if (appFunction.needUpdateClient(sysInfo.VERSION))
            {
                MessageBox.Show(this, Properties.Resources.fr_Loading_init_banbenbutongxiaxinban, Properties.Resources.fr_Loading_init_xitongshiji);
                DataTable versions = new DataTable();
                // A count of 0 or less means no newer version. Otherwise only the first row's URL
                // is used, and answering No lets startup continue on this version.
                if (0 >= processor.get_versionurl_by_versiontype(sysInfo.VERSION, version.TYPE_CLIENT, ref versions))
                {
                    MessageBox.Show(this, Properties.Resources.fr_Loading_init_meiyoubanbenxiazai, Properties.Resources.fr_Loading_init_xitongshiji);
                }
                else if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.fr_Loading_init_youxinbanbenshiji, Properties.Resources.fr_Loading_init_tishishengji, MessageBoxButtons.YesNo))
                {
                    appFunction.openIE(versions.Rows[0][version.versionurl].ToString(), "", false, true);
                    appFunction.exit();
                }
            }
        }
    }
}
