using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Fast food and refunds: the counter screen's jobs (fr_XiaoShouShouYing, the held
    /// order picker, fr_tuidan) through the terminal's order and processor against the real
    /// server, then the branch a refund rests on.
    /// </summary>
    [Collection("server")]
    public class FastFoodRefundTests
    {
        private readonly ServerFixture server;
        /// <summary>
        /// Six hex characters from a fresh Guid, so the names this run creates don't clash with
        /// rows left on the shared server by earlier runs.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        public FastFoodRefundTests(ServerFixture server)
        {
            this.server = server;
            // NewOrder and the processor read the creating user from these statics, so they are
            // set before any test body runs.
            currentInfo.current_user_id = "1";
            currentInfo.current_user_loginname = "admin";
        }

        /// <summary>A new counter or refund order, joined as createNewOrder joins it.</summary>
        private static order NewOrder(string ordertype)
        {
            order od = new order();
            od._createUserId = currentInfo.current_user_id;
            od._createUserName = currentInfo.current_user_loginname;
            od._customerNum = 1;
            JsonData ol = new JsonData();
            // A return of 2 means success here, as it does for every processor call in these
            // tests. The reply is written into ol, then rebuilt and reloaded so the order carries
            // the desktops that Add reads.
            Assert.Equal(2, "快餐" == ordertype ? processor.modifyOrder_kc(od, "", "", "", "", ref ol) : processor.modifyOrder_td(od, "", "", "", "", ref ol));
            od = new order(ol);
            Assert.True(od.reloadOrder(ordertype));
            return od;
        }

        private static void Add(order od, food fd, string ordertype)
        {
            // The seat comes from the first desktop, which is only filled after reloadOrder in
            // NewOrder.
            Assert.Equal(2, od.addFood(new order_fooditem(od._danhao, od.desktops[0]["seatId"].ToString(), new order_fooditem(fd), 1, null), ordertype));
        }

        /// <summary>Cash typed against the amount due, as the counter screen's cash box does.</summary>
        private static void PayCash(order od, decimal cash)
        {
            // The amount due is reset to the total before cash is added. Change is worked out
            // before the amount actually paid, as the cash box does it.
            od._totalMoney_needpay = od._totalMoney;
            od.payitems.Add(new payitem { type = paytype.CASH, money = cash });
            od.refreshZhaoning();
            od.refreshShishou();
        }

        private static JsonData Saved(string danhao, string ordertype)
        {
            List<JsonData> rows = new List<JsonData>();
            // Exactly one saved row is expected for an order number.
            Assert.Equal(1, processor.getOrdersByOrderId(danhao, ordertype, ref rows));
            return rows[0];
        }

        private static List<string> Held()
        {
            DataTable dt = new DataTable();
            // Held orders are the counter orders whose state is 暂存.
            processor.getOrders_kc("暂存", ref dt);
            List<string> danhaos = new List<string>();
            foreach (DataRow r in dt.Rows)
            {
                danhaos.Add(r["danhao"].ToString());
            }
            return danhaos;
        }

        [Fact]
        public void CounterSaleOfTwoDishesPaidInCash()
        {
            string type = TableServiceTests.FoodType("快" + tag, true);
            food a = TableServiceTests.Dish(type, "面" + tag, "28", "");
            food b = TableServiceTests.Dish(type, "汤" + tag, "2", "");

            order od = NewOrder("快餐");
            // Counter order numbers start with K. Refund numbers start with T.
            Assert.StartsWith("K", od._danhao);
            Add(od, a, "快餐");
            Add(od, b, "快餐");
            PayCash(od, 50);
            // 28 + 2 = 30 due, and 50 - 30 = 20 change.
            Assert.Equal(20m, od._money_change);
            Assert.Equal(2, od.jiezhang("快餐"));

            JsonData saved = Saved(od._danhao, "快餐");
            Assert.Equal("已清台", saved["danState"].ToString());
            Assert.Equal(30m, decimal.Parse(saved["totalMoney_needpay"].ToString()));
            Assert.Equal(50m, decimal.Parse(saved["totalMoney_shishou"].ToString()));
            Assert.Equal(20m, decimal.Parse(saved["money_change"].ToString()));
            List<JsonData> foods = new List<JsonData>();
            Assert.Equal(2, processor.getFoodsByOrderId(od._danhao, ref foods));
            Assert.True(foods.TrueForAll(f => "已结账" == f["printState"].ToString()));
        }

        [Fact]
        public void HoldAnOrderSellAnotherThenRecallAndPayTheHeldOne()
        {
            food a = TableServiceTests.Dish(TableServiceTests.FoodType("存" + tag, true), "粉" + tag, "15", "");
            order held = NewOrder("快餐");
            Add(held, a, "快餐");
            // The same dish added twice stays one line with count 2, so the recalled order shows
            // fooditems[0]._count == 2 and a total of 30.
            Add(held, a, "快餐");
            Assert.Equal(2, held.zhanchun());
            Assert.Contains(held._danhao, Held());

            order other = NewOrder("快餐");
            Add(other, a, "快餐");
            PayCash(other, 15);
            Assert.Equal(2, other.jiezhang("快餐"));

            // as sub_SelectZhanChun_kc: the number, then reloadOrder in 快餐 mode
            order back = new order();
            // Only the number is set. reloadOrder fills everything else from the server.
            back._danhao = held._danhao;
            Assert.True(back.reloadOrder("快餐"));
            Assert.Equal(30m, back._totalMoney);
            Assert.Equal(2m, back.fooditems[0]._count);
            Assert.Equal("暂存", back.fooditems[0]._state);
            PayCash(back, 50);
            Assert.Equal(2, back.jiezhang("快餐"));

            Assert.Equal("已清台", Saved(held._danhao, "快餐")["danState"].ToString());
            // 15 × 2 = 30 due, and 50 - 30 = 20 change.
            Assert.Equal(20m, decimal.Parse(Saved(held._danhao, "快餐")["money_change"].ToString()));
            Assert.DoesNotContain(held._danhao, Held());
        }

        [Fact]
        public void RefundOfAPaidBillIsSavedAgainstTheOriginalNumber()
        {
            food a = TableServiceTests.Dish(TableServiceTests.FoodType("退" + tag, true), "饼" + tag, "28", "");
            order sale = NewOrder("快餐");
            Add(sale, a, "快餐");
            PayCash(sale, 28);
            Assert.Equal(2, sale.jiezhang("快餐"));

            // as fr_tuidan: the returned dish, the original number, the amount paid back, a note
            order refund = NewOrder("退单");
            Assert.StartsWith("T", refund._danhao);
            Add(refund, a, "退单");
            // A refund carries no pay items. The amount paid back is set directly as the amount
            // due.
            refund._totalMoney_needpay = 28;
            refund._olddanhao = sale._danhao;
            refund._endNote = "too salty";
            Assert.Equal(2, refund.jiezhang("退单"));

            JsonData saved = Saved(refund._danhao, "退单");
            Assert.Equal("已清台", saved["danState"].ToString());
            Assert.Equal(sale._danhao, saved["olddanhao"].ToString());
            Assert.Equal(28m, decimal.Parse(saved["totalMoney_needpay"].ToString()));
            Assert.Equal("too salty", saved["endNote"].ToString());
        }

        [Fact]
        public void ReturningADishWithAReasonLowersTheBillAndWritesTheReturnReportRow()
        {
            string reason = "理由" + tag;
            Assert.Equal(2, processor.addTuicailiyou(reason));
            food a = TableServiceTests.Dish(TableServiceTests.FoodType("返" + tag, true), "虾" + tag, "30", "");
            JsonData seat = TableServiceTests.Seat(tag, "T");
            order od = TableServiceTests.Open(seat, 2);
            TableServiceTests.Add(od, a, null);
            TableServiceTests.Add(od, a, null);
            Assert.Equal(2, od.xiadan());
            // The order is re-read after sending to the kitchen, so its food lines are the saved
            // ones.
            od = order.getOrderByDesktop(seat);

            // as tuiFood in the ordering screens: a copy with the reason and the count picked
            order_fooditem back = new order_fooditem(od.fooditems[0]);
            back._tuicailiyou_name = reason;
            back._count = 1;
            Assert.Equal(2, od.tuiFood(back));

            od = order.getOrderByDesktop(seat);
            // 2 × 30 = 60 before. Returning one leaves 30.
            Assert.Equal(30m, od._totalMoney);
            Assert.Equal(1m, od.fooditems[0]._count);
            DataTable rows = new DataTable();
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            // The report is queried for today's date only, filtered to this order's number.
            Assert.Equal(1, processor.report_tuicai(day + " 00:00:00", day + " 23:59:59", "danhao", od._danhao, "明细", "0", "50", ref rows));
            Assert.Equal(reason, rows.Rows[0]["tuicailiyou_name"].ToString());
            Assert.Equal("虾" + tag, rows.Rows[0]["sjcpName"].ToString());
            Assert.Equal("1", rows.Rows[0]["amount"].ToString());
        }

        [Fact]
        public void AReturnOfMoreThanWasOrderedIsRefusedByTheReasonDialog()
        {
            string reason = "多退" + tag;
            Assert.Equal(2, processor.addTuicailiyou(reason));
            // The 2 is the count a return is checked against: 3 is refused and 1 is accepted.
            diandan_tuicailiyou_v2 dlg = new diandan_tuicailiyou_v2(2);
            Type t = typeof(diandan_tuicailiyou_v2);
            BindingFlags nonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
            // Private members are reached by name, so renaming them in the dialog breaks this test
            // only at run time.
            TextBox count = (TextBox)t.GetField("tb_fensu", nonPublic).GetValue(dlg);
            List<Control> reasons = (List<Control>)t.GetField("liyou_btns", nonPublic).GetValue(dlg);
            MethodInfo ok = t.GetMethod("btn_ok_Click", nonPublic);

            decimal afterRefusal = -1;
            bool refusalShown = false;
            bool started = false;
            // load_dlg blocks while the dialog is modal. The timer's Tick runs on the UI thread
            // inside that modal loop, so the clicks happen while the dialog is up.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The refusal message runs its own message loop inside the OK click, so later
                // ticks would re-enter. This guard makes the script run once.
                if (started)
                {
                    return;
                }
                started = true;
                t.GetMethod("liyou_Click", nonPublic).Invoke(dlg, new object[] { reasons.Find(c => reason == c.Text), EventArgs.Empty });
                count.Text = "3";
                // the refusal is a message box shown inside the OK click; it is closed from here
                new System.Threading.Thread(() =>
                {
                    for (int i = 0; i < 50 && !refusalShown; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (!(f is dlg_TMPL2) || 49 == i)
                            {
                                refusalShown = !(f is dlg_TMPL2);
                                f.BeginInvoke((MethodInvoker)f.Close);
                            }
                        }
                    }
                }).Start();
                ok.Invoke(dlg, new object[] { null, EventArgs.Empty });
                // After a refusal, result_fensu is still 0.
                afterRefusal = dlg.result_fensu;
                count.Text = "1";
                // This OK, with an allowed count, closes the dialog and ends load_dlg.
                ok.Invoke(dlg, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            int result = dlg_TMPL2.load_dlg(null, dlg, "退菜理由");
            // The timer is stopped only after the dialog has closed.
            timer.Stop();

            Assert.True(refusalShown);
            Assert.Equal(0m, afterRefusal);
            Assert.Equal(1, result);
            Assert.Equal(1m, dlg.result_fensu);
            Assert.Equal(reason, dlg.liyou);
        }
    }
}
