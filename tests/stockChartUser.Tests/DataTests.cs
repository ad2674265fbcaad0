/*
 * These tests drive the chart form through FormHarness: they write binary .dat files of six-long
 * records, trigger loads or call the form's members by name, and read its fields back. Raw records
 * are six longs (date, open, high, low, close, amount), and the form widens them to seven, so
 * Record slices by 7 while DayRecords writes by 6. Each test builds its own harness in a using
 * block, so loaded data never carries over. The static DAYSHIFT is the only shared state one test
 * changes, and it is reset in a finally block.
 */
namespace stockChartUser.Tests
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Issue 3, data and indicators: loading a stock (history + today), period merges, the record
    /// conversions, SAR, KD, the averages' signal and the window ranges used by the scalers.
    /// </summary>
    public class DataTests
    {
        // Day records [DATE, OPEN, HIGH, LOW, CLOSE, AMOUNT], dates firstDate, firstDate+1 ...;
        // open = close = closes[i], high/low 1.00 around it, amount 1000+i.
        static long[] DayRecords(long firstDate, params long[] closes)
        {
            // Six longs per record, so a close of 10000 gives open 10000, high 10100 and low 9900:
            // the "1.00" is 100 in hundredths.
            long[] data = new long[closes.Length * 6];
            for (int i = 0; i < closes.Length; i++)
            {
                long c = closes[i];
                // Date keys are plain firstDate + i, with no calendar check, so a run that crosses
                // a month end produces keys that are not real dates.
                new long[] { firstDate + i, c, c + 100, c - 100, c, 1000 + i }.CopyTo(data, i * 6);
            }
            return data;
        }

        /// <summary>
        /// Arithmetic series: Rising(3, 10000, 50) gives 10000, 10050, 10100.
        /// </summary>
        static long[] Rising(int n, long from, long step)
        {
            long[] closes = new long[n];
            for (int i = 0; i < n; i++) closes[i] = from + i * step;
            return closes;
        }

        /// <summary>
        /// Skip/Take clamp, so an index past the end gives a short or empty array instead of
        /// throwing.
        /// </summary>
        static long[] Record(long[] data, int index) { return data.Skip(index * 7).Take(7).ToArray(); }

        /// <summary>
        /// Widens through the form's own conversion, so expected values use exactly the layout the
        /// form produces.
        /// </summary>
        static long[] Wide(FormHarness h, long[] six) { return (long[])h.Call("transferOldEzdataToNewForm", six); }

        [Fact]
        public void PickingAStockMergesTodayIntoTheHistoryAndComputesTheIndicators()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show();
                // 30 closes rising by 50 from 10000, so the last history close is 10000 + 29 * 50
                // = 11450.
                h.WriteDat("data/DAY/2330.dat", DayRecords(1050301, Rising(30, 10000, 50)));
                // Today's record is dated after the last history key 1050330, so it is appended
                // rather than replacing a day.
                h.WriteDat("data/2330.dat", 1050331, 11500, 11700, 11400, 11650, 9999);
                h.Form.user_choose_stock_change_stock("2330 台積電");

                long[] data = h.Get<long[]>("currentData");
                // 30 history records plus today would make 31: the loader keeps a fixed window by
                // dropping the oldest, so the first key becomes 1050302.
                Assert.Equal(30 * 7, data.Length);               // oldest record moved out, today in
                Assert.Equal(1050302, data[0]);
                Assert.Equal(new long[] { 1050331, 11500, 11700, 11400, 11650, 9999, 0 }, Record(data, 29));
                // Each indicator array has one entry per record, so all match the 30 records after
                // the merge.
                Assert.Equal(30, h.Get<double[]>("currentData_SAR").Length);
                Assert.Equal(30, h.Get<long[]>("currentDataNDayAvgSlow").Length);
                Assert.Equal(30, h.Get<int[]>("RG_INVERSE_ADD").Length);
                Assert.Equal("2330 台積電", h.Get<Label>("label66").Text);
                Assert.StartsWith("2330 力道分數 ", h.Get<string>("pubString"));
            }
        }

        [Fact]
        public void ACodeWithoutADayFileClearsTheChart()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show();
                h.WriteDat("data/DAY/2330.dat", DayRecords(1050301, Rising(30, 10000, 50)));
                h.Form.user_choose_stock_change_stock("2330");
                Assert.NotNull(h.Get<long[]>("currentData"));
                // Loading a code that has no day file resets currentData to null instead of
                // keeping the previous stock's data.
                h.Form.user_choose_stock_change_stock("9999");
                Assert.Null(h.Get<long[]>("currentData"));
                // readLongFile returns null for a missing file.
                Assert.Null(h.Call("readLongFile", "data/9999.dat"));
            }
        }

        [Fact]
        public void TheFiveMinutePeriodsMergeBarsPerDay()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show();
                // two days of 58 bars each, MMDDhhmm keys 09:00-09:57
                long[] bars = new long[116 * 6];
                // Keys run 3170900..3170957 for the first 58 bars and 3180900..3180957 for the
                // next 58, one per minute; prices grow by 1 per bar and each amount is 10.
                for (int i = 0; i < 116; i++)
                    new long[] { (i < 58 ? 3170900 : 3180900) + i % 58, 5000 + i, 5100 + i, 4900 + i, 5050 + i, 10 }.CopyTo(bars, i * 6);
                h.WriteDat("data/MIN5/LONG/2330.dat", bars);
                h.Form.user_choose_stock_change_stock("2330");
                h.Get<MenuItem>("menuItem22").PerformClick();
                // Every four bars become one, so each day's 58 bars give 14 full groups and one
                // group of the last 2.
                h.Get<MenuItem>("menuItem39").PerformClick();    // x4: 20 minutes

                long[] data = h.Get<long[]>("currentData");
                Assert.Equal(30 * 7, data.Length);         // 15 per day, the last one of 2 bars
                // The day-2 tail merges bars 114 and 115: first open 5114, highest high 5215,
                // lowest low 5014, last close 5165, amounts 10 + 10 = 20, and the last bar's key.
                Assert.Equal(new long[] { 3180957, 5114, 5215, 5014, 5165, 20, 0 }, Record(data, 29));
                // Record 1 covers bars 4..7: open 5004, high 5107, low 4904, close 5057, amount 4
                // * 10 = 40, key 3170907.
                Assert.Equal(new long[] { 3170907, 5004, 5107, 4904, 5057, 40, 0 }, Record(data, 1));
            }
        }

        [Fact]
        public void TheWeekPeriodMergesTheDaysOfEachWeek()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show();
                // 2016-03-01 (Tuesday) to 2016-03-30: the weekends' dates are bars too, 30 in all
                h.WriteDat("data/DAY/2330.dat", DayRecords(1050301, Rising(30, 10000, 50)));
                h.Form.user_choose_stock_change_stock("2330");
                h.Get<MenuItem>("menuItem28").PerformClick();

                long[] data = h.Get<long[]>("currentData");
                // the first week ends on Saturday 5 March
                Assert.Equal(new long[] { 1050305, 10000, 10300, 9900, 10200, 1000 + 1001 + 1002 + 1003 + 1004 }, Record(data, 0).Take(6).ToArray());
                Assert.Equal(5, h.Get<int>("NDayAvgFast"));
            }
        }

        [Fact]
        public void TheRecordConversions()
        {
            using (FormHarness h = new FormHarness())
            {
                long[] six = DayRecords(1050104, 10000, 10100, 10200);
                // Widening copies the six values and appends a seventh slot of 0.
                Assert.Equal(new long[] { 1050105, 10100, 10200, 10000, 10100, 1001, 0 }, Record(Wide(h, six), 1));
                // back_NDay_6 drops the last 2 records from six-long data, leaving only the first.
                Assert.Equal(DayRecords(1050104, 10000), (long[])h.Call("back_NDay_6", six, 2));

                // too short for the slow average (13): the first record is repeated in front up to 16
                long[] padded = (long[])h.Call("transferOldEzdataToNewFormForDataTooShort", six);
                // 3 records padded to 16: 13 copies of the first record, then the 3 originals,
                // which therefore start at offset 13 * 7.
                Assert.Equal(16 * 7, padded.Length);
                Assert.Equal(Record(padded, 0), Record(padded, 12));
                Assert.Equal(Wide(h, six), padded.Skip(13 * 7));
                long[] longEnough = DayRecords(1050104, Rising(20, 10000, 10));
                // With 20 records no padding happens, so the result equals the plain widening.
                Assert.Equal(Wide(h, longEnough), (long[])h.Call("transferOldEzdataToNewFormForFutureOneMinute", longEnough));
                Assert.Equal(16, ((long[])h.Call("transferOldEzdataToNewFormForFutureOneMinute_for_BB_BAND", new long[] { 7, 8 })).Length);
            }
        }

        [Fact]
        public void TodaysRecordReplacesTheSameDayAndIgnoresAnOlderOne()
        {
            using (FormHarness h = new FormHarness())
            {
                long[] history = DayRecords(1050104, 10000, 10100);
                long[] today = { 1050105, 1, 2, 3, 4, 5 };
                // combineLongAndShortData edits history in place: today's key 1050105 equals the
                // last history key, so that record's six values are overwritten.
                h.Call("combineLongAndShortData", today, history);
                Assert.Equal(today, history.Skip(6));
                // An older key and a null record both leave history unchanged, as the repeated
                // assertion below shows.
                h.Call("combineLongAndShortData", new long[] { 1050101, 9, 9, 9, 9, 9 }, history);
                h.Call("combineLongAndShortData", null, history);
                Assert.Equal(today, history.Skip(6));
            }
        }

        [Fact]
        public void MinuteBarsMergeIntoDaysWithTheRocYear()
        {
            using (FormHarness h = new FormHarness())
            {
                // Minute bars keyed MMDDhhmm: two on day 0317 and one on day 0318, widened first
                // because the day merge reads seven-long records.
                long[] min = Wide(h, new long[] {
                    3170905, 100, 120, 90, 110, 1,
                    3171330, 110, 130, 80, 115, 2,
                    3180905, 200, 210, 190, 205, 4 });
                long[] days = (long[])h.Call("translate5MinDataToDayData", min);
                // Day 0317: open 100 from the first bar, high max(120, 130) = 130, low min(90, 80)
                // = 80, close 115 from the last bar, amount 1 + 2 = 3; each key becomes 105
                // followed by its MMDD.
                Assert.Equal(new long[] { 1050317, 100, 130, 80, 115, 3, 0, 1050318, 200, 210, 190, 205, 4, 0 }, days);
            }
        }

        [Fact]
        public void SarFollowsTheTrendAndFlipsToTheRecentExtreme()
        {
            using (FormHarness h = new FormHarness())
            {
                // Closes rise by 200 up to 11000, then fall by 500; highs are close + 100 and lows
                // close - 100.
                long[] data = Wide(h, DayRecords(1050104, 10000, 10200, 10400, 10600, 10800, 11000, 10500, 10000, 9500));
                // 10 is the look-back length; the jump to the highest high tested below stays
                // inside it.
                double[] sar = (double[])h.Call("computeSAR", data, 10);
                for (int i = 1; i < 6; i++)
                    Assert.True(sar[i] <= data[i * 7 + 3] && sar[i] >= sar[i - 1]);  // under the lows, rising
                Assert.True(sar[5] > sar[2]);
                // day 7 breaks below: SAR jumps to the highest high of the last 10 days
                Assert.Equal(11100, sar[7]);
                // After the flip SAR moves down toward price but stays at or above record 8's high
                // of 9600.
                Assert.True(sar[8] < sar[7] && sar[8] >= data[8 * 7 + 2]);
            }
        }

        [Fact]
        public void TheCounterTrendSignalMarksSarBreaksAgainstTheAverages()
        {
            using (FormHarness h = new FormHarness())
            {
                long[] data = Wide(h, DayRecords(1050104, 100, 100, 100, 100, 100));
                double[] sar = { 50, 150, 150, 50, 150 };
                long[] slow = { 10, 10, 10, 10, 10 };
                long[] fast = { 20, 20, 20, 5, 20 };
                // closes: above, below (fast>=slow: buy), below, above (fast<slow: sell), below (buy)
                Assert.Equal(new[] { 0, -1, 0, 1, -1 }, (int[])h.Call("compute_invese_add_signal", data, sar, slow, fast));
            }
        }

        [Fact]
        public void KdFillsJForEveryRecord()
        {
            using (FormHarness h = new FormHarness())
            {
                // Closes fall to 6000 and then rebound, so with a period of 3 J drops below zero
                // at the bottom and passes 90 after the rise.
                long[] data = Wide(h, DayRecords(1050104, 10000, 9000, 8000, 7000, 6000, 9000, 12000));
                // computeKD returns nothing checked here; its result is read from the J field.
                h.Call("computeKD", data, 3);
                long[] J = h.Get<long[]>("J");
                Assert.Equal(7, J.Length);
                Assert.True(J[4] < 0 && J[6] > 90);
            }
        }

        [Fact]
        public void TheRangesCoverTheVisibleWindow()
        {
            using (FormHarness h = new FormHarness())
            {
                // Closes 100, 900, 300, 400, 500, so highs are 200, 1000, 400, 500, 600 and lows
                // 0, 800, 200, 300, 400.
                long[] data = Wide(h, DayRecords(1050104, 100, 900, 300, 400, 500));
                try
                {
                    FormNew950212.DAYSHIFT = 1;   // window of 2 ending one record before the newest
                    // With DAYSHIFT 1 the window of 2 is records 2 and 3; the high slot (2) gives
                    // max(400, 500) = 500.
                    Assert.Equal(500L, h.Call("getMaxValueFromMixData", data, 2, 7, 2));
                    // The low slot (3) over the same records gives min(200, 300) = 200.
                    Assert.Equal(200L, h.Call("getMinValueFromMixData", data, 3, 7, 2));
                }
                finally { FormNew950212.DAYSHIFT = 0; }
                // 1000 is the high of record 1 (900 + 100), so the window set by the day move
                // reaches back to it even with DAYSHIFT 0.
                Assert.Equal(1000L, h.Call("getMaxValueFromMixDataAndDayMove", data, 2, 7, 3, 2));
                // A 0 in the array is a real minimum and is not skipped.
                Assert.Equal(0L, h.Call("getMinValue", new long[] { 3, 0, 8 }));
            }
        }

        [Fact]
        public void NamesPerAndWeekdays()
        {
            using (FormHarness h = new FormHarness())
            {
                File.WriteAllText("data/stockName.txt", "2330 台積電\n2317 鴻海\n");
                File.WriteAllText("data/per.txt", "2330 1450\n");
                h.Call("loadPer");
                string[] names = h.Get<string[]>("stockNameData");
                // The lookup matches on the code and returns the whole name line; an unknown code
                // gives null.
                Assert.Equal("2317 鴻海", h.Call("findStockName", names, "2317"));
                Assert.Null(h.Call("findStockName", names, "9999"));
                // getStockPer returns the value from per.txt as a long, in hundredths like the
                // prices.
                Assert.Equal(1450L, h.Call("getStockPer", "2330"));
                Assert.Equal("三", h.Call("getWeek", 2016, 3, 16));
                Assert.Equal("日", h.Call("getWeek", 2016, 3, 20));
            }
        }
    }
}
