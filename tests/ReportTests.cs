using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonClass;
using evdarix;
using LitJson;
using NPOI.HSSF.UserModel;
using Xunit;

namespace tests
{
    /// <summary>
    /// Reports, staff performance and data maintenance, with bills made through the
    /// terminal's own order class (open table, order, send, pay or hold) against the real server.
    /// </summary>
    [Collection("server")]
    public class ReportTests
    {
        /// <summary>
        /// Unique combines the tick remainder with this counter: the counter keeps names made in
        /// the same tick apart, and the ticks keep runs apart on the server's kept data.
        /// </summary>
        private static int seq;
        /// <summary>
        /// Made once and shared by every bill's table for the whole run.
        /// </summary>
        private static string area;
        /// <summary>
        /// Fixed when the class loads, so a run that crosses midnight keeps using the earlier day.
        /// </summary>
        private static readonly string today = DateTime.Now.ToString("yyyy-MM-dd");
        // What the report screens send: their pickers show "yyyy-MM-dd HH:mm".
        private static readonly string dayStart = today + " 00:00";
        private static readonly string dayEnd = today + " 23:59";

        /// <summary>
        /// xUnit builds an instance per test, so every test starts logged in as admin with an empty
        /// password. The server fixture is taken only so that the server is running.
        /// </summary>
        public ReportTests(ServerFixture server)
        {
            Login("admin", "");
        }

        private static string Unique(string prefix)
        {
            return prefix + (DateTime.Now.Ticks % 1000000) + "_" + (++seq);
        }

        private static void Login(string name, string pswd)
        {
            List<JsonData> users = new List<JsonData>();
            Assert.Equal(2, processor.login_user_pswd(name, pswd, ref users));
            // The login answer is a list; the entry with this login name is the current user.
            JsonData u = users.First(x => name == x["loginName"].ToString());
            currentInfo.current_user_id = u["userId"].ToString();
            currentInfo.current_user_loginname = name;
        }

        private static string NewUser()
        {
            string name = Unique("r8u");
            Assert.Equal(2, processor.addUser(user.create("", name, "1", "员工" + name, "", "", "", "", "", "", "", "", "1", "", "正常", "", "")));
            // Later bills carry this user, which is what the per-user report queries filter on.
            Login(name, "1");
            return name;
        }

        private static food NewFood(string name, string price, string cost)
        {
            string type = Unique("r8t");
            Assert.Equal(2, processor.addFoodType(foodtype.create("", type, type, "0", "1", true, "")));
            List<JsonData> types = new List<JsonData>();
            processor.getFoodType("", "", ref types);
            string typeId = types.First(t => type == t["sjclName"].ToString())["sjclId"].ToString();
            // Cost is passed before price here, the reverse of NewFood's own parameter order. The
            // 80 and 29 in the daily report test depend on it.
            Assert.Equal(2, processor.addFood(new food("", Unique("c"), name, cost, price, "份", "", typeId, type, "true", "正常", "", "false", "false", "", "", "")));
            List<JsonData> foods = new List<JsonData>();
            // Read back to get the id the server assigned.
            Assert.Equal(1, processor.getFood("", "", name, "", "正常", ref foods));
            return new food(foods[0]);
        }

        /// <summary>
        /// Opens a table of its own, as sub_kaitairenshu_v2 does, orders the dishes and sends them
        /// to the kitchen (the bill is then "已下单", ready to be paid or held).
        /// </summary>
        private static order Bill(int guests, params object[] foodsAndCounts)
        {
            if (null == area)
            {
                string name = Unique("r8a");
                Assert.Equal(2, processor.addArea(name, "正常"));
                List<JsonData> areas = new List<JsonData>();
                processor.getArea(ref areas);
                area = areas.First(a => name == a["areaName"].ToString())["areaId"].ToString();
            }
            string seat = Unique("r8s");
            Assert.Equal(2, processor.addDesktop(desktop.create("", area, "", seat, seat, "", "4", "空闲", "正常", "")));
            List<JsonData> desks = new List<JsonData>();
            processor.getDesktops("", "", seat, "", "", ref desks);
            order od = new order();
            od._customerNum = guests;
            od._createUserId = currentInfo.current_user_id;
            od._createUserName = currentInfo.current_user_loginname;
            od.desktops.Add(desks[0]);
            // The opened bill is reloaded from its table to obtain its bill number.
            Assert.Equal(2, processor.openDesktop(od, "营业"));
            od = order.getOrderByDesktop(desks[0]);
            for (int i = 0; i < foodsAndCounts.Length; i += 2)
            {
                food fd = (food)foodsAndCounts[i];
                // Arguments come in pairs of food and count. A count must be a boxed int; a long
                // or a missing count throws here.
                Assert.Equal(2, od.addFood(new order_fooditem(od._danhao, seat, new order_fooditem(fd), (int)foodsAndCounts[i + 1], null), ""));
            }
            Assert.Equal(2, od.xiadan());
            return od;
        }

        /// <summary>
        /// What fr_JieZhang does on 结账: the amount due, one payment, change, then order.jiezhang.
        /// </summary>
        internal static void Pay(order od, paytype type, decimal money)
        {
            // The whole total is due, with no discount.
            od._totalMoney_needpay = od._totalMoney;
            od.payitems.Clear();
            od.payitems.Add(new payitem { type = type, money = money });
            // Example: paying 100 on a total of 80 gives change of 20, so the cash figure rises by
            // 80, not 100.
            od.refreshZhaoning();
            od.refreshShishou();
            Assert.Equal(2, od.jiezhang(""));
        }

        private static DataRow DayRow()
        {
            DataTable dt = new DataTable();
            processor.report_ribaobiao(today, today, ref dt);
            // Null when there is no row for today yet; Num reads a null row or an empty cell as 0.
            return dt.Rows.Cast<DataRow>().FirstOrDefault(r => today == r["day"].ToString());
        }

        private static decimal Num(DataRow row, string column)
        {
            return null == row || "" == row[column].ToString() ? 0 : decimal.Parse(row[column].ToString());
        }

        [Fact]
        public void DailyReportAddsTodaysPaidBill()
        {
            food dish = NewFood(Unique("r8菜"), "28", "10");
            food beer = NewFood(Unique("r8酒"), "8", "3");
            DataRow before = DayRow();

            order od = Bill(2, dish, 2, beer, 3);
            Pay(od, paytype.CASH, 100);

            DataRow after = DayRow();
            // Compared as deltas because other tests also pay bills today.
            Assert.Equal(Num(before, "danNum") + 1, Num(after, "danNum"));
            // 2 × 28 + 3 × 8 = 80.
            Assert.Equal(Num(before, "yingshou") + 80, Num(after, "yingshou"));
            Assert.Equal(Num(before, "customerNum") + 2, Num(after, "customerNum"));
            // Cash taken less the change given back.
            Assert.Equal(Num(before, "rmb") + 80, Num(after, "rmb"));
            // The dishes' cost: 2 × 10 + 3 × 3.
            Assert.Equal(Num(before, "cost") + 29, Num(after, "cost"));
            // 80 − 29 = 51.
            Assert.Equal(Num(before, "lirun") + 51, Num(after, "lirun"));
        }

        [Fact]
        public void DishAndCategoryFiguresCountEveryPortion()
        {
            string name = Unique("r8虾");
            // 4 × 28 = 112 price, 4 × 10 = 40 cost, 72 profit.
            Pay(Bill(2, NewFood(name, "28", "10"), 4), paytype.CASH, 112);

            DataTable dt = new DataTable();
            Assert.Equal(1, processor.report_caiping(dayStart, dayEnd, "sjcpName", name, "0", "20", ref dt));
            Assert.Equal(72m, decimal.Parse(dt.Rows[0]["lirun"].ToString()));
            Assert.Equal(1, processor.report_cailei(dayStart, dayEnd, "sjcpName", name, "0", "20", ref dt));
            Assert.Equal(112m, decimal.Parse(dt.Rows[0]["price"].ToString()));
            Assert.Equal(40m, decimal.Parse(dt.Rows[0]["costPrice"].ToString()));
            Assert.Equal(72m, decimal.Parse(dt.Rows[0]["lirun"].ToString()));
        }

        [Fact]
        public void DishReportCountsOnlySettledDishes()
        {
            string name = Unique("r8鱼");
            food dish = NewFood(name, "32", "12");
            // 2 × 32 = 64 paid by card. The held bill of 5 below must not be counted.
            Pay(Bill(3, dish, 2), paytype.YINGHANGKA, 64);
            order held = Bill(1, dish, 5);
            held._endNote = "记账";
            Assert.Equal(2, held.guadan());

            DataTable dt = new DataTable();
            Assert.Equal(1, processor.report_caiping(dayStart, dayEnd, "sjcpName", name, "0", "20", ref dt));
            Assert.Equal("2", dt.Rows[0]["amount"].ToString());
            Assert.Equal(64m, decimal.Parse(dt.Rows[0]["yingshou"].ToString()));
        }

        [Fact]
        public void CheckoutBillExportReadsBack()
        {
            string cashier = NewUser();
            Pay(Bill(2, NewFood(Unique("r8面"), "15", "5"), 2), paytype.CASH, 30);

            // As baobiao_jiezhang's export thread: fetch by the report request, write with
            // commonFunction.exportExcel under the grid's headers.
            DataTable dt = new DataTable();
            Assert.Equal(1, processor.report_order(dayStart, dayEnd, "cashUserName", cashier, "0", "100", ref dt));
            string path = Path.Combine(Path.GetTempPath(), Unique("r8") + ".xls");
            commonFunction.exportExcel(path, dt, new Dictionary<string, string> { { "danhao", "单号" }, { "cashUserName", "收银员" }, { "totalMoney", "总金额" } });

            using (FileStream fs = File.OpenRead(path))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Zero-based: the header row plus one bill.
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal("收银员", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal(dt.Rows[0]["danhao"].ToString(), sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(cashier, sheet.GetRow(1).GetCell(1).StringCellValue);
                // The total is written as text.
                Assert.Equal("30", sheet.GetRow(1).GetCell(2).StringCellValue);
            }
            File.Delete(path);
        }

        [Fact]
        public void SettledOnAccountBillLeavesTheOnAccountReport()
        {
            string note = Unique("r8签单");
            order held = Bill(4, NewFood(Unique("r8鸡"), "28", "10"), 1);
            held._endNote = note;
            Assert.Equal(2, held.guadan());
            DataTable dt = new DataTable();
            Assert.Equal(1, processor.report_guadan(dayStart, dayEnd, "endNote", note, "0", "20", ref dt));

            // sub_ShuJuWeiHu_GuaDanJieZhang: reload the bill, check it is still held, settle it.
            order od = new order();
            od._danhao = held._danhao;
            Assert.True(od.reloadOrder(""));
            // The bill must still be held, with its single dish, before it is settled.
            Assert.Equal(orderstate.GUADAN, od._danState);
            Assert.Single(od.fooditems);
            Pay(od, paytype.CASH, 50);

            // Once settled, the bill no longer appears among held bills.
            Assert.Equal(0, processor.report_guadan(dayStart, dayEnd, "endNote", note, "0", "20", ref dt));
        }

        [Fact]
        public void EditingAPaidBillMovesItsPaymentInTheDailyReport()
        {
            order od = Bill(2, NewFood(Unique("r8汤"), "20", "5"), 1);
            Pay(od, paytype.CASH, 20);
            DataRow before = DayRow();

            // sub_ShuJuWeiHu_DingDanXiuGai: a cleared bill is reopened as settled and paid again.
            order edit = new order();
            edit._danhao = od._danhao;
            Assert.True(edit.reloadOrder(""));
            Assert.Equal(orderstate.QINGTAI, edit._danState);
            edit._danState = orderstate.JIEZHANG;
            Pay(edit, paytype.YINGHANGKA, 20);

            DataRow after = DayRow();
            // The bill is not counted twice; its 20 only moves from cash to bank card.
            Assert.Equal(Num(before, "danNum"), Num(after, "danNum"));
            Assert.Equal(Num(before, "rmb") - 20, Num(after, "rmb"));
            Assert.Equal(Num(before, "bankcard") + 20, Num(after, "bankcard"));
        }

        [Fact]
        public void StaffSummaryCountsAWaitersBillsAndDishes()
        {
            string waiter = NewUser();
            food dish = NewFood(Unique("r8饭"), "12", "4");
            Pay(Bill(1, dish, 2), paytype.CASH, 24);
            Pay(Bill(1, dish, 1), paytype.CASH, 12);

            DataTable dt = new DataTable();
            Assert.Equal(1, processor.report_yuangongjixiao(dayStart, dayEnd, "loginName", waiter, "0", "20", ref dt));
            Assert.Equal(waiter, dt.Rows[0]["loginName"].ToString());
            // Two bills, 2 + 1 = 3 dishes, 3 × 12 = 36.
            Assert.Equal("2", dt.Rows[0]["dan_count"].ToString());
            Assert.Equal(3m, decimal.Parse(dt.Rows[0]["amount"].ToString()));
            Assert.Equal(36m, decimal.Parse(dt.Rows[0]["price"].ToString()));

            Assert.Equal(1, processor.report_yuangongdiancaimingxi(dayStart, dayEnd, "loginName", waiter, "0", "20", ref dt));
        }

        [Fact]
        public void DateRangesKeepBillsInsideThemAndAnEndBeforeTheStartFindsNothing()
        {
            string cashier = NewUser();
            Pay(Bill(1, NewFood(Unique("r8茶"), "6", "1"), 1), paytype.CASH, 6);
            string tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

            DataTable dt = new DataTable();
            Assert.Equal(1, processor.report_order(dayStart, dayEnd, "cashUserName", cashier, "0", "20", ref dt));
            Assert.Equal(0, processor.report_order(tomorrow + " 00:00", tomorrow + " 23:59", "cashUserName", cashier, "0", "20", ref dt));
            // An end before the start finds nothing.
            Assert.Equal(0, processor.report_order(dayEnd, dayStart, "cashUserName", cashier, "0", "20", ref dt));

            // Day reports compare whole days, both ends included.
            Assert.Equal(0, processor.report_ribaobiao(today, yesterday, ref dt));
            Assert.Equal(1, processor.report_ribaobiao(yesterday, today, ref dt));

            // The income receipt has a row for each day from the start to the end day.
            List<JsonData> days = new List<JsonData>();
            // Yesterday, today and tomorrow give three rows, even for a day with no takings.
            Assert.Equal(3, processor.report_xiaopiao_rishouru(yesterday + " 00:00:00", tomorrow + " 99:99:99", ref days));
            Assert.Equal(new[] { yesterday, today, tomorrow }, days.Select(d => d["checkdate"].ToString()).ToArray());
            days.Clear();
            Assert.Equal(0, processor.report_xiaopiao_rishouru(today + " 00:00:00", yesterday + " 99:99:99", ref days));
        }

        [Fact]
        public void ReportScreensOpenOnTheirDefaultRange()
        {
            // Built as sub_BaoBiao and sub_YuanGongJiXiao build them; under Mono a picker's Text
            // with seconds did not parse and opening 报表 ended the terminal.
            DateTime dayEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);
            Control[] todays = { new baobiao_jiezhang(), new baobiao_caiping(), new baobiao_cailei(), new baobiao_tuicai(), new baobiao_guadan() };
            foreach (Control c in todays)
            {
                Assert.Equal(DateTime.Today, ((DateTimePicker)c.Controls.Find("dtp_starttime", true)[0]).Value);
                Assert.Equal(dayEndTime, ((DateTimePicker)c.Controls.Find("dtp_endtime", true)[0]).Value);
            }
            Control[] staff = { new baobiao_yuangongjixiao(), new baobiao_yuangongdiancaimingxi() };
            foreach (Control c in staff)
            {
                // The staff screens start 30 days back.
                Assert.Equal(DateTime.Today.AddDays(-30), ((DateTimePicker)c.Controls.Find("dtp_starttime", true)[0]).Value);
                Assert.Equal(dayEndTime, ((DateTimePicker)c.Controls.Find("dtp_endtime", true)[0]).Value);
            }
        }

        [Fact]
        public void PagesFollowOneAnotherWithoutLosingARow()
        {
            string cashier = NewUser();
            food dish = NewFood(Unique("r8饺"), "10", "3");
            List<string> made = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                order od = Bill(1, dish, 1);
                Pay(od, paytype.CASH, 10);
                made.Add(od._danhao);
            }

            DataTable page0 = new DataTable();
            DataTable page1 = new DataTable();
            // Pages are zero-based: page 0 holds two rows and page 1 the third.
            Assert.Equal(2, processor.report_order(dayStart, dayEnd, "cashUserName", cashier, "0", "2", ref page0));
            Assert.Equal(1, processor.report_order(dayStart, dayEnd, "cashUserName", cashier, "1", "2", ref page1));
            // Every row carries the total count of all pages.
            Assert.Equal("3", page0.Rows[0]["totalcount"].ToString());
            string[] seen = page0.Rows.Cast<DataRow>().Concat(page1.Rows.Cast<DataRow>()).Select(r => r["danhao"].ToString()).ToArray();
            Assert.Equal(made.OrderBy(x => x), seen.OrderBy(x => x));

            // One row a page is a page; no rows a page is refused.
            Assert.Equal(1, processor.report_order(dayStart, dayEnd, "cashUserName", cashier, "2", "1", ref page1));
            // A page size of 0 gives a negative answer, not an empty page.
            Assert.True(0 > processor.report_order(dayStart, dayEnd, "cashUserName", cashier, "0", "0", ref page1));
        }

        [Fact]
        public void CheckoutBillsOfAnOrderTypeThatNoneMatchComeBackEmpty()
        {
            // The server answers "[[{}]]" without querying; the terminal reads it as no rows.
            DataTable dt = new DataTable();
            Assert.Equal(0, processor.report_order(dayStart, dayEnd, "ordertype", "外卖", "0", "20", ref dt));
            Assert.Equal(0, dt.Rows.Count);
        }
    }
}
