namespace evdarix.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap diancai_btn_jiahao {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jiahao", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jiahao_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jiahao_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jiahao_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jiahao_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jianhao {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jianhao", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jianhao_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jianhao_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jianhao_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jianhao_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jie {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jie", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jie_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jie_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jie_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jie_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jiezhang {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jiezhang", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jiezhang_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jiezhang_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jiezhang_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jiezhang_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jingrutuidan {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jingrutuidan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_jingrutuidan_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_jingrutuidan_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_ok {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_ok_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_ok_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_ok_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_ok_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_rightmenu {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_rightmenu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_rightmenu_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_rightmenu_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_shan {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_shan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_shan_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_shan_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_shan_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_shan_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_te {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_te", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_te_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_te_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_te_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_te_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_tui {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_tui", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_tui_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_tui_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_tui_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_tui_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_xiadan {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_xiadan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_xiadan_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_xiadan_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_xiadan_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_xiadan_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zeng {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zeng", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zeng_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zeng_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zeng_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zeng_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zhanchun {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zhanchun", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zhanchun_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zhanchun_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zhanchun_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zhanchun_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zhanchunget {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zhanchunget", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zhanchunget_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zhanchunget_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_btn_zhanchunget_down {
            get {
                object obj = ResourceManager.GetObject("diancai_btn_zhanchunget_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap diancai_cailei_lvl1_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_cailei_lvl1_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_cailei_lvl2_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_cailei_lvl2_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_cailei_lvl2_current {
            get {
                object obj = ResourceManager.GetObject("diancai_cailei_lvl2_current", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_food {
            get {
                object obj = ResourceManager.GetObject("diancai_food", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_food_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_food_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_food_down {
            get {
                object obj = ResourceManager.GetObject("diancai_food_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foods_bottom_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_foods_bottom_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foods_pl_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_foods_pl_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtype1 {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtype1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtype1_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtype1_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtype1_down {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtype1_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtype2 {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtype2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtype2_cover {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtype2_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtype2_down {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtype2_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtypes_more_left {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtypes_more_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_foodtypes_more_right {
            get {
                object obj = ResourceManager.GetObject("diancai_foodtypes_more_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_order_detail_item {
            get {
                object obj = ResourceManager.GetObject("diancai_order_detail_item", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_order_detail_item_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_order_detail_item_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_order_detail_item_down {
            get {
                object obj = ResourceManager.GetObject("diancai_order_detail_item_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_order_detail_title_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_order_detail_title_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_order_sum_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_order_sum_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string diancai_qingshurushuzi {
            get {
                return ResourceManager.GetString("diancai_qingshurushuzi", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap diancai_sub_workmenu_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_sub_workmenu_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string diancai_teshuyaoqiu_loadTe_jiazaishibai {
            get {
                return ResourceManager.GetString("diancai_teshuyaoqiu_loadTe_jiazaishibai", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap diancai_text_bianhaohuojianma {
            get {
                object obj = ResourceManager.GetObject("diancai_text_bianhaohuojianma", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap diancai_workmenu_bg {
            get {
                object obj = ResourceManager.GetObject("diancai_workmenu_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap diandan_area_btn {
            get {
                object obj = ResourceManager.GetObject("diandan_area_btn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_area_btn_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_area_btn_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_area_btn_down {
            get {
                object obj = ResourceManager.GetObject("diandan_area_btn_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_btn_foods {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_btn_foods", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_btn_foods_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_btn_foods_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_btn_foods_down {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_btn_foods_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_btn_titlediandan {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_btn_titlediandan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_btn_titlediandan_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_btn_titlediandan_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_btn_titlediandan_down {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_btn_titlediandan_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_foods_item_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_foods_item_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_foods_title_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_foods_title_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopdetail_seatname_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopdetail_seatname_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_all {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_all", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_all_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_all_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_all_down {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_all_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_empty {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_empty", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_empty_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_empty_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_empty_down {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_empty_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_work {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_work", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_work_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_work_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_work_down {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_work_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_yuding {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_yuding", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_yuding_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_yuding_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_desktopinfo_btn_yuding_down {
            get {
                object obj = ResourceManager.GetObject("diandan_desktopinfo_btn_yuding_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_dot {
            get {
                object obj = ResourceManager.GetObject("diandan_dot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_dot_down {
            get {
                object obj = ResourceManager.GetObject("diandan_dot_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_next {
            get {
                object obj = ResourceManager.GetObject("diandan_next", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_next_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_next_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_next_down {
            get {
                object obj = ResourceManager.GetObject("diandan_next_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_pre {
            get {
                object obj = ResourceManager.GetObject("diandan_pre", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_pre_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_pre_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_pre_down {
            get {
                object obj = ResourceManager.GetObject("diandan_pre_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string diandan_tuicailiyou_btn_ok_Click_meiyoutuicailiyou {
            get {
                return ResourceManager.GetString("diandan_tuicailiyou_btn_ok_Click_meiyoutuicailiyou", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_bg {
            get {
                object obj = ResourceManager.GetObject("diandan_work_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_bingdan {
            get {
                object obj = ResourceManager.GetObject("diandan_work_bingdan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_bingdan_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_bingdan_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_bingdan_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_bingdan_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_daying {
            get {
                object obj = ResourceManager.GetObject("diandan_work_daying", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_daying_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_daying_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_daying_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_daying_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_diandan {
            get {
                object obj = ResourceManager.GetObject("diandan_work_diandan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_diandan_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_diandan_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_diandan_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_diandan_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_huantai {
            get {
                object obj = ResourceManager.GetObject("diandan_work_huantai", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_huantai_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_huantai_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_huantai_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_huantai_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_jiezhang {
            get {
                object obj = ResourceManager.GetObject("diandan_work_jiezhang", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_jiezhang_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_jiezhang_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_jiezhang_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_jiezhang_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_kaiqianxiang {
            get {
                object obj = ResourceManager.GetObject("diandan_work_kaiqianxiang", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_kaiqianxiang_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_kaiqianxiang_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_kaiqianxiang_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_kaiqianxiang_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_kaitai {
            get {
                object obj = ResourceManager.GetObject("diandan_work_kaitai", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_kaitai_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_kaitai_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_kaitai_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_kaitai_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_qingtai {
            get {
                object obj = ResourceManager.GetObject("diandan_work_qingtai", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_qingtai_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_qingtai_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_qingtai_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_qingtai_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_zhuancai {
            get {
                object obj = ResourceManager.GetObject("diandan_work_zhuancai", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_zhuancai_cover {
            get {
                object obj = ResourceManager.GetObject("diandan_work_zhuancai_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandan_work_zhuancai_down {
            get {
                object obj = ResourceManager.GetObject("diandan_work_zhuancai_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap diandian_desktop_empty {
            get {
                object obj = ResourceManager.GetObject("diandian_desktop_empty", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandian_desktop_empty_cover {
            get {
                object obj = ResourceManager.GetObject("diandian_desktop_empty_cover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandian_desktop_empty_down {
            get {
                object obj = ResourceManager.GetObject("diandian_desktop_empty_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandian_desktop_empty_text_bg {
            get {
                object obj = ResourceManager.GetObject("diandian_desktop_empty_text_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap diandian_desktop_work {
            get {
                object obj = ResourceManager.GetObject("diandian_desktop_work", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
