namespace evdarix.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_cancel {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_cancel_cover {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_cancel_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_cancel_down {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_cancel_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_ok {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_ok_cover {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_ok_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_ok_down {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_ok_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_zhekou {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_zhekou", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_zhekou_cover {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_zhekou_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_btn_zhekou_down {
            get {
                object obj = ResourceManager.GetObject("jiezhang_btn_zhekou_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_detail_title_bg {
            get {
                object obj = ResourceManager.GetObject("jiezhang_detail_title_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_middle_bg {
            get {
                object obj = ResourceManager.GetObject("jiezhang_middle_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_pay_bg {
            get {
                object obj = ResourceManager.GetObject("jiezhang_pay_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_xiaofeixinxi_bg {
            get {
                object obj = ResourceManager.GetObject("jiezhang_xiaofeixinxi_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap jiezhang_xiaoji_bg {
            get {
                object obj = ResourceManager.GetObject("jiezhang_xiaoji_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 开台失败！ 的本地化字符串。
        /// </summary>
        internal static string kaitairenshu_btn_ok_Click_kaitaishibai {
            get {
                return ResourceManager.GetString("kaitairenshu_btn_ok_Click_kaitaishibai", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap lianxiwomen_bg {
            get {
                object obj = ResourceManager.GetObject("lianxiwomen_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap line_v {
            get {
                object obj = ResourceManager.GetObject("line_v", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_bg {
            get {
                object obj = ResourceManager.GetObject("login_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_bg {
            get {
                object obj = ResourceManager.GetObject("login_input_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_cancel {
            get {
                object obj = ResourceManager.GetObject("login_input_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_cancel_cover {
            get {
                object obj = ResourceManager.GetObject("login_input_cancel_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_cancel_down {
            get {
                object obj = ResourceManager.GetObject("login_input_cancel_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_checkbox {
            get {
                object obj = ResourceManager.GetObject("login_input_checkbox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_checkbox_down {
            get {
                object obj = ResourceManager.GetObject("login_input_checkbox_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_name {
            get {
                object obj = ResourceManager.GetObject("login_input_name", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_name_down {
            get {
                object obj = ResourceManager.GetObject("login_input_name_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_ok {
            get {
                object obj = ResourceManager.GetObject("login_input_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_ok_cover {
            get {
                object obj = ResourceManager.GetObject("login_input_ok_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_ok_down {
            get {
                object obj = ResourceManager.GetObject("login_input_ok_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_pswd {
            get {
                object obj = ResourceManager.GetObject("login_input_pswd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_input_pswd_down {
            get {
                object obj = ResourceManager.GetObject("login_input_pswd_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key__denghao {
            get {
                object obj = ResourceManager.GetObject("login_key__denghao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key__denghao_cover {
            get {
                object obj = ResourceManager.GetObject("login_key__denghao_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key__denghao_down {
            get {
                object obj = ResourceManager.GetObject("login_key__denghao_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_0 {
            get {
                object obj = ResourceManager.GetObject("login_key_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_0_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_0_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_0_down {
            get {
                object obj = ResourceManager.GetObject("login_key_0_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_1 {
            get {
                object obj = ResourceManager.GetObject("login_key_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_1_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_1_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_1_down {
            get {
                object obj = ResourceManager.GetObject("login_key_1_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_2 {
            get {
                object obj = ResourceManager.GetObject("login_key_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_2_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_2_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_2_down {
            get {
                object obj = ResourceManager.GetObject("login_key_2_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_3 {
            get {
                object obj = ResourceManager.GetObject("login_key_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_3_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_3_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_3_down {
            get {
                object obj = ResourceManager.GetObject("login_key_3_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_4 {
            get {
                object obj = ResourceManager.GetObject("login_key_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_4_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_4_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_4_down {
            get {
                object obj = ResourceManager.GetObject("login_key_4_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_5 {
            get {
                object obj = ResourceManager.GetObject("login_key_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_5_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_5_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_5_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_5_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_5_down {
            get {
                object obj = ResourceManager.GetObject("login_key_5_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_5_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_5_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_5_num {
            get {
                object obj = ResourceManager.GetObject("login_key_5_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_6 {
            get {
                object obj = ResourceManager.GetObject("login_key_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_6_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_6_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_6_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_6_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_6_down {
            get {
                object obj = ResourceManager.GetObject("login_key_6_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_6_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_6_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_6_num {
            get {
                object obj = ResourceManager.GetObject("login_key_6_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_7 {
            get {
                object obj = ResourceManager.GetObject("login_key_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_7_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_7_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_7_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_7_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_7_down {
            get {
                object obj = ResourceManager.GetObject("login_key_7_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_7_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_7_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_7_num {
            get {
                object obj = ResourceManager.GetObject("login_key_7_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_8 {
            get {
                object obj = ResourceManager.GetObject("login_key_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_8_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_8_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_8_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_8_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_8_down {
            get {
                object obj = ResourceManager.GetObject("login_key_8_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_8_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_8_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_8_num {
            get {
                object obj = ResourceManager.GetObject("login_key_8_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_9 {
            get {
                object obj = ResourceManager.GetObject("login_key_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_9_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_9_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_9_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_9_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_9_down {
            get {
                object obj = ResourceManager.GetObject("login_key_9_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_9_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_9_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_9_num {
            get {
                object obj = ResourceManager.GetObject("login_key_9_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_abc {
            get {
                object obj = ResourceManager.GetObject("login_key_abc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_abc_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_abc_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_abc_down {
            get {
                object obj = ResourceManager.GetObject("login_key_abc_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_abc_low {
            get {
                object obj = ResourceManager.GetObject("login_key_abc_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_abc_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_abc_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_abc_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_abc_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_back {
            get {
                object obj = ResourceManager.GetObject("login_key_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_back_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_back_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_back_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_back_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_back_down {
            get {
                object obj = ResourceManager.GetObject("login_key_back_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_back_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_back_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_back_num {
            get {
                object obj = ResourceManager.GetObject("login_key_back_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_bg {
            get {
                object obj = ResourceManager.GetObject("login_key_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_CANCEL {
            get {
                object obj = ResourceManager.GetObject("login_key_CANCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_CANCEL_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_CANCEL_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_CANCEL_down {
            get {
                object obj = ResourceManager.GetObject("login_key_CANCEL_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_def {
            get {
                object obj = ResourceManager.GetObject("login_key_def", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_def_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_def_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_def_down {
            get {
                object obj = ResourceManager.GetObject("login_key_def_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_def_low {
            get {
                object obj = ResourceManager.GetObject("login_key_def_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_def_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_def_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_def_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_def_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_dot {
            get {
                object obj = ResourceManager.GetObject("login_key_dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_dot_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_dot_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_dot_down {
            get {
                object obj = ResourceManager.GetObject("login_key_dot_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_ghi {
            get {
                object obj = ResourceManager.GetObject("login_key_ghi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_ghi_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_ghi_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_ghi_down {
            get {
                object obj = ResourceManager.GetObject("login_key_ghi_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_ghi_low {
            get {
                object obj = ResourceManager.GetObject("login_key_ghi_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_ghi_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_ghi_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_ghi_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_ghi_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jiajian {
            get {
                object obj = ResourceManager.GetObject("login_key_jiajian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jiajian_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_jiajian_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jiajian_down {
            get {
                object obj = ResourceManager.GetObject("login_key_jiajian_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jkl {
            get {
                object obj = ResourceManager.GetObject("login_key_jkl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jkl_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_jkl_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jkl_down {
            get {
                object obj = ResourceManager.GetObject("login_key_jkl_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jkl_low {
            get {
                object obj = ResourceManager.GetObject("login_key_jkl_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jkl_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_jkl_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_jkl_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_jkl_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_mno {
            get {
                object obj = ResourceManager.GetObject("login_key_mno", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_mno_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_mno_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_mno_down {
            get {
                object obj = ResourceManager.GetObject("login_key_mno_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_mno_low {
            get {
                object obj = ResourceManager.GetObject("login_key_mno_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_mno_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_mno_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_mno_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_mno_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_non_num {
            get {
                object obj = ResourceManager.GetObject("login_key_non_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_none {
            get {
                object obj = ResourceManager.GetObject("login_key_none", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_none_num {
            get {
                object obj = ResourceManager.GetObject("login_key_none_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_OK {
            get {
                object obj = ResourceManager.GetObject("login_key_OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_OK_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_OK_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_OK_down {
            get {
                object obj = ResourceManager.GetObject("login_key_OK_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_pqrs {
            get {
                object obj = ResourceManager.GetObject("login_key_pqrs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_pqrs_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_pqrs_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_pqrs_down {
            get {
                object obj = ResourceManager.GetObject("login_key_pqrs_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_pqrs_low {
            get {
                object obj = ResourceManager.GetObject("login_key_pqrs_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_pqrs_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_pqrs_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_pqrs_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_pqrs_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuan123 {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuan123", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuan123_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuan123_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuan123_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuan123_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuan123_down {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuan123_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuan123_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuan123_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuan123_num {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuan123_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanABC {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanABC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanABC_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanABC_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanABC_down {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanABC_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanKuaijie {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanKuaijie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanKuaijie_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanKuaijie_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanKuaijie_cover_num {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanKuaijie_cover_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanKuaijie_down {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanKuaijie_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanKuaijie_down_num {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanKuaijie_down_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanKuaijie_num {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanKuaijie_num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanLow {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanLow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanLow_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanLow_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanLow_down {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanLow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanUp {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanUp_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanUp_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_qiehuanUp_down {
            get {
                object obj = ResourceManager.GetObject("login_key_qiehuanUp_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_sharp {
            get {
                object obj = ResourceManager.GetObject("login_key_sharp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_sharp_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_sharp_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_sharp_down {
            get {
                object obj = ResourceManager.GetObject("login_key_sharp_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_tuv {
            get {
                object obj = ResourceManager.GetObject("login_key_tuv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_tuv_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_tuv_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_tuv_down {
            get {
                object obj = ResourceManager.GetObject("login_key_tuv_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_tuv_low {
            get {
                object obj = ResourceManager.GetObject("login_key_tuv_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_tuv_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_tuv_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_tuv_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_tuv_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_wxyz {
            get {
                object obj = ResourceManager.GetObject("login_key_wxyz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_wxyz_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_wxyz_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_wxyz_down {
            get {
                object obj = ResourceManager.GetObject("login_key_wxyz_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_wxyz_low {
            get {
                object obj = ResourceManager.GetObject("login_key_wxyz_low", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_wxyz_low_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_wxyz_low_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_wxyz_low_down {
            get {
                object obj = ResourceManager.GetObject("login_key_wxyz_low_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_xing {
            get {
                object obj = ResourceManager.GetObject("login_key_xing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_xing_cover {
            get {
                object obj = ResourceManager.GetObject("login_key_xing_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_key_xing_down {
            get {
                object obj = ResourceManager.GetObject("login_key_xing_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_mhturl {
            get {
                object obj = ResourceManager.GetObject("login_mhturl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_mhturl_cover {
            get {
                object obj = ResourceManager.GetObject("login_mhturl_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap login_mhturl_down {
            get {
                object obj = ResourceManager.GetObject("login_mhturl_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_content_hr {
            get {
                object obj = ResourceManager.GetObject("main_content_hr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_baobiao {
            get {
                object obj = ResourceManager.GetObject("main_menu_baobiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_baobiao_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_baobiao_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_baobiao_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_baobiao_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_diandan {
            get {
                object obj = ResourceManager.GetObject("main_menu_diandan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_diandan_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_diandan_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_diandan_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_diandan_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_dianzhishangwu {
            get {
                object obj = ResourceManager.GetObject("main_menu_dianzhishangwu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_dianzhishangwu_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_dianzhishangwu_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_dianzhishangwu_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_dianzhishangwu_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_huiyuan {
            get {
                object obj = ResourceManager.GetObject("main_menu_huiyuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_huiyuan_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_huiyuan_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_huiyuan_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_huiyuan_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_kuaican {
            get {
                object obj = ResourceManager.GetObject("main_menu_kuaican", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_kuaican_cover {
            get {
                object obj = ResourceManager.GetObject("main_menu_kuaican_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Bitmap 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap main_menu_kuaican_down {
            get {
                object obj = ResourceManager.GetObject("main_menu_kuaican_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
