/*
 * These tests load a synthetic stock into the form and check the y coordinate array, the price
 * labels, the header text and pixels of the off-screen bitmaps. LoadedStock is the shared setup:
 * it resets DAYSHIFT, writes 80 weekday bars, shows the form and then picks the stock, so the pick
 * runs the layout and drawing. Each test disposes the harness it gets back. The slot constants
 * follow the seven-long record layout that y and currentData share, and Price formats hundredths
 * the same way the labels do.
 */
namespace stockChartUser.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>Coordinates, price texts, header, crosshair, candles and grids (FormNew950212.Draw.cs).</summary>
    public class DrawTests
    {
        /// <summary>
        /// Offsets inside one seven-long record, with NEXT as the stride; the date is slot 0.
        /// </summary>
        const int NEXT = 7, OPEN = 1, HIGH = 2, LOW = 3, CLOSE = 4, AMOUNT = 5;

        /// <summary>80 day bars of stock 1101 from 2016-01-04 on, written as data/DAY/1101.dat (6 longs a bar).</summary>
        static long[][] WriteDayStock(FormHarness h)
        {
            List<long[]> bars = new List<long[]>();
            DateTime day = new DateTime(2016, 1, 4);
            long close = 5000;
            // Jumping three days after a Friday skips weekends, so every bar is a weekday.
            for (int i = 0; i < 80; i++, day = day.AddDays(day.DayOfWeek == DayOfWeek.Friday ? 3 : 1))
            {
                long open = close;
                // A sine of amplitude 400 around 5000 plus a drift of 3 per bar, so prices rise
                // and fall and every axis label gets exercised.
                close = 5000 + (long)(400 * Math.Sin(i / 6.0)) + i * 3;
                // Key in the form YYYMMDD, with the year taken minus 1911.
                long date = (day.Year - 1911) * 10000 + day.Month * 100 + day.Day;
                // High and low sit 20 outside both open and close, so high >= open, close >= low
                // always holds; (i * 37) % 500 keeps amounts between 1000 and 1499.
                bars.Add(new long[] { date, open, Math.Max(open, close) + 20, Math.Min(open, close) - 20, close, 1000 + i * 37 % 500 });
            }
            h.WriteDat("data/DAY/1101.dat", bars.SelectMany(b => b).ToArray());
            return bars.ToArray();
        }

        static FormHarness LoadedStock(out long[][] bars)
        {
            FormHarness h = new FormHarness();
            // DAYSHIFT is set before the load so the window ends at the newest bar, which the x
            // arithmetic in these tests assumes.
            h.Set("DAYSHIFT", 0);
            bars = WriteDayStock(h);
            h.Form.Show();
            h.Call("user_choose_stock_change_stock", "1101 台泥");
            return h;
        }

        /// <summary>
        /// Price(5235) gives "52.35"; it is used here only with positive values.
        /// </summary>
        static string Price(long value) { return (value / 100) + "." + (value % 100).ToString("00"); }

        [Fact]
        public void PickingAStockPutsEveryCandleInsideItsPanel()
        {
            long[][] bars;
            using (FormHarness h = LoadedStock(out bars))
            {
                int[] y = h.Get<int[]>("y");
                int height = h.Get<int>("panelHeight"), width = h.Get<int>("panelWidth");
                // y mirrors currentData: one seven-slot entry per bar, holding pixel rows instead
                // of prices.
                Assert.Equal(bars.Length * NEXT, y.Length);
                for (int i = 0; i < bars.Length; i++)
                {
                    for (int slot = OPEN; slot <= CLOSE; slot++)
                        Assert.InRange(y[i * NEXT + slot], 0, height);
                    Assert.InRange(y[i * NEXT + AMOUNT], 0, h.Get<Panel>("panel4").Height);
                    // Screen rows grow downward, so the high's row is never below the low's.
                    Assert.True(y[i * NEXT + HIGH] <= y[i * NEXT + LOW]);
                }
                // all 80 bars fit, so the axis spans the whole history
                Assert.Equal(Price(bars.Max(b => b[HIGH])), h.Get<Label>("label13").Text);
                Assert.Equal(Price(bars.Min(b => b[LOW])), h.Get<Label>("label16").Text);
                Assert.InRange(h.Get<int[]>("yAvgSlow").Last(), 0, height);

                // the newest candle is drawn red when it closes up, green when it closes down
                long[] last = bars.Last();
                // The newest candle's left column is the right edge minus one candle width and the
                // left-shift gap; the + 1 moves one pixel into the body.
                int x = width - 1 - h.Get<int>("kLineWidth") - h.Get<int>("SHIFT_LEFT_GAP") + 1;
                // Halfway between the open and close rows lies inside the candle body, not on its
                // wick.
                int middle = (y[y.Length - NEXT + OPEN] + y[y.Length - NEXT + CLOSE]) / 2;
                Color expected = last[CLOSE] >= last[OPEN] ? Color.Red : Color.Green;
                Assert.Equal(expected.ToArgb(), h.Get<Bitmap>("backImg_KLine").GetPixel(x, middle).ToArgb());
            }
        }

        [Fact]
        public void TheLayoutItemsShowOneTwoOrThreeChartsAndTheVolume()
        {
            long[][] bars;
            using (FormHarness h = LoadedStock(out bars))
            {
                Panel panel7 = h.Get<Panel>("panel7"), panel8 = h.Get<Panel>("panel8"), panel4 = h.Get<Panel>("panel4");
                // menuItem34 shows one chart, menuItem32 two and menuItem33 three; menuItem154
                // then hides the volume panel.
                h.Get<MenuItem>("menuItem34").PerformClick();
                Assert.False(panel7.Visible || panel8.Visible);
                h.Get<MenuItem>("menuItem32").PerformClick();
                Assert.True(panel7.Visible && !panel8.Visible);
                h.Get<MenuItem>("menuItem33").PerformClick();
                Assert.True(panel7.Visible && panel8.Visible && panel4.Visible);
                int withVolume = h.Get<Panel>("panel1").Height;
                h.Get<MenuItem>("menuItem154").PerformClick();
                Assert.False(panel4.Visible);
                // the three charts share the volume chart's room: a quarter of the height each becomes a third
                Assert.InRange(h.Get<Panel>("panel1").Height, withVolume * 4 / 3 - 2, withVolume * 4 / 3 + 2);
                // the bars are laid out again for the new panel height
                int[] y = h.Get<int[]>("y");
                // Checking the lowest point of every bar shows that y was recomputed for the new
                // height and not left at the old scale.
                Assert.InRange(Enumerable.Range(0, bars.Length).Max(i => y[i * NEXT + LOW]), 0, h.Get<Panel>("panel1").Height);
            }
        }

        [Fact]
        public void TheIndexRefreshShowsTheIndexCloseAndChange()
        {
            long[][] bars;
            using (FormHarness h = LoadedStock(out bars))
            {
                // Two index records; the second close 855000 against the first close 860012 is a
                // change of -5012, shown as "-50.12", with the close shown as "8550.00".
                h.WriteDat("data/fast/IDXWT.dat", 1050317, 860000, 861000, 859000, 860012, 9000, 1050318, 860012, 860100, 850000, 855000, 9100);
                h.Get<MenuItem>("menuItem4").PerformClick();
                Assert.Equal("8550.00", h.Get<Label>("label18").Text);
                Assert.Equal("跌", h.Get<Label>("label32").Text);
                Assert.Equal("-50.12", h.Get<Label>("label33").Text);

                // the SQL refresh rewrites the file; each timer2 tick shows it
                h.Get<MenuItem>("menuItem4").Checked = false;
                h.Get<MenuItem>("menuItem234").Checked = true;
                h.WriteDat("data/fast/IDXWT.dat", 1050317, 860000, 861000, 859000, 860012, 9000, 1050318, 860012, 870000, 850000, 866000, 9100);
                // The tick is called directly, with menuItem4 unchecked and menuItem234 checked,
                // so this path reads the rewritten file: the close 866000 shows as "8660.00", up
                // from 860012.
                h.Call("timer2_Tick", null, EventArgs.Empty);
                Assert.Equal("8660.00", h.Get<Label>("label18").Text);
                Assert.Equal("漲", h.Get<Label>("label32").Text);
            }
        }

        [Fact]
        public void TheCrosshairReadsPriceAtTheRowAndTheBarUnderTheColumn()
        {
            long[][] bars;
            using (FormHarness h = LoadedStock(out bars))
            {
                h.Call("toolBar_case4");
                Panel panel1 = h.Get<Panel>("panel1");
                // One step is a candle plus its gap; subtracting two steps from the newest
                // candle's column lands on bars[length - 3].
                int step = h.Get<int>("kLineWidth") + h.Get<int>("gapWidth");
                int x = h.Get<int>("panelWidth") - 1 - h.Get<int>("kLineWidth") - h.Get<int>("SHIFT_LEFT_GAP") - 2 * step + 1;
                // Mouse row 0 is the top of panel1, so the price read there is the axis maximum.
                h.Call("panel1_MouseMove", panel1, new MouseEventArgs(MouseButtons.None, 0, x, 0, 0));

                long[] bar = bars[bars.Length - 3];
                string text = h.Get<Label>("label12").Text;
                Assert.Contains("日期 " + bar[0], text);
                Assert.Contains("收 " + Price(bar[CLOSE]), text);
                // the top row is the axis maximum, snapped to its tick (10 above 50.00)
                long max = bars.Max(b => b[HIGH]);
                // For a maximum between 5000 and 10000, max - max % 10 rounds down to a multiple
                // of 10, e.g. 5437 becomes 5430.
                Assert.Contains("價位 " + Price(max - max % 10), text);
                // panel2 serves as the vertical crosshair line and is moved to the mouse column.
                Assert.Equal(panel1.Bounds.X + x, h.Get<Panel>("panel2").Bounds.X);
            }
        }

        [Fact]
        public void NothingLoadedLeavesTheChartsEmptyWithoutErrors()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show(); // Load -> setSize -> resetCoordinate, setPriceText, drawMain with currentData null
                h.Call("setPriceText", 10, 10);
                h.Call("setRightHandStockPrice");
                h.Call("drawKLine", h.Get<Graphics>("g_backImg_KLine"));
                // With nothing loaded these calls leave y null and the header empty instead of
                // throwing.
                Assert.Null(h.Get<int[]>("y"));
                Assert.Equal("", h.Get<Label>("label183").Text);
            }
        }

        [Fact]
        public void TheHeaderShowsPriceChangeAndLimitPricesUnlessTurnedOff()
        {
            long[][] bars;
            using (FormHarness h = LoadedStock(out bars))
            {
                long close = bars[bars.Length - 1][CLOSE], closeOld = bars[bars.Length - 2][CLOSE];
                string header = h.Get<Label>("label183").Text;
                // The header opens with the close and an up or down word, chosen by comparing with
                // the previous record's close.
                Assert.StartsWith(Price(close) + (close >= closeOld ? " 漲 " : " 跌 "), header);
                // Both limit prices come from the previous close, not from today's.
                Assert.Contains("漲停 " + Price((long)h.Call("calculate_upPrice", closeOld)), header);
                Assert.Contains("跌停 " + Price((long)h.Call("calculate_downPrice", closeOld)), header);
                Assert.Contains("1101", h.Get<Label>("label17").Text);
                // the date under the short name is not covered by the second line of the quote
                Label date = h.Get<Label>("label58");
                // A long date is set before setSize, so the layout must leave room for it.
                date.Text = "2026/12/14";
                h.Call("setSize");
                // The quote header starts at or right of where the date's text ends.
                Assert.True(h.Get<Label>("label183").Left >= date.Left + date.PreferredWidth);

                // The option takes effect on the next load, so the stock is picked again before
                // checking.
                h.Get<MenuItem>("menuItem175").PerformClick();
                h.Call("user_choose_stock_change_stock", "1101 台泥");
                Assert.DoesNotContain("漲停", h.Get<Label>("label183").Text);

                h.Call("user_choose_stock_change_stock", "9999"); // no file: cleanAllPanel
                Assert.Equal("", h.Get<Label>("label183").Text);
            }
        }

        [Fact]
        public void MinuteDataTakesTheLimitsFromThePreviousDaysLastClose()
        {
            using (FormHarness h = new FormHarness())
            {
                // Sets currentData directly and reruns only the right-hand price, with no file
                // load, so each call tests just the previous-close lookup.
                Func<long[], string> header = data =>
                {
                    h.Set("currentData", data);
                    h.Call("setRightHandStockPrice");
                    return h.Get<Label>("label183").Text;
                };
                h.Set("currentStockNo", "1101");
                // MIN5_DATA makes the keys read as MMDDhhmm, so bars are grouped by their MMDD
                // part.
                h.Set("MIN5_DATA", true);
                // MMDDhhmm keys: two bars on 17 March, two on 18 March
                Assert.Equal("52.00 漲 2.00\n漲停 55.00 跌停 45.00", header(new long[] {
                    3171325, 0, 0, 0, 4000, 0, 0,   3171330, 0, 0, 0, 5000, 0, 0,
                    3180850, 0, 0, 0, 5100, 0, 0,   3180855, 0, 0, 0, 5200, 0, 0 }));

                // only today's bars: the close comes from the day records up to 17 March, past today's
                // record that the updater may already have added
                h.WriteDat("data/DAY/1101.dat", 1050316, 0, 0, 0, 4800, 0, 1050317, 0, 0, 0, 5000, 0, 1050318, 0, 0, 0, 5200, 0);
                // Only bars of day 0318 here: the previous close is the day file's last record
                // before that day, 1050317 with 5000, skipping 1050318. 5200 - 5000 = 200 shows as
                // "2.00", and the limits are 10% either side: 55.00 and 45.00.
                Assert.Equal("52.00 漲 2.00\n漲停 55.00 跌停 45.00", header(new long[] {
                    3180850, 0, 0, 0, 5100, 0, 0,   3180855, 0, 0, 0, 5200, 0, 0 }));
            }
        }

        [Fact]
        public void PriceLabelsShowHundredthsAndSnapTheMiddleOnesToTicks()
        {
            using (FormHarness h = new FormHarness())
            {
                // The range 60123 - 3 = 60120 is split into thirds of 20040, so the middle labels
                // start as 40083 and 20043 before snapping; the top and bottom labels are not
                // snapped.
                h.Call("setPriceLabel", 60123L, 3L);
                Assert.Equal("601.23", h.Get<Label>("label13").Text);
                Assert.Equal("400.50", h.Get<Label>("label14").Text); // 40083 snapped to 50
                Assert.Equal("200.00", h.Get<Label>("label15").Text); // 20043 snapped to 50
                Assert.Equal("0.03", h.Get<Label>("label16").Text);
            }
        }

        [Theory]
        [InlineData("5235", "52.35")]
        [InlineData("-45", "-0.45")]
        [InlineData("7", "0.07")]
        [InlineData("-123456", "-1234.56")]
        public void PriceStringsKeepTwoDecimalsAndTheSign(string price, string text)
        {
            using (FormHarness h = new FormHarness())
                Assert.Equal(text, (string)h.Call("setPriceString", price));
        }

        [Theory]
        [InlineData(999L, 999L)]
        [InlineData(1004L, 1000L)]
        [InlineData(5009L, 5000L)]
        [InlineData(10099L, 10050L)]
        [InlineData(50199L, 50100L)]
        [InlineData(100499L, 100000L)]
        public void AxisPricesSnapDownToTheTickOfTheirBand(long price, long snapped)
        {
            using (FormHarness h = new FormHarness())
                Assert.Equal(snapped, (long)h.Call("setPriceToStockPrice", price));
        }

        /// <summary>
        /// The header line at (32, 30) must look as if <paramref name="text"/> had been drawn alone there
        /// with the charts' font and brush: compared pixel by pixel around the text.
        /// </summary>
        static void AssertHeaderText(Bitmap chart, string text)
        {
            // The reference is drawn on a black background with the same font and a single-colour
            // Aqua brush, so only the glyphs can differ.
            using (Bitmap expected = new Bitmap(chart.Width, chart.Height))
            using (Graphics g = Graphics.FromImage(expected))
            {
                g.Clear(Color.Black);
                g.DrawString(text, new Font("新細明體", 14f), new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f), 32f, 30f);
                // Adding "00" widens the compared box past the end of the text, so extra
                // characters in the chart, such as a third decimal, also fail.
                Size box = g.MeasureString(text + "00", new Font("新細明體", 14f)).ToSize();
                for (int x = 32; x < 32 + box.Width; x++)
                    for (int y = 30; y < 30 + box.Height * 3 / 4; y++)
                        Assert.True(expected.GetPixel(x, y) == chart.GetPixel(x, y), text + " differs at " + x + "," + y);
            }
        }

        [Fact]
        public void ThePeRatioInTheHeaderKeepsTwoDecimalsOnEachChart()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Set("DAYSHIFT", 0);
                // 20 bars fill only the right of the chart, so the header's corner stays clear
                h.WriteDat("data/DAY/1101.dat", Enumerable.Range(0, 20).SelectMany(i => new long[] { 1050301 + i, 5000, 5050, 4950, 5000 + i, 1000 }).ToArray());
                // 1205 in per.txt is in hundredths and is shown as 12.05.
                System.IO.File.WriteAllText(System.IO.Path.Combine(h.Directory, "data/per.txt"), "1101 1205\n");
                h.Form.Show();
                h.Call("user_choose_stock_change_stock", "1101 台泥");
                h.Get<MenuItem>("menuItem34").PerformClick();   // one chart: the header carries the P/E
                AssertHeaderText(h.Get<Bitmap>("backImg_redAndGreenKline"), "本益比 12.05");
                AssertHeaderText(h.Get<Bitmap>("backImg_powerKLine"), "本益比 12.05");
                h.Set("multiPIC", true);
                h.Set("multiPIC_for_KLine_And_PowerKline", true);
                // With both multi-chart flags set, setSize redraws the power chart in the multi
                // layout, where the P/E must still appear.
                h.Call("setSize");
                AssertHeaderText(h.Get<Bitmap>("backImg_powerKLine"), "本益比 12.05");
            }
        }

        [Fact]
        public void GridLinesFallOnThePriceLabelDivisions()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show();
                Bitmap chart = h.Get<Bitmap>("backImg_KLine");
                int gray = Color.DarkGray.ToArgb();
                // With nothing loaded, gridlines are still drawn: the pixels sit on a horizontal
                // line a third of the way down and on a vertical line a third of the way across.
                Assert.Equal(gray, chart.GetPixel(chart.Width / 2, chart.Height / 3).ToArgb());
                Assert.Equal(gray, chart.GetPixel(chart.Width / 3, chart.Height / 2).ToArgb());

                h.Get<MenuItem>("menuItem249").PerformClick(); // vertical grid off
                chart = h.Get<Bitmap>("backImg_KLine");
                // After the vertical grid is turned off, the same pixel on the vertical line no
                // longer has the grid colour.
                Assert.NotEqual(gray, chart.GetPixel(chart.Width / 3, chart.Height / 2).ToArgb());

                h.Set("CHECK_PREDICT_MY", true);
                Bitmap six = new Bitmap(60, 60);
                h.Call("drawYgapBMP", six, Color.DarkGray);
                // Rows 10 and 50 of a 60-pixel bitmap lie one sixth from each edge.
                Assert.Equal(gray, six.GetPixel(30, 10).ToArgb());
                Assert.Equal(gray, six.GetPixel(30, 50).ToArgb());
            }
        }
    }
}
