using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using CommonClass;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Reservations: recorded, listed, marked arrived and the time window saved, through
    /// the terminal's processor against the real server.
    /// </summary>
    [Collection("server")]
    public class ReservationTests
    {
        private readonly ServerFixture server;

        public ReservationTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Creates an area with the given tables and returns their seat ids, in order.
        /// </summary>
        private static List<string> makeTables(string area, params string[] names)
        {
            Assert.Equal(2, processor.addArea(area, "正常"));
            List<JsonData> areas = new List<JsonData>();
            processor.getArea(ref areas);
            // Last picks the newest area if more than one carries the name.
            string areaId = areas.Last(a => area == a["areaName"].ToString())["areaId"].ToString();
            List<string> ids = new List<string>();
            foreach (string name in names)
            {
                Assert.Equal(2, processor.addDesktop(desktop.create("", areaId, "", name, name, "", "4", "空闲", "正常", "")));
                List<JsonData> found = new List<JsonData>();
                // Table names are unique to each test, so the lookup by name should return only
                // the table just added.
                processor.getDesktops("", name, "", "", ref found);
                ids.Add(found[0]["seatId"].ToString());
            }
            return ids;
        }

        /// <summary>
        /// The listing reads the day back from this string, so a time that passes midnight is still
        /// listed under its own day.
        /// </summary>
        private static string tonight(int hours)
        {
            return DateTime.Now.AddHours(hours).ToString(commonDefine.dateTime_formatString);
        }

        private static DataTable listOfDay(string yudingtime, string key, string condition)
        {
            // The first ten characters are taken as the date part of dateTime_formatString, and
            // the day's bounds are built on them.
            string day = yudingtime.Substring(0, 10);
            DataTable tb = new DataTable();
            // Any result from zero up passes, so an empty day returns an empty table, and each
            // test checks its rows itself.
            Assert.True(0 <= processor.yuding_get_info(day + " 00:00:00", day + " 23:59:59", key, condition, "0", "20", ref tb));
            return tb;
        }

        [Fact]
        public void ARecordedReservationIsListedWithItsTables()
        {
            List<string> seats = makeTables("yd_area_rec", "yd_rec_1", "yd_rec_2");
            string time = tonight(2);
            // The page sends each table followed by CELL_SEPARATOR.
            JsonData yd = yudingInfo.create("yd_rec_guest", "", "13900000001", "5", seats[0] + commonFunction.CELL_SEPARATOR + seats[1] + commonFunction.CELL_SEPARATOR, time, "window", "1");
            Assert.Equal(2, processor.addyuding(yd));

            List<DataRow> rows = listOfDay(time, "", "").Rows.Cast<DataRow>().Where(r => "yd_rec_guest" == r["name"].ToString()).ToList();
            // A reservation over two tables lists as one row per table. The names are sorted
            // because the listing order is not asserted.
            Assert.Equal(new[] { "yd_rec_1", "yd_rec_2" }, rows.Select(r => r["seatName"].ToString()).OrderBy(s => s));
            // A new reservation starts as 客未到 on every table it holds.
            Assert.All(rows, r => Assert.Equal("客未到", r["state"].ToString()));
            Assert.Equal("5", rows[0]["personNum"].ToString());
            // The time is compared as text, so the server must return it in the same format it was
            // sent.
            Assert.Equal(time, rows[0]["yudingtime"].ToString());
        }

        [Fact]
        public void AReservedTableShowsItsReservationAndTheGuestsArrive()
        {
            string seat = makeTables("yd_area_arr", "yd_arr_1")[0];
            string time = tonight(2);
            Assert.Equal(2, processor.addyuding(yudingInfo.create("yd_arr_guest", "", "13900000002", "3", seat + commonFunction.CELL_SEPARATOR, time, "", "1")));

            // The table map: listing the tables marks a table with a pending reservation reserved.
            List<JsonData> table = new List<JsonData>();
            processor.getDesktops(seat, "", "", "", ref table);
            Assert.Equal(desktop.WORKSTATE_YUDING, table[0]["workState"].ToString());

            List<JsonData> pending = new List<JsonData>();
            Assert.Equal(1, processor.yuding_get_info_by_seat(seat, ref pending));
            Assert.Equal("yd_arr_guest", pending[0]["name"].ToString());

            // The handling user's name is read back below as handleUserName.
            Assert.Equal(2, processor.yuding_state_change("1", "admin", pending[0]["id"].ToString(), "客已到"));
            // Once the guests have arrived, the reservation no longer counts as pending for the
            // seat, and the count drops to zero.
            Assert.Equal(0, processor.yuding_get_info_by_seat(seat, ref pending));
            DataRow row = listOfDay(time, "", "").Rows.Cast<DataRow>().Single(r => "yd_arr_guest" == r["name"].ToString());
            Assert.Equal("客已到", row["state"].ToString());
            Assert.Equal("admin", row["handleUserName"].ToString());
        }

        [Fact]
        public void TheTimeWindowIsSavedAndReadBack()
        {
            // Both values are saved and read back as strings, so a fractional value like "1.5"
            // comes back unchanged.
            Assert.Equal(2, processor.yuding_save_timeset("2", "1.5"));
            JsonData timeset = new JsonData();
            Assert.Equal(2, processor.yuding_get_timeset(ref timeset));
            Assert.Equal("2", timeset["tiqian"].ToString());
            Assert.Equal("1.5", timeset["yanchi"].ToString());

            // A value that would break out of its quotes is refused and the window stays.
            Assert.Equal(-2, processor.yuding_save_timeset("1'),('9", "1"));
            // It is read again after the refusal to show the earlier value survived.
            Assert.Equal(2, processor.yuding_get_timeset(ref timeset));
            Assert.Equal("2", timeset["tiqian"].ToString());
        }

        [Fact]
        public void AReservationWithoutNameOrPhoneIsRefused()
        {
            string time = tonight(3);
            // This one has no name, so it is looked up by its beizhu below.
            Assert.Equal(-2, processor.addyuding(yudingInfo.create("", "", "13900000003", "2", "", time, "yd_noname", "1")));
            Assert.Equal(-2, processor.addyuding(yudingInfo.create("yd_notel_guest", "", "", "2", "", time, "", "1")));
            DataTable tb = listOfDay(time, "", "");
            // Neither refused reservation may reach the day's list.
            Assert.DoesNotContain(tb.Rows.Cast<DataRow>(), r => "yd_noname" == r["beizhu"].ToString() || "yd_notel_guest" == r["name"].ToString());
        }

        [Fact]
        public void TheListFiltersByState()
        {
            string time = tonight(2);
            // An empty table string is accepted; these reservations hold no table.
            Assert.Equal(2, processor.addyuding(yudingInfo.create("yd_state_a", "", "13900000004", "2", "", time, "", "1")));
            Assert.Equal(2, processor.addyuding(yudingInfo.create("yd_state_b", "", "13900000005", "2", "", time, "", "1")));
            string id = listOfDay(time, "", "").Rows.Cast<DataRow>().Single(r => "yd_state_b" == r["name"].ToString())["id"].ToString();
            Assert.Equal(2, processor.yuding_state_change("1", "admin", id, "客已到"));

            // The list is filtered by the state column, so only the reservation marked 客已到
            // remains.
            List<string> arrived = listOfDay(time, yudingInfo.State, "客已到").Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToList();
            Assert.Contains("yd_state_b", arrived);
            Assert.DoesNotContain("yd_state_a", arrived);
        }

        /// <summary>
        /// The table map lays out each table's guest count left-aligned with formatString; the
        /// padding spaces it adds at the end must count towards the width, or it never returns.
        /// </summary>
        [Fact]
        public void LeftAlignedPaddingReachesTheWidth()
        {
            // formatString measures text through a Graphics; a small bitmap supplies one without a
            // screen.
            using (Bitmap bmp = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
            {
                string padded = null;
                // The call runs on a background thread, so an endless loop fails the 10 s Join
                // instead of hanging the run. IsBackground lets the process exit with it still
                // running.
                Thread t = new Thread(() => padded = commonFunction.formatString("4人", 92, " ", -1, true, font, g));
                t.IsBackground = true;
                t.Start();
                Assert.True(t.Join(10000));
                Assert.StartsWith("4人 ", padded);
                // The padding must fit within 92, and one more space must overflow it, so it stops
                // at the last space that fits.
                Assert.True(commonFunction.widthForString(padded, font, g) <= 92);
                Assert.True(commonFunction.widthForString(padded + " ", font, g) > 92);
            }
        }
    }
}
