/*
 * Turns one incoming socket command string into one reply string. The constructor reads the
 * numeric code before the first SOCKET_SEPARATOR and passes the text after it to the matching
 * excute_ handler. Each handler writes its reply into the shared resultData field through its ref
 * parameter, using a status, separator, payload, separator layout. The constructor then puts the
 * command code and a separator in front, and callers read the finished text with getResultData.
 * The handlers shown answer a version check, read the T_sys_adv table from SQLite, and report the
 * configured database list.
 */
using System;

namespace obtezo
{
    partial class processer
    {
        /// <summary>
        /// Holds the reply for this one command: the constructor builds it and getResultData
        /// returns it. Each handler receives it by ref under the same parameter name, so its
        /// assignments land here. excute_check_version also reads its current value, the initial
        /// empty string, as the JSON it extends.
        /// </summary>
        string resultData = string.Empty;
        /// <summary>
        /// Copy of the constructor's second argument. It is assigned only after the command code
        /// parses, so a rejected command leaves it empty.
        /// </summary>
        string clientIP = string.Empty;

        /// <summary>
        /// All the work happens here, in this order: log, parse the code, dispatch, prefix the
        /// code, log again. Example: for "1114370" + separator + body, the code is 1114370 and
        /// excute_get_adv runs. Its reply "2" + separator + json + separator becomes "1114370" +
        /// separator + "2" + separator + json + separator.
        /// </summary>
        public processer(string cmd, string tmpClientIP)
        {
            // Logs the full raw command, body included, before any parsing or validation.
            CommonClass.commonFunction.runLog("start " + cmd);
            // pos is the index of the first separator, or -1 when there is none. A -1 makes the
            // Substring inside the try throw, so a command without a separator lands in the catch.
            int pos = cmd.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
            UInt64 v_cmd;
            try
            {
                // Convert.ToUInt64 throws on an empty prefix (separator at index 0), on non-digit
                // text, and on negative or too-large numbers. Each of these failures, like a
                // missing separator, goes to the catch below.
                v_cmd = Convert.ToUInt64(cmd.Substring(0, pos));
            }
            catch
            {
                // This is an early exit. The reply gets no command-code prefix and no "end" log
                // entry, unlike replies that pass through the switch, and clientIP is not
                // assigned.
                resultData = "-1" + CommonClass.commonFunction.SOCKET_SEPARATOR + "Command is wrong!" + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            clientIP = tmpClientIP;

            // Case labels are compile-time constants, so each code reaches at most one handler.
            // Named constants and literal sums such as 1245462 + 1 are all fixed when the code
            // compiles. The order of the cases does not affect which one matches. Every handler
            // gets the body and fills resultData by ref.
            switch (v_cmd)
            {
                case EXCUTE_CHECK_VERSION:
                    // Adding SOCKET_SEPARATOR.Length to pos skips the separator itself, so the
                    // handler sees only the text after it. Every case below slices the body in
                    // this same way.
                    excute_check_version(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1114370:
                    excute_get_adv(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1114371:
                    excute_get_database(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1114372:
                    excute_create_database(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1114373:
                    excute_save_database(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_USER_LOGIN:
                    excute_user_login(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179906:
                    excute_user_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179907:
                    excute_user_modifi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179914:
                    excute_user_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179908:
                    excute_group_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179909:
                    excute_group_modifi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179912:
                    excute_group_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179910:
                    excute_user_info_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179913:
                    excute_user_info_get_v2(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1179911:
                    excute_group_info_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_SHOP_GET:
                    excute_shop_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245442:
                    excute_shop_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245443:
                    excute_shop_area_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245444:
                    excute_shop_area_modifi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245445:
                    excute_shop_area_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245446:
                    excute_seat_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245447:
                    excute_seat_modifi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245448:
                    excute_seat_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245462:
                    excute_seat_get_by_area(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245449:
                    excute_sjcl_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245456:
                    excute_sjcl_modifi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245457:
                    excute_sjcl_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245458:
                    excute_sjcp_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245459:
                    excute_sjcp_modifi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245460:
                    excute_sjcp_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245461:
                    excute_sjcp_required_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                // 1245462 + 1 is 1245463, the value next to 1245462, which excute_seat_get_by_area
                // uses above. The next two labels, + 2 and + 3, are 1245464 and 1245465, while
                // excute_sjcp_del uses the literal 1245472.
                case 1245462 + 1:
                    excute_shop_area_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245462 + 2:
                    excute_seat_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245462 + 3:
                    excute_sjcl_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1245472:
                    excute_sjcp_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_PRINTSETTING_GET:
                    excute_printsettting_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1310978:
                    excute_printsettting_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1310979:
                    excute_printer_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_ALL_RIGHT_GET:
                    excute_all_right_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311234:
                    excute_right_get_by_type_and_id(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311235:
                    excute_right_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311236:
                    excute_right_get_by_type_and_id_v2(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311237:
                    excute_right_save_v2(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_TUICAILIYOU_GET:
                    excute_tuicailiyou_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311490:
                    excute_tuicailiyou_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311491:
                    excute_tuicailiyou_modify(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311492:
                    excute_tuicailiyou_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_TESHUYAOQIU_GET:
                    excute_teshuyaoqiu_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311745 + 1:
                    excute_teshuyaoqiu_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311745 + 2:
                    excute_teshuyaoqiu_modify(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1311745 + 3:
                    excute_teshuyaoqiu_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_FUWUFEI_GET:
                    excute_fuwufei_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1312002:
                    excute_fuwufei_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_WORKDAY_BEGINTIME_GET:
                    excute_workday_begintime_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1312258:
                    excute_workday_begintime_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_SHOUYINGTIAO_ADV_GET:
                    excute_shouyingtiao_adv_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1312513 + 1:
                    excute_shouyingtiao_adv_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1312513 + 2:
                    excute_shouyingtiao_weixin_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1312513 + 3:
                    excute_shouyingtiao_weixin_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_ORDER_ADD:
                    excute_order_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376513 + 1:
                    excute_order_get_suminfo_no_jiezhang_by_seatid(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376513 + 2:
                    excute_order_get_desktops_by_danhao(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376513 + 3:
                    excute_order_get_foods_by_danhao(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376513 + 4:
                    excute_order_modify(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376513 + 5:
                    excute_order_get_suminfo_by_danhao(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376513 + 6:
                    excute_order_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_ORDER_MODIFI_KC:
                    excute_order_modify_kc(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_ORDER_MODIFI_KC + 1:
                    excute_order_get_suminfo_kc(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_ORDER_MODIFI_KC + 2:
                    excute_order_modify_td(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_HY_HUIYUANKA_ADD:
                    excute_hy_huiyuanka_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 1:
                    excute_hy_huiyuanka_modify(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 2:
                    excute_hy_huiyuanka_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 3:
                    excute_hy_huiyuan_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 4:
                    excute_hy_huiyuan_modify(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 5:
                    excute_hy_huiyuan_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 6:
                    excute_hy_huiyuan_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 7:
                    excute_hy_huiyuantype_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 8:
                    excute_hy_huiyuantype_modify(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 9:
                    excute_hy_huiyuantype_del(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 10:
                    excute_hy_huiyuantype_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 11:
                    excute_hy_moneyrecode_add(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1376769 + 12:
                    excute_hy_moneyrecode_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_BIND_MHTSHOP_GET:
                    excute_bind_mhtshop_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1442049 + 1:
                    excute_bind_mhtshop_save(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_DZSW_GONGNENG_GET:
                    excute_dzsw_gongneng_get(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1442305 + 1:
                    excute_dzsw_gongneng_shengqing(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP:
                    excute_report_sjcp(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 1:
                    excute_report_sjcl(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 2:
                    excute_report_jiezhangdan(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 3:
                    excute_report_month(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                // This + 8 label sits before + 4 in the list. A switch matches by value, so where
                // a label is placed has no effect on dispatch.
                case EXCUTE_REPORT_SJCP + 8:
                    excute_report_day(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 4:
                    excute_report_tuicai(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 5:
                    excute_report_guadan(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 6:
                    excute_report_yuangongjixiao(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_SJCP + 7:
                    excute_report_yuangongdiancaimingxi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_XIAOPIAO_ZHONGHE:
                    excute_report_xiaopiao_zhonghe(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_XIAOPIAO_ZHONGHE + 1:
                    excute_report_xiaopiao_rishouru(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_XIAOPIAO_ZHONGHE + 2:
                    excute_report_xiaopiao_caipingmingxi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_REPORT_XIAOPIAO_ZHONGHE + 3:
                    excute_report_xiaopiao_caileimingxi(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_TONGBU_DESKTOPS_FROM_OBROTIX:
                    excute_tongbu_desktops_from_obrotix(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_TONGBU_DESKTOPS_FROM_OBROTIX + 1:
                    excute_tongbu_foodtypes_from_obrotix(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_TONGBU_DESKTOPS_FROM_OBROTIX + 2:
                    excute_tongbu_foods_from_obrotix(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_YUDING_RECORD:
                    excute_yuding_record(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1638658:
                    excute_yuding_get_info(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1638662:
                    excute_yuding_get_info_by_seat(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1638659:
                    excute_yuding_state_change(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1638660:
                    excute_yuding_get_timeset(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case 1638660+1:
                    excute_yuding_save_timeset(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                case EXCUTE_WEIXING_GET_SERVER_STATE:
                    excute_weixing_get_server_state(cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length), ref resultData);
                    break;
                default:
                    // An unknown code gets status -1 followed by the echoed command body, with no
                    // separator appended after it. Example: code 99 with body "abc" ends up as
                    // "99" + separator + "-1" + separator + "abc" once the prefix below is added.
                    resultData = "-1" + CommonClass.commonFunction.SOCKET_SEPARATOR + cmd.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                    break;
            }

            // Every path through the switch reaches this line, so every handler reply and every
            // unknown-code reply carries the code in front. The code is written from the parsed
            // number, not the raw text, so a prefix like " 007" comes back as "7".
            resultData = v_cmd.ToString() + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData;
            CommonClass.commonFunction.runLog("end " + cmd);
        }

        /// <summary>
        /// Returns the reply built by the constructor. It is meant to be called after construction,
        /// since only the constructor and the handlers it calls fill resultData.
        /// </summary>
        public string getResultData()
        {
            return resultData;
        }

        /// <summary>
        /// Takes the client's version as the text before the first separator of condition, with
        /// whitespace trimmed. Status 2 means it equals the server's version string, and 1 means it
        /// differs. Both replies carry the server version as JSON. Status -3 means the body had no
        /// separator to split on.
        /// </summary>
        private void excute_check_version(string condition, ref string resultData)
        {
            string version = string.Empty;
            try
            {
                // With no separator, pos is -1 and Substring throws, which sends control to the -3
                // reply below.
                int pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                version = condition.Substring(0, pos).Trim();
            }
            catch
            {
                // Status -3 marks a body that could not be split. The message is wrapped by
                // makeJson, and the trailing separator keeps the usual status, payload, separator
                // layout.
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Starts from the current value of resultData, the field's initial empty string when
            // called from the constructor. makeJson then adds the version key to this copy.
            string versionInfo = resultData;
            CommonClass.commonFunction.makeJson("version", "rensanex_obrotix_cy_4.5.3", ref versionInfo);
            // CompareTo returns 0 only when the two strings compare equal under culture-aware
            // comparison. A client that sends exactly the server's string gets status 2, and any
            // other value gets 1.
            if (version.CompareTo("rensanex_obrotix_cy_4.5.3") == 0)
            {
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + versionInfo + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "1" + CommonClass.commonFunction.SOCKET_SEPARATOR + versionInfo + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Reads every row of the T_sys_adv table and returns them as JSON under status 2, or
        /// status -2 if the query yields no DataSet.
        /// </summary>
        private void excute_get_adv(string condition, ref string resultData)
        {
            string sqlstr = "select * from " + CommonClass.tableName.T_sys_adv;
            // The query runs against the connection string held in systemInfo. Only a null result
            // is treated as failure, so an empty table still gives status 2 with whatever makeJson
            // builds from zero rows.
            System.Data.DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sqlstr);
            if (ds == null)
            {
                // Status -2 is the database-error status, distinct from -3 for an unparsable body
                // in excute_check_version. The message is JSON-wrapped and followed by a
                // separator, like the success reply.
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // makeJson writes the rows into resultData through ref first. The status and the
            // trailing separator are then wrapped around that JSON.
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Reports the database list from the user config file under status 2. This method has no
        /// failure status of its own.
        /// </summary>
        private void excute_get_database(string condition, ref string resultData)
        {
            // The setting is read from the config file on every call. The read value replaces the
            // shared systemInfo.databaselist, so other code reading that field sees the latest
            // value after this call.
            CommonClass.systemInfo.databaselist = CommonClass.commonFunction.getFromConfigFile(CommonClass.userConfig.userConfigFile, @"databaselist");
            // An empty setting is replaced by one default entry and written back to the config
            // file. Later calls then read a non-empty value and skip this branch.
            if (CommonClass.systemInfo.databaselist.Length <= 0)
            {
                CommonClass.systemInfo.databaselist = @"DC_data.db(DEFAULT)";
                CommonClass.commonFunction.setToConfigFile(CommonClass.userConfig.userConfigFile, @"databaselist", CommonClass.systemInfo.databaselist);
            }

            // makeJson here takes the list string and returns it as JSON text. The reply uses the
            // same status, payload, separator layout as the other handlers.
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson(CommonClass.systemInfo.databaselist) + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
    }
}
