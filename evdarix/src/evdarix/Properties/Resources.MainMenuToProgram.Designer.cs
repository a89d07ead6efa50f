namespace evdarix.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_kuchun {
            get {
                object obj = ResourceManager.GetObject("main_menu_kuchun", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_kuchun_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_kuchun_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_kuchun_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_kuchun_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_lianxiwomen {
            get {
                object obj = ResourceManager.GetObject("main_menu_lianxiwomen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_lianxiwomen_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_lianxiwomen_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_lianxiwomen_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_lianxiwomen_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shengji {
            get {
                object obj = ResourceManager.GetObject("main_menu_shengji", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shengji_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_shengji_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shengji_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_shengji_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shezhi {
            get {
                object obj = ResourceManager.GetObject("main_menu_shezhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shezhi_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_shezhi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shezhi_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_shezhi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shujuweihu {
            get {
                object obj = ResourceManager.GetObject("main_menu_shujuweihu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shujuweihu_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_shujuweihu_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_shujuweihu_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_shujuweihu_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_wuxiandiandan {
            get {
                object obj = ResourceManager.GetObject("main_menu_wuxiandiandan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_wuxiandiandan_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_wuxiandiandan_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_wuxiandiandan_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_wuxiandiandan_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_yuangongjixiao {
            get {
                object obj = ResourceManager.GetObject("main_menu_yuangongjixiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_yuangongjixiao_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_yuangongjixiao_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_yuangongjixiao_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_yuangongjixiao_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_yuding {
            get {
                object obj = ResourceManager.GetObject("main_menu_yuding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_yuding_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_yuding_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_yuding_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_yuding_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_zhuche {
            get {
                object obj = ResourceManager.GetObject("main_menu_zhuche", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_zhuche_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_zhuche_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_zhuche_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_zhuche_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_title {
            get {
                object obj = ResourceManager.GetObject("main_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_title_btn_close {
            get {
                object obj = ResourceManager.GetObject("main_title_btn_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_title_btn_close_cover {
            get {
                object obj = ResourceManager.GetObject("main_title_btn_close_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_title_btn_close_down {
            get {
                object obj = ResourceManager.GetObject("main_title_btn_close_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_tools_bg {
            get {
                object obj = ResourceManager.GetObject("main_tools_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 绑定成功，成功链接w2019s移动数据服务器 的本地化字符串。
        /// </summary>
        internal static string obrotix_login_btn_ok_Click_bangdingchenggong {
            get {
                return ResourceManager.GetString("obrotix_login_btn_ok_Click_bangdingchenggong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 绑定失败，请联系贵公司IT负责人 的本地化字符串。
        /// </summary>
        internal static string obrotix_login_btn_ok_Click_bangdingshibai {
            get {
                return ResourceManager.GetString("obrotix_login_btn_ok_Click_bangdingshibai", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 用户名或密码错误！ 的本地化字符串。
        /// </summary>
        internal static string obrotix_login_btn_ok_Click_denglushibai {
            get {
                return ResourceManager.GetString("obrotix_login_btn_ok_Click_denglushibai", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请联系贵公司IT负责人 的本地化字符串。
        /// </summary>
        internal static string obrotix_login_btn_ok_Click_meiyoushenqing {
            get {
                return ResourceManager.GetString("obrotix_login_btn_ok_Click_meiyoushenqing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入用户名！ 的本地化字符串。
        /// </summary>
        internal static string obrotix_login_btn_ok_Click_shuruyonghuming {
            get {
                return ResourceManager.GetString("obrotix_login_btn_ok_Click_shuruyonghuming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap open_0415 {
            get {
                object obj = ResourceManager.GetObject("open_0415", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap open_0430 {
            get {
                object obj = ResourceManager.GetObject("open_0430", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap open_0515 {
            get {
                object obj = ResourceManager.GetObject("open_0515", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   用于查找类型为 System.Drawing.Bitmap 的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap open_0531 {
            get {
                object obj = ResourceManager.GetObject("open_0531", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 贵公司未被授权，请联系贵公司IT负责人 的本地化字符串。
        /// </summary>
        internal static string Program_Main_xuyaoquanxian {
            get {
                return ResourceManager.GetString("Program_Main_xuyaoquanxian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv1_0 {
            get {
                object obj = ResourceManager.GetObject("qrv1_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv1_1 {
            get {
                object obj = ResourceManager.GetObject("qrv1_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv1_2 {
            get {
                object obj = ResourceManager.GetObject("qrv1_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv1_3 {
            get {
                object obj = ResourceManager.GetObject("qrv1_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv10_0 {
            get {
                object obj = ResourceManager.GetObject("qrv10_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv10_1 {
            get {
                object obj = ResourceManager.GetObject("qrv10_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv10_2 {
            get {
                object obj = ResourceManager.GetObject("qrv10_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv10_3 {
            get {
                object obj = ResourceManager.GetObject("qrv10_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv11_0 {
            get {
                object obj = ResourceManager.GetObject("qrv11_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv11_1 {
            get {
                object obj = ResourceManager.GetObject("qrv11_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv11_2 {
            get {
                object obj = ResourceManager.GetObject("qrv11_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv11_3 {
            get {
                object obj = ResourceManager.GetObject("qrv11_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv12_0 {
            get {
                object obj = ResourceManager.GetObject("qrv12_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv12_1 {
            get {
                object obj = ResourceManager.GetObject("qrv12_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv12_2 {
            get {
                object obj = ResourceManager.GetObject("qrv12_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv12_3 {
            get {
                object obj = ResourceManager.GetObject("qrv12_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv13_0 {
            get {
                object obj = ResourceManager.GetObject("qrv13_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv13_1 {
            get {
                object obj = ResourceManager.GetObject("qrv13_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv13_2 {
            get {
                object obj = ResourceManager.GetObject("qrv13_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv13_3 {
            get {
                object obj = ResourceManager.GetObject("qrv13_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv14_0 {
            get {
                object obj = ResourceManager.GetObject("qrv14_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv14_1 {
            get {
                object obj = ResourceManager.GetObject("qrv14_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv14_2 {
            get {
                object obj = ResourceManager.GetObject("qrv14_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv14_3 {
            get {
                object obj = ResourceManager.GetObject("qrv14_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv15_0 {
            get {
                object obj = ResourceManager.GetObject("qrv15_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv15_1 {
            get {
                object obj = ResourceManager.GetObject("qrv15_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv15_2 {
            get {
                object obj = ResourceManager.GetObject("qrv15_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv15_3 {
            get {
                object obj = ResourceManager.GetObject("qrv15_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv16_0 {
            get {
                object obj = ResourceManager.GetObject("qrv16_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv16_1 {
            get {
                object obj = ResourceManager.GetObject("qrv16_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv16_2 {
            get {
                object obj = ResourceManager.GetObject("qrv16_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv16_3 {
            get {
                object obj = ResourceManager.GetObject("qrv16_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv17_0 {
            get {
                object obj = ResourceManager.GetObject("qrv17_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv17_1 {
            get {
                object obj = ResourceManager.GetObject("qrv17_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv17_2 {
            get {
                object obj = ResourceManager.GetObject("qrv17_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv17_3 {
            get {
                object obj = ResourceManager.GetObject("qrv17_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv18_0 {
            get {
                object obj = ResourceManager.GetObject("qrv18_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv18_1 {
            get {
                object obj = ResourceManager.GetObject("qrv18_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv18_2 {
            get {
                object obj = ResourceManager.GetObject("qrv18_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv18_3 {
            get {
                object obj = ResourceManager.GetObject("qrv18_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv19_0 {
            get {
                object obj = ResourceManager.GetObject("qrv19_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv19_1 {
            get {
                object obj = ResourceManager.GetObject("qrv19_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv19_2 {
            get {
                object obj = ResourceManager.GetObject("qrv19_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv19_3 {
            get {
                object obj = ResourceManager.GetObject("qrv19_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv2_0 {
            get {
                object obj = ResourceManager.GetObject("qrv2_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv2_1 {
            get {
                object obj = ResourceManager.GetObject("qrv2_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv2_2 {
            get {
                object obj = ResourceManager.GetObject("qrv2_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv2_3 {
            get {
                object obj = ResourceManager.GetObject("qrv2_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv20_0 {
            get {
                object obj = ResourceManager.GetObject("qrv20_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv20_1 {
            get {
                object obj = ResourceManager.GetObject("qrv20_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv20_2 {
            get {
                object obj = ResourceManager.GetObject("qrv20_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv20_3 {
            get {
                object obj = ResourceManager.GetObject("qrv20_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv21_0 {
            get {
                object obj = ResourceManager.GetObject("qrv21_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv21_1 {
            get {
                object obj = ResourceManager.GetObject("qrv21_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv21_2 {
            get {
                object obj = ResourceManager.GetObject("qrv21_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv21_3 {
            get {
                object obj = ResourceManager.GetObject("qrv21_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv22_0 {
            get {
                object obj = ResourceManager.GetObject("qrv22_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv22_1 {
            get {
                object obj = ResourceManager.GetObject("qrv22_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv22_2 {
            get {
                object obj = ResourceManager.GetObject("qrv22_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv22_3 {
            get {
                object obj = ResourceManager.GetObject("qrv22_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv23_0 {
            get {
                object obj = ResourceManager.GetObject("qrv23_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv23_1 {
            get {
                object obj = ResourceManager.GetObject("qrv23_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv23_2 {
            get {
                object obj = ResourceManager.GetObject("qrv23_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv23_3 {
            get {
                object obj = ResourceManager.GetObject("qrv23_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv24_0 {
            get {
                object obj = ResourceManager.GetObject("qrv24_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv24_1 {
            get {
                object obj = ResourceManager.GetObject("qrv24_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv24_2 {
            get {
                object obj = ResourceManager.GetObject("qrv24_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv24_3 {
            get {
                object obj = ResourceManager.GetObject("qrv24_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv25_0 {
            get {
                object obj = ResourceManager.GetObject("qrv25_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv25_1 {
            get {
                object obj = ResourceManager.GetObject("qrv25_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv25_2 {
            get {
                object obj = ResourceManager.GetObject("qrv25_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv25_3 {
            get {
                object obj = ResourceManager.GetObject("qrv25_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv26_0 {
            get {
                object obj = ResourceManager.GetObject("qrv26_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv26_1 {
            get {
                object obj = ResourceManager.GetObject("qrv26_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv26_2 {
            get {
                object obj = ResourceManager.GetObject("qrv26_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv26_3 {
            get {
                object obj = ResourceManager.GetObject("qrv26_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv27_0 {
            get {
                object obj = ResourceManager.GetObject("qrv27_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv27_1 {
            get {
                object obj = ResourceManager.GetObject("qrv27_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv27_2 {
            get {
                object obj = ResourceManager.GetObject("qrv27_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv27_3 {
            get {
                object obj = ResourceManager.GetObject("qrv27_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv28_0 {
            get {
                object obj = ResourceManager.GetObject("qrv28_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv28_1 {
            get {
                object obj = ResourceManager.GetObject("qrv28_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv28_2 {
            get {
                object obj = ResourceManager.GetObject("qrv28_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv28_3 {
            get {
                object obj = ResourceManager.GetObject("qrv28_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv29_0 {
            get {
                object obj = ResourceManager.GetObject("qrv29_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv29_1 {
            get {
                object obj = ResourceManager.GetObject("qrv29_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv29_2 {
            get {
                object obj = ResourceManager.GetObject("qrv29_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv29_3 {
            get {
                object obj = ResourceManager.GetObject("qrv29_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv3_0 {
            get {
                object obj = ResourceManager.GetObject("qrv3_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv3_1 {
            get {
                object obj = ResourceManager.GetObject("qrv3_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv3_2 {
            get {
                object obj = ResourceManager.GetObject("qrv3_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv3_3 {
            get {
                object obj = ResourceManager.GetObject("qrv3_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv30_0 {
            get {
                object obj = ResourceManager.GetObject("qrv30_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv30_1 {
            get {
                object obj = ResourceManager.GetObject("qrv30_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv30_2 {
            get {
                object obj = ResourceManager.GetObject("qrv30_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv30_3 {
            get {
                object obj = ResourceManager.GetObject("qrv30_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv31_0 {
            get {
                object obj = ResourceManager.GetObject("qrv31_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv31_1 {
            get {
                object obj = ResourceManager.GetObject("qrv31_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv31_2 {
            get {
                object obj = ResourceManager.GetObject("qrv31_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv31_3 {
            get {
                object obj = ResourceManager.GetObject("qrv31_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv32_0 {
            get {
                object obj = ResourceManager.GetObject("qrv32_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv32_1 {
            get {
                object obj = ResourceManager.GetObject("qrv32_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv32_2 {
            get {
                object obj = ResourceManager.GetObject("qrv32_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv32_3 {
            get {
                object obj = ResourceManager.GetObject("qrv32_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv33_0 {
            get {
                object obj = ResourceManager.GetObject("qrv33_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv33_1 {
            get {
                object obj = ResourceManager.GetObject("qrv33_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv33_2 {
            get {
                object obj = ResourceManager.GetObject("qrv33_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv33_3 {
            get {
                object obj = ResourceManager.GetObject("qrv33_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv34_0 {
            get {
                object obj = ResourceManager.GetObject("qrv34_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv34_1 {
            get {
                object obj = ResourceManager.GetObject("qrv34_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv34_2 {
            get {
                object obj = ResourceManager.GetObject("qrv34_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv34_3 {
            get {
                object obj = ResourceManager.GetObject("qrv34_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv35_0 {
            get {
                object obj = ResourceManager.GetObject("qrv35_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv35_1 {
            get {
                object obj = ResourceManager.GetObject("qrv35_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv35_2 {
            get {
                object obj = ResourceManager.GetObject("qrv35_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv35_3 {
            get {
                object obj = ResourceManager.GetObject("qrv35_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv36_0 {
            get {
                object obj = ResourceManager.GetObject("qrv36_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv36_1 {
            get {
                object obj = ResourceManager.GetObject("qrv36_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv36_2 {
            get {
                object obj = ResourceManager.GetObject("qrv36_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv36_3 {
            get {
                object obj = ResourceManager.GetObject("qrv36_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv37_0 {
            get {
                object obj = ResourceManager.GetObject("qrv37_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv37_1 {
            get {
                object obj = ResourceManager.GetObject("qrv37_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv37_2 {
            get {
                object obj = ResourceManager.GetObject("qrv37_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv37_3 {
            get {
                object obj = ResourceManager.GetObject("qrv37_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv38_0 {
            get {
                object obj = ResourceManager.GetObject("qrv38_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv38_1 {
            get {
                object obj = ResourceManager.GetObject("qrv38_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv38_2 {
            get {
                object obj = ResourceManager.GetObject("qrv38_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv38_3 {
            get {
                object obj = ResourceManager.GetObject("qrv38_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv39_0 {
            get {
                object obj = ResourceManager.GetObject("qrv39_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv39_1 {
            get {
                object obj = ResourceManager.GetObject("qrv39_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv39_2 {
            get {
                object obj = ResourceManager.GetObject("qrv39_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv39_3 {
            get {
                object obj = ResourceManager.GetObject("qrv39_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv4_0 {
            get {
                object obj = ResourceManager.GetObject("qrv4_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv4_1 {
            get {
                object obj = ResourceManager.GetObject("qrv4_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv4_2 {
            get {
                object obj = ResourceManager.GetObject("qrv4_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv4_3 {
            get {
                object obj = ResourceManager.GetObject("qrv4_3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] qrv40_0 {
            get {
                object obj = ResourceManager.GetObject("qrv40_0", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
