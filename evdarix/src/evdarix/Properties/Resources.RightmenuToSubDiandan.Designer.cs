namespace evdarix.Properties {
    internal partial class Resources {
        
        internal static byte[] qrv40_1 {
            get {
                object obj = ResourceManager.GetObject("qrv40_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv40_2 {
            get {
                object obj = ResourceManager.GetObject("qrv40_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv40_3 {
            get {
                object obj = ResourceManager.GetObject("qrv40_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv5_0 {
            get {
                object obj = ResourceManager.GetObject("qrv5_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv5_1 {
            get {
                object obj = ResourceManager.GetObject("qrv5_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv5_2 {
            get {
                object obj = ResourceManager.GetObject("qrv5_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv5_3 {
            get {
                object obj = ResourceManager.GetObject("qrv5_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv6_0 {
            get {
                object obj = ResourceManager.GetObject("qrv6_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv6_1 {
            get {
                object obj = ResourceManager.GetObject("qrv6_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv6_2 {
            get {
                object obj = ResourceManager.GetObject("qrv6_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv6_3 {
            get {
                object obj = ResourceManager.GetObject("qrv6_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv7_0 {
            get {
                object obj = ResourceManager.GetObject("qrv7_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv7_1 {
            get {
                object obj = ResourceManager.GetObject("qrv7_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv7_2 {
            get {
                object obj = ResourceManager.GetObject("qrv7_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv7_3 {
            get {
                object obj = ResourceManager.GetObject("qrv7_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv8_0 {
            get {
                object obj = ResourceManager.GetObject("qrv8_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv8_1 {
            get {
                object obj = ResourceManager.GetObject("qrv8_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv8_2 {
            get {
                object obj = ResourceManager.GetObject("qrv8_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv8_3 {
            get {
                object obj = ResourceManager.GetObject("qrv8_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv9_0 {
            get {
                object obj = ResourceManager.GetObject("qrv9_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv9_1 {
            get {
                object obj = ResourceManager.GetObject("qrv9_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv9_2 {
            get {
                object obj = ResourceManager.GetObject("qrv9_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrv9_3 {
            get {
                object obj = ResourceManager.GetObject("qrv9_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr1 {
            get {
                object obj = ResourceManager.GetObject("qrvfr1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr10 {
            get {
                object obj = ResourceManager.GetObject("qrvfr10", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr11 {
            get {
                object obj = ResourceManager.GetObject("qrvfr11", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr12 {
            get {
                object obj = ResourceManager.GetObject("qrvfr12", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr13 {
            get {
                object obj = ResourceManager.GetObject("qrvfr13", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr14 {
            get {
                object obj = ResourceManager.GetObject("qrvfr14", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr15 {
            get {
                object obj = ResourceManager.GetObject("qrvfr15", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr16 {
            get {
                object obj = ResourceManager.GetObject("qrvfr16", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr17 {
            get {
                object obj = ResourceManager.GetObject("qrvfr17", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr18 {
            get {
                object obj = ResourceManager.GetObject("qrvfr18", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr19 {
            get {
                object obj = ResourceManager.GetObject("qrvfr19", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr2 {
            get {
                object obj = ResourceManager.GetObject("qrvfr2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr20 {
            get {
                object obj = ResourceManager.GetObject("qrvfr20", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr21 {
            get {
                object obj = ResourceManager.GetObject("qrvfr21", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr22 {
            get {
                object obj = ResourceManager.GetObject("qrvfr22", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr23 {
            get {
                object obj = ResourceManager.GetObject("qrvfr23", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr24 {
            get {
                object obj = ResourceManager.GetObject("qrvfr24", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr25 {
            get {
                object obj = ResourceManager.GetObject("qrvfr25", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr26 {
            get {
                object obj = ResourceManager.GetObject("qrvfr26", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr27 {
            get {
                object obj = ResourceManager.GetObject("qrvfr27", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr28 {
            get {
                object obj = ResourceManager.GetObject("qrvfr28", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr29 {
            get {
                object obj = ResourceManager.GetObject("qrvfr29", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr3 {
            get {
                object obj = ResourceManager.GetObject("qrvfr3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr30 {
            get {
                object obj = ResourceManager.GetObject("qrvfr30", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr31 {
            get {
                object obj = ResourceManager.GetObject("qrvfr31", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr32 {
            get {
                object obj = ResourceManager.GetObject("qrvfr32", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr33 {
            get {
                object obj = ResourceManager.GetObject("qrvfr33", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr34 {
            get {
                object obj = ResourceManager.GetObject("qrvfr34", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr35 {
            get {
                object obj = ResourceManager.GetObject("qrvfr35", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr36 {
            get {
                object obj = ResourceManager.GetObject("qrvfr36", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr37 {
            get {
                object obj = ResourceManager.GetObject("qrvfr37", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr38 {
            get {
                object obj = ResourceManager.GetObject("qrvfr38", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr39 {
            get {
                object obj = ResourceManager.GetObject("qrvfr39", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr4 {
            get {
                object obj = ResourceManager.GetObject("qrvfr4", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr40 {
            get {
                object obj = ResourceManager.GetObject("qrvfr40", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr5 {
            get {
                object obj = ResourceManager.GetObject("qrvfr5", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr6 {
            get {
                object obj = ResourceManager.GetObject("qrvfr6", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr7 {
            get {
                object obj = ResourceManager.GetObject("qrvfr7", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr8 {
            get {
                object obj = ResourceManager.GetObject("qrvfr8", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] qrvfr9 {
            get {
                object obj = ResourceManager.GetObject("qrvfr9", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rightmenu_item {
            get {
                object obj = ResourceManager.GetObject("rightmenu_item", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rightmenu_item_down {
            get {
                object obj = ResourceManager.GetObject("rightmenu_item_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] rsc10 {
            get {
                object obj = ResourceManager.GetObject("rsc10", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc13 {
            get {
                object obj = ResourceManager.GetObject("rsc13", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc15 {
            get {
                object obj = ResourceManager.GetObject("rsc15", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc16 {
            get {
                object obj = ResourceManager.GetObject("rsc16", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc17 {
            get {
                object obj = ResourceManager.GetObject("rsc17", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc18 {
            get {
                object obj = ResourceManager.GetObject("rsc18", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc20 {
            get {
                object obj = ResourceManager.GetObject("rsc20", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc22 {
            get {
                object obj = ResourceManager.GetObject("rsc22", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc24 {
            get {
                object obj = ResourceManager.GetObject("rsc24", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc26 {
            get {
                object obj = ResourceManager.GetObject("rsc26", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc28 {
            get {
                object obj = ResourceManager.GetObject("rsc28", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc30 {
            get {
                object obj = ResourceManager.GetObject("rsc30", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc32 {
            get {
                object obj = ResourceManager.GetObject("rsc32", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc34 {
            get {
                object obj = ResourceManager.GetObject("rsc34", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc36 {
            get {
                object obj = ResourceManager.GetObject("rsc36", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc40 {
            get {
                object obj = ResourceManager.GetObject("rsc40", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc42 {
            get {
                object obj = ResourceManager.GetObject("rsc42", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc44 {
            get {
                object obj = ResourceManager.GetObject("rsc44", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc46 {
            get {
                object obj = ResourceManager.GetObject("rsc46", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc48 {
            get {
                object obj = ResourceManager.GetObject("rsc48", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc50 {
            get {
                object obj = ResourceManager.GetObject("rsc50", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc52 {
            get {
                object obj = ResourceManager.GetObject("rsc52", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc54 {
            get {
                object obj = ResourceManager.GetObject("rsc54", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc56 {
            get {
                object obj = ResourceManager.GetObject("rsc56", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc58 {
            get {
                object obj = ResourceManager.GetObject("rsc58", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc60 {
            get {
                object obj = ResourceManager.GetObject("rsc60", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc62 {
            get {
                object obj = ResourceManager.GetObject("rsc62", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc64 {
            get {
                object obj = ResourceManager.GetObject("rsc64", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc66 {
            get {
                object obj = ResourceManager.GetObject("rsc66", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc68 {
            get {
                object obj = ResourceManager.GetObject("rsc68", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] rsc7 {
            get {
                object obj = ResourceManager.GetObject("rsc7", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string shezhi_adaystart_btn_ok_Click_shijianbaocunchenggong {
            get {
                return ResourceManager.GetString("shezhi_adaystart_btn_ok_Click_shijianbaocunchenggong", resourceCulture);
            }
        }
        
        internal static string shezhi_adaystart_btn_ok_Click_shijianbaocunshibai {
            get {
                return ResourceManager.GetString("shezhi_adaystart_btn_ok_Click_shijianbaocunshibai", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_dayingshezhi {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_dayingshezhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_dayingshezhi_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_dayingshezhi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_dayingshezhi_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_dayingshezhi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_qitashezhi {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_qitashezhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_qitashezhi_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_qitashezhi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_qitashezhi_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_qitashezhi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_quanxianshezhi {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_quanxianshezhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_quanxianshezhi_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_quanxianshezhi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_quanxianshezhi_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_quanxianshezhi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_shouyingtiaoshezhi {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_shouyingtiaoshezhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_shouyingtiaoshezhi_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_shouyingtiaoshezhi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_shouyingtiaoshezhi_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_shouyingtiaoshezhi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_teshuyaoqiu {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_teshuyaoqiu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_teshuyaoqiu_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_teshuyaoqiu_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_teshuyaoqiu_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_teshuyaoqiu_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiacaiping {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiacaiping", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiacaiping_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiacaiping_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiacaiping_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiacaiping_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiachanzuo {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiachanzuo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiachanzuo_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiachanzuo_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiachanzuo_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiachanzuo_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiayuangong {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiayuangong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiayuangong_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiayuangong_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tianjiayuangong_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tianjiayuangong_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tuicailiyou {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tuicailiyou", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tuicailiyou_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tuicailiyou_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_tuicailiyou_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_tuicailiyou_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_wangluoban {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_wangluoban", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_wangluoban_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_wangluoban_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_wangluoban_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_wangluoban_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_weixinshezhi {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_weixinshezhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_weixinshezhi_cover {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_weixinshezhi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_btn_weixinshezhi_down {
            get {
                object obj = ResourceManager.GetObject("shezhi_btn_weixinshezhi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string shezhi_fuwufei_btn_ok_Click_fuwufeichenggong {
            get {
                return ResourceManager.GetString("shezhi_fuwufei_btn_ok_Click_fuwufeichenggong", resourceCulture);
            }
        }
        
        internal static string shezhi_fuwufei_btn_ok_Click_fuwufeishibai {
            get {
                return ResourceManager.GetString("shezhi_fuwufei_btn_ok_Click_fuwufeishibai", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_middle {
            get {
                object obj = ResourceManager.GetObject("shezhi_middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shezhi_top_left {
            get {
                object obj = ResourceManager.GetObject("shezhi_top_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_caileihuizong {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_caileihuizong", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_caipinhuizong {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_caipinhuizong", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_caileimingxi_Click_huoqushibai {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_caileimingxi_Click_huoqushibai", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushezhidayinji {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushezhidayinji", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushuju {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushuju", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_caileimingxi_Click_shijianbudui {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_caileimingxi_Click_shijianbudui", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_caipingmingxi_Click_huoquhuizongshibai {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_caipingmingxi_Click_huoquhuizongshibai", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_riyingyeshouru_Click_huoquyingyehuizongshibai {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_riyingyeshouru_Click_huoquyingyehuizongshibai", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_item_yingyezhonghe_Click_huoquyingyezongheshibai {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_item_yingyezhonghe_Click_huoquyingyezongheshibai", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_shouruhuizong {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_shouruhuizong", resourceCulture);
            }
        }

        internal static string sub_baobiao_xiaopiao_zonghetongji {
            get {
                return ResourceManager.GetString("sub_baobiao_xiaopiao_zonghetongji", resourceCulture);
            }
        }

        internal static string sub_DataBaseConfig_btn_ok_Click_xuanzezhangtao {
            get {
                return ResourceManager.GetString("sub_DataBaseConfig_btn_ok_Click_xuanzezhangtao", resourceCulture);
            }
        }

        internal static string sub_DataBaseConfig_btn_ok_Click_zhengzaishiyongzhangtao {
            get {
                return ResourceManager.GetString("sub_DataBaseConfig_btn_ok_Click_zhengzaishiyongzhangtao", resourceCulture);
            }
        }

        internal static string sub_DataBaseConfig_xinzhangtao {
            get {
                return ResourceManager.GetString("sub_DataBaseConfig_xinzhangtao", resourceCulture);
            }
        }

        internal static string sub_DataBaseConfig_xuanzezhangtao {
            get {
                return ResourceManager.GetString("sub_DataBaseConfig_xuanzezhangtao", resourceCulture);
            }
        }

        internal static string sub_Desktops_loadArea_quyujiazaishibai {
            get {
                return ResourceManager.GetString("sub_Desktops_loadArea_quyujiazaishibai", resourceCulture);
            }
        }

        internal static string sub_Desktops_loadDesktops_canzhuojiazaishibai {
            get {
                return ResourceManager.GetString("sub_Desktops_loadDesktops_canzhuojiazaishibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_bindan {
            get {
                return ResourceManager.GetString("sub_Diandan_bindan", resourceCulture);
            }
        }

        internal static string sub_Diandan_bingdan_bindanshenggong {
            get {
                return ResourceManager.GetString("sub_Diandan_bingdan_bindanshenggong", resourceCulture);
            }
        }

        internal static string sub_Diandan_BingDan_btn_ok_Click_bingdanshibai {
            get {
                return ResourceManager.GetString("sub_Diandan_BingDan_btn_ok_Click_bingdanshibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_bingdan_xuanzhuobindan {
            get {
                return ResourceManager.GetString("sub_Diandan_bingdan_xuanzhuobindan", resourceCulture);
            }
        }

        internal static string sub_Diandan_desktopbtn_DoubleClick_meiyouqianxian {
            get {
                return ResourceManager.GetString("sub_Diandan_desktopbtn_DoubleClick_meiyouqianxian", resourceCulture);
            }
        }

        internal static string sub_Diandan_diancai_fwqlianjieshibai {
            get {
                return ResourceManager.GetString("sub_Diandan_diancai_fwqlianjieshibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_diancai_huoqudingdanshibai {
            get {
                return ResourceManager.GetString("sub_Diandan_diancai_huoqudingdanshibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_diancai_lianxidianhua {
            get {
                return ResourceManager.GetString("sub_Diandan_diancai_lianxidianhua", resourceCulture);
            }
        }

        internal static string sub_Diandan_diancai_shifouyudingkaitai {
            get {
                return ResourceManager.GetString("sub_Diandan_diancai_shifouyudingkaitai", resourceCulture);
            }
        }

        internal static string sub_Diandan_diancai_yudingchulishibai {
            get {
                return ResourceManager.GetString("sub_Diandan_diancai_yudingchulishibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_diancai_zhuobeiguke {
            get {
                return ResourceManager.GetString("sub_Diandan_diancai_zhuobeiguke", resourceCulture);
            }
        }
    }
}
