/*
 * Holds the operation codes of processer as public ulong constants, one per named request, from
 * version checks and user accounts through orders, members, reports and reservations. Read in hex,
 * each value fits in three bytes: the top byte marks a block (0x11 to 0x19, then 0x21), the middle
 * byte a subgroup, and the low byte counts up from 0x01 inside it. C# copies const values into
 * each assembly that reads them at compile time, so changing one means rebuilding every caller
 * too.
 */
using System.Security.Cryptography;

namespace obtezo
{
    partial class processer
    {
        /// <summary>
        /// In hex this is 0x110101, and the five codes of this first block run 0x110101 to
        /// 0x110105.
        /// </summary>
        public const ulong EXCUTE_CHECK_VERSION = 1114369UL;
        public const ulong EXCUTE_GET_ADV = 1114370UL;
        public const ulong EXCUTE_GET_DATABASE = 1114371UL;
        public const ulong EXCUTE_CREATE_DATABASE = 1114372UL;
        public const ulong EXCUTE_SAVE_DATABASE = 1114373UL;
        /// <summary>
        /// The second block starts at 0x120101 and ends at 0x12010A for EXCUTE_USER_DEL, so its low
        /// byte runs past 9 into hex letters.
        /// </summary>
        public const ulong EXCUTE_USER_LOGIN = 1179905UL;
        public const ulong EXCUTE_USER_ADD = 1179906UL;
        public const ulong EXCUTE_USER_MODIFI = 1179907UL;
        public const ulong EXCUTE_GROUP_ADD = 1179908UL;
        public const ulong EXCUTE_GROUP_MODIFI = 1179909UL;
        public const ulong EXCUTE_USER_INFO_GET = 1179910UL;
        public const ulong EXCUTE_GROUP_INFO_GET = 1179911UL;
        public const ulong EXCUTE_GROUP_DEL = 1179912UL;
        public const ulong EXCUTE_USER_INFO_GET_V2 = 1179913UL;
        public const ulong EXCUTE_USER_DEL = 1179914UL;
        /// <summary>
        /// This block, 0x130101 onward, holds twenty codes, more than any other, and every one
        /// keeps middle byte 0x01.
        /// </summary>
        public const ulong EXCUTE_SHOP_GET = 1245441UL;
        public const ulong EXCUTE_SHOP_SAVE = 1245442UL;
        public const ulong EXCUTE_SHOP_AREA_ADD = 1245443UL;
        public const ulong EXCUTE_SHOP_AREA_MODIFI = 1245444UL;
        public const ulong EXCUTE_SHOP_AREA_GET = 1245445UL;
        public const ulong EXCUTE_SEAT_ADD = 1245446UL;
        public const ulong EXCUTE_SEAT_MODIFI = 1245447UL;
        public const ulong EXCUTE_SEAT_GET = 1245448UL;
        public const ulong EXCUTE_SJCL_ADD = 1245449UL;
        /// <summary>
        /// At 0x130110 this follows 0x130109, skipping 0x13010A to 0x13010F, so the next free code
        /// is not always the previous value plus one; EXCUTE_SJCP_DEL at 0x130120 jumps the same
        /// way after 0x130119.
        /// </summary>
        public const ulong EXCUTE_SJCL_MODIFI = 1245456UL;
        public const ulong EXCUTE_SJCL_GET = 1245457UL;
        public const ulong EXCUTE_SJCP_ADD = 1245458UL;
        public const ulong EXCUTE_SJCP_MODIFI = 1245459UL;
        public const ulong EXCUTE_SJCP_GET = 1245460UL;
        public const ulong EXCUTE_SJCP_REQUIRED_GET = 1245461UL;
        public const ulong EXCUTE_SEAT_GET_BY_AREA = 1245462UL;
        public const ulong EXCUTE_SHOP_AREA_DEL = 1245463UL;
        public const ulong EXCUTE_SEAT_DEL = 1245464UL;
        public const ulong EXCUTE_SJCL_DEL = 1245465UL;
        public const ulong EXCUTE_SJCP_DEL = 1245472UL;
        /// <summary>
        /// Block 0x14 splits on the middle byte: 0x1401 for these three, 0x1402 for the rights
        /// codes, and 0x1403 to 0x1407 for the groups below, each restarting its low byte at 0x01.
        /// </summary>
        public const ulong EXCUTE_PRINTSETTING_GET = 1310977UL;
        public const ulong EXCUTE_PRINTSETTING_SAVE = 1310978UL;
        public const ulong EXCUTE_PRINTER_GET = 1310979UL;
        public const ulong EXCUTE_ALL_RIGHT_GET = 1311233UL;
        public const ulong EXCUTE_RIGHT_GET_BY_TYPE_AND_ID = 1311234UL;
        public const ulong EXCUTE_RIGHT_SAVE = 1311235UL;
        public const ulong EXCUTE_RIGHT_GET_BY_TYPE_AND_ID_V2 = 1311236UL;
        public const ulong EXCUTE_RIGHT_SAVE_V2 = 1311237UL;
        /// <summary>
        /// At 0x140301 this starts the third subgroup of block 0x14, whose four codes run to
        /// 0x140304.
        /// </summary>
        public const ulong EXCUTE_TUICAILIYOU_GET = 1311489UL;
        public const ulong EXCUTE_TUICAILIYOU_ADD = 1311490UL;
        public const ulong EXCUTE_TUICAILIYOU_MODIFY = 1311491UL;
        public const ulong EXCUTE_TUICAILIYOU_DEL = 1311492UL;
        public const ulong EXCUTE_TESHUYAOQIU_GET = 1311745UL;
        public const ulong EXCUTE_TESHUYAOQIU_ADD = 1311746UL;
        public const ulong EXCUTE_TESHUYAOQIU_MODIFY = 1311747UL;
        public const ulong EXCUTE_TESHUYAOQIU_DEL = 1311748UL;
        public const ulong EXCUTE_FUWUFEI_GET = 1312001UL;
        public const ulong EXCUTE_FUWUFEI_SAVE = 1312002UL;
        public const ulong EXCUTE_WORKDAY_BEGINTIME_GET = 1312257UL;
        public const ulong EXCUTE_WORKDAY_BEGINTIME_SAVE = 1312258UL;
        public const ulong EXCUTE_SHOUYINGTIAO_ADV_GET = 1312513UL;
        public const ulong EXCUTE_SHOUYINGTIAO_ADV_SAVE = 1312514UL;
        public const ulong EXCUTE_SHOUYINGTIAO_WEIXIN_GET = 1312515UL;
        public const ulong EXCUTE_SHOUYINGTIAO_WEIXIN_SAVE = 1312516UL;
        /// <summary>
        /// Block 0x15 starts at 0x150101, and these seven order codes run to 0x150107.
        /// </summary>
        public const ulong EXCUTE_ORDER_ADD = 1376513UL;
        public const ulong EXCUTE_ORDER_GET_SUMINFO_NO_JIEZHANG_BY_SEATID = 1376514UL;
        public const ulong EXCUTE_ORDER_GET_DESKTOPS_BY_DANHAO = 1376515UL;
        public const ulong EXCUTE_ORDER_GET_FOODS_BY_DANHAO = 1376516UL;
        public const ulong EXCUTE_ORDER_MODIFI = 1376517UL;
        public const ulong EXCUTE_ORDER_GET_SUMINFO_BY_DANHAO = 1376518UL;
        public const ulong EXCUTE_ORDER_DEL = 1376519UL;
        /// <summary>
        /// 1380353 is 0x151001, so these three codes take middle byte 0x10 yet sit in the source
        /// before the 0x1502 member codes; source order does not follow numeric order.
        /// </summary>
        public const ulong EXCUTE_ORDER_MODIFI_KC = 1380353UL;
        public const ulong EXCUTE_ORDER_GET_SUMINFO_KC = 1380354UL;
        public const ulong EXCUTE_ORDER_MODIFI_TD = 1380355UL;
        /// <summary>
        /// The member codes run from 0x150201 here to 0x15020D, thirteen in all.
        /// </summary>
        public const ulong EXCUTE_HY_HUIYUANKA_ADD = 1376769UL;
        public const ulong EXCUTE_HY_HUIYUANKA_MODIFY = 1376770UL;
        public const ulong EXCUTE_HY_HUIYUANKA_GET = 1376771UL;
        public const ulong EXCUTE_HY_HUIYUAN_ADD = 1376772UL;
        public const ulong EXCUTE_HY_HUIYUAN_MODIFY = 1376773UL;
        public const ulong EXCUTE_HY_HUIYUAN_DEL = 1376774UL;
        public const ulong EXCUTE_HY_HUIYUAN_GET = 1376775UL;
        public const ulong EXCUTE_HY_HUIYUANTYPE_ADD = 1376776UL;
        public const ulong EXCUTE_HY_HUIYUANTYPE_MODIFY = 1376777UL;
        public const ulong EXCUTE_HY_HUIYUANTYPE_DEL = 1376778UL;
        public const ulong EXCUTE_HY_HUIYUANTYPE_GET = 1376779UL;
        public const ulong EXCUTE_HY_MONEYRECODE_ADD = 1376780UL;
        public const ulong EXCUTE_HY_MONEYRECODE_GET = 1376781UL;
        /// <summary>
        /// These are 0x160101 and 0x160102; the two codes after them use subgroup 0x1602.
        /// </summary>
        public const ulong EXCUTE_BIND_MHTSHOP_GET = 1442049UL;
        public const ulong EXCUTE_BIND_MHTSHOP_SAVE = 1442050UL;
        public const ulong EXCUTE_DZSW_GONGNENG_GET = 1442305UL;
        public const ulong EXCUTE_DZSW_GONGNENG_SHENGQING = 1442306UL;
        /// <summary>
        /// The nine report codes run 0x170101 to 0x170109, and the receipt reports below use
        /// subgroup 0x1702.
        /// </summary>
        public const ulong EXCUTE_REPORT_SJCP = 1507585UL;
        public const ulong EXCUTE_REPORT_SJCL = 1507586UL;
        public const ulong EXCUTE_REPORT_JIEZHANGDAN = 1507587UL;
        public const ulong EXCUTE_REPORT_MONTH = 1507588UL;
        public const ulong EXCUTE_REPORT_TUICAI = 1507589UL;
        public const ulong EXCUTE_REPORT_GUADAN = 1507590UL;
        public const ulong EXCUTE_REPORT_YUANGONGJIXIAO = 1507591UL;
        public const ulong EXCUTE_REPORT_YUANGONGDIANCAIMINGXI = 1507592UL;
        public const ulong EXCUTE_REPORT_DAY = 1507593UL;
        public const ulong EXCUTE_REPORT_XIAOPIAO_ZHONGHE = 1507841UL;
        public const ulong EXCUTE_REPORT_XIAOPIAO_RISHOURU = 1507842UL;
        public const ulong EXCUTE_REPORT_XIAOPIAO_CAIPINGMINGXI = 1507843UL;
        public const ulong EXCUTE_REPORT_XIAOPIAO_CAILEIMINGXI = 1507844UL;
        /// <summary>
        /// These three sync codes are 0x180101 to 0x180103.
        /// </summary>
        public const ulong EXCUTE_TONGBU_DESKTOPS_FROM_OBROTIX = 1573121UL;
        public const ulong EXCUTE_TONGBU_FOODTYPES_FROM_OBROTIX = 1573122UL;
        public const ulong EXCUTE_TONGBU_FOODS_FROM_OBROTIX = 1573123UL;
        /// <summary>
        /// The six reservation codes run 0x190101 to 0x190106.
        /// </summary>
        public const ulong EXCUTE_YUDING_RECORD = 1638657UL;
        public const ulong EXCUTE_YUDING_GET_INFO = 1638658UL;
        public const ulong EXCUTE_YUDING_STATE_CHANGE = 1638659UL;
        public const ulong EXCUTE_YUDING_GET_TIMESET = 1638660UL;
        public const ulong EXCUTE_YUDING_SAVE_TIMESET = 1638661UL;
        public const ulong EXCUTE_YUDING_GET_INFO_BY_SEAT = 1638662UL;
        /// <summary>
        /// At 0x210101 this is alone in its block, and no constant here takes a top byte from 0x1A
        /// to 0x20.
        /// </summary>
        public const ulong EXCUTE_WEIXING_GET_SERVER_STATE = 2162945UL;
    }
}
