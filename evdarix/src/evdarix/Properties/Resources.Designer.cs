namespace evdarix.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("evdarix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap adv_shouying {
            get {
                object obj = ResourceManager.GetObject("adv_shouying", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap adv1 {
            get {
                object obj = ResourceManager.GetObject("adv1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap adv2 {
            get {
                object obj = ResourceManager.GetObject("adv2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap adv3 {
            get {
                object obj = ResourceManager.GetObject("adv3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string appFunction_checkDisplay_feibianludi {
            get {
                return ResourceManager.GetString("appFunction_checkDisplay_feibianludi", resourceCulture);
            }
        }
        
        internal static string appFunction_checkDisplay_xianshiqishuxing {
            get {
                return ResourceManager.GetString("appFunction_checkDisplay_xianshiqishuxing", resourceCulture);
            }
        }
        
        internal static string appFunction_needConfigServer_wufuqilianjieshibai {
            get {
                return ResourceManager.GetString("appFunction_needConfigServer_wufuqilianjieshibai", resourceCulture);
            }
        }
        
        internal static string appFunction_update_xinbanbenshengji {
            get {
                return ResourceManager.GetString("appFunction_update_xinbanbenshengji", resourceCulture);
            }
        }
        
        internal static string appFunction_update_youxinbanben {
            get {
                return ResourceManager.GetString("appFunction_update_youxinbanben", resourceCulture);
            }
        }
        
        internal static string area_edit_btn_ok_Click_bunengtingyong {
            get {
                return ResourceManager.GetString("area_edit_btn_ok_Click_bunengtingyong", resourceCulture);
            }
        }
        
        internal static string area_edit_btn_ok_Click_chenggong {
            get {
                return ResourceManager.GetString("area_edit_btn_ok_Click_chenggong", resourceCulture);
            }
        }
        
        internal static string area_edit_btn_ok_Click_cunzaiquyuming {
            get {
                return ResourceManager.GetString("area_edit_btn_ok_Click_cunzaiquyuming", resourceCulture);
            }
        }
        
        internal static string area_edit_btn_ok_Click_shibai {
            get {
                return ResourceManager.GetString("area_edit_btn_ok_Click_shibai", resourceCulture);
            }
        }
        
        internal static string area_edit_btn_ok_Click_tianjiaquyu {
            get {
                return ResourceManager.GetString("area_edit_btn_ok_Click_tianjiaquyu", resourceCulture);
            }
        }
        
        internal static string area_edit_btn_ok_Click_xiugaiquyu {
            get {
                return ResourceManager.GetString("area_edit_btn_ok_Click_xiugaiquyu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_caileihuizhong {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_caileihuizhong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_caileihuizhong_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_caileihuizhong_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_caileihuizhong_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_caileihuizhong_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_caipinghuizhong {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_caipinghuizhong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_caipinghuizhong_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_caipinghuizhong_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_caipinghuizhong_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_caipinghuizhong_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_daying {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_daying", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_daying_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_daying_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_daying_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_daying_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_dayingyuluan {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_dayingyuluan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_dayingyuluan_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_dayingyuluan_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_dayingyuluan_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_dayingyuluan_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_excel {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_excel_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_excel_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_excel_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_excel_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_find {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_find_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_find_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_find_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_find_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_guadan {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_guadan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_guadan_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_guadan_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_guadan_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_guadan_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_jiezhangdan {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_jiezhangdan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_jiezhangdan_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_jiezhangdan_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_jiezhangdan_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_jiezhangdan_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_ribaobiao {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_ribaobiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_ribaobiao_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_ribaobiao_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_ribaobiao_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_ribaobiao_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_tuicai {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_tuicai", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_tuicai_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_tuicai_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_tuicai_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_tuicai_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_xiaopiao {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_xiaopiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_xiaopiao_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_xiaopiao_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_xiaopiao_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_xiaopiao_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_yuebaobiao {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_yuebaobiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_yuebaobiao_cover {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_yuebaobiao_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_btn_yuebaobiao_down {
            get {
                object obj = ResourceManager.GetObject("baobiao_btn_yuebaobiao_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string baobiao_cailei_getorders_caileiming {
            get {
                return ResourceManager.GetString("baobiao_cailei_getorders_caileiming", resourceCulture);
            }
        }
        
        internal static string baobiao_cailei_getorders_lirun {
            get {
                return ResourceManager.GetString("baobiao_cailei_getorders_lirun", resourceCulture);
            }
        }
        
        internal static string baobiao_cailei_getorders_youhui {
            get {
                return ResourceManager.GetString("baobiao_cailei_getorders_youhui", resourceCulture);
            }
        }
        
        internal static string baobiao_cailei_getorders_zhekoujia {
            get {
                return ResourceManager.GetString("baobiao_cailei_getorders_zhekoujia", resourceCulture);
            }
        }
        
        internal static string baobiao_caiping_getorders_caipinming {
            get {
                return ResourceManager.GetString("baobiao_caiping_getorders_caipinming", resourceCulture);
            }
        }
        
        internal static string baobiao_caiping_getorders_shishou {
            get {
                return ResourceManager.GetString("baobiao_caiping_getorders_shishou", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_content_title_bg {
            get {
                object obj = ResourceManager.GetObject("baobiao_content_title_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string baobiao_guadan_getorders_dingdanzhuangtai {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_dingdanzhuangtai", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_gukedianhua {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_gukedianhua", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_gukenicheng {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_gukenicheng", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_gukerenshu {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_gukerenshu", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_huiyuanka {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_huiyuanka", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_weishuchuli {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_weishuchuli", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_weishujine {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_weishujine", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_xiaofeijine {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_xiaofeijine", resourceCulture);
            }
        }
        
        internal static string baobiao_guadan_getorders_zongfenshu {
            get {
                return ResourceManager.GetString("baobiao_guadan_getorders_zongfenshu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap baobiao_item_ico {
            get {
                object obj = ResourceManager.GetObject("baobiao_item_ico", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string baobiao_jiezhang_getorders_zhuohaoliushuihao {
            get {
                return ResourceManager.GetString("baobiao_jiezhang_getorders_zhuohaoliushuihao", resourceCulture);
            }
        }
        
        internal static string baobiao_tuicai_getorders_fenshu {
            get {
                return ResourceManager.GetString("baobiao_tuicai_getorders_fenshu", resourceCulture);
            }
        }
        
        internal static string baobiao_tuicai_getorders_huizong {
            get {
                return ResourceManager.GetString("baobiao_tuicai_getorders_huizong", resourceCulture);
            }
        }
        
        internal static string baobiao_tuicai_getorders_mingxi {
            get {
                return ResourceManager.GetString("baobiao_tuicai_getorders_mingxi", resourceCulture);
            }
        }
        
        internal static string baobiao_tuicai_getorders_tuicairenyuan {
            get {
                return ResourceManager.GetString("baobiao_tuicai_getorders_tuicairenyuan", resourceCulture);
            }
        }
        
        internal static string baobiao_yuangongjixiao_getorders_diandanyuanxingming {
            get {
                return ResourceManager.GetString("baobiao_yuangongjixiao_getorders_diandanyuanxingming", resourceCulture);
            }
        }
        
        internal static string baobiao_yuangongjixiao_getorders_diandanyuanzhanghao {
            get {
                return ResourceManager.GetString("baobiao_yuangongjixiao_getorders_diandanyuanzhanghao", resourceCulture);
            }
        }
        
        internal static string baobiao_yuangongjixiao_getorders_zongcaipinshu {
            get {
                return ResourceManager.GetString("baobiao_yuangongjixiao_getorders_zongcaipinshu", resourceCulture);
            }
        }
        
        internal static string baobiao_yuangongjixiao_getorders_zongdanshu {
            get {
                return ResourceManager.GetString("baobiao_yuangongjixiao_getorders_zongdanshu", resourceCulture);
            }
        }
        
        internal static string baobiao_yuebaobiao_getorders_dingdanshuliang {
            get {
                return ResourceManager.GetString("baobiao_yuebaobiao_getorders_dingdanshuliang", resourceCulture);
            }
        }
        
        internal static string baobiao_yuebaobiao_getorders_renjun {
            get {
                return ResourceManager.GetString("baobiao_yuebaobiao_getorders_renjun", resourceCulture);
            }
        }
        
        internal static string baobiao_yuebaobiao_getorders_youhuijine {
            get {
                return ResourceManager.GetString("baobiao_yuebaobiao_getorders_youhuijine", resourceCulture);
            }
        }
        
        internal static string baobiao_yuebaobiao_getorders_yuefen {
            get {
                return ResourceManager.GetString("baobiao_yuebaobiao_getorders_yuefen", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap bg_h1 {
            get {
                object obj = ResourceManager.GetObject("bg_h1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bg_v1 {
            get {
                object obj = ResourceManager.GetObject("bg_v1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bg1 {
            get {
                object obj = ResourceManager.GetObject("bg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bg2 {
            get {
                object obj = ResourceManager.GetObject("bg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_add {
            get {
                object obj = ResourceManager.GetObject("btn_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_add_cover {
            get {
                object obj = ResourceManager.GetObject("btn_add_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_add_down {
            get {
                object obj = ResourceManager.GetObject("btn_add_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_del {
            get {
                object obj = ResourceManager.GetObject("btn_del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_del_cover {
            get {
                object obj = ResourceManager.GetObject("btn_del_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_del_down {
            get {
                object obj = ResourceManager.GetObject("btn_del_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_gray {
            get {
                object obj = ResourceManager.GetObject("btn_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_gray_cover {
            get {
                object obj = ResourceManager.GetObject("btn_gray_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_gray_down {
            get {
                object obj = ResourceManager.GetObject("btn_gray_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_green {
            get {
                object obj = ResourceManager.GetObject("btn_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_green_cover {
            get {
                object obj = ResourceManager.GetObject("btn_green_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_green_down {
            get {
                object obj = ResourceManager.GetObject("btn_green_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_item_v {
            get {
                object obj = ResourceManager.GetObject("btn_item_v", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_item_v_cover {
            get {
                object obj = ResourceManager.GetObject("btn_item_v_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_item_v_down {
            get {
                object obj = ResourceManager.GetObject("btn_item_v_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_modify {
            get {
                object obj = ResourceManager.GetObject("btn_modify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_modify_cover {
            get {
                object obj = ResourceManager.GetObject("btn_modify_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_modify_down {
            get {
                object obj = ResourceManager.GetObject("btn_modify_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string cailei_detail_btn_ok_Click_cailei {
            get {
                return ResourceManager.GetString("cailei_detail_btn_ok_Click_cailei", resourceCulture);
            }
        }
        
        internal static string cailei_detail_btn_ok_Click_meiyoubianhao {
            get {
                return ResourceManager.GetString("cailei_detail_btn_ok_Click_meiyoubianhao", resourceCulture);
            }
        }
        
        internal static string cailei_detail_btn_ok_Click_meiyoucaileiming {
            get {
                return ResourceManager.GetString("cailei_detail_btn_ok_Click_meiyoucaileiming", resourceCulture);
            }
        }
        
        internal static string cailei_detail_btn_ok_Click_tianjiacailei {
            get {
                return ResourceManager.GetString("cailei_detail_btn_ok_Click_tianjiacailei", resourceCulture);
            }
        }
        
        internal static string cailei_detail_btn_ok_Click_xiugaicailei {
            get {
                return ResourceManager.GetString("cailei_detail_btn_ok_Click_xiugaicailei", resourceCulture);
            }
        }
        
        internal static string cailei_detail_btn_ok_Click_xuanzeyijicailei {
            get {
                return ResourceManager.GetString("cailei_detail_btn_ok_Click_xuanzeyijicailei", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_caipinchengben {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_caipinchengben", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_caipinhuobianhao {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_caipinhuobianhao", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_shucaipinbianhao {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_shucaipinbianhao", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_shujiage {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_shujiage", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_shushuzi {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_shushuzi", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_tianjiacaipin {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_tianjiacaipin", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_xiugaicaipin {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_xiugaicaipin", resourceCulture);
            }
        }
        
        internal static string caiping_detail_btn_ok_Click_xuanzecailei {
            get {
                return ResourceManager.GetString("caiping_detail_btn_ok_Click_xuanzecailei", resourceCulture);
            }
        }
        
        internal static string caiping_detail_ccb_foodtype_Click_caileijiazaishibai {
            get {
                return ResourceManager.GetString("caiping_detail_ccb_foodtype_Click_caileijiazaishibai", resourceCulture);
            }
        }
        
        internal static string caiping_detail_tb_bianhao_TextChanged_bunengyilingkaitou {
            get {
                return ResourceManager.GetString("caiping_detail_tb_bianhao_TextChanged_bunengyilingkaitou", resourceCulture);
            }
        }
        
        internal static string caiping_detail_tb_bianhao_TextChanged_shuzibianhao {
            get {
                return ResourceManager.GetString("caiping_detail_tb_bianhao_TextChanged_shuzibianhao", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_chongzhichenggong {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_chongzhichenggong", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_chongzhiedayuling {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_chongzhiedayuling", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_chongzhishibai {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_chongzhishibai", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_dangqianjine {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_dangqianjine", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_kajinecuowu {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_kajinecuowu", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_shuchongzhie {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_shuchongzhie", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_shuconzhie {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_shuconzhie", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_ok_Click_shuhuiyuankahao {
            get {
                return ResourceManager.GetString("congzhi_btn_ok_Click_shuhuiyuankahao", resourceCulture);
            }
        }
        
        internal static string congzhi_btn_read_Click_meiyoudukashibei {
            get {
                return ResourceManager.GetString("congzhi_btn_read_Click_meiyoudukashibei", resourceCulture);
            }
        }
        
        internal static string conzhi_chongzhi {
            get {
                return ResourceManager.GetString("conzhi_chongzhi", resourceCulture);
            }
        }
        
        internal static string conzhi_duka {
            get {
                return ResourceManager.GetString("conzhi_duka", resourceCulture);
            }
        }
        
        internal static string ctlLayout_di {
            get {
                return ResourceManager.GetString("ctlLayout_di", resourceCulture);
            }
        }
        
        internal static string desktop_modify_btn_ok_Click_meiyouzhuoweihao {
            get {
                return ResourceManager.GetString("desktop_modify_btn_ok_Click_meiyouzhuoweihao", resourceCulture);
            }
        }
        
        internal static string desktop_modify_btn_ok_Click_meiyouzhuoweiming {
            get {
                return ResourceManager.GetString("desktop_modify_btn_ok_Click_meiyouzhuoweiming", resourceCulture);
            }
        }
        
        internal static string desktop_modify_btn_ok_Click_tianjiazhuowei {
            get {
                return ResourceManager.GetString("desktop_modify_btn_ok_Click_tianjiazhuowei", resourceCulture);
            }
        }
        
        internal static string desktop_modify_btn_ok_Click_xuanquyu {
            get {
                return ResourceManager.GetString("desktop_modify_btn_ok_Click_xuanquyu", resourceCulture);
            }
        }
        
        internal static string desktop_modify_btn_ok_Click_xuanzhuozhuangtai {
            get {
                return ResourceManager.GetString("desktop_modify_btn_ok_Click_xuanzhuozhuangtai", resourceCulture);
            }
        }
        
        internal static string desktop_modify_btn_ok_Click_zhuoweihuobianhao {
            get {
                return ResourceManager.GetString("desktop_modify_btn_ok_Click_zhuoweihuobianhao", resourceCulture);
            }
        }
        
        internal static string desktop_modify_tb_bianhao_TextChanged_bunengweifushu {
            get {
                return ResourceManager.GetString("desktop_modify_tb_bianhao_TextChanged_bunengweifushu", resourceCulture);
            }
        }
        
        internal static string desktop_modify_tb_bianhao_TextChanged_siweishu {
            get {
                return ResourceManager.GetString("desktop_modify_tb_bianhao_TextChanged_siweishu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap diancai_btn_bu {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_bu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap diancai_btn_bu_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_bu_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap diancai_btn_bu_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_bu_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap diancai_btn_fanhui {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_fanhui", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap diancai_btn_fanhui_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_fanhui_cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap diancai_btn_fanhui_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_fanhui_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
