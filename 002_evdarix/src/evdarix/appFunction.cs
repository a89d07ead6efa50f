using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using System.Timers;

using LitJson;
using System.Net;
using rensanex_dc;
using System.Threading;
using rensanex_logic.Model;
using System.IO;
using evdarix.Properties;
using System.Diagnostics;

namespace evdarix
{
    class appFunction
    {
        public static void loadCfg()
        {
            commonFunction.runLog("loadCfg start...");
            
            commonFunction.runLog("loadCfg end...");

            Thread th = new Thread(load_thread);
            th.Start();
        }

        //load process use thread
        private static void load_thread()
        {
            commonFunction.runLog("loadCfg thread start...");
            currentInfo.current_printersettings.getPrinterSettings();

            currentInfo.currnet_net_state = checkNet(false);
        }

        public static Boolean needConfigServer()
        {
            if (!getServerIpPort())
            {
                return true;
            }
            else
            {
                JsonData return_message = new JsonData();
                int res = processor.get_server_version(sysInfo.VERSION, ref return_message, sysInfo.serverip, sysInfo.serverport);
                if (0 > res)
                {
                    if (DialogResult.OK == MessageBox.Show(evdarix.Properties.Resources.appFunction_needConfigServer_wufuqilianjieshibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.OKCancel))
                    {
                        return true;
                    }
                }
                else
                {
                    sysInfo.VERSION_server = return_message["version"].ToString();
                }
            }
            return false;
        }

        public static Boolean needUpdateClient(String clientversion)
        {
            if (0 >= sysInfo.VERSION_server.Length)
            {
                JsonData return_message = new JsonData();
                int res = processor.get_server_version(sysInfo.VERSION, ref return_message, sysInfo.serverip, sysInfo.serverport);
                if (0 > res)
                {
                    return false;
                }
                else
                {
                    sysInfo.VERSION_server = return_message["version"].ToString();
                }
            }
            
            if (sysInfo.VERSION_server.CompareTo(clientversion) == 0)
            {
                return false;
            }
            return true;
        }

  
        public static Boolean getServerIpPort()
        {
            sysInfo.serverip = commonFunction.getFromConfigFile(sysInfo.systemCfgFile, "serverip");
            if (0 >= sysInfo.serverip.Length)
            {
                IPHostEntry ipbox = Dns.GetHostEntry(Dns.GetHostName());
                for (int i = 0; i < ipbox.AddressList.Length; i++)
                {
                    String ip_local = ipbox.AddressList[i].ToString();
                    try
                    {
                        commonFunction.IPStringToLong(ip_local);
                        sysInfo.serverip = ip_local;
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }
                return false;
            }
            else
            {
                String port = commonFunction.getFromConfigFile(sysInfo.systemCfgFile, "serverport");
                try
                {
                    sysInfo.serverport = Convert.ToInt32(port);
                }
                catch
                {
                    sysInfo.serverport = 10231;
                }
            }
            return true;
        }


        public static Boolean setServerIpPort(String ip, String port)
        {
            if (!commonFunction.setToConfigFile(sysInfo.systemCfgFile, "serverip", ip))
            {
                return false;
            }
            if (!commonFunction.setToConfigFile(sysInfo.systemCfgFile, "serverport", port))
            {
                return false;
            }
            return true;
        }

        private static void startTimerOBROTIX()
        {
            System.Timers.Timer timer_check_net = new System.Timers.Timer(1000 * 60 * 60 * 24);//24h检测网络状态
            timer_check_net.Elapsed += new ElapsedEventHandler(timer_Elapsed_OBROTIX);
            timer_check_net.Start();
        }

        private static void timer_Elapsed_OBROTIX(Object sender, ElapsedEventArgs e)
        {
            currentInfo.currnet_net_state = checkNet(true);
        }

        public static Boolean isServerAtHere()
        {
            String ip_local = String.Empty;
            IPHostEntry ipbox = Dns.GetHostEntry(Dns.GetHostName());
            for (int i = 0; i < ipbox.AddressList.Length; i++)
            {
                ip_local = ipbox.AddressList[i].ToString();
                commonFunction.runLog("IP["+i.ToString()+"]"+ip_local);
                if (ip_local == sysInfo.serverip)
                {
                    return true;
                }
            }
            return false;
        }

        public static Boolean regClient()
        {
            return false;
        }

        public static Boolean initServerIpAndPath()
        {
            if (!initServerIp())
            {
                return false;
            }
            sysInfo.SERVERPATH = "http://" + sysInfo.SERVERTIP + ":" + (sysInfo.SERVERPORT).ToString()+"/mianhuatang_phone/";
            return true;
        }

        private static Boolean initServerIp()
        {
            String ip = String.Empty;
            for (int i = 0; i < sysInfo.SERVERADDR.Length; i++)
            {
                if (commonFunction.pingIP(sysInfo.SERVERADDR[i], ref ip))
                {
                    sysInfo.SERVERTIP = ip;
                    return true;
                }
            }

            if (!commonFunction.pingIP(sysInfo.SERVERTIP, ref ip))
            {
                return false;
            }
            return true;
        }

        public static Boolean initServerIpAndPath_TEST()
        {
            if (!initServerIp_TEST())
            {
                return false;
            }
            sysInfo.SERVERPATH_TEST = "http://" + sysInfo.SERVERTIP_TEST + ":" + (sysInfo.SERVERPORT_TEST).ToString() + "/mianhuatang_phone/";
            return true;
        }

        private static Boolean initServerIp_TEST()
        {
            String ip = String.Empty;
            for (int i = 0; i < sysInfo.SERVERADDR_TEST.Length; i++)
            {
                if (commonFunction.pingIP(sysInfo.SERVERADDR_TEST[i], ref ip))
                {
                    sysInfo.SERVERTIP_TEST = ip;
                    return true;
                }
            }

            if (!commonFunction.pingIP(sysInfo.SERVERTIP_TEST, ref ip))
            {
                return false;
            }
            return true;
        }

        public static void checkDisplay()
        {
            commonFunction.runLog("checkDisplay start...");
            DEVMODE d_settings_current = new DEVMODE();
            if (!commonFunction.getCurrentDisplay(ref d_settings_current))
            {
                commonFunction.runLog("checkDisplay get current setting false!");
                return;
            }
            commonFunction.runLog("settings["+d_settings_current.dmBitsPerPel.ToString() + "~" + d_settings_current.dmCollate.ToString() + "~" + d_settings_current.dmColor.ToString() + "~" + d_settings_current.dmDeviceName.ToString() + "~" + d_settings_current.dmDisplayFixedOutput.ToString() + "~" + d_settings_current.dmDisplayFlags.ToString() + "~" + d_settings_current.dmDisplayFrequency.ToString() + "~" + d_settings_current.dmDisplayOrientation.ToString() + "~" + d_settings_current.dmDitherType.ToString() + "~" + d_settings_current.dmDriverExtra.ToString() + "~" + d_settings_current.dmDriverVersion.ToString() + "~" + d_settings_current.dmDuplex.ToString() + "~" + d_settings_current.dmFields.ToString() + "~" + d_settings_current.dmFormName.ToString() + "~" + d_settings_current.dmICMIntent.ToString() + "~" + d_settings_current.dmICMMethod.ToString() + "~" + d_settings_current.dmLogPixels.ToString() + "~" + d_settings_current.dmMediaType.ToString() + "~" + d_settings_current.dmPanningHeight.ToString() + "~" + d_settings_current.dmPanningWidth.ToString() + "~" + d_settings_current.dmPelsHeight.ToString() + "~" + d_settings_current.dmPelsWidth.ToString() + "~" + d_settings_current.dmPositionX.ToString() + "~" + d_settings_current.dmPositionY.ToString() + "~" + d_settings_current.dmReserved1.ToString() + "~" + d_settings_current.dmReserved2.ToString() + "~" + d_settings_current.dmSize.ToString() + "~" + d_settings_current.dmSpecVersion.ToString() + "~" + d_settings_current.dmTTOption.ToString() + "~" + d_settings_current.dmYResolution.ToString() + "]");
            int H_MAX = Convert.ToInt32(CommonClass.commonFunction.SCREEN_H);
            int W_MAX = Convert.ToInt32(CommonClass.commonFunction.SCREEN_W);
            if (d_settings_current.dmPelsHeight >= H_MAX && d_settings_current.dmPelsWidth >= W_MAX)
            {
                commonFunction.runLog("checkDisplay end, no used settings");
                return;
            }
            List<DEVMODE> display_settings = new List<DEVMODE>();
            if (!commonFunction.getDisplaySettings(ref display_settings))
            {
                commonFunction.runLog("checkDisplay get all setting false!");
                return;
            }
            d_settings_current.dmPelsHeight = H_MAX;
            d_settings_current.dmPelsWidth = W_MAX;
            Boolean flag_found = false;
            int index4more = 0;
            int offset_h = H_MAX;
            int offset_w = W_MAX;
            int offset_bitperpel = -1024;
            int offset_frequncy = -1024;
            for (int i = 0; i < display_settings.Count; i++)
            {

                DEVMODE d_setting = display_settings[i];
                commonFunction.runLog("settings[" + d_setting.dmBitsPerPel.ToString() + "~" + d_setting.dmCollate.ToString() + "~" + d_setting.dmColor.ToString() + "~" + d_setting.dmDeviceName.ToString() + "~" + d_setting.dmDisplayFixedOutput.ToString() + "~" + d_setting.dmDisplayFlags.ToString() + "~" + d_setting.dmDisplayFrequency.ToString() + "~" + d_setting.dmDisplayOrientation.ToString() + "~" + d_setting.dmDitherType.ToString() + "~" + d_setting.dmDriverExtra.ToString() + "~" + d_setting.dmDriverVersion.ToString() + "~" + d_setting.dmDuplex.ToString() + "~" + d_setting.dmFields.ToString() + "~" + d_setting.dmFormName.ToString() + "~" + d_setting.dmICMIntent.ToString() + "~" + d_setting.dmICMMethod.ToString() + "~" + d_setting.dmLogPixels.ToString() + "~" + d_setting.dmMediaType.ToString() + "~" + d_setting.dmPanningHeight.ToString() + "~" + d_setting.dmPanningWidth.ToString() + "~" + d_setting.dmPelsHeight.ToString() + "~" + d_setting.dmPelsWidth.ToString() + "~" + d_setting.dmPositionX.ToString() + "~" + d_setting.dmPositionY.ToString() + "~" + d_setting.dmReserved1.ToString() + "~" + d_setting.dmReserved2.ToString() + "~" + d_setting.dmSize.ToString() + "~" + d_setting.dmSpecVersion.ToString() + "~" + d_setting.dmTTOption.ToString() + "~" + d_setting.dmYResolution.ToString() + "]");
                int o_h = display_settings[i].dmPelsHeight - d_settings_current.dmPelsHeight;
                int o_w = display_settings[i].dmPelsWidth - d_settings_current.dmPelsWidth;
                int o_bitperpel = display_settings[i].dmBitsPerPel - d_settings_current.dmBitsPerPel;
                int o_frequncy = display_settings[i].dmDisplayFrequency - d_settings_current.dmDisplayFrequency;
                if (o_h <= offset_h && o_h >= 0
                    && o_w <= offset_w && o_w >= 0
                    && display_settings[i].dmDisplayOrientation == d_settings_current.dmDisplayOrientation)
                {
                    if (offset_h == o_h && offset_w == o_w)
                    {
                        if (o_bitperpel > offset_bitperpel)
                        {
                            offset_bitperpel = o_bitperpel;
                        }
                        if (o_frequncy > offset_frequncy)
                        {
                            offset_frequncy = o_frequncy;
                        }
                    }
                    else
                    {
                        offset_h = o_h;
                        offset_w = o_w;
                        offset_bitperpel = -1024;
                        offset_frequncy = -1024;
                    }
                    index4more = i;
                    flag_found = true;
                }
            }
            if (!flag_found)
            {
                commonFunction.runLog("checkDisplay end, all settings no use!");
                return;
            }
            if (DialogResult.OK != MessageBox.Show(evdarix.Properties.Resources.appFunction_checkDisplay_feibianludi + display_settings[index4more].ToString(),evdarix.Properties.Resources.appFunction_checkDisplay_xianshiqishuxing, MessageBoxButtons.OKCancel))
            {
                return;
            }
            d_settings_current = display_settings[index4more];
            commonFunction.runLog("settings[" + d_settings_current.dmBitsPerPel.ToString() + "~" + d_settings_current.dmCollate.ToString() + "~" + d_settings_current.dmColor.ToString() + "~" + d_settings_current.dmDeviceName.ToString() + "~" + d_settings_current.dmDisplayFixedOutput.ToString() + "~" + d_settings_current.dmDisplayFlags.ToString() + "~" + d_settings_current.dmDisplayFrequency.ToString() + "~" + d_settings_current.dmDisplayOrientation.ToString() + "~" + d_settings_current.dmDitherType.ToString() + "~" + d_settings_current.dmDriverExtra.ToString() + "~" + d_settings_current.dmDriverVersion.ToString() + "~" + d_settings_current.dmDuplex.ToString() + "~" + d_settings_current.dmFields.ToString() + "~" + d_settings_current.dmFormName.ToString() + "~" + d_settings_current.dmICMIntent.ToString() + "~" + d_settings_current.dmICMMethod.ToString() + "~" + d_settings_current.dmLogPixels.ToString() + "~" + d_settings_current.dmMediaType.ToString() + "~" + d_settings_current.dmPanningHeight.ToString() + "~" + d_settings_current.dmPanningWidth.ToString() + "~" + d_settings_current.dmPelsHeight.ToString() + "~" + d_settings_current.dmPelsWidth.ToString() + "~" + d_settings_current.dmPositionX.ToString() + "~" + d_settings_current.dmPositionY.ToString() + "~" + d_settings_current.dmReserved1.ToString() + "~" + d_settings_current.dmReserved2.ToString() + "~" + d_settings_current.dmSize.ToString() + "~" + d_settings_current.dmSpecVersion.ToString() + "~" + d_settings_current.dmTTOption.ToString() + "~" + d_settings_current.dmYResolution.ToString() + "]");
            commonFunction.setDisplay(display_settings[index4more]);
            commonFunction.runLog("checkDisplay end");
        }




        public static void initSysPrinters()
        {
            currentInfo.current_printers.Clear();
            CommonClass.commonFunction.load_printers(ref currentInfo.current_printers);
            currentInfo.current_printers.Insert(0, sysInfo.empty_printer);
        }


        /// <summary>
        /// 网络是否连通
        /// </summary>
        /// <returns></returns>
        public static int checkNet(Boolean isRetry)
        {
            if (currentInfo.currnet_net_state == sysInfo.NET_OK && !isRetry)
            {
                return sysInfo.NET_OK;
            }

            if(!appFunction.initServerIpAndPath())
            {
                if (!commonFunction.isNetConnected())
                    return sysInfo.NET_NONETWORK;
                else
                    return sysInfo.NET_NO_OBROTIX_SERVER;
            }
            return sysInfo.NET_OK;
        }

        public static JsonData loadShopInfo()
        {
            JsonData return_message = new JsonData();

            if (processor.getShopInfo(ref return_message) == sysInfo.NET_NO_OBROTIX_SERVER)
            {
                return return_message;
            }

            return null;
        }

        public static void update()
        {
            commonFunction.runLog("update start...");
            if (File.Exists(@"update_need.ini"))
            {
                if (DialogResult.Yes != MessageBox.Show(evdarix.Properties.Resources.appFunction_update_youxinbanben, evdarix.Properties.Resources.appFunction_update_xinbanbenshengji, MessageBoxButtons.YesNo))
                {
                    commonFunction.runLog("update end...");
                    return;
                }
                String update_path = "update_new";
                String update_file = update_path + "/setup.exe";
                Process proc = new Process();
                proc.StartInfo.FileName = update_file;
                try
                {
                    proc.Start();
                    Environment.Exit(0);
                }
                catch
                {
                }
            }
            else
            {
                Thread th = new Thread(update_thread);
                th.Start();
            }
            commonFunction.runLog("update end...");
        }

        private static void update_thread()
        {
            currentInfo.currnet_net_state = checkNet(false);
            if (currentInfo.currnet_net_state != sysInfo.NET_OK)
            {
                return;
            }
            String process_path = "update2.exe";
            String cfg_path = "update.cfg";
            String download_report = "http://codown.youdao.com/note/youdaonote_zol.exe";
            commonFunction.saveDataToFile(cfg_path, download_report);
            Process proc = new Process();
            proc.StartInfo.FileName = process_path;
            try
            {
                proc.Start();
            }
            catch
            {
            }  
        }


        public static String getstate(String resp)
        {
            String state = String.Empty;
            try 
            {
                int pos = resp.IndexOf(commonFunction.SOCKET_SEPARATOR);
                resp = resp.Substring(pos + commonFunction.SOCKET_SEPARATOR.Length);


                pos = resp.IndexOf(commonFunction.SOCKET_SEPARATOR);
                state = resp.Substring(0, pos).Trim();
            }
            catch
            {
                return String.Empty;
            }

            return state;
        }


        public static String getCmd(UInt64 cmd,String param)
        {
            return cmd+commonFunction.SOCKET_SEPARATOR + param + commonFunction.SOCKET_SEPARATOR;
        }

        public static String getstate_url(String resp)
        {
            String state = String.Empty;
            try
            {

                state = resp.Substring(resp.IndexOf("\"state\"") + "\"state\"".Length);
                state = state.Substring(state.IndexOf("\"") + 1);
                state = state.Substring(0, state.IndexOf("\""));

            }
            catch
            {
                return String.Empty;
            }

            return state;
        }

        public static String geturl(UInt64 cmd,String param)
        {
            String url = commonFunction.encrypt(param, sysInfo.encrypt_key);
            switch (cmd)
            {
				case processor.CMD_Client_Version_Check:
                    url = sysInfo.SERVERPATH + "systemInfo?" + url;
                    break;
				case processor.CMD_Client_Version_Updata:
                    url = sysInfo.SERVERPATH + "checkVersion?" + url;
                    break;
				case processor.CMD_Client_Message_Updata:
                    url = sysInfo.SERVERPATH + "checkMessage?" + url;
                    break;
				case processor.CMD_Client_User_Get:
                    url = sysInfo.SERVERPATH + "userInfo?" + url;
                    break;
				case processor.CMD_Client_Shop_Get:
                    url = sysInfo.SERVERPATH + "shopInfo?" + url;
                    break;
				case processor.CMD_Client_Orders_Get:
                    url = sysInfo.SERVERPATH + "orderInfo?" + url;
                    break;
				case processor.CMD_Client_Orders_Get_More:
                    url = sysInfo.SERVERPATH + "orderInfo?" + url;
                    break;
				case processor.CMD_Client_Orders_Get_More2:
                    url = sysInfo.SERVERPATH + "orderInfo?" + url;
                    break;
				case processor.CMD_Client_FoodTypes_Get:
                    url = sysInfo.SERVERPATH + "foodTypeInfo?" + url;
                    break;
				case processor.CMD_Client_Foods_Get:
                    url = sysInfo.SERVERPATH + "foodInfo?" + url;
                    break;
                case processor.CMD_Client_Seats_Get:
                    url = sysInfo.SERVERPATH + "seatInfo?" + url;
                    break;
                case processor.CMD_Client_Tongbu_Check:
                    url = sysInfo.SERVERPATH + "tongbu?" + url;
                    break;
                case processor.CMD_Client_Tongbu_Order_Coupon:
                    url = sysInfo.SERVERPATH + "tongbu?" + url;
                    break;
                case processor.CMD_Client_Tongbu_Coupon_WeiHexiao:
                    url = sysInfo.SERVERPATH + "tongbu?" + url;
                    break;
                // 营业
                case 459267:
                    url = sysInfo.SERVERPATH + "yingye?" + url;
                    break;
                case processor.CMD_Client_Etick_Post:
                    url = sysInfo.SERVERPATH + "etickInfo?" + url;
                    break;
                case processor.CMD_Client_Etick_Food_Get_For_Print:
                    url = sysInfo.SERVERPATH + "etickInfo?" + url;
                    break;
                default:
                    break;
            }

            return url;
        }


        public static String geturl_POST(UInt64 cmd, String param, ref String content)
        {
            content = commonFunction.encrypt(param, sysInfo.encrypt_key);
            String url = "";
            switch (cmd)
            {
                case processor.CMD_Client_Tongbu_Check:
                    url = sysInfo.SERVERPATH + "tongbu";
                    break;
                case processor.CMD_Client_Tongbu_Order_Coupon:
                    url = sysInfo.SERVERPATH + "tongbu";
                    break;
                case processor.CMD_Client_Tongbu_Coupon_WeiHexiao:
                    url = sysInfo.SERVERPATH + "tongbu";
                    break;
                default:
                    break;
            }

            return url;
        }

        public static void loadCfg_labelSetting()
        {

        }

        public static void resetBtnsBg(int current, List<Control> lst,
             System.Drawing.Image bg_up,
             System.Drawing.Image bg_down,
             System.Drawing.Image bg_cover)
        {
            if (null == lst)
            {
                return;
            }
            for (int idx = 0; idx < lst.Count; idx++)
            {
                if (idx == current)
                {
                    ((myLabel)lst[idx]).setBg(bg_down);
                }
                else
                {
                    ((myLabel)lst[idx]).setBg(bg_up, bg_down, bg_cover);
                }
            }
        }

        public static void resetBtnsBg(String name, List<Control> lst,
             System.Drawing.Image bg_up,
             System.Drawing.Image bg_down,
             System.Drawing.Image bg_cover)
        {
            if (null == lst)
            {
                return;
            }
            for (int idx = 0; idx < lst.Count; idx++)
            {
                if (name == lst[idx].Name)
                {
                    ((myLabel)lst[idx]).setBg(bg_down);
                }
                else
                {
                    ((myLabel)lst[idx]).setBg(bg_up, bg_down, bg_cover);
                }
            }
        }

        public static void resetMyMutilPanelBgColor(int current, List<Control> lst,
             System.Drawing.Color bg_up,
             System.Drawing.Color bg_down,
             System.Drawing.Color bg_cover)
        {
            if (null == lst)
            {
                return;
            }
            for (int idx = 0; idx < lst.Count; idx++)
            {
                if (idx == current)
                {
                    ((myMutilPanel)lst[idx]).setBgColor(bg_down);
                }
                else
                {
                    ((myMutilPanel)lst[idx]).setBgColor(bg_up, bg_down, bg_cover);
                }
            }
        }

        public static void openIE(String url,String url_local,Boolean useLocal,Boolean needDownload)
        {
            try
            {
                if(!useLocal && (checkNet(true)==sysInfo.NET_OK))
                {
                    Process.Start(url);
                }
                else
                {
                    Process.Start(url);
                }
            }
            catch
            {

            }
        }


        public static void exit()
        {
            Environment.Exit(0);
        }
    }
}
