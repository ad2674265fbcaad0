/*
 * Turns the loaded bar records into screen coordinates and draws the candlestick chart, the grid
 * lines, the crosshair readout and the latest-price labels. resetCoordinate fills y and the
 * average and high/low coordinate arrays from currentData, MAX and MIN. resetCoordinateKD first
 * rebuilds the two averages and then calls it. drawKLine walks y from the newest bar leftward, and
 * setPriceText maps a mouse position back to a bar and a price using the same bar width, gap,
 * right-edge gap and DAYSHIFT. Prices are integers in hundredths: setPriceString formats them and
 * setPriceToStockPrice rounds them down to a tick.
 */
namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        /// <summary>
        /// 依畫面上看得到的K棒（最新一根往前 DAYSHIFT 筆，共 panelWidth/(kLineWidth+gapWidth) 根）
        /// 的最高、最低價換算座標：y 同 currentData 每筆 NEXT 格，均線與高低線以同一個價格軸
        /// （均線是價格×100）。沒有資料時不做事。
        /// </summary>
        private void resetCoordinate()
        {
            // With no data the coordinate arrays keep their previous contents.
            if (currentData == null)
            {
                return;
            }
            // Integer division drops a partly visible bar, e.g. a width of 500 with a 3 px bar and
            // a 2 px gap gives 100 bars.
            int showDataCount = panelWidth / (kLineWidth + gapWidth);
            // 設定 MAX、MIN 與價格標籤
            y = pisewiseFunForMixDataAndDayMove(currentData, panelHeight, panel4.Height, NEXT, showDataCount, DAYSHIFT);
            // These calls read MAX and MIN, so they must come after the call above. The averages
            // are scaled by 100 to share the bars' price axis.
            yAvgSlow = pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(currentDataNDayAvgSlow, panelHeight, MAX * 100, MIN * 100);
            yAvgFast = pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(currentDataNDayAvgFast, panelHeight, MAX * 100, MIN * 100);
            // When the static flag is off, y_HIGH and y_LOW are not recomputed and keep their old
            // values.
            if (FormNew950212.IF_CAN_DRAW_HIGH_LOW)
            {
                y_HIGH = pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(currentdata_HIGH, panelHeight, MAX * 100, MIN * 100);
                y_LOW = pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(currentdata_LOW, panelHeight, MAX * 100, MIN * 100);
            }
            if (FormNew950212.IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE)
            {
                // 第一次載入時 y 還沒有值，setSize 開頭算不出高低價線；y 有了就補算
                if (currentdata_HIGH_FOR_RED_GREEN_LINE == null)
                    compute_currentdata_HIGH_LOW_price_for_RED_GREEN_LINE();
                // Unlike the calls above, these use MAX and MIN unscaled, so these high/low prices
                // are on the same scale as the bars.
                y_HIGH_RED_GREEN_LINE = pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(currentdata_HIGH_FOR_RED_GREEN_LINE, panelHeight, MAX, MIN);
                y_LOW_RED_GREEN_LINE = pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(currentdata_LOW_FOR_RED_GREEN_LINE, panelHeight, MAX, MIN);
            }
        }

        /// <summary>
        /// KD 圖（drawPowerKLineKD）的座標：setNewStockForPowerKLineKD 不算均線，這裡先算快慢線再換算座標。
        /// </summary>
        private void resetCoordinateKD()
        {
            if (currentData == null)
            {
                return;
            }
            // Both windows average the same per-bar average prices. This must run before
            // resetCoordinate, which converts these arrays.
            currentDataNDayAvgSlow = computeNDayAverage(computeAvgPrice(currentData), NDayAvgSlow);
            currentDataNDayAvgFast = computeNDayAverage(computeAvgPrice(currentData), NDayAvgFast);
            resetCoordinate();
        }

        /// <summary>
        /// 價格以百分之一為單位存成整數："5235" 顯示為 "52.35"，"-45" 為 "-0.45"。
        /// </summary>
        private string setPriceString(string price)
        {
            // A null string converts to 0 and prints "0.00". Non-numeric text throws a
            // FormatException.
            long value = Convert.ToInt64(price);
            // The sign is split off because the integer part alone loses it: -45 gives 0 and 45,
            // and without the prefix it would print "0.45".
            string sign = value < 0 ? "-" : "";
            value = Math.Abs(value);
            // "00" pads the fraction, so 5205 prints "52.05".
            return sign + value / 100 + "." + (value % 100).ToString("00");
        }

        /// <summary>
        /// 依 calculate_upPrice 的升降單位表取到該檔位的跳動單位（捨去）：
        /// 1000 以下 1，5000 以下 5，10000 以下 10，50000 以下 50，100000 以下 100，以上 500。
        /// </summary>
        private long setPriceToStockPrice(long price)
        {
            // The default of 500 applies only above 100000.
            long tick = 500;
            if (price <= 1000)
            {
                tick = 1;
            }
            else if (price <= 5000)
            {
                tick = 5;
            }
            else if (price <= 10000)
            {
                tick = 10;
            }
            else if (price <= 50000)
            {
                tick = 50;
            }
            else if (price <= 100000)
            {
                tick = 100;
            }
            // Rounds down to a multiple of the tick: 5237 falls in the 10000 band (tick 10) and
            // becomes 5230.
            return price - price % tick;
        }

        /// <summary>
        /// 十字線：panel2/panel3 是 panel1 的直線/橫線，panel5 是量圖 panel4 的直線，
        /// panel9/panel10、panel11/panel12 是 panel7、panel8 的直線/橫線；label12 顯示游標列的價位
        /// 與游標欄那根K棒的日期、開高低收、量。
        /// </summary>
        private void setPriceText(int x, int y)
        {
            if (currentData == null)
            {
                return;
            }
            // x and y are relative to the panel, so each line is placed in parent coordinates by
            // adding its host panel's Bounds origin.
            panel2.SetBounds(panel1.Bounds.X + x, panel1.Bounds.Y, 1, panel1.Height);
            panel3.SetBounds(panel1.Bounds.X, panel1.Bounds.Y + y, panel1.Width, 1);
            panel5.SetBounds(panel4.Bounds.X + x, panel4.Bounds.Y, 1, panel4.Height);
            panel9.SetBounds(panel7.Bounds.X + x, panel7.Bounds.Y, 1, panel7.Height);
            panel10.SetBounds(panel7.Bounds.X, panel7.Bounds.Y + y, panel7.Width, 1);
            panel11.SetBounds(panel8.Bounds.X + x, panel8.Bounds.Y, 1, panel8.Height);
            panel12.SetBounds(panel8.Bounds.X, panel8.Bounds.Y + y, panel8.Width, 1);
            panel5.Visible = mouseEnable && panel4.Visible;
            panel9.Visible = mouseEnable && panel7.Visible;
            panel10.Visible = panel9.Visible;
            panel11.Visible = mouseEnable && panel8.Visible;
            panel12.Visible = panel11.Visible;

            // 第 0 根是最新畫出的一根（從右邊數），游標在最右根的右邊也算它
            int barFromRight = Math.Max((panelWidth - 1 - SHIFT_LEFT_GAP - x) / (kLineWidth + gapWidth), 0);
            // The newest record starts at Length - NEXT, and the index moves back DAYSHIFT bars
            // and then barFromRight bars. It is clamped at 0, so positions left of the oldest bar
            // show the oldest record.
            int index = Math.Max(currentData.Length - NEXT - DAYSHIFT * NEXT - barFromRight * NEXT, 0);
            // Inverts the vertical mapping: row 0 is MAX and row panelHeight is MIN. For example,
            // MAX 6000, MIN 5000, height 500 and y 100 give 5000 + 400*1000/500 = 5800.
            long price = MIN + (panelHeight - y) * (MAX - MIN) / panelHeight;
            label12.Text = "日期 " + currentData[index + DATE]
                + "\n價位 " + setPriceString(setPriceToStockPrice(price).ToString())
                + "\n開 " + setPriceString(currentData[index + OPEN].ToString()) + " 高 " + setPriceString(currentData[index + HIGH].ToString())
                + "\n低 " + setPriceString(currentData[index + LOW].ToString()) + " 收 " + setPriceString(currentData[index + CLOSE].ToString())
                + "\n量 " + currentData[index + AMOUNT];
            // The label sits 10 px right of the cursor and flips to the left when it would overrun
            // panel1.
            int labelX = x + 10;
            if (labelX + label12.Width > panel1.Width)
            {
                labelX = x - 10 - label12.Width;
            }
            label12.SetBounds(panel1.Bounds.X + labelX, panel1.Bounds.Y + 5, label12.Width, label12.Height);
            // Keeps the label above the crosshair panels.
            label12.BringToFront();
        }

        /// <summary>
        /// 右上方股價：label17 股票代號名稱，label183 最新價、漲跌與漲停、跌停價（昨收取前一天的收盤，分線沒有前一天時取日線；
        /// menuItem175 勾選時 calculate_upPrice/calculate_downPrice 回 0，不顯示漲跌停）。
        /// 沒有資料時（cleanAllPanel）清空。
        /// </summary>
        private void setRightHandStockPrice()
        {
            // Both labels are cleared so no stale price stays on screen.
            if (currentData == null)
            {
                label17.Text = "";
                label183.Text = "";
                return;
            }
            // 週月線或合併分線之前的原始資料
            long[] data = currentDataOriginal != null ? currentDataOriginal : currentData;
            int last = data.Length - NEXT;
            // With a single record, before equals last and the change is 0.
            int before = Math.Max(last - NEXT, 0);
            // Dividing DATE by 10000 keeps the MMDD part, e.g. 10251330 gives 1025. The loop stops
            // at the first record of an earlier day or at record 0.
            if (MIN5_DATA || MIN1_DATA)
            {
                // 分線日期為 MMDDhhmm，往前找到前一天的最後一根
                while (before > 0 && data[before + DATE] / 10000 == data[last + DATE] / 10000)
                {
                    before = before - NEXT;
                }
            }
            long close = data[last + CLOSE];
            long closeOLD = data[before + CLOSE];
            // Still the same day means the minute data holds only today, so the earlier day's
            // close must come from the daily file.
            if ((MIN5_DATA || MIN1_DATA) && data[before + DATE] / 10000 == data[last + DATE] / 10000)
            {
                // 分線只有今天：昨收取日線中最後一筆不是今天的收盤
                long[] day = readLongFile(localStockDataDirForPowerKLine + getDataCode(currentStockNo) + ".dat");
                // Daily file records are 6 longs, so this steps back 6 at a time, and the DATE and
                // CLOSE offsets still fit. A null file skips the loop, leaving the close of the
                // first minute record.
                for (int i = day == null ? -1 : day.Length - 6; i >= 0; i -= 6)
                {
                    // Daily dates are compared by their last four digits against the minute MMDD.
                    if (day[i + DATE] % 10000 != data[last + DATE] / 10000)
                    {
                        closeOLD = day[i + CLOSE];
                        break;
                    }
                }
            }
            // In hundredths, like the prices.
            long change = close - closeOLD;
            string name = findStockName(stockNameData, currentStockNo);
            // Falls back to the code when no name is found.
            label17.Text = name != null ? name : currentStockNo;
            // 平盤當作漲
            if (change >= 0)
            {
                label183.ForeColor = Color.Red;
                label183.Text = setPriceString(close.ToString()) + " 漲 " + setPriceString(change.ToString());
            }
            else
            {
                label183.ForeColor = Color.LightGreen;
                // setPriceString keeps the minus sign, so a drop shows as e.g. "跌 -0.45".
                label183.Text = setPriceString(close.ToString()) + " 跌 " + setPriceString(change.ToString());
            }
            long upPrice = calculate_upPrice(closeOLD);
            long downPrice = calculate_downPrice(closeOLD);
            // A zero up limit suppresses the whole limit line, including the down limit.
            if (upPrice != 0)
            {
                label183.Text = label183.Text + "\n漲停 " + setPriceString(upPrice.ToString()) + " 跌停 " + setPriceString(downPrice.ToString());
            }
        }

        /// <summary>
        /// K線圖：從最新一根往左畫，座標同紅綠K線（y、kLineWidth、gapWidth、SHIFT_LEFT_GAP）。
        /// 收盤高於或等於開盤畫紅，低於開盤畫綠。
        /// </summary>
        private void drawKLine(Graphics g)
        {
            try
            {
                // y stays null until resetCoordinate runs with data, so nothing is drawn before
                // that.
                if (y == null)
                {
                    return;
                }
                // Equal start and end colours make this a solid aqua brush, so the rectangle size
                // does not matter.
                LinearGradientBrush br = new LinearGradientBrush(new Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60);
                g.DrawString("K線", new Font("新細明體", 16f), br, 5f, panelHeight - 40);

                // yCount is a field and keeps the last index visited after drawing. It starts
                // DAYSHIFT bars back from the newest, matching setPriceText.
                yCount = y.Length - NEXT - DAYSHIFT * NEXT;
                // s is the bar's left edge. Each step moves one bar plus gap left and one record
                // back, and the loop stops at the panel's left edge or when the records run out.
                for (int s = panelWidth - 1 - kLineWidth - SHIFT_LEFT_GAP; s >= 0 && yCount >= 0; s = s - (kLineWidth + gapWidth))
                {
                    // 畫面座標越下面越大：收盤在開盤下方就是跌
                    Color color = Color.Red;
                    // Screen rows grow downward, so an open row above the close row means the
                    // close price fell.
                    if (y[yCount + OPEN] < y[yCount + CLOSE])
                    {
                        color = Color.Green;
                    }
                    // The high-low wick is drawn at the bar's centre column.
                    g.DrawLine(new Pen(color, 1f), s + kLineWidth / 2, y[yCount + HIGH], s + kLineWidth / 2, y[yCount + LOW]);
                    // A rectangle of height 0 would not show, so an unchanged bar is drawn as a
                    // flat line.
                    if (y[yCount + OPEN] == y[yCount + CLOSE])
                    {
                        g.DrawLine(new Pen(color, 1f), s, y[yCount + CLOSE], s + kLineWidth, y[yCount + CLOSE]);
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(color), s, Math.Min(y[yCount + OPEN], y[yCount + CLOSE]), kLineWidth, Math.Abs(y[yCount + CLOSE] - y[yCount + OPEN]));
                    }
                    yCount = yCount - NEXT;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 直格線：把寬度等分成與價格標籤相同的格數（3 格，CHECK_PREDICT_MY 時 6 格）。
        /// </summary>
        private void drawXgapBMP(Bitmap bmp, Color color)
        {
            int lineCount = CHECK_PREDICT_MY ? 6 : 3;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = 1; i < lineCount; i++)
                {
                    // Integer division puts the leftover pixels in the last column: a width of 500
                    // in 3 columns gives lines at 166 and 332.
                    g.DrawLine(new Pen(color, 1f), bmp.Width / lineCount * i, 0, bmp.Width / lineCount * i, bmp.Height);
                }
            }
        }

        /// <summary>
        /// 橫格線：畫在價格標籤的分格上（高度 3 等分，CHECK_PREDICT_MY 時 6 等分，同 setPriceLabel）。
        /// </summary>
        private void drawYgapBMP(Bitmap bmp, Color color)
        {
            int lineCount = CHECK_PREDICT_MY ? 6 : 3;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = 1; i < lineCount; i++)
                {
                    // Same spacing as the vertical lines: 300 rows in 6 gives lines every 50 px.
                    g.DrawLine(new Pen(color, 1f), 0, bmp.Height / lineCount * i, bmp.Width, bmp.Height / lineCount * i);
                }
            }
        }
    }
}
