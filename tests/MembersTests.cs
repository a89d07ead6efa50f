using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Members: member types, members with cards, top-up, spending records and paying a
    /// table's bill by card, through the terminal's processor and classes against the real server.
    /// </summary>
    [Collection("server")]
    public class MembersTests
    {
        /// <summary>
        /// Seeded from the clock so that numbers rarely repeat across runs against the same
        /// database. It is static, so every test in the class draws from one sequence.
        /// </summary>
        private static int serial = (int)(DateTime.Now.Ticks % 100000);

        public MembersTests(ServerFixture server)
        {
            currentInfo.current_user_id = "1";
            currentInfo.current_user_loginname = "admin";
        }

        private static string Unique()
        {
            // Five digits with leading zeros, for example 00042. Past 99999 it grows to six.
            return (++serial).ToString("00000");
        }

        /// <summary>
        /// A member type as huiyuanleixing_modify saves it; its typeid.
        /// </summary>
        private static string AddType(string name, string zhekou, bool hasMoney)
        {
            JsonData t = new JsonData();
            t[huiyuantype.paixuid] = "1";
            t[huiyuantype.typename] = name;
            t[huiyuantype.chushijifen] = "0";
            t[huiyuantype.xiaofeijinger] = "0";
            t[huiyuantype.xiaofeijifen] = "0";
            t[huiyuantype.zhekou] = zhekou;
            // The flag is stored as TRUE or FALSE.
            t[huiyuantype.flag_hasmoney] = hasMoney.ToString().ToUpper();
            t[huiyuantype.chushijinger] = "0";
            t[huiyuantype.touzhierdu] = "0";
            Assert.Equal(2, processor.addHuiyuanleixing(t));
            List<JsonData> types = new List<JsonData>();
            processor.getHuiyuanleixing("", ref types);
            // Single throws when the name is missing or duplicated. Names carry a unique suffix,
            // so exactly one is expected.
            return types.Single(x => name == x[huiyuantype.typename].ToString())[huiyuantype.typeid].ToString();
        }

        /// <summary>
        /// A member with a new card, as huiyuan_modify adds one; the result of the add.
        /// </summary>
        private static int AddMember(string name, string tel, string kahao, string typeid, string zhekou)
        {
            // Returns the processor's code: 2 when added, 3 when refused, as with a phone number
            // already in use.
            return processor.addHuiyuan(huiyuan.create("1", "", kahao, tel, "", name, "", "2000-01-01", "", "", "", "", "", "", typeid, zhekou, "0", "0", "0", huiyuanka.STATE_NOMORL, ""));
        }

        private static JsonData Card(string kahao)
        {
            List<JsonData> cards = new List<JsonData>();
            Assert.Equal(1, processor.getHuiyuanka(kahao, ref cards));
            return cards[0];
        }

        /// <summary>
        /// A top-up as the congzhi dialog writes it.
        /// </summary>
        private static void TopUp(string kahao, int amount)
        {
            JsonData card = Card(kahao);
            // The new balance is the current one plus the top-up, for example 0 + 200 = 200.00,
            // then 200 + 50 = 250.00. The card row is given the same balance as the record.
            decimal jinger = decimal.Parse(card["jinger"].ToString()) + amount;
            JsonData values = new JsonData();
            values["congzhi"] = amount.ToString();
            values["kahao"] = kahao;
            values["yuer"] = jinger.ToString("0.00");
            values["danhao"] = "";
            values["note"] = "";
            values["xiaofei"] = "";
            card["jinger"] = jinger.ToString("0.00");
            Assert.Equal(2, processor.addHY_moneyrecode(huiyuancongzhixiaofei.getValues(values), card));
        }

        private static List<DataRow> Records(string kahao)
        {
            DataTable dt = new DataTable();
            // Text bounds from all zeros to all nines cover every recorded time.
            processor.getHY_moneyrecode("", "0000-00-00 00:00:00", "9999-99-99 99:99:99", "kahao", kahao, "0", "100", ref dt);
            return dt.Select().ToList();
        }

        /// <summary>
        /// A category (discountable or not) with one dish at the given price; the dish.
        /// </summary>
        private static food AddDish(string name, decimal price, bool discountable)
        {
            Assert.Equal(2, processor.addFoodType(foodtype.create("", "m" + name, "类" + name, "0", "1", discountable, "")));
            List<JsonData> types = new List<JsonData>();
            processor.getFoodType("", "", "", ref types);
            // The category is found by its unique name to get its id.
            string typeId = types.Single(t => "类" + name == t["sjclName"].ToString())["sjclId"].ToString();
            food dish = new food { _bianhao = "m" + name, _foodname = name, _price = price, _danwei = "份", _foodtypeid = typeId, _brevityCode = "", _foodstate = "正常", _required = "", _foodjieshao = "", _foodimage = "" };
            Assert.Equal(2, processor.addFood(dish));
            List<JsonData> foods = new List<JsonData>();
            processor.getFood(typeId, "", "", "", "", ref foods);
            // The category is new, so it holds exactly this one dish.
            return new food(foods.Single());
        }

        /// <summary>
        /// A table opened as sub_kaitairenshu_v2 opens it, with the dishes added and sent to the
        /// kitchen as fr_DianCai does; the order as the checkout window gets it.
        /// </summary>
        private static order OrderAtNewTable(params food[] dishes)
        {
            string n = Unique();
            Assert.Equal(2, processor.addArea("m区" + n, "正常"));
            List<JsonData> areas = new List<JsonData>();
            processor.getArea(ref areas);
            string areaId = areas.Single(a => "m区" + n == a["areaName"].ToString())["areaId"].ToString();
            Assert.Equal(2, processor.addDesktop(desktop.create("", areaId, "m区" + n, "m" + n, "m桌" + n, "", "4", desktop.WORKSTATE_EMPTY, desktop.STATE_USE, "")));
            List<JsonData> desks = new List<JsonData>();
            processor.getDesktops("", "m桌" + n, "", "", ref desks);
            JsonData desk = desks.Single();

            order opened = new order();
            opened.desktops.Add(desk);
            opened._createUserId = "1";
            opened._createUserName = "admin";
            opened._customerNum = 2;
            // Opening the table creates the order on the server. It is then fetched back by
            // desktop.
            Assert.Equal(2, processor.openDesktop(opened, "营业"));
            order od = order.getOrderByDesktop(desk);
            foreach (food dish in dishes)
            {
                Assert.Equal(2, od.addFood(new order_fooditem(od._danhao, desk["seatId"].ToString(), new order_fooditem(dish), 1, new List<JsonData>()), ""));
            }
            Assert.Equal(2, od.xiadan());
            // The order is re-read after sending to the kitchen, as the checkout window would load
            // it.
            return order.getOrderByDesktop(desk);
        }

        private static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // This lets queued UI messages run while waiting, so pages can finish loading.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void ClickMenu(Control container, string title)
        {
            Control btn = container.Controls.Find(title, true).First();
            // OnClick raises Click for any control type, not only buttons.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(btn, new object[] { EventArgs.Empty });
            Pump(1500);
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                // Depth-first: each child is followed by all of its own descendants.
                foreach (Control d in Descendants(child))
                {
                    yield return d;
                }
            }
        }

        [Fact]
        public void MembersEntryOpensTheMemberPagesAndTheTypeList()
        {
            string name = "页" + Unique();
            AddType(name, "95", false);
            using (Form host = new Form())
            {
                host.Size = new Size(1200, 800);
                sub_HuiYuan members = new sub_HuiYuan();
                members.Dock = DockStyle.Fill;
                host.Controls.Add(members);
                // The host is shown before loadControls, so the pages are created under a visible
                // form.
                host.Show();
                members.loadControls();
                Pump(1500);
                // The member page is the one shown on entry.
                Assert.Single(Descendants(members).OfType<sub_HuiYuan_huiyuan>());

                ClickMenu(members, "会员类型");
                DataGridView grid = Descendants(members).OfType<sub_HuiYuan_huiyuanleixing>().Single().Controls.OfType<DataGridView>().Single();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => name == r.Cells[huiyuantype.typename].Value.ToString() && "95" == r.Cells[huiyuantype.zhekou].Value.ToString());

                ClickMenu(members, "会员卡");
                Assert.Single(Descendants(members).OfType<sub_HuiYuan_HuiYuanKa>());
                ClickMenu(members, "充值");
                Assert.Single(Descendants(members).OfType<sub_HuiYuan_Congzhi>());
                ClickMenu(members, "消费明细");
                Assert.Single(Descendants(members).OfType<sub_HuiYuan_XiaoFeiMingXi>());
                host.Close();
            }
        }

        [Fact]
        public void MemberWithCardIsFoundByCardNumberAndCanBeModified()
        {
            string n = Unique();
            string typeid = AddType("会员型" + n, "88", true);
            Assert.Equal(2, AddMember("张" + n, "139000" + n, "71" + n, typeid, "88"));

            List<JsonData> found = new List<JsonData>();
            Assert.Equal(1, processor.getHuiyuan("", "", "71" + n, ref found));
            Assert.Equal("张" + n, found[0]["name"].ToString());
            Assert.Equal("会员型" + n, found[0]["typename"].ToString());
            Assert.Equal("88", found[0]["zhekou"].ToString());

            //as sub_HuiYuan_huiyuan hands the row to huiyuan_modify, and huiyuan_modify saves it
            JsonData member = found[0];
            member["name"] = "李" + n;
            Assert.Equal(2, processor.modifyHuiyuan(member));
            Assert.Equal(1, processor.getHuiyuan("", "", "71" + n, ref found));
            Assert.Equal("李" + n, found[0]["name"].ToString());
            Assert.Equal(typeid, Card("71" + n)["typeid"].ToString());
        }

        [Fact]
        public void TopUpRaisesTheBalanceAndIsListedAsATopUp()
        {
            string n = Unique();
            string typeid = AddType("充值型" + n, "100", true);
            Assert.Equal(2, AddMember("充" + n, "139100" + n, "72" + n, typeid, "100"));

            TopUp("72" + n, 200);
            TopUp("72" + n, 50);

            // 200 + 50 = 250.
            Assert.Equal(250m, huiyuanka.getJinger(Card("72" + n)));
            List<DataRow> records = Records("72" + n);
            // Sorted as text, "200.00" comes before "250.00".
            Assert.Equal(new[] { "200.00", "250.00" }, records.Select(r => r["yuer"].ToString()).OrderBy(y => y));
            // Top-up rows leave the spending amount empty.
            Assert.All(records, r => Assert.Equal("", r["xiaofei"].ToString()));
        }

        [Fact]
        public void CardPaymentAtCheckoutTakesTheDiscountedBillFromTheBalance()
        {
            string n = Unique();
            string typeid = AddType("金卡" + n, "90", true);
            Assert.Equal(2, AddMember("付" + n, "139200" + n, "73" + n, typeid, "90"));
            TopUp("73" + n, 200);
            order od = OrderAtNewTable(AddDish("鱼" + n, 50m, true));

            //as fr_JieZhang does with the card number typed in and the card paying the whole bill
            od.huiyuan_js = Card("73" + n);
            od._totalMoney_needpay = od._totalMoney;
            // A card discount of 90 gives 50 × 90% = 45 due.
            od.setZheKou(int.Parse(od.huiyuan_js["zhekou"].ToString()));
            od.refreshNeedpayByZheKou();
            Assert.Equal(45m, od._totalMoney_needpay);
            od.payitems.Add(new payitem { type = paytype.HUIYUANKA, money = od._totalMoney_needpay });
            od.refreshZhaoning();
            JsonData spend = new JsonData();
            spend["congzhi"] = "";
            spend["kahao"] = "73" + n;
            // 200 - 45 = 155.00 left on the card.
            spend["yuer"] = (huiyuanka.getJinger(od.huiyuan_js) - 45m).ToString("0.00");
            spend["danhao"] = od._danhao;
            spend["note"] = "会员卡消费";
            spend["xiaofei"] = "45.00";
            // Settling with a spending record takes the amount from the card's balance.
            Assert.Equal(2, od.jiezhang("", spend));

            Assert.Equal(155m, huiyuanka.getJinger(Card("73" + n)));
            List<DataRow> records = Records("73" + n);
            // The top-up amount is stored as it was passed, "200", with no decimals.
            Assert.Contains(records, r => "200" == r["congzhi"].ToString() && "200.00" == r["yuer"].ToString());
            Assert.Contains(records, r => "45.00" == r["xiaofei"].ToString() && "155.00" == r["yuer"].ToString() && od._danhao == r["danhao"].ToString());
        }

        [Fact]
        public void CardInUseNamesItsHolderAndASecondMemberWithTheSamePhoneIsRefused()
        {
            string n = Unique();
            string typeid = AddType("占用型" + n, "100", true);
            Assert.Equal(2, AddMember("甲" + n, "139300" + n, "74" + n, typeid, "100"));

            //huiyuan_modify looks the typed card number up among members and shows the holder in huiyuankainfo
            List<JsonData> holders = new List<JsonData>();
            Assert.Equal(1, processor.getHuiyuan("", "", "74" + n, ref holders));
            Assert.Equal("甲" + n, holders[0]["name"].ToString());
            // 0 means no member holds that card number.
            Assert.Equal(0, processor.getHuiyuan("", "", "75" + n, ref holders));

            // A second member with the same phone returns 3, and the card is not created either.
            Assert.Equal(3, AddMember("乙" + n, "139300" + n, "75" + n, typeid, "100"));
            Assert.Equal(0, processor.getHuiyuanka("75" + n, ref holders));
        }

        [Fact]
        public void TypeNamesAreUniqueAndATypeWithCardsIsNotDeleted()
        {
            string n = Unique();
            string used = AddType("在用型" + n, "100", true);
            Assert.Equal(2, AddMember("丙" + n, "139400" + n, "76" + n, used, "100"));
            string unused = AddType("空闲型" + n, "100", false);

            JsonData dup = new JsonData();
            dup[huiyuantype.paixuid] = "1";
            dup[huiyuantype.typename] = "在用型" + n;
            dup[huiyuantype.chushijifen] = "0";
            dup[huiyuantype.xiaofeijinger] = "0";
            dup[huiyuantype.xiaofeijifen] = "0";
            dup[huiyuantype.zhekou] = "80";
            dup[huiyuantype.flag_hasmoney] = "FALSE";
            dup[huiyuantype.chushijinger] = "0";
            dup[huiyuantype.touzhierdu] = "0";
            // A type name already in use returns 3.
            Assert.Equal(3, processor.addHuiyuanleixing(dup));

            // A type that still has a member card is not deleted.
            Assert.NotEqual(2, processor.delHuiyuanleixing(used));
            Assert.Equal(2, processor.delHuiyuanleixing(unused));
            List<JsonData> types = new List<JsonData>();
            processor.getHuiyuanleixing("", ref types);
            Assert.Contains(types, t => used == t[huiyuantype.typeid].ToString());
            Assert.DoesNotContain(types, t => unused == t[huiyuantype.typeid].ToString());
        }

        [Fact]
        public void CardDiscountLeavesDishesOfNonDiscountableCategoriesAtFullPrice()
        {
            string n = Unique();
            order od = OrderAtNewTable(AddDish("虾" + n, 50m, true), AddDish("酒" + n, 20m, false));

            od._totalMoney_needpay = od._totalMoney;
            od.setZheKou(80);
            od.refreshNeedpayByZheKou();

            // 50 × 80% = 40 for the discountable dish, plus 20 at full price, gives 60.
            Assert.Equal(60m, od._totalMoney_needpay);
            // Ordered by price, the 50 dish carries 80 and the non-discountable 20 dish carries
            // 100.
            Assert.Equal(new[] { 80, 100 }, od.fooditems.OrderByDescending(f => f._price).Select(f => (int)f._discountprice));
        }

        [Fact]
        public void DishOptionsTextGivesOneOptionPerEntryAndNoneForAnEmptyList()
        {
            order_fooditem plain = new order_fooditem();
            // Round-tripping an empty option list gives no options.
            plain.setFdBxxItem(plain.getFdBxxItem());
            Assert.Empty(plain._fdBxxItem);

            JsonData option = new JsonData();
            option["sjcpId"] = "1";
            option["optionType"] = "口味";
            option["optionName"] = "微辣";
            option["price"] = "0";
            option["defaultSet"] = false;
            order_fooditem spicy = new order_fooditem();
            // The same option given twice stays as two entries.
            spicy.setFdBxxItem(new List<JsonData> { option, option });
            order_fooditem back = new order_fooditem();
            back.setFdBxxItem(spicy.getFdBxxItem());
            Assert.Equal(new[] { "微辣", "微辣" }, back._fdBxxItem.Select(o => o._opname));
        }

        [Fact]
        public void TableTileTextPaddedOnTheRightEnds()
        {
            using (Bitmap bmp = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("宋体", 14))
            {
                string text = null;
                // Padding runs on its own background thread with a 10 s join. A call that never
                // returns then fails the test and does not keep the process alive.
                Thread padding = new Thread(() => text = commonFunction.formatString("4人", 200, " ", -1, true, font, g));
                padding.IsBackground = true;
                padding.Start();
                Assert.True(padding.Join(10000));
                Assert.StartsWith("4人", text);
                // The padded text must fit within the 200 width it was given.
                Assert.True(commonFunction.widthForString(text, font, g) <= 200);
            }
        }
    }
}
