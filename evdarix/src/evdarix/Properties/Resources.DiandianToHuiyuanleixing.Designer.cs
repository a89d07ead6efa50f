namespace evdarix.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Each property here passes the resx key to the resource manager as a literal string, so
        /// the key must match the entry name exactly, including case. Renaming a property does not
        /// rename its entry, and renaming an entry without editing the literal breaks the lookup.
        /// GetObject returns null for a missing key, so the cast then yields a null Bitmap with no
        /// exception.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_work_cover
        {
            get
            {
                // If the stored object is not a Bitmap, the explicit cast throws
                // InvalidCastException. A missing entry comes back as null rather than throwing.
                // ResourceManager builds a new Bitmap on each get, so the caller owns the instance
                // and should dispose it when done.
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_work_cover", resourceCulture);
            }
        }

        /// <summary>
        /// This is the same lookup pattern as above. Each get yields a separate Bitmap, so read it
        /// once and keep that instance rather than reading it again on every repaint.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_work_down
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_work_down", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must stay in step with the resx entry name, or this property returns
        /// null.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_work_text_bg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_work_text_bg", resourceCulture);
            }
        }

        /// <summary>
        /// Bitmap accessor with the same rules: the cast throws if the stored object is another
        /// type, and the property returns null if the key is absent.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_yuding
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_yuding", resourceCulture);
            }
        }

        /// <summary>
        /// Each get creates a new Bitmap. Assigning it to a control and then reading the property
        /// again for comparison gives a different reference.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_yuding_cover
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_yuding_cover", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same key-must-match rule as the other image accessors.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_yuding_down
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_yuding_down", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same lookup as the others. If no culture-specific entry exists, the
        /// neutral resources supply the image.
        /// </summary>
        internal static System.Drawing.Bitmap diandian_desktop_yuding_text_bg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("diandian_desktop_yuding_text_bg", resourceCulture);
            }
        }

        /// <summary>
        /// Image accessor whose key literal equals the property name. A resx rename needs a
        /// matching edit here.
        /// </summary>
        internal static System.Drawing.Bitmap fr_close
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_close", resourceCulture);
            }
        }

        /// <summary>
        /// Each get yields a new Bitmap, and the caller disposes it.
        /// </summary>
        internal static System.Drawing.Bitmap fr_close_cover
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_close_cover", resourceCulture);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the resource is not stored as a bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fr_close_down
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_close_down", resourceCulture);
            }
        }

        /// <summary>
        /// String accessors use GetString, which returns null when the key is absent in every
        /// culture in the fallback chain. Callers that concatenate or format the text see an empty
        /// or null value instead of an exception.
        /// </summary>
        internal static string fr_DianCai_addFood_tianjiashibai
        {
            get
            {
                // GetString throws InvalidOperationException if the entry exists but holds a
                // non-string value. The text is resolved for the culture passed in, and falls back
                // to the neutral resources when no localized entry exists.
                return ResourceManager.GetString("fr_DianCai_addFood_tianjiashibai", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx entry name exactly.
        /// </summary>
        internal static string fr_DianCai_delFood_shanchushibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_delFood_shanchushibai", resourceCulture);
            }
        }

        /// <summary>
        /// This returns null if the entry is absent from both the localized and the neutral
        /// resources.
        /// </summary>
        internal static string fr_DianCai_delFood_xiadancaibulengshan
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_delFood_xiadancaibulengshan", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same GetString lookup. No caching happens here, so every read repeats the
        /// resource lookup.
        /// </summary>
        internal static string fr_DianCai_diancai_bulengjiacai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_diancai_bulengjiacai", resourceCulture);
            }
        }

        /// <summary>
        /// String accessor whose key is the property name verbatim.
        /// </summary>
        internal static string fr_DianCai_diancai_caipinxuanxiangshibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_diancai_caipinxuanxiangshibai", resourceCulture);
            }
        }

        /// <summary>
        /// This returns the localized text for the culture passed in.
        /// </summary>
        internal static string fr_DianCai_fanhui
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_fanhui", resourceCulture);
            }
        }

        /// <summary>
        /// A key mismatch after an edit yields null here, not a compile error.
        /// </summary>
        internal static string fr_DianCai_jia_click_xinzengcaipinshibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_jia_click_xinzengcaipinshibai", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same lookup as the other string accessors.
        /// </summary>
        internal static string fr_DianCai_jiezhang
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_jiezhang", resourceCulture);
            }
        }

        /// <summary>
        /// This returns null when the key is missing. Callers that show it in a message box get
        /// blank text.
        /// </summary>
        internal static string fr_DianCai_loadFoods_caipinjiazaishibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_loadFoods_caipinjiazaishibai", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal is long and must match the resx entry character for character.
        /// </summary>
        internal static string fr_DianCai_loadFoodstype_lv1_yijicaileijiazaishibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_loadFoodstype_lv1_yijicaileijiazaishibai", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal is long and must match the resx entry character for character.
        /// </summary>
        internal static string fr_DianCai_loadFoodstype_lv2_erjicaileijiazaishibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_loadFoodstype_lv2_erjicaileijiazaishibai", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same GetString lookup and null-on-missing rule.
        /// </summary>
        internal static string fr_DianCai_modifyFood_caipinbulengxiougai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_modifyFood_caipinbulengxiougai", resourceCulture);
            }
        }

        internal static string fr_DianCai_modifyFood_dingdanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_modifyFood_dingdanshibai", resourceCulture);
            }
        }

        internal static string fr_DianCai_modifyFood_xiugaishibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_modifyFood_xiugaishibai", resourceCulture);
            }
        }

        /// <summary>
        /// If the text contains format placeholders, the argument count supplied by callers must
        /// match. A mismatch throws FormatException at the call site, not here.
        /// </summary>
        internal static string fr_DianCai_order_jiezhang_kongzhuobunengjiezhang
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_jiezhang_kongzhuobunengjiezhang", resourceCulture);
            }
        }

        internal static string fr_DianCai_order_jiezhang_meiyouxiadanbunengjiezhang
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_jiezhang_meiyouxiadanbunengjiezhang", resourceCulture);
            }
        }

        internal static string fr_DianCai_order_xiadan_diancaihouxiadan
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_xiadan_diancaihouxiadan", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same lookup. The returned string is the localized value or the neutral
        /// fallback.
        /// </summary>
        internal static string fr_DianCai_order_xiadan_xiadanchenggong
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_xiadan_xiadanchenggong", resourceCulture);
            }
        }

        internal static string fr_DianCai_order_xiadan_xiadanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_xiadan_xiadanshibai", resourceCulture);
            }
        }

        internal static string fr_DianCai_order_xiadan_yijiezhangbunengxiadan
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_xiadan_yijiezhangbunengxiadan", resourceCulture);
            }
        }

        internal static string fr_DianCai_order_xiadan_yixiaguodan
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_order_xiadan_yixiaguodan", resourceCulture);
            }
        }

        /// <summary>
        /// String accessor with the key equal to its property name.
        /// </summary>
        internal static string fr_DianCai_tb_findfood_KeyDown_shurubianhao
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_tb_findfood_KeyDown_shurubianhao", resourceCulture);
            }
        }

        internal static string fr_DianCai_tuiFood_jiezhangcaibunengtui
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_tuiFood_jiezhangcaibunengtui", resourceCulture);
            }
        }

        internal static string fr_DianCai_tuiFood_tuicaishibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_tuiFood_tuicaishibai", resourceCulture);
            }
        }

        internal static string fr_DianCai_tuiFood_weixiadan
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_tuiFood_weixiadan", resourceCulture);
            }
        }

        /// <summary>
        /// This returns null if the entry is absent.
        /// </summary>
        internal static string fr_DianCai_worksubmenu_Click_meiyouquanxian
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_worksubmenu_Click_meiyouquanxian", resourceCulture);
            }
        }

        internal static string fr_DianCai_xiadan
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_xiadan", resourceCulture);
            }
        }

        internal static string fr_DianCai_yidian
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_yidian", resourceCulture);
            }
        }

        internal static string fr_DianCai_zengFood_jiezhangcaibunengsong
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_zengFood_jiezhangcaibunengsong", resourceCulture);
            }
        }

        internal static string fr_DianCai_zengFood_zengsongshibai
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_zengFood_zengsongshibai", resourceCulture);
            }
        }

        internal static string fr_DianCai_zhuohao
        {
            get
            {
                return ResourceManager.GetString("fr_DianCai_zhuohao", resourceCulture);
            }
        }

        /// <summary>
        /// Checkout-screen texts follow the same lookup rules. Adding a new label needs both a resx
        /// entry and an accessor with the identical key.
        /// </summary>
        internal static string fr_JieZhang_caipin
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_caipin", resourceCulture);
            }
        }

        internal static string fr_JieZhang_chenggong
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_chenggong", resourceCulture);
            }
        }

        internal static string fr_JieZhang_guadanjilu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_guadanjilu", resourceCulture);
            }
        }

        internal static string fr_JieZhang_huiyuan
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_huiyuan", resourceCulture);
            }
        }

        internal static string fr_JieZhang_huiyuanbeizhu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_huiyuanbeizhu", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same lookup. Any placeholders in the text are filled by callers, not here.
        /// </summary>
        internal static string fr_JieZhang_kaneijine
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_kaneijine", resourceCulture);
            }
        }

        internal static string fr_JieZhang_kanexiaofei
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_kanexiaofei", resourceCulture);
            }
        }

        internal static string fr_JieZhang_loadBeizhu_guodan
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_loadBeizhu_guodan", resourceCulture);
            }
        }

        internal static string fr_JieZhang_mhtyouhuihoujine
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_mhtyouhuihoujine", resourceCulture);
            }
        }

        internal static string fr_JieZhang_mhtyouhuiquan
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_mhtyouhuiquan", resourceCulture);
            }
        }

        internal static string fr_JieZhang_mojiao
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_mojiao", resourceCulture);
            }
        }

        internal static string fr_JieZhang_moyuan
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_moyuan", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx entry name.
        /// </summary>
        internal static string fr_JieZhang_order_jiezhang_bunengjiesuan
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_order_jiezhang_bunengjiesuan", resourceCulture);
            }
        }

        internal static string fr_JieZhang_order_jiezhang_dayinshouyintiaoshibai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_order_jiezhang_dayinshouyintiaoshibai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_order_jiezhang_guadanchenggong
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_order_jiezhang_guadanchenggong", resourceCulture);
            }
        }

        internal static string fr_JieZhang_order_jiezhang_guadanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_order_jiezhang_guadanshibai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_order_jiezhang_guadantianbeizhu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_order_jiezhang_guadantianbeizhu", resourceCulture);
            }
        }

        internal static string fr_JieZhang_order_jiezhang_huiyuankacuowu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_order_jiezhang_huiyuankacuowu", resourceCulture);
            }
        }

        internal static string fr_JieZhang_qingtai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_qingtai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_qitaer
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_qitaer", resourceCulture);
            }
        }

        internal static string fr_JieZhang_qitayi
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_qitayi", resourceCulture);
            }
        }

        internal static string fr_JieZhang_shibai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_shibai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_sishewuru
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_sishewuru", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx entry name.
        /// </summary>
        internal static string fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_tb_huiyuan_Leave_meiyouhuyuanka
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_tb_huiyuan_Leave_meiyouhuyuanka", resourceCulture);
            }
        }

        /// <summary>
        /// This returns the localized text or null when absent.
        /// </summary>
        internal static string fr_JieZhang_tb_pay_Changed_shurufacuowu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_tb_pay_Changed_shurufacuowu", resourceCulture);
            }
        }

        internal static string fr_JieZhang_tuicai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_tuicai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_weixinzhekoulu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_weixinzhekoulu", resourceCulture);
            }
        }

        internal static string fr_JieZhang_xianjin
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_xianjin", resourceCulture);
            }
        }

        internal static string fr_JieZhang_xiaofei
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_xiaofei", resourceCulture);
            }
        }

        internal static string fr_JieZhang_zengcai
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_zengcai", resourceCulture);
            }
        }

        internal static string fr_JieZhang_zhaoling
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_zhaoling", resourceCulture);
            }
        }

        internal static string fr_JieZhang_zhehoujine
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_zhehoujine", resourceCulture);
            }
        }

        internal static string fr_JieZhang_zhekoulu
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_zhekoulu", resourceCulture);
            }
        }

        internal static string fr_JieZhang_zidingyizhehoujine
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_zidingyizhehoujine", resourceCulture);
            }
        }

        internal static string fr_JieZhang_zidingyizhekou
        {
            get
            {
                return ResourceManager.GetString("fr_JieZhang_zidingyizhekou", resourceCulture);
            }
        }

        /// <summary>
        /// If the text contains format placeholders, callers must supply matching arguments.
        /// </summary>
        internal static string fr_Loading_init_banbenbutongxiaxinban
        {
            get
            {
                return ResourceManager.GetString("fr_Loading_init_banbenbutongxiaxinban", resourceCulture);
            }
        }

        internal static string fr_Loading_init_meiyoubanbenxiazai
        {
            get
            {
                return ResourceManager.GetString("fr_Loading_init_meiyoubanbenxiazai", resourceCulture);
            }
        }

        internal static string fr_Loading_init_tishishengji
        {
            get
            {
                return ResourceManager.GetString("fr_Loading_init_tishishengji", resourceCulture);
            }
        }

        internal static string fr_Loading_init_xitongshiji
        {
            get
            {
                return ResourceManager.GetString("fr_Loading_init_xitongshiji", resourceCulture);
            }
        }

        internal static string fr_Loading_init_youxinbanbenshiji
        {
            get
            {
                return ResourceManager.GetString("fr_Loading_init_youxinbanbenshiji", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same GetString lookup as the rest.
        /// </summary>
        internal static string fr_Login_btn_ok_clicked_yongfumingmimacuowu
        {
            get
            {
                return ResourceManager.GetString("fr_Login_btn_ok_clicked_yongfumingmimacuowu", resourceCulture);
            }
        }

        internal static string fr_Login_chushishujukuxiugai
        {
            get
            {
                return ResourceManager.GetString("fr_Login_chushishujukuxiugai", resourceCulture);
            }
        }

        internal static string fr_Login_dangqianshujuku
        {
            get
            {
                return ResourceManager.GetString("fr_Login_dangqianshujuku", resourceCulture);
            }
        }

        internal static string fr_Login_dianjixiugai
        {
            get
            {
                return ResourceManager.GetString("fr_Login_dianjixiugai", resourceCulture);
            }
        }

        internal static string fr_Login_fuwuqidizhi
        {
            get
            {
                return ResourceManager.GetString("fr_Login_fuwuqidizhi", resourceCulture);
            }
        }

        internal static string fr_Login_fuwuqidizhixiugai
        {
            get
            {
                return ResourceManager.GetString("fr_Login_fuwuqidizhixiugai", resourceCulture);
            }
        }

        internal static string fr_Login_kongmima
        {
            get
            {
                return ResourceManager.GetString("fr_Login_kongmima", resourceCulture);
            }
        }

        internal static string fr_Login_shezhizhangtao
        {
            get
            {
                return ResourceManager.GetString("fr_Login_shezhizhangtao", resourceCulture);
            }
        }

        internal static string fr_Main_menuBtnclick_qingbangdingwangdian
        {
            get
            {
                return ResourceManager.GetString("fr_Main_menuBtnclick_qingbangdingwangdian", resourceCulture);
            }
        }

        internal static string fr_Main_menuBtnclick_qingzhuce
        {
            get
            {
                return ResourceManager.GetString("fr_Main_menuBtnclick_qingzhuce", resourceCulture);
            }
        }

        internal static string fr_Main_loadControls_zhuxiao
        {
            get
            {
                return ResourceManager.GetString("fr_Main_loadControls_zhuxiao", resourceCulture);
            }
        }

        /// <summary>
        /// Image accessor. Each get yields a new Bitmap that the caller owns.
        /// </summary>
        internal static System.Drawing.Bitmap fr_menu
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_menu", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_menu_cover
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_menu_cover", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_menu_down
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_menu_down", resourceCulture);
            }
        }

        /// <summary>
        /// Image accessor. The cast throws if the resource is not stored as a bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fr_min
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_min", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_min_cover
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_min_cover", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_min_down
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_min_down", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx entry name.
        /// </summary>
        internal static string fr_Order_details_btn_error_Click_biaojishibai
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_btn_error_Click_biaojishibai", resourceCulture);
            }
        }

        internal static string fr_Order_details_btn_error_Click_wentidan
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_btn_error_Click_wentidan", resourceCulture);
            }
        }

        internal static string fr_Order_details_btn_ok_Click_dingdanchenggongshifouxiadan
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_btn_ok_Click_dingdanchenggongshifouxiadan", resourceCulture);
            }
        }

        internal static string fr_Order_details_btn_ok_Click_meiyouzhuoshifouxuanzhuo
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_btn_ok_Click_meiyouzhuoshifouxuanzhuo", resourceCulture);
            }
        }

        internal static string fr_Order_details_btn_ok_Click_xuankongzhuo
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_btn_ok_Click_xuankongzhuo", resourceCulture);
            }
        }

        internal static string fr_Order_details_btn_ok_Click_zhuanhuanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_btn_ok_Click_zhuanhuanshibai", resourceCulture);
            }
        }

        internal static string fr_Order_details_changeObrotixOrderOpState_dingdanchulishibai
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_changeObrotixOrderOpState_dingdanchulishibai", resourceCulture);
            }
        }

        internal static string fr_Order_details_erweidiandan
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_erweidiandan", resourceCulture);
            }
        }

        /// <summary>
        /// If the text contains format placeholders, callers must supply matching arguments.
        /// </summary>
        internal static string fr_Order_details_fr_Order_details_Load_rmbyuan
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_fr_Order_details_Load_rmbyuan", resourceCulture);
            }
        }

        internal static string fr_Order_details_laiyuan
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_laiyuan", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written, including its upper-case part. Resource lookup
        /// matches names case-sensitively by default.
        /// </summary>
        internal static string fr_Order_details_OBROTIX
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_OBROTIX", resourceCulture);
            }
        }

        internal static string fr_Order_details_MHTshouji
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_MHTshouji", resourceCulture);
            }
        }

        internal static string fr_Order_details_wangyediandan
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_wangyediandan", resourceCulture);
            }
        }

        internal static string fr_Order_details_xuanzhuo
        {
            get
            {
                return ResourceManager.GetString("fr_Order_details_xuanzhuo", resourceCulture);
            }
        }

        /// <summary>
        /// Image accessor. Each get yields a new Bitmap that the caller owns.
        /// </summary>
        internal static System.Drawing.Bitmap fr_temple_shezhi_sub_title_bg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_temple_shezhi_sub_title_bg", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_temple_shezhi_sub_title_pl_btn_back
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_temple_shezhi_sub_title_pl_btn_back", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_temple_shezhi_sub_title_pl_btn_back_cover
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_temple_shezhi_sub_title_pl_btn_back_cover", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_temple_shezhi_sub_title_pl_btn_back_down
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_temple_shezhi_sub_title_pl_btn_back_down", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_temple_shezhi_sub_title_pl_btns_bg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_temple_shezhi_sub_title_pl_btns_bg", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fr_temple_shezhi_sub_title_pl_contenttitle_bg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_temple_shezhi_sub_title_pl_contenttitle_bg", resourceCulture);
            }
        }

        /// <summary>
        /// Image accessor. The cast throws if the resource is not stored as a bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fr_title_bg
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fr_title_bg", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx entry name.
        /// </summary>
        internal static string fr_tuidan_createNewOrder_chuangjiantuidanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_tuidan_createNewOrder_chuangjiantuidanshibai", resourceCulture);
            }
        }

        internal static string fr_tuidan_order_jiezhang_tuidanchenggong
        {
            get
            {
                return ResourceManager.GetString("fr_tuidan_order_jiezhang_tuidanchenggong", resourceCulture);
            }
        }

        internal static string fr_tuidan_order_jiezhang_tuidanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_tuidan_order_jiezhang_tuidanshibai", resourceCulture);
            }
        }

        internal static string fr_tuidan_order_zhanchun_meiyoudiancai
        {
            get
            {
                return ResourceManager.GetString("fr_tuidan_order_zhanchun_meiyoudiancai", resourceCulture);
            }
        }

        internal static string fr_tuidan_order_zhanchun_zancunchenggong
        {
            get
            {
                return ResourceManager.GetString("fr_tuidan_order_zhanchun_zancunchenggong", resourceCulture);
            }
        }

        internal static string fr_tuidan_order_zhanchun_zancunshibai
        {
            get
            {
                return ResourceManager.GetString("fr_tuidan_order_zhanchun_zancunshibai", resourceCulture);
            }
        }

        /// <summary>
        /// If the text contains format placeholders, callers must supply matching arguments.
        /// </summary>
        internal static string fr_UpdateClient_startUpdate_wenjiandaxiao
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_startUpdate_wenjiandaxiao", resourceCulture);
            }
        }

        internal static string fr_UpdateClient_startUpdate_wenjianleixing
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_startUpdate_wenjianleixing", resourceCulture);
            }
        }

        internal static string fr_UpdateClient_startUpdate_wenjianming
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_startUpdate_wenjianming", resourceCulture);
            }
        }

        internal static string fr_UpdateClient_startUpdate_wufaxiazai
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_startUpdate_wufaxiazai", resourceCulture);
            }
        }

        internal static string fr_UpdateClient_startUpdate_yixiazai
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_startUpdate_yixiazai", resourceCulture);
            }
        }

        internal static string fr_UpdateClient_startUpdate_zhengzaixiazai
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_startUpdate_zhengzaixiazai", resourceCulture);
            }
        }

        internal static string fr_UpdateClient_xiazai
        {
            get
            {
                return ResourceManager.GetString("fr_UpdateClient_xiazai", resourceCulture);
            }
        }

        /// <summary>
        /// This uses the same lookup. It returns null if the entry is missing.
        /// </summary>
        internal static string fr_XiaoShouShouYing_bixuanxiang
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_bixuanxiang", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_createNewOrder_dingdanshibai
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_createNewOrder_dingdanshibai", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_diancai
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_diancai", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_hao
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_hao", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_heji
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_heji", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_huoquzancundingdan
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_huoquzancundingdan", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_jieshao
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_jieshao", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_jine
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_jine", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_liushui
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_liushui", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_order_jiezhang_jiezhangchenggong
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_order_jiezhang_jiezhangchenggong", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_order_jiezhang_jiezhangshibai
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_order_jiezhang_jiezhangshibai", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_qita
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_qita", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_quanbu
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_quanbu", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_shouquan
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_shouquan", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_teshuyaoqiu
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_teshuyaoqiu", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_tuicailiyou
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_tuicailiyou", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_xianjin
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_xianjin", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_yingshou
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_yingshou", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_yonghu
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_yonghu", resourceCulture);
            }
        }

        internal static string fr_XiaoShouShouYing_zhaoling
        {
            get
            {
                return ResourceManager.GetString("fr_XiaoShouShouYing_zhaoling", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx entry name.
        /// </summary>
        internal static string huiyuan_modify_btn_ok_Click_chenggong
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_chenggong", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_huiyuancunzai
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_huiyuancunzai", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_shibai
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_shibai", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_shuhuiyuanming
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_shuhuiyuanming", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_shujifen
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_shujifen", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_shujine
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_shujine", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_shushoujihao
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_shushoujihao", resourceCulture);
            }
        }

        /// <summary>
        /// This returns null if the entry is absent.
        /// </summary>
        internal static string huiyuan_modify_btn_ok_Click_shutouzhie
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_shutouzhie", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_tianjiahuiyuan
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_tianjiahuiyuan", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_xiugaihuiyuan
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_xiugaihuiyuan", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_xuanzeleixing
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_xuanzeleixing", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_yizhuce
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_yizhuce", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_ok_Click_zhekoulu
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_ok_Click_zhekoulu", resourceCulture);
            }
        }

        internal static string huiyuan_modify_btn_selectHuiYuanKa_Click_meiyoudukaqi
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_btn_selectHuiYuanKa_Click_meiyoudukaqi", resourceCulture);
            }
        }

        internal static string huiyuan_modify_duhuiyuanka
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_duhuiyuanka", resourceCulture);
            }
        }

        internal static string huiyuan_modify_huoqushibai
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_huoqushibai", resourceCulture);
            }
        }

        internal static string huiyuan_modify_kabeizhanyong
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_kabeizhanyong", resourceCulture);
            }
        }

        internal static string huiyuan_modify_loadHuiyuanTypes_huoqushibai
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_loadHuiyuanTypes_huoqushibai", resourceCulture);
            }
        }

        internal static string huiyuan_modify_loadHuiyuanTypes_meiyouhuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_loadHuiyuanTypes_meiyouhuiyuanleixing", resourceCulture);
            }
        }

        internal static string huiyuan_modify_tb_cannotchange_TextChanged_bunenggaizhekou
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_tb_cannotchange_TextChanged_bunenggaizhekou", resourceCulture);
            }
        }

        internal static string huiyuan_modify_xingqi
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_xingqi", resourceCulture);
            }
        }

        internal static string huiyuan_modify_yizhuce
        {
            get
            {
                return ResourceManager.GetString("huiyuan_modify_yizhuce", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_cunzai
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_cunzai", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_huiyuanka
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_huiyuanka", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_shushuzi
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_shushuzi", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_tianjiahuiyuanchenggong
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_tianjiahuiyuanchenggong", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_tianjiahuiyuanshibai
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_tianjiahuiyuanshibai", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_xiugaihuiyuanka
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_xiugaihuiyuanka", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_btn_ok_Click_xuanzeleixing
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_btn_ok_Click_xuanzeleixing", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_loadHuiyuanka_huiyuankacunzai
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_loadHuiyuanka_huiyuankacunzai", resourceCulture);
            }
        }

        internal static string huiyuanka_modify_tb_int_TextChanged_shuzhengshu
        {
            get
            {
                return ResourceManager.GetString("huiyuanka_modify_tb_int_TextChanged_shuzhengshu", resourceCulture);
            }
        }

        internal static string huiyuanleixing_modify_btn_ok_Click_jifenshushuzi
        {
            get
            {
                return ResourceManager.GetString("huiyuanleixing_modify_btn_ok_Click_jifenshushuzi", resourceCulture);
            }
        }

        internal static string huiyuanleixing_modify_btn_ok_Click_shuleixingming
        {
            get
            {
                return ResourceManager.GetString("huiyuanleixing_modify_btn_ok_Click_shuleixingming", resourceCulture);
            }
        }

        internal static string huiyuanleixing_modify_btn_ok_Click_tianjiahuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("huiyuanleixing_modify_btn_ok_Click_tianjiahuiyuanleixing", resourceCulture);
            }
        }

        internal static string huiyuanleixing_modify_btn_ok_Click_xiaofeieshushuzi
        {
            get
            {
                return ResourceManager.GetString("huiyuanleixing_modify_btn_ok_Click_xiaofeieshushuzi", resourceCulture);
            }
        }

        internal static string huiyuanleixing_modify_btn_ok_Click_xiaofeijifenshushuzi
        {
            get
            {
                return ResourceManager.GetString("huiyuanleixing_modify_btn_ok_Click_xiaofeijifenshushuzi", resourceCulture);
            }
        }

        internal static string huiyuanleixing_modify_btn_ok_Click_xiugaihuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("huiyuanleixing_modify_btn_ok_Click_xiugaihuiyuanleixing", resourceCulture);
            }
        }
    }
}
