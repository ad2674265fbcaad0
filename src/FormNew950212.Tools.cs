/*
 * Provides drawing aids and saved settings for the chart form. Price helpers compute three-gate
 * and golden-section levels, and getYFromPrice maps a price in hundredths to a panel y between MIN
 * and MAX. The draw_* methods draw for the bar at the shared yCount offset into currentData, where
 * each record spans NEXT longs with fields at DATE, OPEN, HIGH, LOW, CLOSE and AMOUNT. Side panels
 * show the three gates and the six closest past price patterns through showInGroupBox, and user
 * lines are stored as point pairs and extended to the panel edges. Settings are saved as strings
 * under HKCU Software\stockChartUser, and restoreSettings replays the saved menu choices at start.
 */
namespace stockChartUser
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class FormNew950212 : Form
    {
        // 選擇權履約價間距：100 點（價格以百分之一計）
        const long OP_STRIKE_GAP = 10000;

        #region 三關價、黃金分割
        /// <summary>
        /// 三關價：上關 = L+(H-L)*1.382，中關 = (H+L)/2，下關 = H-(H-L)*1.382，依序傳回。
        /// </summary>
        private long[] calculate_3_price(long open, long high, long low, long close)
        {
            long[] P3 = new long[3];
            // With H 5500 and L 5000: upper is 5000+500*1.382 = 5691, middle 5250, lower 5500-691
            // = 4809. Upper and lower lie outside the H-L range.
            P3[0] = (long)Math.Round(low + (high - low) * 1.382);
            P3[1] = (long)Math.Round((high + low) / 2.0);
            P3[2] = (long)Math.Round(high - (high - low) * 1.382);
            return P3;
        }

        /// <summary>
        /// 黃金分割：由高點往低點 0.191、0.382、0.5、0.618、0.809 五個價位。
        /// </summary>
        private long[] calculate_5_price_GOLD_SEPRATE(long high, long low)
        {
            double[] rate = { 0.191, 0.382, 0.5, 0.618, 0.809 };
            long[] P5 = new long[rate.Length];
            for (int i = 0; i < rate.Length; i++)
            {
                // With H 6000 and L 5000 the levels are 5809, 5618, 5500, 5382 and 5191, highest
                // first.
                P5[i] = (long)Math.Round(high - (high - low) * rate[i]);
            }
            return P5;
        }

        /// <summary>
        /// "5235" 變成 "52.35"，同 setPriceString。
        /// </summary>
        private string setPriceString_for_3_price(string price)
        {
            return setPriceString(price);
        }

        /// <summary>
        /// 三關價面板（groupBox6-9）：以顯示中K棒的前一根最高、最低價算出上關、中關、下關。
        /// </summary>
        private void show_3_gate_price()
        {
            if (!if_SHOW_3_gate_price || currentData == null)
                return;
            // Index of the record before the newest shown bar: two records back from the end, plus
            // DAYSHIFT more when the chart is scrolled. With fewer bars than that, the panel is
            // left unchanged.
            int index = currentData.Length - 2 * NEXT - DAYSHIFT * NEXT;
            if (index < 0)
                return;
            long[] P3 = calculate_3_price(0, currentData[index + HIGH], currentData[index + LOW], 0);
            showInGroupBox(groupBox6, "前高 " + setPriceString_for_3_price(currentData[index + HIGH].ToString()) + "\n前低 " + setPriceString_for_3_price(currentData[index + LOW].ToString()));
            showInGroupBox(groupBox7, "上關 " + setPriceString_for_3_price(P3[0].ToString()));
            showInGroupBox(groupBox8, "中關 " + setPriceString_for_3_price(P3[1].ToString()));
            showInGroupBox(groupBox9, "下關 " + setPriceString_for_3_price(P3[2].ToString()));
        }

        private void showInGroupBox(GroupBox box, string text)
        {
            // The first call puts a docked, centred label in the box, and later calls only replace
            // that label's text.
            if (box.Controls.Count == 0)
                box.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            box.Controls[0].Text = text;
        }

        /// <summary>
        /// 三關價線：依三關價面板的高點（label196）、低點（label197）畫出三關價（洋紅）與黃金分割（金色）水平線。
        /// 在 drawMain_OLD 的重試迴圈裡呼叫，所以錯誤一律吞掉。
        /// </summary>
        private void drawYgapBMP_YING(Bitmap bmp)
        {
            try
            {
                // The labels hold decimal prices, and multiplying by 100 gives the chart's integer
                // scale, so "52.35" becomes 5235.
                long ying_high = (long)Math.Round(Convert.ToDouble(label196.Text) * 100);
                long ying_low = (long)Math.Round(Convert.ToDouble(label197.Text) * 100);
                // An empty or inverted range draws nothing. Text that isn't a number throws into
                // the catch below.
                if (ying_high <= ying_low)
                    return;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    long[][] levels = { calculate_3_price(0, ying_high, ying_low, 0), calculate_5_price_GOLD_SEPRATE(ying_high, ying_low) };
                    Color[] colors = { Color.Magenta, Color.Gold };
                    for (int k = 0; k < levels.Length; k++)
                    {
                        Pen pen = new Pen(colors[k], 1f);
                        pen.DashStyle = DashStyle.Dash;
                        foreach (long price in levels[k])
                        {
                            // Each level becomes a dashed line across the bitmap, with its price
                            // written 12 px above it.
                            int lineY = getYFromPrice(price);
                            g.DrawLine(pen, 0, lineY, bmp.Width, lineY);
                            g.DrawString(setPriceString_for_3_price(price.ToString()), new Font("Arial", 8f), new SolidBrush(colors[k]), 2f, lineY - 12);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 價格換成圖上的 y，與 pisewiseFunForMixData 相同：MAX 在最上方，MIN 在 panelHeight。
        /// </summary>
        private int getYFromPrice(long price)
        {
            // A flat range would divide by zero, so every price is drawn at mid-height.
            if (MAX == MIN)
                return panelHeight / 2;
            // Linear map: with MIN 5000, MAX 6000 and panelHeight 400, price 5750 gives
            // -750/1000*400+400 = 100.
            return (int)(((float)(-price + MIN) / ((float)(MAX - MIN)) * panelHeight) + panelHeight);
        }
        #endregion

        #region 相似走勢預測明日
        /// <summary>
        /// 相似走勢預測明日（groupBox10-15）：找出過去與最近 5 根漲跌幅最相近的 6 段走勢，依相似度列出其日期與下一根的漲跌幅。
        /// </summary>
        private void compute_similar_tomorrw()
        {
            if (!if_SHOW_similar_to_predict_tommorrow || currentData == null)
                return;
            GroupBox[] boxes = { groupBox10, groupBox11, groupBox12, groupBox13, groupBox14, groupBox15 };
            int days = 5;
            // Bars scrolled off by DAYSHIFT are left out, so the pattern compared is the last five
            // visible bars.
            int barCount = currentData.Length / NEXT - DAYSHIFT;
            List<KeyValuePair<double, int>> similar = new List<KeyValuePair<double, int>>();
            // end starts at 5 so the oldest change, at end-4, still has a previous close. It stops
            // two bars before the last so that end+1, the reported next bar, exists.
            for (int end = days; end < barCount - 1; end++)
            {
                double diff = 0;
                for (int k = 0; k < days; k++)
                {
                    // Distance is the sum of absolute differences of per-bar percent changes. For
                    // example, changes 1 and -2 against 0.5 and -1 add 0.5+1 = 1.5 for those two
                    // bars.
                    diff += Math.Abs(getCloseChange(end - k) - getCloseChange(barCount - 1 - k));
                }
                similar.Add(new KeyValuePair<double, int>(diff, end));
            }
            // Smallest distance first, so groupBox10 shows the closest match.
            similar.Sort((a, b) => a.Key.CompareTo(b.Key));
            for (int i = 0; i < boxes.Length; i++)
            {
                // Each box shows the DATE of the window's last bar and the change of the bar after
                // it, and boxes without a match show "-".
                if (i < similar.Count)
                    showInGroupBox(boxes[i], currentData[similar[i].Value * NEXT + DATE] + "\n次根 " + getCloseChange(similar[i].Value + 1).ToString("0.00") + "%");
                else
                    showInGroupBox(boxes[i], "-");
            }
        }

        /// <summary>
        /// 第 bar 根相對前一根收盤的漲跌幅（%）。
        /// </summary>
        private double getCloseChange(int bar)
        {
            long closeBefore = currentData[(bar - 1) * NEXT + CLOSE];
            // Closes 5000 then 5100 give 2.0. A zero previous close gives 0 instead of dividing by
            // zero, and bar must be at least 1.
            return closeBefore == 0 ? 0 : (currentData[bar * NEXT + CLOSE] - closeBefore) * 100.0 / closeBefore;
        }
        #endregion

        #region 使用者畫線
        private void drawMouseLine_panel4_for_graphics(Graphics g)
        {
            // Each chart keeps its own queue, and the height decides where a falling line meets
            // the bottom edge.
            drawMouseLine_for_graphics(g, mouseLineQueue_panel4, panel4.Height);
        }

        private void drawMouseLine_panel7_for_graphics(Graphics g)
        {
            drawMouseLine_for_graphics(g, mouseLineQueue_panel7, panel7.Height);
        }

        private void drawMouseLine_panel8_for_graphics(Graphics g)
        {
            drawMouseLine_for_graphics(g, mouseLineQueue_panel8, panel8.Height);
        }

        /// <summary>
        /// 同 drawMouseLine_panel1_for_graphics：佇列中每兩點連成一條延伸到邊緣的黃線；
        /// 以 ToArray 讀取，佇列不必取出再放回。
        /// </summary>
        private void drawMouseLine_for_graphics(Graphics g, Queue lineQueue, int height)
        {
            if (!IF_CAN_DRAW_LINE_USER)
                return;
            try
            {
                object[] points = lineQueue.ToArray();
                // Points pair in click order, 0 with 1 and 2 with 3. An odd last point waits for
                // its partner and is not drawn.
                for (int i = 0; i + 1 < points.Length; i += 2)
                {
                    int x1 = ((int[])points[i])[0], y1 = ((int[])points[i])[1];
                    int x2 = ((int[])points[i + 1])[0], y2 = ((int[])points[i + 1])[1];
                    Pen pen = new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f);
                    // Float division by zero does not throw, and the vertical case is tested
                    // before m2 is used.
                    float m2 = (float)(y1 - y2) / (float)(x1 - x2);//斜率
                    if (x1 == x2)//垂直線
                    {
                        g.DrawLine(pen, x1, 0, x1, this.Height);
                    }
                    else if (y1 == y2)//水平線
                    {
                        g.DrawLine(pen, 0, y1, this.Width, y1);
                    }
                    else if (m2 < 0)//像　　正的斜率/
                    {
                        // Screen y grows downward, so a negative m2 rises to the right, and the
                        // line runs from the left edge to the top. This is the y where it crosses
                        // x = 0: points (10, 50) and (30, 10) give (100-1500)/-20 = 70, and
                        // xAtEdge 1400/40 = 35.
                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        int xAtEdge = (int)((float)(x2 * y1 - x1 * y2) / (float)(y1 - y2));
                        g.DrawLine(pen, 0, yAtLeft, xAtEdge, 0);
                    }
                    else//像 負的斜率 ＼
                    {
                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        // X where the line reaches the bottom edge y = height, found by stepping
                        // from (x1, y1).
                        int xAtEdge = (int)((float)((height - y1) * (x2 - x1)) / (float)(y2 - y1)) + x1;
                        g.DrawLine(pen, 0, yAtLeft, xAtEdge, height);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 紅綠K線的附加線
        /// <summary>
        /// 昨日區間：以灰色虛線畫出前一日（分線為前一交易日的所有K棒，日線為前一根）的最高與最低價。
        /// </summary>
        private void draw_yesterday_period(Graphics g)
        {
            try
            {
                // Intraday dates are MMDDhhmm, so dividing by 10000 leaves MMDD as the day. Daily
                // records are one day each.
                bool intraday = MIN1_DATA || MIN5_DATA;
                int newest = currentData.Length - NEXT - DAYSHIFT * NEXT;
                long today = intraday ? currentData[newest + DATE] / 10000 : currentData[newest + DATE];
                long yesterday = -1, high = long.MinValue, low = long.MaxValue;
                // The walk starts from the bar before the newest and skips bars of the newest day.
                // The first other day becomes yesterday, and the walk stops at the day before it,
                // so on a daily chart that is just the previous bar.
                for (int i = newest - NEXT; i >= 0; i -= NEXT)
                {
                    long day = intraday ? currentData[i + DATE] / 10000 : currentData[i + DATE];
                    if (day == today)
                        continue;
                    if (yesterday < 0)
                        yesterday = day;
                    else if (day != yesterday)
                        break;
                    high = Math.Max(high, currentData[i + HIGH]);
                    low = Math.Min(low, currentData[i + LOW]);
                }
                // With no earlier day at all, nothing is drawn.
                if (yesterday < 0)
                    return;
                Pen pen = new Pen(Color.Gray, 1f);
                pen.DashStyle = DashStyle.Dash;
                g.DrawLine(pen, 0, getYFromPrice(high), panelWidth, getYFromPrice(high));
                g.DrawLine(pen, 0, getYFromPrice(low), panelWidth, getYFromPrice(low));
                g.DrawString("昨高 " + setPriceString_for_3_price(high.ToString()), new Font("新細明體", 10f), Brushes.Gray, 2f, getYFromPrice(high) - 14);
                g.DrawString("昨低 " + setPriceString_for_3_price(low.ToString()), new Font("新細明體", 10f), Brushes.Gray, 2f, getYFromPrice(low) + 2);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 小均線訊號：收盤上穿快均線時在K棒下方畫小黃點，下穿時在上方畫小白點。
        /// </summary>
        private void draw_small_AV(Graphics g, int x)
        {
            if (yCount < NEXT)
                return;
            // Closes are multiplied by 100 to compare with currentDataNDayAvgFast, which is
            // indexed by bar number yCount / NEXT.
            long close = currentData[yCount + CLOSE] * 100, closeBefore = currentData[yCount - NEXT + CLOSE] * 100;
            long fast = currentDataNDayAvgFast[yCount / NEXT], fastBefore = currentDataNDayAvgFast[yCount / NEXT - 1];
            // A cross means this close is strictly past the average and the previous one was not.
            // The dot sits 3 px below the low or 7 px above the high.
            if (close > fast && closeBefore <= fastBefore)
                g.FillEllipse(Brushes.Yellow, x + kLineWidth / 2 - 2, y[yCount + LOW] + 3, 4, 4);
            else if (close < fast && closeBefore >= fastBefore)
                g.FillEllipse(Brushes.White, x + kLineWidth / 2 - 2, y[yCount + HIGH] - 7, 4, 4);
        }

        /// <summary>
        /// 專屬線：量增一倍以上的K棒為關鍵K，紅K取其最低價、黑K取其最高價，畫到右邊下一根關鍵K為止（可選價格文字）。
        /// </summary>
        private void draw_KEY_K_LINE(Graphics g, int x)
        {
            // A key bar needs a previous bar with positive volume and at least double that volume:
            // 1000 then 2000 qualifies, 1000 then 1999 does not.
            if (yCount < NEXT || currentData[yCount + AMOUNT] < 2 * currentData[yCount - NEXT + AMOUNT] || currentData[yCount - NEXT + AMOUNT] <= 0)
                return;
            long price = currentData[yCount + CLOSE] >= currentData[yCount + OPEN] ? currentData[yCount + LOW] : currentData[yCount + HIGH];
            int lineY = getYFromPrice(price);
            // old_K_KEY_LINE_x0 holds the last key bar drawn, and when it is 0 the line runs to
            // panelWidth.
            int lineEnd = old_K_KEY_LINE_x0 == 0 ? panelWidth : old_K_KEY_LINE_x0;
            if (IF_CAN_DRAW_KEY_K_LINE)
                g.DrawLine(new Pen(Color.Orange, 2f), x, lineY, lineEnd, lineY);
            if (IF_CAN_DRAW_KEY_K_LINE_PRICE)
                g.DrawString(setPriceString_for_3_price(price.ToString()), new Font("Arial", 8f), Brushes.Orange, x, lineY - 12);
            // Remembered so the next key bar's line stops here.
            old_K_KEY_LINE_x0 = x;
            old_K_KEY_LINE_y0 = lineY;
        }

        /// <summary>
        /// 選擇權賣方線：賣權（SP）取最低價下方的履約價，買權（SC）取最高價上方的履約價，在該K棒畫綠、紅短線。
        /// </summary>
        private void draw_OP_SP_SC_LINE(Graphics g, int x)
        {
            // Floor and ceiling to the 10000 step: low 1523456 gives 1520000 and high 1528800
            // gives 1530000. A high already on a strike stays there.
            long sp = currentData[yCount + LOW] / OP_STRIKE_GAP * OP_STRIKE_GAP;
            long sc = (currentData[yCount + HIGH] + OP_STRIKE_GAP - 1) / OP_STRIKE_GAP * OP_STRIKE_GAP;
            g.DrawLine(new Pen(Color.Lime, 1f), x - gapWidth, getYFromPrice(sp), x + kLineWidth + gapWidth, getYFromPrice(sp));
            g.DrawLine(new Pen(Color.Red, 1f), x - gapWidth, getYFromPrice(sc), x + kLineWidth + gapWidth, getYFromPrice(sc));
        }

        /// <summary>
        /// 下一根的賣方線：把本根的 SP、SC 履約價以星號標在右邊下一根K棒的位置。
        /// </summary>
        private void draw_OP_STAR_LINE_FOR_NEXT_K(Graphics g, int x)
        {
            long sp = currentData[yCount + LOW] / OP_STRIKE_GAP * OP_STRIKE_GAP;
            long sc = (currentData[yCount + HIGH] + OP_STRIKE_GAP - 1) / OP_STRIKE_GAP * OP_STRIKE_GAP;
            // The next bar sits one kLineWidth plus gapWidth to the right.
            int nextX = x + kLineWidth + gapWidth;
            g.DrawString("*", new Font("Arial", 8f), Brushes.Lime, nextX, getYFromPrice(sp) - 6);
            g.DrawString("*", new Font("Arial", 8f), Brushes.Red, nextX, getYFromPrice(sc) - 6);
        }

        /// <summary>
        /// 選擇權買方線：買權（BC）取收盤價上方的履約價，賣權（BP）取收盤價下方的履約價，在該K棒畫黃、青短線。
        /// </summary>
        private void draw_OP_BC_BP_LINE(Graphics g, int x)
        {
            long bp = currentData[yCount + CLOSE] / OP_STRIKE_GAP * OP_STRIKE_GAP;
            // bc is always one step above bp, even when the close sits exactly on a strike.
            long bc = bp + OP_STRIKE_GAP;
            g.DrawLine(new Pen(Color.Yellow, 1f), x - gapWidth, getYFromPrice(bc), x + kLineWidth + gapWidth, getYFromPrice(bc));
            g.DrawLine(new Pen(Color.Cyan, 1f), x - gapWidth, getYFromPrice(bp), x + kLineWidth + gapWidth, getYFromPrice(bp));
        }

        /// <summary>
        /// 選擇權第三週結算：日線上每月第三個星期三的K棒，以收盤最近的履約價畫結算線與價格。
        /// </summary>
        private void draw_OP_WEEK_3(Graphics g, int x)
        {
            long date = currentData[yCount + DATE];
            int day = (int)(date % 100);
            // The third Wednesday always falls on day 15 to 21, so only those days reach getWeek.
            // Dates are in ROC years (yyyMMdd), so adding 1911 gives the calendar year, and only
            // the day chart (menuItem27) qualifies.
            if (!menuItem27.Checked || day < 15 || day > 21 || getWeek((int)(date / 10000) + 1911, (int)(date / 100 % 100), day) != "三")
                return;
            // Rounded to the nearest strike: a close of 1525000 gives 1530000, while 1524999 gives
            // 1520000.
            long settle = (currentData[yCount + CLOSE] + OP_STRIKE_GAP / 2) / OP_STRIKE_GAP * OP_STRIKE_GAP;
            int lineY = getYFromPrice(settle);
            g.DrawLine(new Pen(Color.Orange, 1f), x - 3 * (kLineWidth + gapWidth), lineY, x + 4 * (kLineWidth + gapWidth), lineY);
            g.DrawString("結算 " + setPriceString_for_3_price(settle.ToString()), new Font("新細明體", 9f), Brushes.Orange, x, lineY - 14);
        }

        /// <summary>
        /// 停利線：收盤在 SAR 之上取前三根最低價，之下取前三根最高價；收盤穿越即停利，最新一根停利時發出警告聲。
        /// </summary>
        private void draw_STOP_EARN_LINE(Graphics g, int x)
        {
            draw_STOP_EARN(g, x, 3, Color.Gold, ref ifFirstPlaySound_stop_earn_LINE);
        }

        /// <summary>
        /// 快速停利線：同停利線，只看前一根K棒。
        /// </summary>
        private void draw_STOP_EARN_LINE_NEW_FAST(Graphics g, int x)
        {
            draw_STOP_EARN(g, x, 1, Color.Orange, ref ifFirstPlaySound_stop_earn_LINE_FAST);
        }

        /// <summary>
        /// 紅綠K線由右往左畫，第一次呼叫就是最新一根：只有這一根可以發聲（menuItem355），之後清掉旗標。
        /// </summary>
        private void draw_STOP_EARN(Graphics g, int x, int bars, Color color, ref bool ifFirstPlaySound_stop_earn)
        {
            // The flag is cleared on every call, even one that returns early, so only the first
            // bar drawn can sound.
            bool canPlaySound = ifFirstPlaySound_stop_earn;
            ifFirstPlaySound_stop_earn = false;
            if (yCount < bars * NEXT)
                return;
            long close = currentData[yCount + CLOSE];
            // The side of the SAR picks the line: above uses the lowest low of the previous bars,
            // below the highest high. With bars 3, lows 5100, 5080, 5120 and a close of 5070 above
            // the SAR, the line is 5080 and 停利 shows.
            bool up = close >= currentData_SAR[yCount / NEXT];
            long line = up ? long.MaxValue : long.MinValue;
            for (int k = 1; k <= bars; k++)
            {
                line = up ? Math.Min(line, currentData[yCount - k * NEXT + LOW]) : Math.Max(line, currentData[yCount - k * NEXT + HIGH]);
            }
            int lineY = getYFromPrice(line);
            g.DrawLine(new Pen(color, 1f), x - gapWidth, lineY, x + kLineWidth + gapWidth, lineY);
            if (up ? close < line : close > line)
            {
                g.DrawString("停利", new Font("新細明體", 9f), new SolidBrush(color), x - 6, up ? lineY + 2 : lineY - 14);
                if (canPlaySound && menuItem355.Checked)
                {
                    // The sound plays on a background thread so drawing continues, and the thread
                    // does not keep the process alive.
                    Thread myThreadSound = new Thread(new ThreadStart(up ? (ThreadStart)playSellSound : playBuySound));
                    myThreadSound.IsBackground = true;
                    myThreadSound.Start();
                }
            }
        }

        /// <summary>
        /// 布林通道：以 20 根收盤價的平均與兩倍標準差畫上、中、下三線，連到前一根。
        /// </summary>
        private void draw_BBBaned_LINE(Graphics g, int x)
        {
            // Twenty bars before the previous one must exist, since computeBBand reads 20 closes
            // back from yCount - NEXT.
            if (yCount < 20 * NEXT)
                return;
            long[] now = computeBBand(yCount), before = computeBBand(yCount - NEXT);
            for (int k = 0; k < 3; k++)
            {
                // Each band runs from this bar's centre back to the previous bar's position, with
                // the middle band violet and the others cyan.
                g.DrawLine(new Pen(k == 1 ? Color.Violet : Color.Cyan, 1f), x + kLineWidth / 2, getYFromPrice(now[k]), x - kLineWidth / 2 - gapWidth, getYFromPrice(before[k]));
            }
        }

        /// <summary>
        /// 傳回 index 那一根的布林上軌、中軌、下軌（前 20 根收盤）。
        /// </summary>
        private long[] computeBBand(int index)
        {
            double sum = 0, sum2 = 0;
            for (int k = 0; k < 20; k++)
            {
                double close = currentData[index - k * NEXT + CLOSE];
                sum += close;
                sum2 += close * close;
            }
            // Population variance is taken as the mean of squares minus the squared mean, and
            // Math.Max keeps rounding from putting a negative under the root. The long casts
            // truncate toward zero.
            double mean = sum / 20, sd = Math.Sqrt(Math.Max(0, sum2 / 20 - mean * mean));
            return new long[] { (long)(mean + 2 * sd), (long)mean, (long)(mean - 2 * sd) };
        }
        #endregion

        #region 註冊碼、設定
        // internal：userStock_SETNAME 也經由主視窗讀寫群組名稱
        internal string getRegistyKey(string name)
        {
            // Values live under HKCU Software\stockChartUser, and a missing key or value gives
            // null.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\stockChartUser"))
            {
                if (key == null)
                    return null;
                object value = key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        internal void writeRegistyKey(string name, string value)
        {
            // CreateSubKey opens the key, or creates it on first save. Every value is stored as a
            // string.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\stockChartUser"))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// 存下多圖模式（menuItem169-172）與主圖（menuItem17-19），restoreSettings 啟動時點回同一個選單項目。
        /// </summary>
        private void set_registyKey_for_multiPIC()
        {
            writeRegistyKey("multiPIC", multiPIC ? "1" : "0");
            writeRegistyKey("multiPIC_for_KLine_And_PowerKline", multiPIC_for_KLine_And_PowerKline ? "1" : "0");
            writeRegistyKey("multiColor", multiColor ? "1" : "0");
            // KLineSignal takes priority over powerKLineSignal, and red/green K is the fallback
            // when neither is set.
            writeRegistyKey("mainChart", KLineSignal ? "K" : (powerKLineSignal ? "POWER" : "RG"));
        }

        /// <summary>
        /// 右側欄位依存下的順序（menuItem123、227-231）重新排列。
        /// </summary>
        private void auto_set_right_panel_up_down()
        {
            set_right_panel_recommand_UP_DOWM();
        }

        /// <summary>
        /// 啟動時讀回 writeRegistyKey 存下、而別處不會讀回的設定；右側欄位順序與 1~4 分線面板由 setSize 每次讀回。
        /// </summary>
        private void restoreSettings()
        {
            set_user_stock_name_READ_REGISTKEY();
            load_user_set_BuyAndSellSignal_mode();
            string value = getRegistyKey("discuzWindowsSize");
            if (value != null)
                discuzWindowSIZE = Convert.ToDouble(value);
            value = getRegistyKey("showhighlow");
            // Both the check mark and IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE take the saved
            // value, and a missing value leaves the defaults.
            if (value != null)
                menuItem240.Checked = IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE = value.Equals("1");
            value = getRegistyKey("setshoww3");
            if (value != null)
                menuItem216.Checked = value.Equals("1");
            value = getRegistyKey("setshowmw3");
            if (value != null)
                menuItem241.Checked = value.Equals("1");
            value = getRegistyKey("setshow3_f");
            if (value != null)
                menuItem242.Checked = value.Equals("1");
            // 力道K線畫的時候寫 "yes"（powerKlineNormal 為 1，選過多圖模式）或 "no"（一般模式，起始值 0）
            if ("yes".Equals(getRegistyKey("ifchangePowerKLine")))
                powerKlineNormal = 1;
            // A saved multi-chart mode takes priority over mainChart: kLine and color choose
            // menuItem169, kLine alone 171, color alone 170, neither 172. Replaying menuItem17-19
            // below runs chooseMainChart, which writes these keys back.
            if ("1".Equals(getRegistyKey("multiPIC")))
            {
                bool kLine = "1".Equals(getRegistyKey("multiPIC_for_KLine_And_PowerKline"));
                bool color = "1".Equals(getRegistyKey("multiColor"));
                (kLine ? (color ? menuItem169 : menuItem171) : (color ? menuItem170 : menuItem172)).PerformClick();
            }
            else if ("K".Equals(getRegistyKey("mainChart")))
                menuItem19.PerformClick();
            else if ("POWER".Equals(getRegistyKey("mainChart")))
                menuItem18.PerformClick();
            else if ("RG".Equals(getRegistyKey("mainChart")))
                menuItem17.PerformClick();
            // menuItem185 is clicked on every start, whatever was saved.
            menuItem185.PerformClick();
        }
        #endregion
    }
}
