namespace CommonClass
{
    /// <summary>
    /// 账套数据库的表名
    /// </summary>
    public class tableName
    {
        /// <summary>
        /// These are public consts, so their values are copied into every assembly that uses them;
        /// rebuild those assemblies after changing a value. Entries are in ordinal order of the
        /// constant name, capitals first.
        /// </summary>
        public const string T_Dzsw_FalseSaveOrder = "DC_Dzsw_FalseSaveOrder";
        public const string T_Dzsw_ServiceTime = "DC_Dzsw_ServiceTime";
        public const string T_Shouyingtiao_Adv_weizi = "DC_Sys_Shouyingtiao_Adv_weizi";
        public const string T_area = "DC_Pos_area";
        public const string T_currentid = "DC_Sys_CurrentId";
        public const string T_dzsw_bindinfo = "DC_Dzsw_Bindinfo";
        public const string T_dzsw_gongneng = "DC_Dzsw_GongNeng";
        public const string T_foodListDetail = "DC_foodListDetail";
        /// <summary>
        /// Each _del table name is its base name plus _del; rename both together.
        /// </summary>
        public const string T_foodListDetail_del = "DC_foodListDetail_del";
        public const string T_foodListSummaryInfo = "DC_foodListSummaryInfo";
        public const string T_foodListSummaryInfo_del = "DC_foodListSummaryInfo_del";
        /// <summary>
        /// The _kc and _td variants follow the same rule, each with its own _del partner.
        /// </summary>
        public const string T_foodListSummaryInfo_kc = "DC_foodListSummaryInfo_kc";
        public const string T_foodListSummaryInfo_kc_del = "DC_foodListSummaryInfo_kc_del";
        public const string T_foodListSummaryInfo_td = "DC_foodListSummaryInfo_td";
        public const string T_foodListSummaryInfo_td_del = "DC_foodListSummaryInfo_td_del";
        public const string T_fuwufei = "DC_Sys_FuWuFei";
        public const string T_group = "DC_Sys_Group";
        public const string T_hy_congzhixiaofei = "DC_HY_congzhixiaofei";
        public const string T_hy_huiyuan = "DC_HY_huiyuan";
        public const string T_hy_huiyuanka = "DC_HY_huiyuanka";
        public const string T_hy_huiyuantype = "DC_HY_huiyuantype";
        public const string T_order_pay = "DC_order_pay";
        public const string T_order_pay_del = "DC_order_pay_del";
        /// <summary>
        /// Case varies (DC_Order_Seat, DC_order_pay); SQLite ignores ASCII case in table names, so
        /// only exact text comparisons notice it.
        /// </summary>
        public const string T_order_seat = "DC_Order_Seat";
        public const string T_order_seat_del = "DC_Order_Seat_del";
        public const string T_printsetting = "DC_Sys_Printsetting";
        public const string T_report_tuicai = "DC_report_tuicai";
        /// <summary>
        /// The constant name need not echo the table name: T_required is DC_Pos_sjcpRequired.
        /// </summary>
        public const string T_required = "DC_Pos_sjcpRequired";
        public const string T_right = "DC_Sys_Right";
        public const string T_right_group = "DC_Sys_Right_Group";
        public const string T_right_userandgroup = "DC_Sys_Right_UserAndGroup";
        public const string T_seat = "DC_Pos_seat";
        public const string T_shop = "DC_Sys_Shop";
        public const string T_shouyingtiao_adv = "DC_Sys_Shouyingtiao_Adv";
        public const string T_shouyingtiao_weixin = "DC_Sys_Shouyingtiao_Weixin";
        public const string T_sjcl = "DC_Pos_Sjcl";
        public const string T_sjcp = "DC_Pos_Sjcp";
        public const string T_sys_adv = "DC_Sys_Adv";
        public const string T_sys_allflag = "DC_Sys_AllFlag";
        public const string T_teshuyaoqiu = "DC_Sys_TeShuYaoQiu";
        public const string T_tuicailiyou = "DC_Sys_TuiCaiLiYou";
        public const string T_user = "DC_Sys_User";
        public const string T_usergroup_v2 = "DC_Sys_UserGroup_V2";
        public const string T_workdaybegintime = "DC_Sys_WorkDayBeginTime";
        public const string T_yuding = "DC_Sys_Yuding";
        public const string T_yuding_seat = "DC_Sys_yuding_seat";
        public const string T_yuding_timeset = "DC_Sys_Yuding_Timeset";
    }
}
