namespace evdarix.Properties
{
    internal partial class Resources
    {
        #region 类的自动生成的属性，用于查找本地化字符串 
        internal static string sub_Diandan_ge
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_ge", resourceCulture);
            }
        }

        internal static string sub_Diandan_guke
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_guke", resourceCulture);
            }
        }

        internal static string sub_Diandan_huantai_huanzhuoshibai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_huantai_huanzhuoshibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_huantai_xuanzhuohuantai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_huantai_xuanzhuohuantai", resourceCulture);
            }
        }

        internal static string sub_Diandan_jiezhang_shifouxiadan
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_jiezhang_shifouxiadan", resourceCulture);
            }
        }

        internal static string sub_Diandan_jiezhang_xiadanshibai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_jiezhang_xiadanshibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_kaitairenshu
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_kaitairenshu", resourceCulture);
            }
        }

        internal static string sub_Diandan_keyidao
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_keyidao", resourceCulture);
            }
        }

        internal static string sub_Diandan_printchecks_dayingchenggong
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_printchecks_dayingchenggong", resourceCulture);
            }
        }

        internal static string sub_Diandan_printchecks_dayingshibai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_printchecks_dayingshibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_printchecks_meiyoudayingji
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_printchecks_meiyoudayingji", resourceCulture);
            }
        }

        internal static string sub_Diandan_qingtai_qingtaichenggong
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_qingtai_qingtaichenggong", resourceCulture);
            }
        }

        internal static string sub_Diandan_qingtai_qingtaishibai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_qingtai_qingtaishibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_workbtn_Click_meiyouxuanzhuo
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_workbtn_Click_meiyouxuanzhuo", resourceCulture);
            }
        }

        internal static string sub_Diandan_yuding
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_yuding", resourceCulture);
            }
        }

        internal static string sub_Diandan_zhuancai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_zhuancai", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_fuzhicaichenggong
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_fuzhicaichenggong", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_meiyoucaikezhuan
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_meiyoucaikezhuan", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_meiyouxuanzhuo
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_meiyouxuanzhuo", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_xuanbutongdezhuo
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_xuanbutongdezhuo", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_xuancaihouzhuancai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_xuancaihouzhuancai", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_xuanyingyezhuozhuancai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_xuanyingyezhuozhuancai", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_zhuancaichenggong
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_zhuancaichenggong", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_zhuancaishibai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_zhuancaishibai", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_btn_okClick_zhuancaishibaiweishancai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_btn_okClick_zhuancaishibaiweishancai", resourceCulture);
            }
        }

        internal static string sub_Diandan_zhuancai_bulengzhuancai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_zhuancai_bulengzhuancai", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_fuzhicaidaozhuo
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_fuzhicaidaozhuo", resourceCulture);
            }
        }

        internal static string sub_Diandan_zhuancai_meicaiqingxuanzhuozhuangcai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_zhuancai_meicaiqingxuanzhuozhuangcai", resourceCulture);
            }
        }

        internal static string sub_Diandan_zhuancai_xuanzhuozhuancai
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_zhuancai_xuanzhuozhuancai", resourceCulture);
            }
        }

        internal static string sub_Diandan_Zhuancai_zhuancaidaozhuo
        {
            get
            {
                return ResourceManager.GetString("sub_Diandan_Zhuancai_zhuancaidaozhuo", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_bangdingdehaochu
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_bangdingdehaochu", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_bangdingOBROTIX
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_bangdingOBROTIX", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_bangdingshoujicanting
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_bangdingshoujicanting", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_bangdingzhanghao
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_bangdingzhanghao", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_btn_tongbushuju_Click_meiyoubangdingshoujicanting
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_btn_tongbushuju_Click_meiyoubangdingshoujicanting", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_liaojiegengduo
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_liaojiegengduo", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_tongbushuju
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_tongbushuju", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_bindOBROTIX_yibangding
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_bindOBROTIX_yibangding", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_menuBtnclick_daoqixufei
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_menuBtnclick_daoqixufei", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_menuBtnclick_meiyoukashoujicanting
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_menuBtnclick_meiyoukashoujicanting", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_fuwuxufei
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_fuwuxufei", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_goumaifuwu
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_goumaifuwu", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_kaitongshijian
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_kaitongshijian", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_loadServerList_huoquxinxishibai
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_loadServerList_huoquxinxishibai", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_loadServerList_meiyouzhuce
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_loadServerList_meiyouzhuce", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_meiyougoumai
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_meiyougoumai", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_shangcixufeishijian
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_shangcixufeishijian", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_yigoumai
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_yigoumai", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_yonghumimadenglu
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_yonghumimadenglu", resourceCulture);
            }
        }

        internal static string sub_DianZiShangWu_ServerList_youxiaoqi
        {
            get
            {
                return ResourceManager.GetString("sub_DianZiShangWu_ServerList_youxiaoqi", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_Congzhi_getorders_beizhu
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_Congzhi_getorders_beizhu", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_Congzhi_getorders_huiyuankahao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_Congzhi_getorders_huiyuankahao", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_Congzhi_getorders_yue
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_Congzhi_getorders_yue", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_dangqianjine
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_dangqianjine", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_Email
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_Email", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_huiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_huiyuanleixing", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_jifen
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_jifen", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_kahao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_kahao", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_lianxidizhi
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_lianxidizhi", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_paixuhao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_paixuhao", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_QQ
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_QQ", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_shenfenzhenghao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_shenfenzhenghao", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_shengri
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_shengri", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_shoujihao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_shoujihao", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_touzhiedu
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_touzhiedu", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_xingbie
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_xingbie", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_xingming
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_xingming", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_xinlangweibo
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_xinlangweibo", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_getorders_zhekou
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_getorders_zhekou", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_menuBtnclick_xuanzehuiyuanjilu
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_menuBtnclick_xuanzehuiyuanjilu", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_menuBtnclick_xuanzeshanchuhuiyuan
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_menuBtnclick_xuanzeshanchuhuiyuan", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_xinzenghuiyuan
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_xinzenghuiyuan", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuan_xiugaihuiyuan
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuan_xiugaihuiyuan", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_HuiYuan_xiugaihuiyuanka
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_HuiYuan_xiugaihuiyuanka", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_HuiYuanka_xinzenghuiyuanka
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_HuiYuanka_xinzenghuiyuanka", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_del_shanchuhuiyuanleixingchenggong
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_del_shanchuhuiyuanleixingchenggong", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_del_shanchuhuiyuanleixingshibai
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_del_shanchuhuiyuanleixingshibai", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_loaddgv_items_chushijifen
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_loaddgv_items_chushijifen", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_loaddgv_items_chushijine
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_loaddgv_items_chushijine", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_loaddgv_items_huojifen
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_loaddgv_items_huojifen", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_loaddgv_items_meixiaofei
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_loaddgv_items_meixiaofei", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_shanchu
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_shanchu", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_tianjia
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_tianjia", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_work_Click_xuanzehuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_work_Click_xuanzehuiyuanleixing", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_work_Click_xuanzeshanchuhuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_work_Click_xuanzeshanchuhuiyuanleixing", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_xinzenhuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_xinzenhuiyuanleixing", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_xiugai
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_xiugai", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_huiyuanleixing_xiugaihuiyuanleixing
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_huiyuanleixing_xiugaihuiyuanleixing", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_SheBeiSheZhi_baocunshezhi
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_SheBeiSheZhi_baocunshezhi", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_SheBeiSheZhi_btn_save_Click_baochunchenggong
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_SheBeiSheZhi_btn_save_Click_baochunchenggong", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_SheBeiSheZhi_btn_save_Click_baocunshibai
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_SheBeiSheZhi_btn_save_Click_baocunshibai", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_XiaoFeiMingXi_getorders_xiaofei
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_XiaoFeiMingXi_getorders_xiaofei", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong", resourceCulture);
            }
        }

        internal static string sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao
        {
            get
            {
                return ResourceManager.GetString("sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao", resourceCulture);
            }
        }

        internal static string sub_inuptText_btn_ok_Click_zhangtaochuangjianshibai
        {
            get
            {
                return ResourceManager.GetString("sub_inuptText_btn_ok_Click_zhangtaochuangjianshibai", resourceCulture);
            }
        }

        internal static string sub_inuptText_btn_ok_Click_zhangtaocunzai
        {
            get
            {
                return ResourceManager.GetString("sub_inuptText_btn_ok_Click_zhangtaocunzai", resourceCulture);
            }
        }

        internal static string sub_inuptText_btn_ok_Click_zhangtaoming
        {
            get
            {
                return ResourceManager.GetString("sub_inuptText_btn_ok_Click_zhangtaoming", resourceCulture);
            }
        }

        internal static string sub_inuptText_queding
        {
            get
            {
                return ResourceManager.GetString("sub_inuptText_queding", resourceCulture);
            }
        }

        internal static string sub_inuptText_quxiao
        {
            get
            {
                return ResourceManager.GetString("sub_inuptText_quxiao", resourceCulture);
            }
        }

        internal static string sub_inuptText_zhangtaoming
        {
            get
            {
                return ResourceManager.GetString("sub_inuptText_zhangtaoming", resourceCulture);
            }
        }

        internal static string sub_order_detail_jiezhangshijian
        {
            get
            {
                return ResourceManager.GetString("sub_order_detail_jiezhangshijian", resourceCulture);
            }
        }

        internal static string sub_order_detail_jiezhangshuoming
        {
            get
            {
                return ResourceManager.GetString("sub_order_detail_jiezhangshuoming", resourceCulture);
            }
        }

        internal static string sub_order_detail_kaitaishijian
        {
            get
            {
                return ResourceManager.GetString("sub_order_detail_kaitaishijian", resourceCulture);
            }
        }

        internal static string sub_order_detail_kaitaishuoming
        {
            get
            {
                return ResourceManager.GetString("sub_order_detail_kaitaishuoming", resourceCulture);
            }
        }

        internal static string sub_order_details_btn_ok_Click_shanchushibai
        {
            get
            {
                return ResourceManager.GetString("sub_order_details_btn_ok_Click_shanchushibai", resourceCulture);
            }
        }

        internal static string sub_order_details_btn_ok_Click_shanchushibailianxikefu
        {
            get
            {
                return ResourceManager.GetString("sub_order_details_btn_ok_Click_shanchushibailianxikefu", resourceCulture);
            }
        }

        internal static string sub_order_details_bunengshanchudingdan
        {
            get
            {
                return ResourceManager.GetString("sub_order_details_bunengshanchudingdan", resourceCulture);
            }
        }

        internal static string sub_order_details_loadDetails_danjia
        {
            get
            {
                return ResourceManager.GetString("sub_order_details_loadDetails_danjia", resourceCulture);
            }
        }

        internal static string sub_Right_shouquan_meiyouquanxian
        {
            get
            {
                return ResourceManager.GetString("sub_Right_shouquan_meiyouquanxian", resourceCulture);
            }
        }

        internal static string sub_Right_shouquan_mima
        {
            get
            {
                return ResourceManager.GetString("sub_Right_shouquan_mima", resourceCulture);
            }
        }

        internal static string sub_Right_shouquan_yonghuming
        {
            get
            {
                return ResourceManager.GetString("sub_Right_shouquan_yonghuming", resourceCulture);
            }
        }

        internal static string sub_SelectDestop_btnok_xuankaitaizhuo
        {
            get
            {
                return ResourceManager.GetString("sub_SelectDestop_btnok_xuankaitaizhuo", resourceCulture);
            }
        }

        internal static string sub_SelectDestop_btnok_xuankongzhuo
        {
            get
            {
                return ResourceManager.GetString("sub_SelectDestop_btnok_xuankongzhuo", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_btn_ok_Click_huoqudingdanshibai
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_btn_ok_Click_huoqudingdanshibai", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_btn_ok_Click_xuandingdan
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_btn_ok_Click_xuandingdan", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_loaddgv_caipinshuliang
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_loaddgv_caipinshuliang", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_loaddgv_diandanrenyuan
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_loaddgv_diandanrenyuan", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_loaddgv_diandanshijian
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_loaddgv_diandanshijian", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_loaddgv_liushuihao
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_loaddgv_liushuihao", resourceCulture);
            }
        }

        internal static string sub_SelectZhanChun_kc_loaddgv_yingfujine
        {
            get
            {
                return ResourceManager.GetString("sub_SelectZhanChun_kc_loaddgv_yingfujine", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_btn_ok_Click_fuwuqibanben
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_btn_ok_Click_fuwuqibanben", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_btn_ok_Click_fuwuqilianjieshibai
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_btn_ok_Click_fuwuqilianjieshibai", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_btn_ok_Click_kehubanben
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_btn_ok_Click_kehubanben", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_btn_ok_Click_qudinghuoquxiao
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_btn_ok_Click_qudinghuoquxiao", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_btn_ok_Click_shuyouxiaoIP
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_btn_ok_Click_shuyouxiaoIP", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_isFindOver_thread_fuwuqi
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_isFindOver_thread_fuwuqi", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_isFindOver_thread_sousuofuwuqi
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_isFindOver_thread_sousuofuwuqi", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_isFindOver_thread_sousuowancheng
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_isFindOver_thread_sousuowancheng", resourceCulture);
            }
        }

        internal static string sub_ServerConfig_sousuofuwuqi
        {
            get
            {
                return ResourceManager.GetString("sub_ServerConfig_sousuofuwuqi", resourceCulture);
            }
        }

        internal static string sub_SheZhe_CaiPing_tianjiacaipin
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhe_CaiPing_tianjiacaipin", resourceCulture);
            }
        }

        internal static string sub_SheZhe_CaiPing_xiugaicaipin
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhe_CaiPing_xiugaicaipin", resourceCulture);
            }
        }

        internal static string sub_SheZhe_printer_yingyongdaoduxiang
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhe_printer_yingyongdaoduxiang", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_areawork_Click_xuanzeshanchuquyu
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_areawork_Click_xuanzeshanchuquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_areawork_Click_xuanzexiugaiquyu
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_areawork_Click_xuanzexiugaiquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_cantingquyu
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_cantingquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_canzhuoxinxi
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_canzhuoxinxi", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_delArea_bunengshanchucanzhuo
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_delArea_bunengshanchucanzhuo", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_delArea_bunengshanchuquyu
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_delArea_bunengshanchuquyu", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_delArea_canzhuoshanchuchenggong
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_delArea_canzhuoshanchuchenggong", resourceCulture);
            }
        }

        internal static string sub_SheZhi_AreaDesk_delArea_quyushanchuchenggong
        {
            get
            {
                return ResourceManager.GetString("sub_SheZhi_AreaDesk_delArea_quyushanchuchenggong", resourceCulture);
            }
        }
        #endregion
    }
}
