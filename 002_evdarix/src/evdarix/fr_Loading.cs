using System;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 启动画面：载入配置、检查显示器、连不上服务器时先设置服务器地址，然后关闭，进入登录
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
            Application.DoEvents();
            init();
            this.Close();
        }

        private void init()
        {
            appFunction.loadCfg();
            appFunction.checkDisplay();
            while (appFunction.needConfigServer())
            {
                if (1 != dlg_TMPL2.load_dlg(this, new sub_ServerConfig(), Properties.Resources.sub_SheZhi_wangluoban_peizhiwufuqidizhi))
                {
                    appFunction.exit();
                }
            }
        }
    }
}
