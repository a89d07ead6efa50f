using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using System.Timers;

using LitJson;
using System.Net;
using System.Threading;
using System.IO;
using evdarix.Properties;
using System.Diagnostics;

namespace evdarix
{
    class appFunction
    {
        #region 请求编号：发给服务端的与 request_cmd 的同名请求相同，发给网上平台的与 processor.CMD_Client_* 相同
        public const UInt64 COMMAND_GET_VERSION = request_cmd.EXCUTE_CHECK_VERSION;
        public const UInt64 COMMAND_GET_ADV = request_cmd.EXCUTE_GET_ADV;
        public const UInt64 COMMAND_GET_DATABASE = request_cmd.EXCUTE_GET_DATABASE;
        public const UInt64 COMMAND_CREATE_DATABASE = request_cmd.EXCUTE_CREATE_DATABASE;
        public const UInt64 COMMAND_SAVE_DATABASE = request_cmd.EXCUTE_SAVE_DATABASE;
        public const UInt64 COMMAND_LOGIN = request_cmd.EXCUTE_USER_LOGIN;
        public const UInt64 COMMAND_ADD_USER = request_cmd.EXCUTE_USER_ADD;
        public const UInt64 COMMAND_MODIFY_USER = request_cmd.EXCUTE_USER_MODIFI;
        public const UInt64 COMMAND_ADD_USERTYPE = request_cmd.EXCUTE_GROUP_ADD;
        public const UInt64 COMMAND_MODIFY_USERTYPE = request_cmd.EXCUTE_GROUP_MODIFI;
        public const UInt64 COMMAND_GET_USERS = request_cmd.EXCUTE_USER_INFO_GET;
        public const UInt64 COMMAND_GET_USERTYPES = request_cmd.EXCUTE_GROUP_INFO_GET;
        public const UInt64 COMMAND_DEL_USERTYPE = request_cmd.EXCUTE_GROUP_DEL;
        public const UInt64 COMMAND_GET_USERS_V2 = request_cmd.EXCUTE_USER_INFO_GET_V2;
        public const UInt64 COMMAND_DEL_USER = request_cmd.EXCUTE_USER_DEL;
        public const UInt64 COMMAND_GET_SHOPINFO = request_cmd.EXCUTE_SHOP_GET;
        public const UInt64 COMMAND_SAVE_SHOPINFO = request_cmd.EXCUTE_SHOP_SAVE;
        public const UInt64 COMMAND_ADD_AREA = request_cmd.EXCUTE_SHOP_AREA_ADD;
        public const UInt64 COMMAND_MODIFY_AREA = request_cmd.EXCUTE_SHOP_AREA_MODIFI;
        public const UInt64 COMMAND_GET_AREA_INFO = request_cmd.EXCUTE_SHOP_AREA_GET;
        public const UInt64 COMMAND_ADD_SEAT_INFO = request_cmd.EXCUTE_SEAT_ADD;
        public const UInt64 COMMAND_MODIFY_SEAT_INFO = request_cmd.EXCUTE_SEAT_MODIFI;
        public const UInt64 COMMAND_GET_SEAT_INFO = request_cmd.EXCUTE_SEAT_GET;
        public const UInt64 COMMAND_ADD_FOODTYPE_INFO = request_cmd.EXCUTE_SJCL_ADD;
        public const UInt64 COMMAND_MODIFY_FOODTYPE_INFO = request_cmd.EXCUTE_SJCL_MODIFI;
        public const UInt64 COMMAND_GET_FOODTYPE_INFO = request_cmd.EXCUTE_SJCL_GET;
        public const UInt64 COMMAND_ADD_FOOD_INFO = request_cmd.EXCUTE_SJCP_ADD;
        public const UInt64 COMMAND_MODIFY_FOOD_INFO = request_cmd.EXCUTE_SJCP_MODIFI;
        public const UInt64 COMMAND_GET_FOOD_INFO = request_cmd.EXCUTE_SJCP_GET;
        public const UInt64 COMMAND_GET_FOOD_BIXUANXIANG_INFO = request_cmd.EXCUTE_SJCP_REQUIRED_GET;
        public const UInt64 COMMAND_GET_SEAT_INFO_BY_AREA = request_cmd.EXCUTE_SEAT_GET_BY_AREA;
        public const UInt64 COMMAND_DEL_AREA = request_cmd.EXCUTE_SHOP_AREA_DEL;
        public const UInt64 COMMAND_DEL_SEAT_INFO = request_cmd.EXCUTE_SEAT_DEL;
        public const UInt64 COMMAND_DEL_FOODTYPE_INFO = request_cmd.EXCUTE_SJCL_DEL;
        public const UInt64 COMMAND_DEL_FOOD_INFO = request_cmd.EXCUTE_SJCP_DEL;
        public const UInt64 COMMAND_PRINTERSETTING_GET = request_cmd.EXCUTE_PRINTSETTING_GET;
        public const UInt64 COMMAND_PRINTERSETTING_SAVE = request_cmd.EXCUTE_PRINTSETTING_SAVE;
        public const UInt64 COMMAND_PRINTERSETTING_GET_PRINTER = request_cmd.EXCUTE_PRINTER_GET;
        public const UInt64 COMMAND_GET_RIGHT = request_cmd.EXCUTE_ALL_RIGHT_GET;
        public const UInt64 COMMAND_GET_RIGHT_BY_TYPE_AND_ID = request_cmd.EXCUTE_RIGHT_GET_BY_TYPE_AND_ID;
        public const UInt64 COMMAND_SAVE_RIGHT = request_cmd.EXCUTE_RIGHT_SAVE;
        public const UInt64 COMMAND_SAVE_RIGHT_V2 = request_cmd.EXCUTE_RIGHT_SAVE_V2;
        public const UInt64 COMMAND_TUICAILIYOU_GET = request_cmd.EXCUTE_TUICAILIYOU_GET;
        public const UInt64 COMMAND_TUICAILIYOU_ADD = request_cmd.EXCUTE_TUICAILIYOU_ADD;
        public const UInt64 COMMAND_TUICAILIYOU_MODIFY = request_cmd.EXCUTE_TUICAILIYOU_MODIFY;
        public const UInt64 COMMAND_TUICAILIYOU_DELETE = request_cmd.EXCUTE_TUICAILIYOU_DEL;
        public const UInt64 COMMAND_TESHUYAOQIU_GET = request_cmd.EXCUTE_TESHUYAOQIU_GET;
        public const UInt64 COMMAND_TESHUYAOQIU_ADD = request_cmd.EXCUTE_TESHUYAOQIU_ADD;
        public const UInt64 COMMAND_TESHUYAOQIU_MODIFY = request_cmd.EXCUTE_TESHUYAOQIU_MODIFY;
        public const UInt64 COMMAND_TESHUYAOQIU_DELETE = request_cmd.EXCUTE_TESHUYAOQIU_DEL;
        public const UInt64 COMMAND_FUWUFEI_GET = request_cmd.EXCUTE_FUWUFEI_GET;
        public const UInt64 COMMAND_FUWUFEI_SAVE = request_cmd.EXCUTE_FUWUFEI_SAVE;
        public const UInt64 WORKDAYBEGINTIME_GET = request_cmd.EXCUTE_WORKDAY_BEGINTIME_GET;
        public const UInt64 WORKDAYBEGINTIME_SAVE = request_cmd.EXCUTE_WORKDAY_BEGINTIME_SAVE;
        public const UInt64 COMMAND_GET_SHOUYINGTIAO_ADV = request_cmd.EXCUTE_SHOUYINGTIAO_ADV_GET;
        public const UInt64 COMMAND_SAVE_SHOUYINGTIAO_ADV = request_cmd.EXCUTE_SHOUYINGTIAO_ADV_SAVE;
        public const UInt64 COMMAND_GET_SHOUYINGTIAO_WEIXIN = request_cmd.EXCUTE_SHOUYINGTIAO_WEIXIN_GET;
        public const UInt64 COMMAND_SAVE_SHOUYINGTIAO_WEIXIN = request_cmd.EXCUTE_SHOUYINGTIAO_WEIXIN_SAVE;
        public const UInt64 COMMAND_OPEN_DESKTOP = request_cmd.EXCUTE_ORDER_ADD;
        public const UInt64 COMMAND_GET_ORDER_BY_DESKTOPID = request_cmd.EXCUTE_ORDER_GET_SUMINFO_NO_JIEZHANG_BY_SEATID;
        public const UInt64 COMMAND_GET_ORDER_DESKTOP_BY_DESKTOPID = request_cmd.EXCUTE_ORDER_GET_DESKTOPS_BY_DANHAO;
        public const UInt64 COMMAND_GET_ORDER_FOOD_BY_DESKTOPID = request_cmd.EXCUTE_ORDER_GET_FOODS_BY_DANHAO;
        public const UInt64 COMMAND_MODIFY_ODER_INFO = request_cmd.EXCUTE_ORDER_MODIFI;
        public const UInt64 COMMAND_GET_SINGLE_ORDER_BY_DANHAO = request_cmd.EXCUTE_ORDER_GET_SUMINFO_BY_DANHAO;
        public const UInt64 COMMAND_DEL_SINGLE_ORDER_BY_DANHAO = request_cmd.EXCUTE_ORDER_DEL;
        public const UInt64 COMMAND_MODIFY_ODER_INFO_KC = request_cmd.EXCUTE_ORDER_MODIFI_KC;
        public const UInt64 COMMAND_GET_ORDERS_KC = request_cmd.EXCUTE_ORDER_GET_SUMINFO_KC;
        public const UInt64 COMMAND_MODIFY_ODER_INFO_TD = request_cmd.EXCUTE_ORDER_MODIFI_TD;
        public const UInt64 COMMAND_ADD_HUIYUANKA = request_cmd.EXCUTE_HY_HUIYUANKA_ADD;
        public const UInt64 COMMAND_MODIFY_HUIYUANKA = request_cmd.EXCUTE_HY_HUIYUANKA_MODIFY;
        public const UInt64 COMMAND_GET_HUIYUANKA = request_cmd.EXCUTE_HY_HUIYUANKA_GET;
        public const UInt64 COMMAND_ADD_HUIYUAN = request_cmd.EXCUTE_HY_HUIYUAN_ADD;
        public const UInt64 COMMAND_MODIFY_HUIYUAN = request_cmd.EXCUTE_HY_HUIYUAN_MODIFY;
        public const UInt64 COMMAND_DEL_HUIYUAN = request_cmd.EXCUTE_HY_HUIYUAN_DEL;
        public const UInt64 COMMAND_GET_HUIYUAN = request_cmd.EXCUTE_HY_HUIYUAN_GET;
        public const UInt64 COMMAND_ADD_HUIYUANLEIXING = request_cmd.EXCUTE_HY_HUIYUANTYPE_ADD;
        public const UInt64 COMMAND_MODIFY_HUIYUANLEIXING = request_cmd.EXCUTE_HY_HUIYUANTYPE_MODIFY;
        public const UInt64 COMMAND_DEL_HUIYUANLEIXING = request_cmd.EXCUTE_HY_HUIYUANTYPE_DEL;
        public const UInt64 COMMAND_GET_HUIYUANLEIXING = request_cmd.EXCUTE_HY_HUIYUANTYPE_GET;
        public const UInt64 COMMAND_ADD_HUIYUANLICUN = request_cmd.EXCUTE_HY_MONEYRECODE_ADD;
        public const UInt64 COMMAND_GET_HUIYUANLICUN_V2 = request_cmd.EXCUTE_HY_MONEYRECODE_GET;
        public const UInt64 COMMAND_BIND_OBROTIX_GET = request_cmd.EXCUTE_BIND_MHTSHOP_GET;
        public const UInt64 COMMAND_BIND_OBROTIX_SAVE = request_cmd.EXCUTE_BIND_MHTSHOP_SAVE;
        public const UInt64 COMMAND_GET_DZSWGONGNENG = request_cmd.EXCUTE_DZSW_GONGNENG_GET;
        public const UInt64 COMMAND_SAVE_DZSWGONGNENG = request_cmd.EXCUTE_DZSW_GONGNENG_SHENGQING;
        public const UInt64 COMMAND_REPORT_CAIPING_GET = request_cmd.EXCUTE_REPORT_SJCP;
        public const UInt64 COMMAND_REPORT_CAILEI_GET = request_cmd.EXCUTE_REPORT_SJCL;
        public const UInt64 COMMAND_REPORT_ORDER_GET = request_cmd.EXCUTE_REPORT_JIEZHANGDAN;
        public const UInt64 COMMAND_REPORT_YUEBAOBIAO_GET = request_cmd.EXCUTE_REPORT_MONTH;
        public const UInt64 COMMAND_REPORT_TUICAI_GET = request_cmd.EXCUTE_REPORT_TUICAI;
        public const UInt64 COMMAND_REPORT_GUADAN_GET = request_cmd.EXCUTE_REPORT_GUADAN;
        public const UInt64 COMMAND_REPORT_YUANGONGJIXIAO_GET = request_cmd.EXCUTE_REPORT_YUANGONGJIXIAO;
        public const UInt64 COMMAND_REPORT_YUANGONGDIANCAIMINGXI_GET = request_cmd.EXCUTE_REPORT_YUANGONGDIANCAIMINGXI;
        public const UInt64 COMMAND_REPORT_RIBAOBIAO_GET = request_cmd.EXCUTE_REPORT_DAY;
        public const UInt64 COMMAND_REPORT_XIAOPIAO_ZHONGHE_GET = request_cmd.EXCUTE_REPORT_XIAOPIAO_ZHONGHE;
        public const UInt64 COMMAND_REPORT_XIAOPIAO_RISHOURU_GET = request_cmd.EXCUTE_REPORT_XIAOPIAO_RISHOURU;
        public const UInt64 COMMAND_REPORT_XIAOPIAO_CAIPINGMINGXI_GET = request_cmd.EXCUTE_REPORT_XIAOPIAO_CAIPINGMINGXI;
        public const UInt64 COMMAND_REPORT_XIAOPIAO_CAILEIMINGXI_GET = request_cmd.EXCUTE_REPORT_XIAOPIAO_CAILEIMINGXI;
        public const UInt64 COMMAND_SYH_TONGBU_DESKTOPS = request_cmd.EXCUTE_TONGBU_DESKTOPS_FROM_OBROTIX;
        public const UInt64 COMMAND_SYH_TONGBU_FOODTYPES = request_cmd.EXCUTE_TONGBU_FOODTYPES_FROM_OBROTIX;
        public const UInt64 COMMAND_SYH_TONGBU_FOODS = request_cmd.EXCUTE_TONGBU_FOODS_FROM_OBROTIX;
        public const UInt64 COMMAND_YUDING_ADD = request_cmd.EXCUTE_YUDING_RECORD;
        public const UInt64 COMMAND_YUDING_INFO_GET = request_cmd.EXCUTE_YUDING_GET_INFO;
        public const UInt64 COMMAND_YUDING_STATE_CHANGE = request_cmd.EXCUTE_YUDING_STATE_CHANGE;
        public const UInt64 COMMAND_YUDING_TIMESET_GET = request_cmd.EXCUTE_YUDING_GET_TIMESET;
        public const UInt64 COMMAND_YUDING_TIMESET_SAVE = request_cmd.EXCUTE_YUDING_SAVE_TIMESET;
        public const UInt64 COMMAND_YUDING_INFO_GET_BYSEAT = request_cmd.EXCUTE_YUDING_GET_INFO_BY_SEAT;
        public const UInt64 COMMAND_GET_MHTSERVERLIST = request_cmd.EXCUTE_WEIXING_GET_SERVER_STATE;
        public const UInt64 COMMAND_GET_RIGHT_BY_TYPE_AND_ID_V2 = request_cmd.EXCUTE_RIGHT_GET_BY_TYPE_AND_ID_V2;
        public const UInt64 COMMAND_GET_VERSION_URL = request_cmd.OBROTIX_EXCUTE_CHECK_VERSION_BY_TYPE;
        public const UInt64 COMMAND_CYXT_CHECKMSG = request_cmd.OBROTIX_EXCUTE_CHECK_MESSAGE_TEL;
        public const UInt64 COMMAND_CYXT_HEART_BEAT = request_cmd.OBROTIX_EXCUTE_SYSTEM;
        public const UInt64 COMMAND_CYXT_LOGIN = request_cmd.OBROTIX_EXCUTE_USER_LOGIN;
        public const UInt64 COMMAND_CYXT_GET_SHOPS = request_cmd.OBROTIX_EXCUTE_SHOPID_GET_BY_USERID_CLIENT;
        public const UInt64 COMMAND_CYXT_GET_ORDERS = request_cmd.OBROTIX_EXCUTE_SHOP_GET_DCLIST_BY_SHOPID_CLIENT;
        public const UInt64 COMMAND_CYXT_GET_ORDERDETAILS = request_cmd.OBROTIX_EXCUTE_FOOD_GET_DCLIST_DETAIL_CLIENT;
        public const UInt64 COMMAND_CYXT_SET_OPSTATE_BY_ORDERID = request_cmd.OBROTIX_EXCUTE_FOOD_DCLIST_STATE_CHANGE_CLIENT;
        public const UInt64 COMMAND_CYXT_GET_TABLEINFO = request_cmd.OBROTIX_EXCUTE_SHOP_GET_SEAT;
        public const UInt64 COMMAND_CYXT_SET_FOODTYPE_BY_SHOPID = request_cmd.OBROTIX_EXCUTE_FOODTYPE_GET_BY_SHOP;
        public const UInt64 COMMAND_CYXT_SET_FOOD_BY_SHOPID = request_cmd.OBROTIX_EXCUTE_FOOD_GET_BY_SHOP;
        public const UInt64 COMMAND_CYXT_TONGBU_DESKTOPS_FROM_CY = request_cmd.OBROTIX_EXCUTE_TONGBU_DESKTOPS_FROM_CY;
        public const UInt64 COMMAND_CYXT_TONGBU_FOODTYPES_FROM_CY = request_cmd.OBROTIX_EXCUTE_TONGBU_FOODTYPES_FROM_CY;
        public const UInt64 COMMAND_CYXT_TONGBU_FOODS_FROM_CY = request_cmd.OBROTIX_EXCUTE_TONGBU_FOODS_FROM_CY;
        public const UInt64 COMMAND_CYXT_GET_SHOPORDER = request_cmd.OBROTIX_EXCUTE_WEIXING_GET_JIFENZHEKOU;
        public const UInt64 COMMAND_CYXT_GET_EXTRA_YOUHUIQUAN = request_cmd.EXCUTE_WEIXING_GET_YOUHUIQUAN;
        public const UInt64 COMMAND_CYXT_USE_EXTRA_YOUHUIQUAN = request_cmd.EXCUTE_WEIXING_SAVE_YOUHUIQUAN;
        //网上平台各接口的操作类型（type=）
        public const int TYPE_GET_VERSION_URL = 101;
        public const int TYPE_OBROTIX_ORDER_CHECKMSG = 102;
        public const int TYPE_OBROTIX_ORDER_HEART_BEAT = 103;
        public const int TYPE_OBROTIX_ORDER_LOGIN = 104;
        public const int TYPE_OBROTIX_ORDER_GET_SHOPS = 105;
        public const int TYPE_OBROTIX_ORDER_GET_ORDERS = 106;
        public const int TYPE_OBROTIX_ORDER_GET_ORDERDETAILS = 107;
        public const int TYPE_OBROTIX_ORDER_SET_OPSTATE_BY_ORDERID = 108;
        public const int TYPE_OBROTIX_ORDER_GET_TABLEINFO = 109;
        public const int TYPE_OBROTIX_ORDER_GET_FOODTYPE_BY_SHOPID = 110;
        public const int TYPE_OBROTIX_ORDER_GET_FOOD_BY_SHOPID = 111;
        public const int TYPE_OBROTIX_ORDER_TONGBU_DESKTOPS_FROM_CY = 112;
        public const int TYPE_OBROTIX_ORDER_TONGBU_FOODTYPES_FROM_CY = 113;
        public const int TYPE_OBROTIX_ORDER_TONGBU_FOODS_FROM_CY = 114;
        public const int TYPE_OBROTIX_ORDER_GET_SHOPORDER = 115;
        public const int TYPE_OBROTIX_ORDER_GET_EXTRA_YOUHUIQUAN = 116;
        public const int TYPE_OBROTIX_ORDER_USE_EXTRA_YOUHUIQUAN = 117;
        #endregion

        public static void loadCfg()
        {
            commonFunction.runLog("loadCfg start...");

            //网上平台的地址（网络检查时由 SERVERTIP 重组 SERVERPATH）
            string serverpath = commonFunction.getFromConfigFile(sysInfo.systemCfgFile, "serverpath");
            if (0 < serverpath.Length)
            {
                sysInfo.SERVERPATH = serverpath;
            }
            string servertip = commonFunction.getFromConfigFile(sysInfo.systemCfgFile, "servertip");
            if (0 < servertip.Length)
            {
                sysInfo.SERVERTIP = servertip;
            }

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

            if (2 == processor.getShopInfo(ref return_message))
            {
                return return_message;
            }

            return null;
        }

        /// <summary>
        /// Runs d on ctl's thread, for a worker thread that updates a screen. False when the screen
        /// was closed meanwhile (disposed or without its window); any other failure is thrown.
        /// </summary>
        public static bool invokeUnlessClosed(Control screen, Control ctl, Delegate d)
        {
            try
            {
                ctl.Invoke(d);
                return true;
            }
            catch (InvalidOperationException)
            {
                if (!screen.IsDisposed && screen.IsHandleCreated)
                {
                    throw;
                }
                return false;
            }
        }

        /// <summary>
        /// Disposes every control that parent holds, so a page being replaced releases its window
        /// handles and resources; disposing removes each from parent.
        /// </summary>
        public static void disposeControls(Control parent)
        {
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                parent.Controls[i].Dispose();
            }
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
