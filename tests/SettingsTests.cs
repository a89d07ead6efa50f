using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// The settings: dishes and categories, areas and tables, roles, users and rights,
    /// return reasons, service charge and business-day start, each saved through the terminal's
    /// processor against the real server and read back as the settings pages read it.
    /// </summary>
    [Collection("server")]
    public class SettingsTests
    {
        private static readonly Random rnd = new Random();
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own suffix, and names never
        /// clash with other tests on the shared server.
        /// </summary>
        private readonly string u = Guid.NewGuid().ToString("N").Substring(0, 6);

        public SettingsTests(ServerFixture server)
        {
        }

        private static string code()
        {
            // Random is not thread-safe, so it is locked. Codes fall from 10000 to 99998, and two
            // calls can still return the same one.
            lock (rnd)
            {
                return rnd.Next(10000, 99999).ToString();
            }
        }

        private static string categoryId(string name)
        {
            List<JsonData> lst = new List<JsonData>();
            processor.getFoodType("", "", ref lst);
            return lst.Single(t => name == t[foodtype.sjclName].ToString())[foodtype.sjclId].ToString();
        }

        private static string addCategory(string name, string parentId)
        {
            // A category with a parent is layer "2", one without is layer "1".
            string layer = 0 < parentId.Length ? "2" : "1";
            Assert.Equal(2, processor.addFoodType(foodtype.create("", code(), name, parentId, layer, false, "")));
            return categoryId(name);
        }

        private static food dish(string name, string categoryId, string required)
        {
            food fd = new food();
            fd._bianhao = code();
            fd._foodname = name;
            fd._price = 28;
            fd._danwei = "份";
            fd._foodtypeid = categoryId;
            fd._brevityCode = name;
            fd._required = required;
            return fd;
        }

        private static string areaId(string name)
        {
            List<JsonData> lst = new List<JsonData>();
            processor.getArea(ref lst);
            return lst.Single(a => name == a[area.areaName].ToString())[area.areaId].ToString();
        }

        private static JsonData table(string areaId, string areaName, string name)
        {
            return desktop.create("", areaId, areaName, code(), name, "", "4", desktop.WORKSTATE_EMPTY, desktop.STATE_USE, "");
        }

        [Fact]
        public void DishWithItsRequiredOptionsIsReadBackUnderItsSubCategory()
        {
            string sub = addCategory("sub" + u, addCategory("cat" + u, ""));
            // Each option is [type, name, price, default]. The price may be left empty, as for 微辣.
            Assert.Equal(2, processor.addFood(dish("dish" + u, sub, "[[份量,大份,35,True],[口味,微辣,,False]]")));

            List<JsonData> foods = new List<JsonData>();
            Assert.Equal(1, processor.getFood("", "", "dish" + u, "", "", ref foods));
            Assert.Equal("sub" + u, foods[0][food.foodTypeName].ToString());
            Assert.Equal("28", foods[0][food.foodPrice].ToString());

            food fd = new food();
            List<JsonData> options = new List<JsonData>();
            Assert.Equal(2, processor.getFoodBiXuanXiang(foods[0][food.sjcpId].ToString(), ref options));
            fd.setBxx(options);
            foodBiXuanXiang big = fd.bxx_items.Single(o => foodBiXuanXiang.TYPE_FENLIANG == o._optype);
            Assert.Equal("大份", big._opname);
            // The price comes from the option, not from the dish's 28.
            Assert.Equal(35m, big._opprice);
            Assert.True(big._opdefault);
            Assert.Equal("微辣", fd.bxx_items.Single(o => foodBiXuanXiang.TYPE_KOUWEI == o._optype)._opname);
        }

        [Fact]
        public void TwoTablesAreReadBackInTheirArea()
        {
            Assert.Equal(2, processor.addArea("area" + u, area.STATE_USE));
            string id = areaId("area" + u);
            Assert.Equal(2, processor.addDesktop(table(id, "area" + u, "t1" + u)));
            Assert.Equal(2, processor.addDesktop(table(id, "area" + u, "t2" + u)));

            DataTable dt = new DataTable();
            Assert.Equal(2, processor.getDesktopsByArea(id, "", ref dt));
            // The names are sorted because the area's row order is not asserted.
            Assert.Equal(new[] { "t1" + u, "t2" + u }, dt.Rows.Cast<DataRow>().Select(r => r[desktop.seatName].ToString()).OrderBy(n => n));
            // New tables are read back in WORKSTATE_EMPTY.
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(desktop.WORKSTATE_EMPTY, r[desktop.workState].ToString()));
        }

        [Fact]
        public void UserHoldsTheRightsOfItsRoleAndNoOthers()
        {
            Assert.Equal(2, processor.addUserType("role" + u, "正常"));
            List<JsonData> roles = new List<JsonData>();
            processor.getUserTypes("", ref roles);
            JsonData role = roles.Single(r => "role" + u == r[usertype.groupName].ToString());
            string gid = role[usertype.groupID].ToString();
            JsonData right = new JsonData();
            // Only right 3 is granted to the role, so right 6 stays out below.
            right[right_group.right_id] = "3";
            right[right_group.groupid] = gid;
            Assert.Equal(2, processor.saveRightsByType_V2(gid, new List<JsonData> { right }));

            Assert.Equal(2, processor.addUser(user.create_v2("user" + u, "1", user.STATE_USE_TEXT, "", "", "", "", "", new List<JsonData> { role })));
            DataTable users = new DataTable();
            processor.getUsers_v2(ref users);
            string uid = users.Rows.Cast<DataRow>().Single(r => "user" + u == r[user.loginName].ToString())[user.userId].ToString();

            List<JsonData> own = new List<JsonData>();
            // The count of roles is returned; the user holds exactly the one it was given.
            Assert.Equal(1, processor.getUserTypes(uid, ref own));
            Assert.Equal(gid, own[0][usertype.groupID].ToString());
            // The checks the ordering screens make before opening a table (3) or returning a dish (6).
            Assert.True(sub_SheZhi_right.hasRight_user(uid, "3"));
            Assert.False(sub_SheZhi_right.hasRight_user(uid, "6"));
            Assert.True(sub_SheZhi_right.hasRight_user("1", "6"));
            // The main window's checks: 预订 needs 3, 设置 needs 15, which only admin's role holds.
            Assert.True(sub_SheZhi_right.hasRight_user(uid, fr_Main.menuRights["预订"]));
            Assert.False(sub_SheZhi_right.hasRight_user(uid, fr_Main.menuRights["设置"]));
            Assert.True(sub_SheZhi_right.hasRight_user("1", fr_Main.menuRights["设置"]));
        }

        [Fact]
        public void ReturnReasonIsReadBackModifiedAndDeleted()
        {
            Assert.Equal(2, processor.addTuicailiyou("reason" + u));
            DataTable dt = new DataTable();
            processor.getTuicailiyou(ref dt);
            string id = dt.Rows.Cast<DataRow>().Single(r => "reason" + u == r[tuicailiyou.tuicailiyou_name].ToString())[tuicailiyou.tuicailiyou_id].ToString();

            Assert.Equal(2, processor.modifyTuicailiyou(id, "reason2" + u));
            Assert.Equal(2, processor.delTuicailiyou(id));
            processor.getTuicailiyou(ref dt);
            // Matching on the suffix covers both the first name and the modified one.
            Assert.DoesNotContain(dt.Rows.Cast<DataRow>(), r => r[tuicailiyou.tuicailiyou_name].ToString().EndsWith(u));
        }

        [Fact]
        public void ServiceChargeAndBusinessDayStartAreReadBack()
        {
            string id = addCategory("fee" + u, "");
            JsonData rule = fuwufei.create(id, "fee" + u, "", "1");
            rule[fuwufei.fuwufei_starttime] = "11:00";
            rule[fuwufei.fuwufei_endtime] = "14:00";
            rule[fuwufei.fuwufei_baifenbi] = "10";
            Assert.Equal(2, processor.saveFuwufeiSetting(new List<JsonData> { rule }));
            Assert.Equal(2, processor.saveWorkDayBeginTime("06:30"));

            List<JsonData> rules = new List<JsonData>();
            Assert.Equal(1, processor.getFuwufeiSetting(ref rules));
            JsonData saved = fuwufei.find(rules, id);
            Assert.Equal("11:00", saved[fuwufei.fuwufei_starttime].ToString());
            Assert.Equal("14:00", saved[fuwufei.fuwufei_endtime].ToString());
            Assert.Equal("10", saved[fuwufei.fuwufei_baifenbi].ToString());
            JsonData time = new JsonData();
            Assert.Equal(2, processor.getWorkDayBeginTime(ref time));
            Assert.Equal("06:30", time[workdaybegintime.begintime].ToString());
        }

        [Fact]
        public void DuplicateNamesAreRefused()
        {
            string cat = addCategory("dup" + u, "");
            // 3 means refused as a duplicate. A new code with the same name is still refused, so
            // the name alone is enough.
            Assert.Equal(3, processor.addFoodType(foodtype.create("", code(), "dup" + u, "", "1", false, "")));
            food fd = dish("dupdish" + u, cat, "0");
            Assert.Equal(2, processor.addFood(fd));
            // Only the code changes here, so the refusal rests on the dish name.
            fd._bianhao = code();
            Assert.Equal(3, processor.addFood(fd));

            Assert.Equal(2, processor.addArea("duparea" + u, area.STATE_USE));
            Assert.Equal(3, processor.addArea("duparea" + u, area.STATE_USE));
            JsonData t = table(areaId("duparea" + u), "duparea" + u, "duptable" + u);
            Assert.Equal(2, processor.addDesktop(t));
            // Only the name changes here, and the table is still refused.
            t[desktop.seatName] = "other" + u;
            Assert.Equal(3, processor.addDesktop(t));

            Assert.Equal(2, processor.addUserType("duprole" + u, "正常"));
            Assert.Equal(3, processor.addUserType("duprole" + u, "正常"));
            Assert.Equal(2, processor.addTuicailiyou("dupreason" + u));
            Assert.Equal(3, processor.addTuicailiyou("dupreason" + u));
            Assert.Equal(2, processor.addTeshuyaoqiu("duprequest" + u));
            Assert.Equal(3, processor.addTeshuyaoqiu("duprequest" + u));
        }

        [Fact]
        public void CategoryGoesOnlyAfterItsSubCategoriesAndTheirDishes()
        {
            string top = addCategory("deltop" + u, "");
            string sub = addCategory("delsub" + u, top);
            Assert.Equal(2, processor.addFood(dish("deldish" + u, sub, "0")));

            // The steps the dish page takes on delete: the category itself ("0") is refused while
            // it has sub-categories, the sub-categories ("1") while dishes remain under them.
            Assert.Equal(3, processor.delFoodType(top, "0"));
            // 4 means dishes remain under the sub-categories.
            Assert.Equal(4, processor.delFoodType(top, "1"));
            // This removes the dishes found through top, which lets the sub-categories go next.
            Assert.Equal(2, processor.delFood("", top));
            Assert.Equal(2, processor.delFoodType(top, "1"));
            Assert.Equal(2, processor.delFoodType(top, "0"));

            List<JsonData> lst = new List<JsonData>();
            processor.getFoodType("", "", ref lst);
            Assert.DoesNotContain(lst, t => t[foodtype.sjclName].ToString().EndsWith(u));
        }

        [Fact]
        public void AreaGoesOnlyAfterItsTables()
        {
            Assert.Equal(2, processor.addArea("delarea" + u, area.STATE_USE));
            string id = areaId("delarea" + u);
            Assert.Equal(2, processor.addDesktop(table(id, "delarea" + u, "deltable" + u)));

            // 3 means the area still holds tables.
            Assert.Equal(3, processor.delArea(id));
            Assert.Equal(2, processor.delDesktop("", id));
            Assert.Equal(2, processor.delArea(id));
            List<JsonData> lst = new List<JsonData>();
            processor.getArea(ref lst);
            Assert.DoesNotContain(lst, a => id == a[area.areaId].ToString());
        }
    }
}
