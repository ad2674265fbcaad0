/*
 * Each test builds a window through h, usually loads a generated day history with LoadStock, then
 * drives it by calling handlers by name (Button, h.Call) or by raising real mouse events with
 * Raise, and checks the window's fields or pixels of its chart bitmaps. The constructor saves the
 * registry values listed in Touched and clears ifchangePowerKLine before the window is built.
 * Dispose closes the window before restoring those values, so settings written by the menus do not
 * carry into the next test. The static DAYSHIFT and IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE
 * outlive each window, so both are reset around every test.
 */
namespace stockChartUser.Tests
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// Issue 4: toolbar, crosshair, user lines, three-gate panel, overlays, sounds and saved settings,
    /// on a stock loaded through the program's own path (day history in data/DAY). The settings these
    /// tests write in HKCU\Software\stockChartUser are put back afterwards.
    /// </summary>
    public sealed class ToolsTests : IDisposable
    {
        /// <summary>
        /// Every registry value the tests below can write; the constructor saves them and Dispose
        /// puts each back, or deletes it if it was absent.
        /// </summary>
        static readonly string[] Touched = { "setshoww3", "setshowmw3", "setshow3_f", "showhighlow", "buySellSignal", "multiPIC",
            "multiPIC_for_KLine_And_PowerKline", "multiColor", "mainChart", "discuzWindowsSize", "ifchangePowerKLine", "test_issue4" };
        readonly object[] saved;
        readonly FormHarness h;

        public ToolsTests()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\stockChartUser"))
            {
                saved = Touched.Select(n => key.GetValue(n)).ToArray();
                key.DeleteValue("ifchangePowerKLine", false);   // no multi-picture mode chosen before
            }
            // DAYSHIFT is static and outlives each window, so it is zeroed before the harness
            // builds one and again in Dispose.
            FormNew950212.DAYSHIFT = 0;
            h = new FormHarness();
        }

        public void Dispose()
        {
            h.Dispose();
            FormNew950212.DAYSHIFT = 0;
            // The high-low test sets this static flag, and without the reset it would carry into
            // later windows.
            FormNew950212.IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE = false;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\stockChartUser"))
                for (int i = 0; i < Touched.Length; i++)
                    if (saved[i] == null) key.DeleteValue(Touched[i], false); else key.SetValue(Touched[i], saved[i]);
        }

        /// <summary>Writes <paramref name="count"/> weekday records from 2015-06-01 (ROC dates) and picks the stock as textBox1 does.</summary>
        void LoadStock(int count)
        {
            List<long> values = new List<long>();
            DateTime d = new DateTime(2015, 6, 1);
            // d advances on every pass but i only on weekdays, so exactly count records are
            // written and weekends leave gaps in the keys.
            for (int i = 0; i < count; d = d.AddDays(1))
            {
                if (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) continue;
                // Closes cycle from 5000 to 5475 in steps of 25 every 20 records; the key is (year
                // − 1911) × 10000 plus month × 100 plus day.
                long close = 5000 + (i % 20) * 25;
                values.AddRange(new long[] { (d.Year - 1911) * 10000 + d.Month * 100 + d.Day, close - 10, close + 50, close - 50, close, 1000 + i });
                i++;
            }
            h.WriteDat("data/DAY/2330.dat", values.ToArray());
            h.Form.Show();
            h.Call("user_choose_stock_change_stock", "2330 台積電");
            // The file holds six values per record and the loaded series seven, hence count × 7.
            Assert.Equal(count * 7, h.Get<long[]>("currentData").Length);
        }

        /// <summary>Raises a mouse event on a control as Windows Forms does, so the designer's wiring is used.</summary>
        static void Raise(Control control, string onEvent, MouseButtons button, int x, int y)
        {
            // Calling the protected On... method raises the event to every handler attached to the
            // control, unlike h.Call, which runs one handler by name.
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        void Button(int index)
        {
            ToolBar bar = h.Get<ToolBar>("toolBar1");
            h.Call("toolBar1_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[index]));
        }

        [Fact]
        public void ToolbarScrollsWithinTheDataAndResetsTheBarWidth()
        {
            LoadStock(300);
            // The number of bars that fit across the chart image: its width divided by one bar
            // step.
            int showDataCount = h.Get<Bitmap>("backImg_powerKLine").Width / (h.Get<int>("kLineWidth") + h.Get<int>("gapWidth"));
            Button(8);                       // 1 newer at the newest: floor 0
            Assert.Equal(0, FormNew950212.DAYSHIFT);
            Button(6);                       // 10 older
            Button(7);                       // 1 older
            Assert.Equal(11, FormNew950212.DAYSHIFT);
            Button(9);                       // 10 newer
            Assert.Equal(1, FormNew950212.DAYSHIFT);
            Button(5);                       // oldest: the oldest screenful
            // Oldest stops at the first screenful: for example, 600 px at 4 px a step shows 150
            // bars, so DAYSHIFT becomes 300 − 150 = 150.
            Assert.Equal(300 - showDataCount, FormNew950212.DAYSHIFT);
            Button(6);                       // no further than the oldest screenful
            Assert.Equal(300 - showDataCount, FormNew950212.DAYSHIFT);
            Button(10);                      // newest
            Assert.Equal(0, FormNew950212.DAYSHIFT);
            Button(2);
            Assert.Equal(5, h.Get<int>("kLineWidth"));
            Button(1);
            Assert.Equal(3, h.Get<int>("kLineWidth"));

            // a code without data clears the chart: narrowing and scrolling older leave nothing to move
            h.Call("user_choose_stock_change_stock", "9999");
            // With currentData null, the width and scroll buttons below return without throwing
            // and leave DAYSHIFT at 0.
            Assert.Null(h.Get<long[]>("currentData"));
            Button(3);
            Button(6);
            Button(7);
            Assert.Equal(0, FormNew950212.DAYSHIFT);
        }

        [Fact]
        public void DateSearchScrollsToTheTypedDateOrSaysItIsMissing()
        {
            LoadStock(250);
            Form5_input_date f5 = new Form5_input_date();
            f5.Controls.OfType<TextBox>().Single().Text = " 1050318 ";
            // The typed text is surrounded by spaces, and GetMsg's result still finds the record.
            h.Call("SHIFT_TO_SPECIAL_DATE", f5.GetMsg());
            long[] data = h.Get<long[]>("currentData");
            // The record r places from the newest starts at data.Length − 7 − 7r, so with DAYSHIFT
            // 3 the value read is the key of the fourth record from the end.
            Assert.Equal(1050318, data[data.Length - 7 - FormNew950212.DAYSHIFT * 7]);

            int before = FormNew950212.DAYSHIFT;
            string shown = null;
            // The message box is modal and blocks the call below; a Windows Forms timer ticks on
            // the same thread inside the modal loop, so it can read the text and close the box.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != h.Form && f.Modal).ToList())
                {
                    // Mono's message box paints its text itself and keeps it in msgbox_text
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            h.Call("SHIFT_TO_SPECIAL_DATE", "1050319");   // a Saturday: no record
            timer.Stop();
            Assert.Contains("查無此日期！", shown);
            Assert.Equal(before, FormNew950212.DAYSHIFT);
        }

        [Fact]
        public void CrosshairFollowsTheMouseAfterTheToolbarTurnsItOn()
        {
            LoadStock(100);
            Button(4);
            // Button 4 switches the crosshair on and shows panel2; a second press hides it again.
            Assert.True(h.Get<bool>("mouseEnable"));
            Assert.True(h.Get<Panel>("panel2").Visible);
            h.Call("panel1_MouseMove", h.Get<Panel>("panel1"), new MouseEventArgs(MouseButtons.None, 0, 120, 80, 0));
            Assert.Equal(120, h.Get<int>("mouseX_panel1"));
            Assert.Equal(80, h.Get<int>("mouseY_panel1"));
            Button(4);
            Assert.False(h.Get<Panel>("panel2").Visible);
        }

        [Fact]
        public void UserLinesAreDrawnOnEachPanelAndClearedByTheToolbar()
        {
            LoadStock(100);
            foreach (Point p in new[] { new Point(10, 10), new Point(60, 10) })
            {
                h.Call("panel1_MouseMove", h.Get<Panel>("panel1"), new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                h.Call("panel1_MouseClick", h.Get<Panel>("panel1"), new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
            // Each move-then-click adds one point, so two clicks give two queued points.
            Assert.Equal(2, h.Get<System.Collections.Queue>("mouseLineQueue_panel1").Count);

            // panel7's own queue, drawn by its own method: a horizontal line at y 30
            h.Get<System.Collections.Queue>("mouseLineQueue_panel7").Enqueue(new[] { 5, 30 });
            h.Get<System.Collections.Queue>("mouseLineQueue_panel7").Enqueue(new[] { 50, 30 });
            using (Bitmap bmp = new Bitmap(100, 60))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                h.Call("drawMouseLine_panel7_for_graphics", g);
                // x 80 lies past the second point at x 50, so the line is drawn beyond its two
                // points instead of stopping at them.
                Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(80, 30).ToArgb());
            }
            // Drawing reads the queue without emptying it.
            Assert.Equal(2, h.Get<System.Collections.Queue>("mouseLineQueue_panel7").Count);

            // Button 15 empties panel1's and panel7's queues alike.
            Button(15);
            Assert.Empty(h.Get<System.Collections.Queue>("mouseLineQueue_panel1"));
            Assert.Empty(h.Get<System.Collections.Queue>("mouseLineQueue_panel7"));
        }

        [Fact]
        public void TheCrosshairAndItsReadoutHandTheMouseToTheChartUnderThem()
        {
            LoadStock(100);
            Button(4);
            Panel panel1 = h.Get<Panel>("panel1");
            Label readout = h.Get<Label>("label12");
            Raise(panel1, "OnMouseMove", MouseButtons.None, 120, 80);
            string at80 = readout.Text;
            // straight up along the vertical line: the pointer stays on panel2
            Raise(h.Get<Panel>("panel2"), "OnMouseMove", MouseButtons.None, 0, 20);
            Assert.Equal(20, h.Get<int>("mouseY_panel1"));
            Assert.NotEqual(at80, readout.Text);

            // two clicks on the readout box draw a user line through the points under it
            int[] underReadout = { readout.Left - panel1.Left + 5, readout.Top - panel1.Top + 5 };
            Raise(readout, "OnMouseClick", MouseButtons.Left, 5, 5);
            Raise(readout, "OnMouseClick", MouseButtons.Left, 5, 30);
            Queue points = h.Get<Queue>("mouseLineQueue_panel1");
            Assert.Equal(2, points.Count);
            Assert.Equal(underReadout, (int[])points.Peek());
        }

        [Fact]
        public void ClicksOnTheLowerChartsAndTheVolumeDrawTheirOwnUserLines()
        {
            LoadStock(100);
            foreach (string panel in new[] { "panel7", "panel8", "panel4" })
            {
                Raise(h.Get<Panel>(panel), "OnMouseClick", MouseButtons.Left, 10, 10);
                Raise(h.Get<Panel>(panel), "OnMouseClick", MouseButtons.Left, 60, 20);
                Assert.Equal(2, h.Get<Queue>("mouseLineQueue_" + panel).Count);
            }
            h.Set("IF_CAN_DRAW_LINE_USER", false);
            Raise(h.Get<Panel>("panel7"), "OnMouseClick", MouseButtons.Left, 30, 30);
            Assert.Equal(2, h.Get<Queue>("mouseLineQueue_panel7").Count);
        }

        [Fact]
        public void ThreeGatePicksTakeTheRightButtonAndDrawNoUserLine()
        {
            LoadStock(90);
            h.Get<MenuItem>("menuItem434").Visible = true;
            h.Get<MenuItem>("menuItem440").PerformClick();
            Panel panel1 = h.Get<Panel>("panel1");
            // While three-gate mode is on, panel1 has no context menu, so the right click reaches
            // the pick instead of opening a menu.
            Assert.Null(panel1.ContextMenu);
            // Two pixels left of the right edge less the gap lies on the newest bar; y 0 is above
            // its middle, so the pick takes its high.
            int x = h.Get<int>("panelWidth") - h.Get<int>("SHIFT_LEFT_GAP") - 2;
            Raise(panel1, "OnMouseMove", MouseButtons.None, x, 0);
            Raise(panel1, "OnMouseClick", MouseButtons.Right, x, 0);
            long[] data = h.Get<long[]>("currentData");
            // Index 2 of the newest seven-value record is the price the pick shows in label196,
            // written with two decimals.
            Assert.Equal(h.Call("setPriceString_for_3_price", data[data.Length - 7 + 2].ToString()), h.Get<Label>("label196").Text);
            Assert.Empty(h.Get<Queue>("mouseLineQueue_panel1"));
            h.Get<MenuItem>("menuItem440").PerformClick();
            Assert.NotNull(panel1.ContextMenu);
        }

        [Fact]
        public void HighLowLinesTurnedOnBeforeTheFirstStockAreDrawnWithIt()
        {
            FormNew950212.IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE = true;
            LoadStock(100);
            // There is one y per loaded record, so the lines were computed during the first load
            // although the flag was set before any stock was chosen.
            Assert.Equal(100, h.Get<int[]>("y_HIGH_RED_GREEN_LINE").Length);
            Assert.Equal(100, h.Get<int[]>("y_LOW_RED_GREEN_LINE").Length);
        }

        [Fact]
        public void TheRedGreenSwapRecoloursThePowerKLineUntilAMultiPictureModeIsChosen()
        {
            LoadStock(100);
            Func<Color, int> count = colour =>
            {
                Bitmap image = h.Get<Bitmap>("backImg_powerKLine");
                int n = 0;
                // Only the rightmost 60 columns, where the newest bars are drawn, are counted.
                for (int px = image.Width - 60; px < image.Width; px++)
                    for (int py = 0; py < image.Height; py++)
                        if (image.GetPixel(px, py).ToArgb() == colour.ToArgb()) n++;
                return n;
            };
            int red = count(Color.Red), green = count(Color.Green);
            // The counts must differ, or a swap could not be told apart from no change.
            Assert.NotEqual(red, green);
            h.Get<MenuItem>("menuItem181").PerformClick();
            Assert.Equal(new[] { green, red }, new[] { count(Color.Red), count(Color.Green) });

            // After menuItem169 chooses a multi-picture mode, menuItem181 leaves both counts as
            // they were.
            h.Get<MenuItem>("menuItem169").PerformClick();
            red = count(Color.Red);
            green = count(Color.Green);
            h.Get<MenuItem>("menuItem181").PerformClick();
            Assert.Equal(new[] { red, green }, new[] { count(Color.Red), count(Color.Green) });
        }

        [Fact]
        public void ThreeGatePanelFillsFromTheAxisAndFromAClickedBar()
        {
            LoadStock(100);
            h.Get<MenuItem>("menuItem434").Visible = true;
            h.Get<Label>("label13").Text = "100.00";
            h.Get<Label>("label16").Text = "90.00";
            h.Get<MenuItem>("menuItem440").PerformClick();   // INIT: the axis high and low
            Assert.True(h.Get<GroupBox>("groupBox16").Visible);
            // From high 100 and low 90 (range 10): 100 + 0.382 × 10 = 103.82, the midpoint 95.00,
            // and 90 − 0.382 × 10 = 86.18.
            Assert.Equal("103.82", h.Get<Label>("label187").Text);
            Assert.Equal("95.00", h.Get<Label>("label185").Text);
            Assert.Equal("86.18", h.Get<Label>("label184").Text);
            // The five golden-section prices are the low plus 0.809, 0.618, 0.5, 0.382 and 0.191
            // of the range.
            Assert.Equal(new[] { "98.09", "96.18", "95.00", "93.82", "91.91" },
                new[] { "label202", "label191", "label192", "label193", "label204" }.Select(n => h.Get<Label>(n).Text));

            // a click above the middle of the newest bar takes its high
            int x = h.Get<int>("panelWidth") - h.Get<int>("SHIFT_LEFT_GAP") - 2;
            h.Call("mouse_CLICK_YING_3_GATE_VALUE", x, 0, "CLICK");
            long[] data = h.Get<long[]>("currentData");
            Assert.Equal(h.Call("setPriceString_for_3_price", data[data.Length - 7 + 2].ToString()), h.Get<Label>("label196").Text);
        }

        [Fact]
        public void ThreeGateAndGoldenSectionPricesAndTheirLines()
        {
            // Prices are in hundredths here: 10000 and 9000 match the 100.00 and 90.00 of the
            // labels.
            Assert.Equal(new long[] { 10382, 9500, 8618 }, (long[])h.Call("calculate_3_price", 0L, 10000L, 9000L, 0L));
            Assert.Equal(new long[] { 9809, 9618, 9500, 9382, 9191 }, (long[])h.Call("calculate_5_price_GOLD_SEPRATE", 10000L, 9000L));
            // The formatter inserts a point before the last two digits and keeps a zero there, so
            // 5205 reads 52.05.
            Assert.Equal("52.35", h.Call("setPriceString_for_3_price", "5235"));
            Assert.Equal("52.05", h.Call("setPriceString_for_3_price", "5205"));

            // menuItem441's lines: the upper gate 103.82 on a 110..80 axis of 300 px lies at y 61
            h.Get<Label>("label196").Text = "100.00";
            h.Get<Label>("label197").Text = "90.00";
            h.Set("MAX", 11000L);
            h.Set("MIN", 8000L);
            h.Set("panelHeight", 300);
            using (Bitmap bmp = new Bitmap(200, 300))
            {
                h.Call("drawYgapBMP_YING", bmp);
                // (8000 − 10382) / 3000 × 300 + 300 = −238.2 + 300 = 61.8, truncated to 61, the
                // row where the magenta gate line is checked.
                Assert.Equal((int)((8000 - 10382) / 3000f * 300 + 300), h.Call("getYFromPrice", 10382L));
                Assert.Equal(Color.Magenta.ToArgb(), bmp.GetPixel(100, 61).ToArgb());
            }
        }

        [Fact]
        public void StopEarnAlertIsOnlyForTheNewestBarAndTheTonesShipBesideTheProgram()
        {
            LoadStock(100);
            h.Set("ifFirstPlaySound_stop_earn_LINE", true);
            // yCount 99 × 7 = 693 is the start of the 100th and newest record, the bar the alert
            // is drawn for; drawing it clears the first-play flag.
            h.Set("yCount", 99 * 7);
            using (Bitmap bmp = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bmp))
                h.Call("draw_STOP_EARN_LINE", g, 50);
            Assert.False(h.Get<bool>("ifFirstPlaySound_stop_earn_LINE"));

            string dir = AppDomain.CurrentDomain.BaseDirectory;   // the program's output is copied here
            foreach (string wav in new[] { "bb.wav", "bb1.wav" })
            {
                byte[] head = File.ReadAllBytes(Path.Combine(dir, wav));
                // Each tone file begins with the RIFF header of a WAVE file.
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(head, 0, 4));
            }
        }

        [Fact]
        public void SettingsWrittenByTheMenusAreReadBackByANewWindow()
        {
            h.Call("writeRegistyKey", "test_issue4", "值");
            Assert.Equal("值", h.Call("getRegistyKey", "test_issue4"));
            Assert.Null(h.Call("getRegistyKey", "no_such_value_issue4"));

            h.Form.Show();
            bool w3 = h.Get<MenuItem>("menuItem216").Checked;
            h.Get<MenuItem>("menuItem216").PerformClick();
            h.Get<MenuItem>("menuItem240").PerformClick();
            h.Get<MenuItem>("menuItem213").PerformClick();
            h.Get<MenuItem>("menuItem172").PerformClick();
            // Read after the clicks, since menuItem240 changes this static flag.
            bool highLow = FormNew950212.IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE;

            // The second harness builds a new window, which picks up the saved registry values
            // before it is ever shown.
            using (FormHarness again = new FormHarness())
            {
                Assert.Equal(!w3, again.Get<MenuItem>("menuItem216").Checked);
                Assert.Equal(highLow, again.Get<MenuItem>("menuItem240").Checked);
                Assert.True(again.Get<MenuItem>("menuItem213").Checked);
                // menuItem172's choice comes back as multiPIC with the red-green and power-K-line
                // pairing, and with multiColor off.
                Assert.True(again.Get<bool>("multiPIC"));
                Assert.True(again.Get<bool>("multiPIC_for_RedGreenLine_And_PowerKline"));
                Assert.False(again.Get<bool>("multiColor"));
            }
        }
    }
}
