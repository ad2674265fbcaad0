/*
 * Runs the window's SQL paths against a live PostgreSQL server over ODBC: the real-time refresh
 * that writes 5-minute and daily .dat files, the TSE/OTC ranking strings, the 1-minute download,
 * the server date and the rights read from accounts. Tests seed rows with the static Sql, Quote
 * and Bar helpers and drive the window through h by member name. They then poll the written files
 * with ReadDat and WaitFor, or read the window's fields. Tests that start the refresh stop its
 * three threads in a finally block, because those threads run until RealTimeThreadAlife is
 * cleared.
 */
namespace stockChartUser.Tests
{
    using System;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Against the throw-away PostgreSQL of db/start-test-db.sh. Each test writes the rows it needs
    /// (codes T99xx/O99xx, users sql*) and removes them; rankings use values far above the sample's.
    /// </summary>
    public class SqlTests : IDisposable
    {
        const string Connection = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=55432;Database=stock;Uid=postgres;";
        /// <summary>
        /// Nothing is expected to listen on port 1, so opening this connection fails; the last test
        /// swaps it in to see how each SQL path of the window handles that failure.
        /// </summary>
        const string Unreachable = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=1;Database=stock;Uid=postgres;";
        readonly FormHarness h = new FormHarness("sqlboth");
        readonly long today;   // MMDD0000 of the server's date, as bar_time keys start

        public SqlTests()
        {
            // Clearing here as well as in Dispose means a run that stopped halfway leaves no T99,
            // O99 or sql rows to upset this test's counts and rankings.
            RemoveRows();
            // The window reads its own connection string, separate from the Sql helper's constant,
            // so it is pointed at the test server before any test drives it.
            h.Set("sqlConnectionString", Connection);
            DateTime d = Convert.ToDateTime(Sql("SELECT {fn CURDATE()}"));
            // Month 12 and day 5 give (1200 + 5) × 10000 = 12050000, so a bar keyed today + 901 is
            // 12050901, with the time in the last four digits.
            today = (d.Month * 100 + d.Day) * 10000L;
        }

        public void Dispose()
        {
            RemoveRows();
            h.Dispose();
        }

        /// <summary>
        /// Opens a fresh connection for each statement and returns the first column of the first
        /// row; INSERT and DELETE callers ignore it, and an ODBC error propagates and fails the
        /// test.
        /// </summary>
        static object Sql(string sql, params object[] values)
        {
            using (OdbcConnection connection = new OdbcConnection(Connection))
            using (OdbcCommand command = new OdbcCommand(sql, connection))
            {
                // ODBC binds ? markers by position, so values must come in marker order; the name
                // passed here plays no part.
                foreach (object value in values)
                    command.Parameters.AddWithValue("?", value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        static void RemoveRows()
        {
            Sql("DELETE FROM minute_bars WHERE code LIKE 'T99%' OR code LIKE 'O99%'");
            Sql("DELETE FROM quotes WHERE code LIKE 'T99%' OR code LIKE 'O99%'");
            Sql("DELETE FROM stocks WHERE code LIKE 'T99%' OR code LIKE 'O99%'");
            Sql("DELETE FROM accounts WHERE user_name LIKE 'sql%'");
        }

        static void Quote(string code, string name, string market, long refPrice, long price, long volume)
        {
            Sql("INSERT INTO stocks (code, name, market) VALUES (?, ?, ?)", code, name, market);
            Sql("INSERT INTO quotes VALUES (?, 1051214, ?, ?, ?, ?, ?, ?)", code, refPrice, refPrice, price, refPrice, price, volume);
        }

        static void Bar(string code, long barTime, long open, long high, long low, long close, long volume)
        {
            Sql("INSERT INTO minute_bars VALUES (?, ?, ?, ?, ?, ?, ?)", code, barTime, open, high, low, close, volume);
        }

        long[] ReadDat(string relativePath)
        {
            string path = Path.Combine(h.Directory, relativePath);
            // A file the refresh has not written yet reads as empty, so WaitFor keeps polling
            // instead of the test failing on a missing file.
            if (!File.Exists(path)) return new long[0];
            byte[] bytes = File.ReadAllBytes(path);
            return Enumerable.Range(0, bytes.Length / 8).Select(i => BitConverter.ToInt64(bytes, i * 8)).ToArray();
        }

        static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 100 times with 200 ms pauses, about 20 seconds, then returns one last
            // check so a condition met during the final sleep still counts.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(200);
            return condition();
        }

        void StopRefresh()
        {
            // Clearing the flag lets the three refresh threads end; Join then waits for each, so
            // none writes files or queries after the test removes its rows.
            h.Set("RealTimeThreadAlife", false);
            foreach (string thread in new[] { "trd_getRealTimePriceSQL", "trd_getRealTimePriceSQL_HOTELS", "trd_getRealTimePriceSQL_IDXWT" })
                h.Get<Thread>(thread).Join();
        }

        [Fact]
        public void RealTimeRefreshWritesTheNewestBarAfterARowIsAdded()
        {
            Quote("T9901", "測試甲", "TSE", 1000, 1050, 300);
            Bar("T9901", today + 901, 1000, 1020, 990, 1010, 100);
            Bar("T9901", today + 902, 1010, 1040, 1005, 1030, 200);
            h.Set("currentStockNo", "T9901");
            h.Get<MenuItem>("menuItem234").PerformClick();
            try
            {
                // Bars 901 and 902 fold into one 5-minute record keyed today + 905: first open
                // 1000, highest high 1040, lowest low 990, last close 1030, volume 100 + 200 =
                // 300.
                Assert.True(WaitFor(() => ReadDat("data/MIN5/T9901.dat").Length == 6));
                Assert.Equal(new long[] { today + 905, 1000, 1040, 990, 1030, 300 }, ReadDat("data/MIN5/T9901.dat"));
                Assert.True(WaitFor(() => ReadDat("data/T9901.dat").Length == 6));
                Assert.Equal(new long[] { 1051214, 1000, 1050, 1000, 1050, 300 }, ReadDat("data/T9901.dat"));

                // Bar 906 falls past the 905 boundary, so it starts a second 5-minute record keyed
                // 910 instead of changing the first.
                Bar("T9901", today + 906, 1030, 1060, 1025, 1055, 50);
                Assert.True(WaitFor(() => ReadDat("data/MIN5/T9901.dat").Length == 12));
                Assert.Equal(new long[] { today + 910, 1030, 1060, 1025, 1055, 50 }, ReadDat("data/MIN5/T9901.dat").Skip(6));
                Assert.Equal(ReadDat("data/MIN5/T9901.dat"), h.Get<long[]>("newData_source_for_showrecommand"));
            }
            finally
            {
                StopRefresh();
            }
        }

        [Fact]
        public void PickingTheSqlRefreshAgainKeepsRefreshing()
        {
            Quote("T9901", "測試甲", "TSE", 1000, 1050, 300);
            Bar("T9901", today + 901, 1000, 1020, 990, 1010, 100);
            h.Set("currentStockNo", "T9901");
            h.Get<MenuItem>("menuItem234").PerformClick();
            try
            {
                Assert.True(WaitFor(() => ReadDat("data/MIN5/T9901.dat").Length == 6));
                // Picking the item while the refresh runs must not stop it: a bar added afterwards
                // still reaches the file as a second record.
                h.Get<MenuItem>("menuItem234").PerformClick();
                Bar("T9901", today + 906, 1030, 1060, 1025, 1055, 50);
                Assert.True(WaitFor(() => ReadDat("data/MIN5/T9901.dat").Length == 12));
            }
            finally
            {
                StopRefresh();
            }
        }

        [Fact]
        public void InOneMinuteModeTheFuturesRefreshAsksForTheirDatabaseCode()
        {
            // WTXc1 may already be in stocks and RemoveRows never deletes it, so the insert
            // tolerates a duplicate.
            Sql("INSERT INTO stocks VALUES ('WTXc1', '台指期', 'FUT') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM minute_bars WHERE code = 'WTXc1' AND bar_time = ?", today + 2359);
            Bar("WTXc1", today + 2359, 860000, 861000, 859000, 860500, 77);
            h.Set("currentStockNo", "WTXc11");   // the name the 1-minute loader leaves for the futures
            h.Get<MenuItem>("menuItem234").PerformClick();
            try
            {
                Func<long[]> newest = () =>
                {
                    long[] bars = h.Get<long[]>("newData_source_for_showrecommand_for_1MIN");
                    // The 1-minute series holds seven values per record; skipping all but the last
                    // seven and taking six gives the newest bar's key and prices, and a null
                    // series yields an empty array so the wait keeps polling.
                    return bars == null ? new long[0] : bars.Skip(bars.Length - 7).Take(6).ToArray();
                };
                Assert.True(WaitFor(() => newest().Length == 6 && newest()[0] == today + 2359));
                Assert.Equal(new long[] { today + 2359, 860000, 861000, 859000, 860500, 77 }, newest());
            }
            finally
            {
                StopRefresh();
                Sql("DELETE FROM minute_bars WHERE code = 'WTXc1' AND bar_time = ?", today + 2359);
            }
        }

        [Fact]
        public void EachRankingGivesTheTseLineThenTheOtcLineRankedBySql()
        {
            // price A > C > B, volume B > C > A, change C > A > B, value (price x volume) B > A > C
            Quote("T9901", "測試甲", "TSE", 500000000, 900000000, 1000000000);
            Quote("T9902", "測試乙", "TSE", 100000000, 200000000, 6000000000);
            Quote("T9903", "測試丙", "TSE", 200000000, 700000000, 1100000000);
            // O9901 is the only OTC row these tests add, and with price 9e8 and volume 9e9 it
            // leads the OTC line under every ranking.
            Quote("O9901", "櫃測甲", "OTC", 100000000, 900000000, 9000000000);
            // Value is price × volume: A 9e8 × 1e9 = 9e17, B 2e8 × 6e9 = 1.2e18, C 7e8 × 1.1e9 =
            // 7.7e17; change is price − refPrice: A 4e8, B 1e8, C 5e8.
            var rankings = new[] {
                new { Method = "get_SQL_AMOUNT_BIG_TSE_OTC", Order = "T9902 測試乙;T9903 測試丙;T9901 測試甲;" },
                new { Method = "get_SQL_BIG_PRI_DIFF_TSE_OTC", Order = "T9903 測試丙;T9901 測試甲;T9902 測試乙;" },
                new { Method = "get_SQL_BIG_PRI_TSE_OTC", Order = "T9901 測試甲;T9903 測試丙;T9902 測試乙;" },
                new { Method = "get_SQL_BIG_AMOUT_PRI_TSE_OTC", Order = "T9902 測試乙;T9901 測試甲;T9903 測試丙;" } };
            foreach (var ranking in rankings)
            {
                // Each method returns one string: the TSE entries, a newline, then the OTC
                // entries, each entry written as code, space, name and a semicolon.
                string[] lines = ((string)h.Call(ranking.Method)).Split('\n');
                Assert.Equal(2, lines.Length);
                Assert.StartsWith(ranking.Order, lines[0]);
                Assert.EndsWith(";", lines[0]);
                Assert.StartsWith("O9901 櫃測甲", lines[1]);
                Assert.False(lines[1].EndsWith(";"));
                // The TSE line keeps its last semicolon, so one is subtracted for the empty piece
                // after it; the OTC line has none, so its pieces equal its entries; both stay at
                // or under 20.
                Assert.True(lines[0].Split(';').Length - 1 <= 20 && lines[1].Split(';').Length <= 20);
            }
        }

        [Fact]
        public void OneMinuteDownloadGivesTodaysBarsOldestFirstAndAnEmptyListForACodeWithoutBars()
        {
            Quote("T9901", "測試甲", "TSE", 1000, 1000, 1);
            Bar("T9901", today + 1330, 1005, 1006, 1004, 1005, 7);
            // Rows go in out of order and include a bar from the previous day, so the reply shows
            // both the sort by key and the filter to today's keys.
            Bar("T9901", today + 846, 1000, 1003, 999, 1002, 5);
            Bar("T9901", today - 10000 + 1330, 1, 1, 1, 1, 1);   // the day before
            Assert.Equal(new long[] { today + 846, 1000, 1003, 999, 1002, 5, today + 1330, 1005, 1006, 1004, 1005, 7 },
                (long[])h.Call("downloadDataFromSQL_1", "T9901"));
            // A code without bars gives an empty array, not null; null is the reply for a failed
            // connection, as the last test checks.
            Assert.Empty((long[])h.Call("downloadDataFromSQL_1", "T9999"));
        }

        [Fact]
        public void NowDateIsTheServersDateWrittenAsTheLoginBranchWritesIt()
        {
            DateTime d = DateTime.Today;   // the test server runs on this machine
            Assert.Equal(d.Year + "/" + d.Month + "/" + d.Day, h.Call("getNowDate"));
        }

        [Fact]
        public void UserRightsComeFromTheAccountsTable()
        {
            Sql("INSERT INTO accounts VALUES ('sqlboth', 1, 1, 1, 0, 1)");
            Assert.True((bool)h.Call("check_this_user_can_change_parameter"));
            Assert.True((bool)h.Call("check_this_user_can_change_parameter_and_can_draw_avg"));
            Assert.True(h.Get<bool>("IF_CAN_CHANGE_PARAMETER"));
            Assert.True(h.Get<bool>("IF_CAN_DRAW_KEY_K_LINE"));
            Assert.False(h.Get<bool>("IF_CAN_DRAW_KEY_K_LINE_PRICE"));
            Assert.True(h.Get<bool>("IF_CAN_DRAW_YESTERDAY_PERIOD"));
        }

        [Fact]
        public void TheKeyLineItemDrawsForAUserWithTheRight()
        {
            Sql("INSERT INTO accounts VALUES ('sqlboth', 1, 1, 1, 0, 0)");
            // 60 rising days; the newest one trades five times the volume before it: a key bar, drawn at its low
            h.WriteDat("data/DAY/T9901.dat", Enumerable.Range(0, 60).SelectMany(i => new long[] {
                1050101 + i / 28 * 100 + i % 28, 5000 + i * 10, 5030 + i * 10, 4990 + i * 10, 5020 + i * 10, i == 59 ? 5000 : 1000 }).ToArray());
            // Record i has key 1050101 + (i / 28) × 100 + i % 28, so day numbers run 01 to 28
            // before the month steps; i = 59 gives 1050304, with low 4990 + 590 = 5580 and volume
            // 5000.
            h.Form.Show();
            h.Call("user_choose_stock_change_stock", "T9901");
            h.Get<MenuItem>("menuItem340").PerformClick();
            Bitmap image = h.Get<Bitmap>("backImg_redAndGreenKline");
            // The row of the newest bar's low on the red-and-green chart; the orange mark is
            // searched in columns Width − 4 to Width − 2, where the newest bar sits.
            int row = (int)h.Call("getYFromPrice", 4990L + 590);
            Assert.Contains(Enumerable.Range(image.Width - 4, 3), x => image.GetPixel(x, row).ToArgb() == Color.Orange.ToArgb());
        }

        [Fact]
        public void WithTheAverageRightAShortHistoryIsDrawnToItsOldestBar()
        {
            Sql("INSERT INTO accounts VALUES ('sqlboth', 1, 1)");
            // 20 days from Wednesday 2016-03-02: the charts reach the oldest bar, which gets a Wednesday line
            h.WriteDat("data/DAY/T9901.dat", Enumerable.Range(0, 20).SelectMany(i => new long[] { 1050302 + i, 5000, 5050, 4950, 5000 + i, 1000 }).ToArray());
            h.Set("DAYSHIFT", 0);
            h.Form.Show();
            h.Get<MenuItem>("menuItem216").Checked = true;
            h.Get<MenuItem>("menuItem242").Checked = false;
            h.Call("user_choose_stock_change_stock", "T9901");
            int step = h.Get<int>("kLineWidth") + h.Get<int>("gapWidth");
            // The right edge less one bar and the left gap gives the newest bar's left side; 19
            // steps back plus half a bar width lands in the middle of the oldest bar.
            int x = h.Get<int>("panelWidth") - 1 - h.Get<int>("kLineWidth") - h.Get<int>("SHIFT_LEFT_GAP") - 19 * step + h.Get<int>("kLineWidth") / 2;
            Func<bool> oldestLine = () =>
            {
                Bitmap chart = h.Get<Bitmap>("backImg_powerKLine");
                // The bitmap is fetched on every call, so the second check sees the image drawn
                // after setSize; rows 0 and Height − 1 are left out of the search.
                return Enumerable.Range(1, chart.Height - 2).Any(y => chart.GetPixel(x, y).ToArgb() == Color.LightBlue.ToArgb());
            };
            Assert.True(h.Get<bool>("IF_CAN_CHANGE_PARAMETER"));
            Assert.True(oldestLine());                       // power K line
            h.Set("multiPIC", true);
            h.Set("multiPIC_for_KLine_And_PowerKline", true);
            h.Call("setSize");
            Assert.True(oldestLine());                       // power K line of the multi-picture mode
        }

        [Fact]
        public void AUserWithoutTheAverageRightOrUnknownToTheServerCannotDrawAverages()
        {
            Sql("INSERT INTO accounts VALUES ('sqlparameter', 1, 0)");
            using (FormHarness parameterOnly = new FormHarness("sqlparameter"))
            using (FormHarness unknown = new FormHarness("sqlnobody"))
            {
                parameterOnly.Set("sqlConnectionString", Connection);
                unknown.Set("sqlConnectionString", Connection);
                Assert.True((bool)parameterOnly.Call("check_this_user_can_change_parameter"));
                Assert.False((bool)parameterOnly.Call("check_this_user_can_change_parameter_and_can_draw_avg"));
                // IF_CAN_CHANGE_PARAMETER does not follow the parameter check alone: it stays
                // false here although check_this_user_can_change_parameter returned true.
                Assert.False(parameterOnly.Get<bool>("IF_CAN_CHANGE_PARAMETER"));
                Assert.False((bool)unknown.Call("check_this_user_can_change_parameter"));
                Assert.False((bool)unknown.Call("check_this_user_can_change_parameter_and_can_draw_avg"));
            }
        }

        [Fact]
        public void AnUnreachableServerGivesNullRepliesAndNoRights()
        {
            // The row exists, so the false replies below come from the failed connection and not
            // from missing rights.
            Sql("INSERT INTO accounts VALUES ('sqlboth', 1, 1)");
            h.Set("sqlConnectionString", Unreachable);
            Assert.Null(h.Call("get_SQL_AMOUNT_BIG_TSE_OTC"));
            Assert.Null(h.Call("downloadDataFromSQL_1", "T9901"));
            Assert.Null(h.Call("getNowDate"));
            Assert.False((bool)h.Call("check_this_user_can_change_parameter"));
            Assert.False((bool)h.Call("check_this_user_can_change_parameter_and_can_draw_avg"));
        }
    }
}
