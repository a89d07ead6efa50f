namespace evdarix.Properties {
    internal partial class Resources {
        internal static string sub_SheZhi_AreaDesk_delDesktop_bunengshanchucanzhuo {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_delDesktop_bunengshanchucanzhuo", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_desktopwork_Click_xuanzeshancuzhuowei {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_desktopwork_Click_xuanzeshancuzhuowei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_desktopwork_Click_xuanzexiugaizhuowei {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_desktopwork_Click_xuanzexiugaizhuowei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_area_items_quyumingcheng {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_area_items_quyumingcheng", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_area_items_quyuzhuangtai {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_area_items_quyuzhuangtai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_desktop_items_shiherenshu {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_desktop_items_shiherenshu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_desktop_items_yingyeqingkuang {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_desktop_items_yingyeqingkuang", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweibianhao {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweibianhao", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweijiazaishibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweijiazaishibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweiming {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweiming", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_modifyDesktop_bunengxiugai {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_modifyDesktop_bunengxiugai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_tianjiaquyu {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_tianjiaquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_tianjiazhuowei {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_tianjiazhuowei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_xiugaiquyu {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_xiugaiquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_xiugaizhuowei {
            get {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_xiugaizhuowei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_cailei {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_cailei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_caileiwork_Click_xuanzecailei {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_caileiwork_Click_xuanzecailei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_caileiwork_Click_xuanzecaileishanchu {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_caileiwork_Click_xuanzecaileishanchu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_caipin {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_caipin", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinshanchu {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinshanchu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinxiugai {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_caipingwork_Click_xuanzecaipinxiugai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_delFoodType_bunengshancaileier {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_delFoodType_bunengshancaileier", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_delFoodType_bunengshancaileiyi {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_delFoodType_bunengshancaileiyi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_delFoodType_bunengshancaipin {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_delFoodType_bunengshancaipin", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinbianhao {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinbianhao", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinjianma {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_loadDgv_caiping_items_caipinjianma", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_tianjiacaileier {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_tianjiacaileier", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_tianjiacaileiyi {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_tianjiacaileiyi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_CaiPing_xiugaicailei {
            get {
                return ResourceManager.GetString("sub_SheZhi_CaiPing_xiugaicailei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_other_shezhifuwufei {
            get {
                return ResourceManager.GetString("sub_SheZhi_other_shezhifuwufei", resourceCulture);
            }
        }

        internal static string sub_SheZhi_other_shezhiyingyeshijian {
            get {
                return ResourceManager.GetString("sub_SheZhi_other_shezhiyingyeshijian", resourceCulture);
            }
        }

        internal static string sub_Shezhi_printer_btn_save_Click_baocunshibai {
            get {
                return ResourceManager.GetString("sub_Shezhi_printer_btn_save_Click_baocunshibai", resourceCulture);
            }
        }

        internal static string sub_Shezhi_printer_dgv_foodtype_CellContentClick_meiyoudayinji {
            get {
                return ResourceManager.GetString("sub_Shezhi_printer_dgv_foodtype_CellContentClick_meiyoudayinji", resourceCulture);
            }
        }

        internal static string sub_Shezhi_printer_dgv_foodtype_CellContentClick_yingyongchenggong {
            get {
                return ResourceManager.GetString("sub_Shezhi_printer_dgv_foodtype_CellContentClick_yingyongchenggong", resourceCulture);
            }
        }

        internal static string sub_SheZhi_right_btn_save_Click_yingyongshibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_right_btn_save_Click_yingyongshibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_right_loadGroup_juesejiazaishibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_right_loadGroup_juesejiazaishibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_shouyingtiaoshezhi_btn_save_Click_shouyintiaochenggong {
            get {
                return ResourceManager.GetString("sub_SheZhi_shouyingtiaoshezhi_btn_save_Click_shouyintiaochenggong", resourceCulture);
            }
        }

        internal static string sub_SheZhi_shouyingtiaoshezhi_btn_save_Click_shouyintiaoshibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_shouyingtiaoshezhi_btn_save_Click_shouyintiaoshibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_shouyingtiaoshezhi_huantupian {
            get {
                return ResourceManager.GetString("sub_SheZhi_shouyingtiaoshezhi_huantupian", resourceCulture);
            }
        }

        internal static string sub_SheZhi_shouyingtiaoshezhi_loadadv_huoquguanggaoshibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_shouyingtiaoshezhi_loadadv_huoquguanggaoshibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_shouyingtiaoshezhi_qingzhuce {
            get {
                return ResourceManager.GetString("sub_SheZhi_shouyingtiaoshezhi_qingzhuce", resourceCulture);
            }
        }

        internal static string sub_SheZhi_Te_v2_delTei_shanchuyaoqiuchenggong {
            get {
                return ResourceManager.GetString("sub_SheZhi_Te_v2_delTei_shanchuyaoqiuchenggong", resourceCulture);
            }
        }

        internal static string sub_SheZhi_Te_v2_shizhiteshuyaoqiu {
            get {
                return ResourceManager.GetString("sub_SheZhi_Te_v2_shizhiteshuyaoqiu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_Te_v2_teiwork_Click_xuanzeshanchuquyu {
            get {
                return ResourceManager.GetString("sub_SheZhi_Te_v2_teiwork_Click_xuanzeshanchuquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_Te_v2_teiwork_Click_xuanzexiugaiquyu {
            get {
                return ResourceManager.GetString("sub_SheZhi_Te_v2_teiwork_Click_xuanzexiugaiquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_Te_v2_xinzengyaoqiu {
            get {
                return ResourceManager.GetString("sub_SheZhi_Te_v2_xinzengyaoqiu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_Te_v2_xiugaiyaoqiu {
            get {
                return ResourceManager.GetString("sub_SheZhi_Te_v2_xiugaiyaoqiu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_tuicailiyou_tuiwork_Click_xuanzetuicailiyou {
            get {
                return ResourceManager.GetString("sub_SheZhi_tuicailiyou_tuiwork_Click_xuanzetuicailiyou", resourceCulture);
            }
        }

        internal static string sub_SheZhi_tuicailiyou_v2_delTui_shanshutuicailiyou {
            get {
                return ResourceManager.GetString("sub_SheZhi_tuicailiyou_v2_delTui_shanshutuicailiyou", resourceCulture);
            }
        }

        internal static string sub_SheZhi_tuicailiyou_v2_shizhiliyou {
            get {
                return ResourceManager.GetString("sub_SheZhi_tuicailiyou_v2_shizhiliyou", resourceCulture);
            }
        }

        internal static string sub_SheZhi_tuicailiyou_v2_tuiwork_Click_xuanzetuicailiyoushanchu {
            get {
                return ResourceManager.GetString("sub_SheZhi_tuicailiyou_v2_tuiwork_Click_xuanzetuicailiyoushanchu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_tuicailiyou_v2_xinzhentuicailiyou {
            get {
                return ResourceManager.GetString("sub_SheZhi_tuicailiyou_v2_xinzhentuicailiyou", resourceCulture);
            }
        }

        internal static string sub_SheZhi_tuicailiyou_v2_xiugaituicailiyou {
            get {
                return ResourceManager.GetString("sub_SheZhi_tuicailiyou_v2_xiugaituicailiyou", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_denglumima {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_denglumima", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_dengluming {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_dengluming", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_dianhua {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_dianhua", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_dizhi {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_dizhi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_juese {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_juese", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_ruzhishijian {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_ruzhishijian", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_weibo {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_weibo", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_yonghujiazaishibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_yonghujiazaishibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_user_items_youxiang {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_user_items_youxiang", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_usertype_items_jueseID {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_usertype_items_jueseID", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_loadDgv_usertype_items_jueseming {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_loadDgv_usertype_items_jueseming", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_tianjiajuese {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_tianjiajuese", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_tianjiayonghu {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_tianjiayonghu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_usertypework_Click_xuanzejuesexiugai {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_usertypework_Click_xuanzejuesexiugai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_userwork_Click_xuanzeyonghuxiugai {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_userwork_Click_xuanzeyonghuxiugai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_add_group_juesemingcunzai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_add_group_juesemingcunzai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_add_group_xinzengjueseshibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_add_group_xinzengjueseshibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_bunengshanchu {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_bunengshanchu", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_bunengshanchuyonghu {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_bunengshanchuyonghu", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_chenggong {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_chenggong", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_shibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_shibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_shifoutingyong {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_shifoutingyong", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_tingyongshibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_tingyongshibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_delUser_yonghushanchuchenggong {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_delUser_yonghushanchuchenggong", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_group_btn_add_Click_xinjuese {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_group_btn_add_Click_xinjuese", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_group_btn_del_Click_jueseshanchushibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_group_btn_del_Click_jueseshanchushibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_group_btn_del_Click_shanchujuese {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_group_btn_del_Click_shanchujuese", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_loadRight_juesequanxianjiazaishibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_loadRight_juesequanxianjiazaishibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_loadRight_quxianjiazaishibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_loadRight_quxianjiazaishibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_save_quanxianbaocunshibai {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_save_quanxianbaocunshibai", resourceCulture);
            }
        }

        internal static string sub_shezhi_user_v2_userwork_Click_xuanzeyonghushanchu {
            get {
                return ResourceManager.GetString("sub_shezhi_user_v2_userwork_Click_xuanzeyonghushanchu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_xiugaijuese {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_xiugaijuese", resourceCulture);
            }
        }

        internal static string sub_SheZhi_User_xiugaiyonghu {
            get {
                return ResourceManager.GetString("sub_SheZhi_User_xiugaiyonghu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_wangluoban_peizhiwufuqidizhi {
            get {
                return ResourceManager.GetString("sub_SheZhi_wangluoban_peizhiwufuqidizhi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_wangluoban_shezhiwufuqidizhi {
            get {
                return ResourceManager.GetString("sub_SheZhi_wangluoban_shezhiwufuqidizhi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_wangluoban_wangluoban {
            get {
                return ResourceManager.GetString("sub_SheZhi_wangluoban_wangluoban", resourceCulture);
            }
        }

        internal static string sub_SheZhi_wangluoban_wufuqidizhi {
            get {
                return ResourceManager.GetString("sub_SheZhi_wangluoban_wufuqidizhi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_weixinshezhi_btn_save_Click_shezhichenggong {
            get {
                return ResourceManager.GetString("sub_SheZhi_weixinshezhi_btn_save_Click_shezhichenggong", resourceCulture);
            }
        }

        internal static string sub_SheZhi_weixinshezhi_btn_save_Click_shezhishibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_weixinshezhi_btn_save_Click_shezhishibai", resourceCulture);
            }
        }

        internal static string sub_SheZhi_weixinshezhi_huanerweima {
            get {
                return ResourceManager.GetString("sub_SheZhi_weixinshezhi_huanerweima", resourceCulture);
            }
        }

        internal static string sub_SheZhi_weixinshezhi_loadadv_huoqushibai {
            get {
                return ResourceManager.GetString("sub_SheZhi_weixinshezhi_loadadv_huoqushibai", resourceCulture);
            }
        }

        internal static string sub_ShiZhi_User_yuangongleixing {
            get {
                return ResourceManager.GetString("sub_ShiZhi_User_yuangongleixing", resourceCulture);
            }
        }

        internal static string sub_ShiZhi_User_yuangongxingxi {
            get {
                return ResourceManager.GetString("sub_ShiZhi_User_yuangongxingxi", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_bianhao {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_bianhao", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_quyu {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_quyu", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_shijian {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_shijian", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_yingyezhuangtai {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_yingyezhuangtai", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_zhuangtai {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_zhuangtai", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_zhuoming {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_zhuoming", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_desktops_zhuoweishuoming {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_desktops_zhuoweishuoming", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foods_caipinming {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foods_caipinming", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foods_danwei {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foods_danwei", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foods_jiage {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foods_jiage", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foods_jianma {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foods_jianma", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foods_shuoming {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foods_shuoming", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foods_suoshucailei {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foods_suoshucailei", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadDgv_foodtypes_caileiming {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadDgv_foodtypes_caileiming", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadTitle_guanliyuanzhanghao {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadTitle_guanliyuanzhanghao", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_loadTitle_mhtdianpu {
            get {
                return ResourceManager.GetString("sub_shujutongbu_loadTitle_mhtdianpu", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_tongbushuju_bunengtongbu {
            get {
                return ResourceManager.GetString("sub_shujutongbu_tongbushuju_bunengtongbu", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_tongbushuju_desktops_tongbuchenggong {
            get {
                return ResourceManager.GetString("sub_shujutongbu_tongbushuju_desktops_tongbuchenggong", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_tongbushuju_desktops_tongbushibai {
            get {
                return ResourceManager.GetString("sub_shujutongbu_tongbushuju_desktops_tongbushibai", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_tongbushuju_foodtypes_tishi {
            get {
                return ResourceManager.GetString("sub_shujutongbu_tongbushuju_foodtypes_tishi", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_tongbushuju_ma {
            get {
                return ResourceManager.GetString("sub_shujutongbu_tongbushuju_ma", resourceCulture);
            }
        }

        internal static string sub_shujutongbu_tongbushuju_shujutongbudao {
            get {
                return ResourceManager.GetString("sub_shujutongbu_tongbushuju_shujutongbudao", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_DingDanXiuGai_btn_del_Click_xuandingdanshanchu {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_DingDanXiuGai_btn_del_Click_xuandingdanshanchu", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_DingDanXiuGai_btn_jiezhang_Click_xuandingdan {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_DingDanXiuGai_btn_jiezhang_Click_xuandingdan", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_DingDanXiuGai_getorders_leixing {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_DingDanXiuGai_getorders_leixing", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_DingDanXiuGai_getorders_shouyinyuan {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_DingDanXiuGai_getorders_shouyinyuan", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_DingDanXiuGai_shandingdan {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_DingDanXiuGai_shandingdan", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_btn_jiezhang_Click_xuanguadanjiezhang {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_btn_jiezhang_Click_xuanguadanjiezhang", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_btn_jiezhang_Click_yijiezhang {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_btn_jiezhang_Click_yijiezhang", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_jiezhangbeizhu {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_jiezhangbeizhu", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_fuwufei {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_fuwufei", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitaibeizhu {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitaibeizhu", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitairenyuan {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_kaitairenyuan", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_shishoujine {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_shishoujine", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_xiaofei {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_xiaofei", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_youhuiquan {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_youhuiquan", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhekoujine {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhekoujine", resourceCulture);
            }
        }

        internal static string sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhijieyouhui {
            get {
                return ResourceManager.GetString("sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhijieyouhui", resourceCulture);
            }
        }

        internal static string sub_sujutongbu_weixiancaozuo {
            get {
                return ResourceManager.GetString("sub_sujutongbu_weixiancaozuo", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_addBianhao_bianhaocunzai {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_addBianhao_bianhaocunzai", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_btn_createdata_Click_shengchengchenggong {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_btn_createdata_Click_shengchengchenggong", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_chongqidiancaibao {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_chongqidiancaibao", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_jiabianhao {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_jiabianhao", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_qiyongdiancaibao {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_qiyongdiancaibao", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_shengchengshuju {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_shengchengshuju", resourceCulture);
            }
        }

        internal static string sub_wuxiandiandan_diancaibao_tingzhidiancaibao {
            get {
                return ResourceManager.GetString("sub_wuxiandiandan_diancaibao_tingzhidiancaibao", resourceCulture);
            }
        }

        internal static string sub_yuding_page_loadDgv_desk_items_renshu {
            get {
                return ResourceManager.GetString("sub_yuding_page_loadDgv_desk_items_renshu", resourceCulture);
            }
        }

        internal static string sub_yuding_record_btn_save_Click_shurudianhua {
            get {
                return ResourceManager.GetString("sub_yuding_record_btn_save_Click_shurudianhua", resourceCulture);
            }
        }

        internal static string sub_yuding_record_btn_save_Click_shuruxingming {
            get {
                return ResourceManager.GetString("sub_yuding_record_btn_save_Click_shuruxingming", resourceCulture);
            }
        }

        internal static string sub_yuding_record_btn_save_Click_yudingchenggong {
            get {
                return ResourceManager.GetString("sub_yuding_record_btn_save_Click_yudingchenggong", resourceCulture);
            }
        }

        internal static string sub_yuding_record_btn_save_Click_yudingshibai {
            get {
                return ResourceManager.GetString("sub_yuding_record_btn_save_Click_yudingshibai", resourceCulture);
            }
        }

        internal static string sub_yuding_record_getYuding_huoqushibai {
            get {
                return ResourceManager.GetString("sub_yuding_record_getYuding_huoqushibai", resourceCulture);
            }
        }

        internal static string sub_yuding_record_initPagectls_yuding_ye {
            get {
                return ResourceManager.GetString("sub_yuding_record_initPagectls_yuding_ye", resourceCulture);
            }
        }

        internal static string sub_yuding_record_yudingshezhi {
            get {
                return ResourceManager.GetString("sub_yuding_record_yudingshezhi", resourceCulture);
            }
        }

        internal static string sub_yuding_set_saveTimeset_shushijian {
            get {
                return ResourceManager.GetString("sub_yuding_set_saveTimeset_shushijian", resourceCulture);
            }
        }

        internal static string sub_yuding_set_saveTimeset_xiugaishibai {
            get {
                return ResourceManager.GetString("sub_yuding_set_saveTimeset_xiugaishibai", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_btn_getneworders_Click_huoqudingdanchenggong {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_btn_getneworders_Click_huoqudingdanchenggong", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_daochuribaobiao {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_daochuribaobiao", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_daoEXCEL {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_daoEXCEL", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_dayindan {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_dayindan", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_dingdanleixing {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_dingdanleixing", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_exportExcel_daochuchenggong {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_exportExcel_daochuchenggong", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_exportExcel_meiyoushuju {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_exportExcel_meiyoushuju", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_danhao {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_danhao", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_gukeming {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_gukeming", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_leibie {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_leibie", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_nicheng {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_nicheng", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_shoujihao {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_shoujihao", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_shuliang {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_shuliang", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_xuhao {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_xuhao", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_zhongjinge {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_zhongjinge", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_getorders_zhuowei {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_getorders_zhuowei", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_gongyou {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_gongyou", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_gukeID {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_gukeID", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_initPagectls_order_new_gukedan {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_initPagectls_order_new_gukedan", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_initPagectls_order_new_jintianyou {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_initPagectls_order_new_jintianyou", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_initPagectls_order_new_xindanmeiyoudayin {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_initPagectls_order_new_xindanmeiyoudayin", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_querendan {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_querendan", resourceCulture);
            }
        }

        internal static string sub_ZaiXianDianDan_wentidan {
            get {
                return ResourceManager.GetString("sub_ZaiXianDianDan_wentidan", resourceCulture);
            }
        }

        internal static string sub_zhuche_duanxin_chongxinhuoqu {
            get {
                return ResourceManager.GetString("sub_zhuche_duanxin_chongxinhuoqu", resourceCulture);
            }
        }

        internal static string sub_zhuche_duanxin_fanhuitianxie {
            get {
                return ResourceManager.GetString("sub_zhuche_duanxin_fanhuitianxie", resourceCulture);
            }
        }
    }
}
