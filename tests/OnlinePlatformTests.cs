using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// The online platform: binding, data sync, online orders, coupons and the takings
    /// upload, through the terminal's processor and the real server against the platform's stand-in.
    /// </summary>
    [Collection("server")]
    public class OnlinePlatformTests : IClassFixture<PlatformFixture>
    {
        private readonly ServerFixture server;
        private readonly PlatformFixture platform;

        public OnlinePlatformTests(ServerFixture server, PlatformFixture platform)
        {
            this.server = server;
            this.platform = platform;
        }

        /// <summary>What obrotix_login does: platform login, the account's shop, the binding saved on the server.</summary>
        private string bind(string user, string shopname)
        {
            string shopid = platform.AddUserWithShop(user, "pw_" + user, shopname);
            JsonData u = new JsonData();
            Assert.Equal(2, processor.obrotix_login_user_pswd(user, "pw_" + user, ref u));
            List<JsonData> shops = new List<JsonData>();
            Assert.Equal(1, processor.obrotix_getShopsByUserid(u[bindmht.obrotix_user_id].ToString(), ref shops));
            Assert.Equal(2, processor.saveBindInfo(bindmht.create(u[bindmht.obrotix_user_id].ToString(), u[bindmht.obrotix_user_name].ToString(),
                shops[0][bindmht.obrotix_shop_id].ToString(), shops[0][bindmht.obrotix_shop_name].ToString())));
            return shopid;
        }

        /// <summary>A grid bound to the table, as sub_shujutongbu shows the local rows it sends.</summary>
        private static DataGridView grid(DataTable table)
        {
            DataGridView dgv = new DataGridView();
            dgv.AllowUserToAddRows = false;
            dgv.BindingContext = new BindingContext();
            dgv.DataSource = table;
            return dgv;
        }

        private static bool has(DataTable t, string column, string value)
        {
            return t.Rows.Cast<DataRow>().Any(r => value == r[column].ToString());
        }

        [Fact]
        public void BindingSavesTheAccountsShopOnTheServer()
        {
            string shopid = bind("13800010001", "BindShop10");

            JsonData bd = new JsonData();
            Assert.Equal(2, processor.getBindInfo(ref bd));
            Assert.Equal(shopid, bd[bindmht.shop_id].ToString());
            Assert.Equal("BindShop10", bd[bindmht.shop_name].ToString());
            Assert.Equal("13800010001", bd[bindmht.user_name].ToString());
        }

        [Fact]
        public void TablesCategoriesAndDishesSyncUpAndReadBack()
        {
            string shopid = bind("13800010002", "SyncShop10");
            Assert.Equal(2, processor.addArea("SyncArea10", area.STATE_USE));
            List<JsonData> areas = new List<JsonData>();
            processor.getArea(ref areas);
            string areaId = areas.First(a => "SyncArea10" == a[area.areaName].ToString())[area.areaId].ToString();
            Assert.Equal(2, processor.addDesktop(desktop.create("", areaId, "", "S10", "SyncTable10", "by the door", "2", desktop.WORKSTATE_EMPTY, desktop.STATE_USE, "")));
            Assert.Equal(2, processor.addFoodType(foodtype.create("", "S10", "SyncType10", "0", "1", true, "")));
            DataTable types = new DataTable();
            processor.getFoodType("", "", "", ref types);
            food f = new food();
            f._bianhao = "S10";
            f._foodname = "SyncDish10";
            f._price = 12;
            f._danwei = "份";
            f._foodtypeid = types.Rows.Cast<DataRow>().First(r => "SyncType10" == r[foodtype.sjclName].ToString())[foodtype.sjclId].ToString();
            Assert.Equal(2, processor.addFood(f));

            DataTable local = new DataTable();
            processor.getDesktops("", "", "", "'正常'", ref local);
            DataGridView dgv = grid(local);
            Assert.True(processor.obrotix_tongbu_desktops_from_cy(shopid, desktop.getSeatNameToOBROTIX(dgv), desktop.getValuesToOBROTIX(dgv)));
            DataTable online = new DataTable();
            Assert.True(0 < processor.obrotix_getSeatByShopid(shopid, ref online));
            Assert.Contains(online.Rows.Cast<DataRow>(), r => "SyncTable10" == r["name"].ToString() && "by the door" == r["shuoming"].ToString());

            local = new DataTable();
            processor.getFoodType("", "", "", ref local);
            dgv = grid(local);
            Assert.True(processor.obrotix_tongbu_foodtypes_from_cy(shopid, foodtype.getNameToOBROTIX(dgv), foodtype.getValuesToOBROTIX(dgv)));
            online = new DataTable();
            Assert.True(0 < processor.obrotix_getFoodTypeByShopid(shopid, ref online));
            Assert.True(has(online, "name", "SyncType10"));

            local = new DataTable();
            processor.getFood("", "", "", "", food.STATE_NOMORL, ref local);
            dgv = grid(local);
            Assert.True(processor.obrotix_tongbu_foods_from_cy(shopid, food.getNameToOBROTIX(dgv), food.getValuesToOBROTIX(dgv)));
            online = new DataTable();
            Assert.True(0 < processor.obrotix_getFoodByShopid(shopid, ref online));
            Assert.Contains(online.Rows.Cast<DataRow>(), r => "SyncDish10" == r["sjcp_name"].ToString() && "SyncType10" == r["sjcl_name"].ToString() && "12" == r["price_obrotix"].ToString());
        }

        [Fact]
        public void CategoriesSyncedDownTwiceAreAddedOnce()
        {
            // into an account set of its own, as the sync refuses while any table is in use
            JsonData sets = new JsonData();
            Assert.True(processor.get_database(ref sets));
            string list = sets["message"].ToString();
            list += list.EndsWith(CommonClass.commonFunction.CELL_SEPARATOR) ? "" : CommonClass.commonFunction.CELL_SEPARATOR;
            Assert.Equal(2, processor.create_database("sync_down.db"));
            processor.save_database(list.Replace("(DEFAULT)", "") + "sync_down.db(DEFAULT)" + CommonClass.commonFunction.CELL_SEPARATOR);
            try
            {
                DataTable online = new DataTable();
                online.Columns.Add(obrotix_foodtype.foodtypename);
                online.Columns.Add(obrotix_foodtype.checkdate);
                online.Rows.Add("Soup", "");
                online.Rows.Add("Chef's", "");
                DataGridView dgv = grid(online);
                Assert.Equal(2, processor.tongbushuju_foodtypes_fromOBROTIX(obrotix_foodtype.getNameToLocal(dgv), obrotix_foodtype.getValuesToLocal(dgv)));
                Assert.Equal(2, processor.tongbushuju_foodtypes_fromOBROTIX(obrotix_foodtype.getNameToLocal(dgv), obrotix_foodtype.getValuesToLocal(dgv)));
                DataTable local = new DataTable();
                processor.getFoodType("", "", "", ref local);
                Assert.Equal(new[] { "Chef's", "Soup" }, local.Rows.Cast<DataRow>().Select(r => r[foodtype.sjclName].ToString()).OrderBy(n => n, StringComparer.Ordinal));
            }
            finally
            {
                processor.save_database(list);
            }
        }

        [Fact]
        public void APaidShopFetchesAnOnlineOrderItsDishesAndMarksItHandled()
        {
            string shopid = bind("13800010003", "OrderShop10");
            platform.Admin("setservice", "shopid", shopid, "service", mhtservicestate.SERVICE_MobileRestaurant, "expiry", "2099-01-01 00:00:00");
            List<JsonData> services = new List<JsonData>();
            Assert.Equal(2, processor.getObrotixServerList(ref services));
            Assert.NotNull(mhtservicestate.find(mhtservicestate.SERVICE_MobileRestaurant, services));
            platform.Admin("addorder", "shopid", shopid, "danhao", "W10ORDER1", "seatname", "T10", "nichen", "guest10",
                "items", "[{\"name\":\"Soup10\",\"count\":\"2\",\"price_obrotix\":\"9\"}]");

            // the new-orders tab's query
            DataTable orders = new DataTable();
            Assert.Equal(1, processor.obrotix_getOrdersByShopid(shopid, "'1'", "2,3,4", "'1','3','4','5'", "0000-00-00 00:00:00", "", "1", "20", ref orders));
            Assert.Equal("W10ORDER1", orders.Rows[0]["danhao"].ToString());
            Assert.Equal("18.00", orders.Rows[0]["totalMoney_obrotix"].ToString());

            List<JsonData> details = new List<JsonData>();
            Assert.Equal(1, processor.obrotix_getOrderdetailsByOrderid("W10ORDER1", "1", ref details));
            Assert.Equal("guest10", details[0]["nichen"].ToString());
            // fr_Order_details' converted order: 2 x 9
            Assert.Equal(18m, order.creatFromObrotixOrder(details, "2", "新订单", false).refreshTotalMoney());

            Assert.True(processor.obrotix_setOpstateByOrderid("W10ORDER1", "2"));
            orders = new DataTable();
            Assert.Equal(0, processor.obrotix_getOrdersByShopid(shopid, "'1'", "2,3,4", "'1','3','4','5'", "0000-00-00 00:00:00", "", "1", "20", ref orders));
            Assert.Equal(1, processor.obrotix_getOrdersByShopid(shopid, "'2','3','5'", "2,3,4", "'1','3','4','5'", "0000-00-00 00:00:00", "", "1", "20", ref orders));
        }

        [Fact]
        public void AMembersCouponIsFoundForTheOrderHeClaimed()
        {
            string shopid = bind("13800010004", "CouponShop10");
            platform.Admin("claimorder", "shopid", shopid, "danhao", "D10COUPON", "userid", "wx10", "zhekou", "9");
            string couponid = platform.Admin("addcoupon", "shopid", shopid, "user_id", "wx10", "promotion_name", "Minus5", "discount", "5")["id"].ToString();

            // what checkout (fr_JieZhang) asks
            JsonData claim = new JsonData();
            Assert.Equal(2, processor.obrotix_getShopOrder(shopid, "D10COUPON", ref claim));
            Assert.Equal("1", claim["state"].ToString());
            List<JsonData> coupons = new List<JsonData>();
            Assert.Equal(2, processor.obrotix_getWeixingHuiyuan_yuohuiquan(shopid, claim["userid"].ToString(), ref coupons));
            Assert.Single(coupons);
            Assert.Equal("Minus5", coupons[0][mhtweixingcoupon.promotion_name].ToString());
            Assert.Equal("5", coupons[0][mhtweixingcoupon.discount].ToString());
            Assert.Equal(couponid, coupons[0][mhtweixingcoupon.couponid].ToString());

            // what checkout does once the bill is paid: its coupons are marked used against its number
            Assert.Equal(2, processor.obrotix_useWeixingHuiyuan_yuohuiquan(shopid, "D10COUPON", couponid + ","));
            JsonData used = platform.Kept("coupons", shopid).Single();
            Assert.Equal("1", used["state"].ToString());
            Assert.Equal("D10COUPON", used["danhao"].ToString());
            coupons.Clear();
            processor.obrotix_getWeixingHuiyuan_yuohuiquan(shopid, "wx10", ref coupons);
            Assert.Empty(coupons);
            Assert.Equal(-1, processor.obrotix_useWeixingHuiyuan_yuohuiquan(shopid, "D10NEXT", couponid + ","));
        }

        [Fact]
        public void TheServersTakingsUploadReachesThePlatform()
        {
            string shopid = bind("13800010005", "TakingsShop10");
            platform.Admin("setservice", "shopid", shopid, "service", mhtservicestate.SERVICE_BusinessStastic, "expiry", "2099-01-01 00:00:00");

            // the server's periodic task (appCommonFunction.loadTask_wx_yingyeshuju), run once on the server's data
            CommonClass.systemInfo.strConnection = "data source=" + Path.Combine(server.Dir, "DC_data.db");
            CommonClass.appCommonFunction.wx_yingyeshuju();

            List<JsonData> takings = platform.Kept("takings", shopid);
            Assert.Single(takings);
            Assert.Equal(shopid, takings[0]["shopid_sent"].ToString());
            decimal money;
            Assert.True(decimal.TryParse(takings[0]["totalmoney"].ToString(), out money));
        }

        [Fact]
        public void AWrongPasswordOrNoPlatformIsRefused()
        {
            platform.Admin("adduser", "name", "13800010006", "password", "right");
            JsonData u = new JsonData();
            Assert.Equal(-2, processor.obrotix_login_user_pswd("13800010006", "wrong", ref u));
            Assert.Equal(-2, processor.obrotix_login_user_pswd("13800010099", "right", ref u));

            sysInfo.SERVERPATH = "http://127.0.0.1:8089/";
            try
            {
                Assert.Equal(-1, processor.obrotix_login_user_pswd("13800010006", "right", ref u));
            }
            finally
            {
                sysInfo.SERVERPATH = PlatformFixture.SERVERPATH;
            }
        }

        [Fact]
        public void ServiceStateAnswerTellsUnboundUnknownUnpaidAndPaidApart()
        {
            List<JsonData> services = new List<JsonData>();
            Assert.Equal(2, processor.saveBindInfo(bindmht.create("", "", "", "")));
            Assert.Equal(1, processor.getObrotixServerList(ref services));

            // a shop the platform does not know: the server's -4 reads as a failure
            Assert.Equal(2, processor.saveBindInfo(bindmht.create("1", "x", "999999", "x")));
            Assert.True(0 > processor.getObrotixServerList(ref services));

            string shopid = bind("13800010007", "StateShop10");
            Assert.Equal(3, processor.getObrotixServerList(ref services));

            // another service bought, but not the mobile restaurant the online orders need
            platform.Admin("setservice", "shopid", shopid, "service", mhtservicestate.SERVICE_BusinessStastic, "expiry", "2099-01-01 00:00:00");
            Assert.Equal(2, processor.getObrotixServerList(ref services));
            Assert.Equal("2099-01-01 00:00:00", mhtservicestate.find(mhtservicestate.SERVICE_BusinessStastic, services)[mhtservicestate.expirytime].ToString());
            Assert.Null(mhtservicestate.find(mhtservicestate.SERVICE_MobileRestaurant, services));
        }
    }
}
