using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Table service and checkout: the table map's jobs through the terminal's classes
    /// (order, processor) against the real server, then the rules they rest on.
    /// </summary>
    [Collection("server")]
    public class TableServiceTests
    {
        private readonly ServerFixture server;
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        public TableServiceTests(ServerFixture server)
        {
            this.server = server;
            currentInfo.current_user_id = "1";
            currentInfo.current_user_loginname = "admin";
        }

        // ---- set-up through the processor, as the settings screens send it ----

        internal static JsonData Seat(string tag, string code)
        {
            string area = "区" + tag;
            List<JsonData> areas = new List<JsonData>();
            processor.getArea(ref areas);
            if (!areas.Exists(a => area == a["areaName"].ToString()))
            {
                Assert.Equal(2, processor.addArea(area, "正常"));
                processor.getArea(ref areas);
            }
            JsonData d = desktop.create("", areas.Find(a => area == a["areaName"].ToString())["areaId"].ToString(), area, code + tag, "桌" + code + tag, "", "4", "空闲", "正常", "");
            Assert.Equal(2, processor.addDesktop(d));
            List<JsonData> seats = new List<JsonData>();
            processor.getDesktops("", code + tag, "", "", "", ref seats);
            return seats[0];
        }

        internal static string FoodType(string name, bool discount)
        {
            JsonData ft = new JsonData();
            ft["sjclCode"] = name; ft["sjclName"] = name; ft["sjdlId"] = "0"; ft["layer"] = "1"; ft["path"] = ""; ft["isDiscount"] = discount ? "TRUE" : "FALSE";
            Assert.Equal(2, processor.addFoodType(ft));
            List<JsonData> types = new List<JsonData>();
            processor.getFoodType("", "1", ref types);
            return types.Find(t => name == t["sjclName"].ToString())["sjclId"].ToString();
        }

        internal static food Dish(string typeId, string name, string price, string required)
        {
            Assert.Equal(2, processor.addFood(new food("", name, name, "1", price, "份", "", typeId, "", "", "正常", required, "false", "false", "", "", "")));
            List<JsonData> f = new List<JsonData>();
            processor.getFood("", "", name, "", "正常", ref f);
            return new food(f[0]);
        }

        /// <summary>开台 as sub_kaitairenshu_v2 sends it, then the order as the table map loads it.</summary>
        internal static order Open(JsonData seat, int guests)
        {
            order od = new order();
            od.desktops.Add(seat);
            od._createUserId = currentInfo.current_user_id;
            od._createUserName = currentInfo.current_user_loginname;
            od._customerNum = guests;
            Assert.Equal(2, processor.openDesktop(od, "营业"));
            return order.getOrderByDesktop(seat);
        }

        /// <summary>点菜 as fr_DianCai.addFood adds one portion.</summary>
        internal static void Add(order od, food fd, List<JsonData> options)
        {
            Assert.Equal(2, od.addFood(new order_fooditem(od._danhao, od.desktops[0]["seatId"].ToString(), new order_fooditem(fd), 1, options), ""));
        }

        private static string WorkState(JsonData seat)
        {
            List<JsonData> seats = new List<JsonData>();
            processor.getDesktops(seat["seatId"].ToString(), "", "", "", ref seats);
            return seats[0]["workState"].ToString();
        }

        // ---- one test per job ----

        [Fact]
        public void OpenTableOrderWithOptionAndRequestAndSendToKitchen()
        {
            string type = FoodType("热" + tag, true);
            food chicken = Dish(type, "鸡" + tag, "28", "");
            food fish = Dish(type, "鱼" + tag, "58", "[[份量,大份,68,true],[份量,小份,48,false]]");
            food rice = Dish(type, "饭" + tag, "2", "");
            JsonData seat = Seat(tag, "O");

            order od = Open(seat, 2);
            Assert.Equal("营业", WorkState(seat));
            Add(od, chicken, null);
            List<JsonData> options = new List<JsonData>();
            Assert.Equal(2, processor.getFoodBiXuanXiang(fish._sjcpId, ref options));
            Add(od, fish, new List<JsonData> { options.Find(o => "小份" == o["optionName"].ToString()) });
            Add(od, rice, null);
            order_fooditem want = new order_fooditem(od.fooditems[0]);
            want._sjcpRequire = "少辣";
            Assert.Equal(2, od.modifyFood(od.fooditems[0], want));
            Assert.Equal(2, od.xiadan());

            order back = order.getOrderByDesktop(seat);
            Assert.Equal(2, back._customerNum);
            Assert.Equal("已下单", back._danState);
            Assert.Equal(78m, back._totalMoney);
            Assert.Equal(3, back.fooditems.Count);
            order_fooditem f = back.fooditems.Find(i => fish._sjcpId == i._sjcpId);
            Assert.Equal(48m, f._price);
            Assert.Equal("小份", f._fdBxxItem[0]._opname);
            Assert.Equal("鸡" + tag + "(少辣)", back.fooditems.Find(i => chicken._sjcpId == i._sjcpId).getFoodName_Bxx_Te());
            Assert.True(back.fooditems.TrueForAll(i => "已下单" == i._state));
        }

        [Fact]
        public void MoveOneDishToAnotherTable()
        {
            string type = FoodType("移" + tag, true);
            food a = Dish(type, "甲" + tag, "10", "");
            food b = Dish(type, "乙" + tag, "6", "");
            JsonData s1 = Seat(tag, "M1"), s2 = Seat(tag, "M2");
            order od1 = Open(s1, 2);
            Add(od1, a, null);
            Add(od1, b, null);
            Assert.Equal(2, od1.xiadan());
            order od2 = Open(s2, 1);

            // as sub_Diandan_Zhuancai: add the picked dish to the other bill, then drop it here
            List<order_fooditem> moved = new List<order_fooditem> { order.getOrderByDesktop(s1).fooditems.Find(i => b._sjcpId == i._sjcpId) };
            od1 = order.getOrderByDesktop(s1);
            Assert.Equal(2, od2.addFood(moved, ""));
            Assert.Equal(2, od1.delFood(moved, true, ""));

            od1 = order.getOrderByDesktop(s1);
            od2 = order.getOrderByDesktop(s2);
            Assert.Equal(10m, od1._totalMoney);
            Assert.Equal(new[] { a._sjcpId }, od1.fooditems.ConvertAll(i => i._sjcpId));
            Assert.Equal(6m, od2._totalMoney);
            Assert.Equal(new[] { b._sjcpId }, od2.fooditems.ConvertAll(i => i._sjcpId));
        }

        [Fact]
        public void ChangeTableMovesTheBillAndFreesTheOldTable()
        {
            JsonData from = Seat(tag, "H1"), to = Seat(tag, "H2");
            order od = Open(from, 3);
            Assert.Equal(2, od.huantai(to));

            Assert.Equal("空闲", WorkState(from));
            Assert.Equal("营业", WorkState(to));
            Assert.Null(order.getOrderByDesktop(from));
            Assert.Equal(od._danhao, order.getOrderByDesktop(to)._danhao);
        }

        [Fact]
        public void MergeTwoBillsIntoTheTableItStartedFrom()
        {
            string type = FoodType("并" + tag, true);
            food a = Dish(type, "丙" + tag, "12", "");
            JsonData s1 = Seat(tag, "B1"), s2 = Seat(tag, "B2");
            order start = Open(s1, 2);
            Add(start, a, null);
            order end = Open(s2, 2);
            Add(end, a, null);
            Add(end, a, null);

            // as sub_Diandan_BingDan
            Assert.Equal(2, start.bingdan(end));
            Assert.Equal(2, end.bingdan_clear());

            order merged = order.getOrderByDesktop(s2);
            Assert.Equal(start._danhao, merged._danhao);
            Assert.Equal(36m, merged._totalMoney);
            Assert.Equal(2, merged.desktops.Count);
            List<JsonData> cleared = new List<JsonData>();
            processor.getOrdersByOrderId(end._danhao, "", ref cleared);
            Assert.Equal("已清台", cleared[0]["danState"].ToString());
        }

        [Fact]
        public void CheckoutWithCashAboveTheTotalGivesChangeAndFreesTheTable()
        {
            string type = FoodType("结" + tag, true);
            food a = Dish(type, "丁" + tag, "28", "");
            food b = Dish(type, "戊" + tag, "2", "");
            JsonData seat = Seat(tag, "C");
            order od = Open(seat, 2);
            Add(od, a, null);
            Add(od, b, null);
            Assert.Equal(2, od.xiadan());

            // as fr_JieZhang: amount due from the total, cash typed in, change, then settle
            od = order.getOrderByDesktop(seat);
            od._totalMoney_needpay = od._totalMoney;
            od.payitems.Add(new payitem { type = paytype.CASH, money = 100 });
            Assert.Equal(70m, od.refreshZhaoning());
            Assert.Equal(100m, od.refreshShishou());
            Assert.Equal(2, od.jiezhang(""));

            List<JsonData> saved = new List<JsonData>();
            processor.getOrdersByOrderId(od._danhao, "", ref saved);
            Assert.Equal("已清台", saved[0]["danState"].ToString());
            Assert.Equal(30m, decimal.Parse(saved[0]["totalMoney_needpay"].ToString()));
            Assert.Equal(100m, decimal.Parse(saved[0]["totalMoney_shishou"].ToString()));
            Assert.Equal(70m, decimal.Parse(saved[0]["money_change"].ToString()));
            Assert.Equal("空闲", WorkState(seat));
            Assert.Null(order.getOrderByDesktop(seat));
        }

        // ---- the rules they rest on ----

        [Fact]
        public void DiscountSparesTypesMarkedNoDiscountAndSetsTheAmountDue()
        {
            food meat = Dish(FoodType("折" + tag, true), "肉" + tag, "50", "");
            food wine = Dish(FoodType("酒" + tag, false), "酒" + tag, "10", "");
            order od = Open(Seat(tag, "D"), 2);
            Add(od, meat, null);
            Add(od, wine, null);

            od.setZheKou(80);
            od.refreshNeedpayByZheKou();
            Assert.Equal(80, od.fooditems.Find(i => meat._sjcpId == i._sjcpId)._discountprice);
            Assert.Equal(100, od.fooditems.Find(i => wine._sjcpId == i._sjcpId)._discountprice);
            Assert.Equal(50m, od._totalMoney_needpay);
        }

        [Fact]
        public void CheckoutIsRefusedWhenUnderpaidOrNotSent()
        {
            food a = Dish(FoodType("拒" + tag, true), "己" + tag, "20", "");
            JsonData seat = Seat(tag, "R");
            order od = Open(seat, 2);
            Add(od, a, null);
            Assert.Equal(-5, od.jiezhang(""));

            Assert.Equal(2, od.xiadan());
            od = order.getOrderByDesktop(seat);
            od._totalMoney_needpay = od._totalMoney;
            od.payitems.Add(new payitem { type = paytype.CASH, money = 10 });
            od.refreshZhaoning();
            Assert.Equal(-6, od.jiezhang(""));
            Assert.Equal("已下单", order.getOrderByDesktop(seat)._danState);
            Assert.Equal("营业", WorkState(seat));
        }

        [Fact]
        public void TableRightsComeFromTheUsersGroup()
        {
            Assert.True(sub_SheZhi_right.hasRight_user("1", "3"));
            Assert.True(sub_SheZhi_right.hasRight_user("1", "10"));
            Assert.Equal(2, processor.addUser(user.create("", "norights" + tag, "1", "", "", "", "", "", "", "", "", "", "1", "", "正常", "", "")));
            List<JsonData> users = new List<JsonData>();
            processor.login_user_pswd("norights" + tag, "1", ref users);
            Assert.False(sub_SheZhi_right.hasRight_user(users.Find(u => "norights" + tag == u["loginName"].ToString())["userId"].ToString(), "3"));
        }

        [Fact]
        public void AKitchenPrinterThatIsMissingLeavesTheServerAnswering()
        {
            string typeName = "厨" + tag;
            food a = Dish(FoodType(typeName, true), "庚" + tag, "9", "");
            printerSettins ps = new printerSettins();
            ps.foodtype_items.Add(new printerSettings_item { _itemType = "菜类", _itemName = typeName, _printer = "no_such_printer_" + tag, _printerType = "聚合" });
            Assert.Equal(2, processor.savePrinterSetting(ps));
            List<JsonData> stored = new List<JsonData>();
            processor.getPrinterSetting(ref stored);
            Assert.Contains(stored, r => typeName == r["itemname"].ToString() && "no_such_printer_" + tag == r["printer"].ToString());

            order od = Open(Seat(tag, "K"), 1);
            Add(od, a, null);
            Assert.Equal(2, od.xiadan());
            System.Threading.Thread.Sleep(2000);
            Assert.NotEmpty(server.Request(1114369, "x"));
            Assert.Equal(2, processor.savePrinterSetting(new printerSettins()));
        }

        [Fact]
        public void PrintingToAMissingPrinterReportsFailure()
        {
            printlabel_checks label = new printlabel_checks(new order());
            label.setPrinter("no_such_printer_" + tag);
            Assert.Equal(-1, CommonClass.commonFunction.print(label, false));
        }

        [Fact]
        public void APaidBillsReceiptPrintsWholeOnTheReceiptQueue()
        {
            food a = Dish(FoodType("印" + tag, true), "辛" + tag, "28", "");
            JsonData seat = Seat(tag, "P");
            order od = Open(seat, 1);
            Add(od, a, null);
            Assert.Equal(2, od.xiadan());
            od = order.getOrderByDesktop(seat);
            ReportTests.Pay(od, paytype.CASH, 50);

            // as fr_JieZhang prints it, to the stand-in queue that scripts/test.sh starts; the PDF lands in ~/PDF
            printlabel_checks label = new printlabel_checks(od);
            label.isJiezhang = true;
            label.setPrinter("receipt");
            Assert.Equal(1, CommonClass.commonFunction.print(label, false));
            string dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string text = null;
            for (int i = 0; i < 60 && null == text; i++)
            {
                System.Threading.Thread.Sleep(500);
                foreach (string pdf in System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    string t = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (t.Contains(od._danhao))
                    {
                        text = t;
                    }
                }
            }
            Assert.NotNull(text);
            Assert.Contains("[vendor-site.example]", text);
        }

        [Fact]
        public void TheReceiptsPictureDownloadsAndAFileTheDataDoesNotNameDoesNot()
        {
            // as the WeChat receipt page saves its picture and loads it back
            JsonData wx = new JsonData();
            wx[shouyingtiaoweixin.show_bmp] = "TRUE";
            wx[shouyingtiaoweixin.show_text] = "TRUE";
            wx[shouyingtiaoweixin.weixin_text] = "scan " + tag;
            byte[] picture = System.Text.Encoding.ASCII.GetBytes("picture " + tag);
            Assert.Equal(2, processor.saveShouyingtiaoWeixin("wx" + tag + ".png", picture, wx));
            List<JsonData> saved = new List<JsonData>();
            Assert.True(0 < processor.getShouyingtiaoWeixin(ref saved));
            Assert.Equal(picture, processor.downloadFromServer(saved[0][shouyingtiaoweixin.bmpfilepath].ToString().Trim(), sysInfo.serverip, sysInfo.serverport_download).ToArray());
            Assert.Empty(processor.downloadFromServer(System.IO.Path.Combine(server.Dir, "DC_data.db"), sysInfo.serverip, sysInfo.serverport_download));
        }

        [Fact]
        public void ALabelSizedAfterItsAutoSizedTextKeepsTheSizeAsked()
        {
            CommonClass.myLabel label = new CommonClass.myLabel();
            new System.Windows.Forms.Form().Controls.Add(label);
            label.setText("合计： 3", true);
            label.setWidth(300);
            Assert.Equal(300, label.Width);
            label.setText("合计： 3", true);
            label.setHeight(80);
            Assert.Equal(80, label.Height);
        }

        [Fact]
        public void TableTileTextIsPaddedWithoutHanging()
        {
            Task<string> t = Task.Run(() =>
            {
                using (Bitmap b = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(b))
                {
                    return CommonClass.commonFunction.formatString("4人", 100, " ", -1, true, new Font("宋体", 13, FontStyle.Bold), g);
                }
            });
            Assert.True(t.Wait(10000));
            Assert.StartsWith("4人 ", t.Result);
        }
    }
}
