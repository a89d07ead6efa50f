using System;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// 服务器地址：输入 IP 和端口，连上服务器取到版本后保存
    /// </summary>
    public partial class sub_ServerConfig : UserControl
    {
        /// <summary>
        /// Written to the host dialog only after the server has answered and the address has been
        /// saved.
        /// </summary>
        public const int RESULT_OK = 1;

        public sub_ServerConfig()
        {
            InitializeComponent();
        }

        private void sub_ServerConfig_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int commonGap = ctlLayout.getLength(15);
            int btn_width = ctlLayout.getLength(130);
            int btn_height = ctlLayout.getLength(37);

            lb_ip.setText(Properties.Resources.sub_SheZhi_wangluoban_wufuqidizhi);
            // The label is sized to its measured text, so tb_ip starts exactly where that text
            // ends.
            lb_ip.Width = commonFunction.widthForString(lb_ip.Text, lb_ip.Font, CreateGraphics());
            lb_ip.Left = commonGap;
            lb_ip.Top = commonGap;
            tb_ip.Text = sysInfo.serverip;
            tb_ip.Left = lb_ip.Right;
            tb_ip.Top = lb_ip.Top;
            tb_port.Text = sysInfo.serverport.ToString();
            // The port box follows the address box after a scaled gap of 5.
            tb_port.Left = tb_ip.Right + ctlLayout.getLength(5);
            tb_port.Top = lb_ip.Top;

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btn_width;
            btn_ok.Height = btn_height;
            btn_ok.Left = commonGap;
            // Both buttons go by this control's own size, 400 by 150 from the designer unless the
            // host resizes it first.
            btn_ok.Top = this.Height - btn_height - commonGap;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btn_width;
            btn_cancel.Height = btn_height;
            btn_cancel.Left = this.Width - btn_width - commonGap;
            btn_cancel.Top = btn_ok.Top;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string ip = tb_ip.Text.Trim();
            int port;
            try
            {
                // The return value is not kept. The call is made so that a malformed address
                // throws into the catch below.
                commonFunction.IPStringToLong(ip);
                // Empty, non-numeric or out-of-Int32-range text throws here and shows the same
                // message as a bad address.
                port = Convert.ToInt32(tb_port.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.sub_ServerConfig_btn_ok_Click_shuyouxiaoIP, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            JsonData server_version = new JsonData();
            // A negative result means the server was not reached. Nothing is saved and the dialog
            // stays open.
            if (0 > processor.get_server_version(sysInfo.VERSION, ref server_version, ip, port))
            {
                MessageBox.Show(this, Properties.Resources.sub_ServerConfig_btn_ok_Click_fuwuqilianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            //版本不同时提示两边的版本
            if (sysInfo.VERSION != server_version["version"].ToString())
            {
                MessageBox.Show(this, Properties.Resources.sub_ServerConfig_btn_ok_Click_fuwuqibanben + "：" + server_version["version"].ToString() + "\n"
                    + Properties.Resources.sub_ServerConfig_btn_ok_Click_kehubanben + "：" + sysInfo.VERSION, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            // The address is saved even when the versions differ, because that case only shows
            // both versions above. The port is passed as text.
            appFunction.setServerIpPort(ip, port.ToString());
            appFunction.getServerIpPort();
            ((dlg_TMPL2)Tag).result = RESULT_OK;
            ((dlg_TMPL2)Tag).Close();
        }

        /// <summary>
        /// Closes without saving anything or setting result.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)Tag).Close();
        }
    }
}
