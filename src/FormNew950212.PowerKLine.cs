/*
 * Draws the 力道K線 sub-chart, one record at a time from the right edge leftward. For each record it
 * fills the gap between the slow and fast average lines in a colour picked by powerKlineNormal and
 * by whether the gap shrank. It also draws volume bars onto gAmount, optional Wednesday guide
 * lines, and period labels onto gMonth. An alternating buy/sell marker may be drawn where the
 * currentDataNDayAvg averages cross, with an optional sound on a background thread. buyOrSellIndex
 * ends as the index of the newest crossing, and canDrawLine is false while the pass runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace stockChartUser {
    #region 副圖
    public partial class FormNew950212 : System.Windows.Forms.Form
    {

        #region 力道K線
        /// <summary>
        /// Draws the indicator panel from right to left. Each bar covers one record of NEXT (7)
        /// longs in y, and record i's averages sit at index i in yAvgFast, yAvgSlow and the
        /// currentDataNDayAvg arrays, with i = yCount / NEXT. Any exception ends the drawing
        /// early, but canDrawLine is still set back to true.
        /// </summary>
        private void drawPowerKLine(Graphics g)
        {
            // Only the signal branches and the trailing scan after the loop assign buyOrSellIndex,
            // so it stays 0 when no crossing is found in any record.
            buyOrSellIndex = 0;
            try
            {
                // Starts true so that a sound can play on this pass. It is cleared when comboBox1
                // has index 0, and after the first record that passes the signal gates.
                ifFirstPlaySound = true;

                check_this_user_can_change_parameter_and_can_draw_avg();

                // Stays false until the pass ends normally or the outer catch runs.
                canDrawLine = false;
                // True means no crossing has been recorded yet. The loop runs from newest to
                // oldest, so the first signal branch to run records the newest crossing and clears
                // this flag.
                lastSignal = true;
                // BUY equals BUY_SELL_AND_SELL (1) and SELL equals BUY_SELL_AND_BUY (-1), so the
                // state each branch stores is the state the opposite branch accepts. Markers
                // therefore alternate. For example, a buy at record 90 sets 1, so a buy crossing
                // at record 80 is skipped until a sell, say at record 85, sets -1.
                const int BUY_SELL_INIT = 0;
                const int BUY = 1;
                const int SELL = -1;
                const int BUY_SELL_AND_SELL = 1;
                const int BUY_SELL_AND_BUY = -1;
                // buyOrSell is local, so the alternation restarts at every call and begins at the
                // rightmost record.
                int buyOrSell = BUY_SELL_INIT;	//初始化
                // With no data, the method returns before anything is drawn.
                if (y == null) return;

                // Each volume bar is drawn 2 px taller than its value, reaching above the value's
                // y.
                const int backGroundAmount = 2;
                // Start offset of the newest record drawn, skipping the DAYSHIFT newest records.
                // For example, y.Length 700, NEXT 7 and DAYSHIFT 2 give 700 - 7 - 14 = 679, the
                // start of record 97 out of records 0 to 99. If y holds fewer than (1 + DAYSHIFT)
                // records, yCount starts negative and the loop draws nothing.
                yCount = y.Length - NEXT - DAYSHIFT * NEXT;

                // A gradient brush whose start and end colours are the same paints a single solid
                // colour. The method uses this pattern for all of its text and fills.
                System.Drawing.Drawing2D.LinearGradientBrush textBrushKLine =
                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);

                // The title sits near the bottom-left, 40 px above the height of
                // backImg_powerKLine.
                g.DrawString("力道K線", new Font("新細明體", 16.0f),
                    textBrushKLine, 5, backImg_powerKLine.Height - 40);

                // The yesterday period is drawn here, under the bars. It is drawn again after the
                // loop, on top, when menuItem34 is also checked.
                if (IF_CAN_DRAW_YESTERDAY_PERIOD)
                {
                    draw_yesterday_period(g);

                }

                // These locals are shared by the loop's branches. Each branch builds a new brush
                // or point set for the record it draws.
                System.Drawing.Drawing2D.LinearGradientBrush lgbTextPrice;
                long stockPer;
                int right;
                

                Rectangle rectPower;
                System.Drawing.Drawing2D.LinearGradientBrush lgbPowerTopBlue;
                System.Drawing.Drawing2D.LinearGradientBrush lgbPowerTopBlueLight;
                System.Drawing.Drawing2D.LinearGradientBrush lgbPowerTopRed;
                System.Drawing.Drawing2D.LinearGradientBrush lgbPowerTopRedLight;
                System.Drawing.Drawing2D.LinearGradientBrush lgbPowerTopWhiteLight;
                System.Drawing.Drawing2D.LinearGradientBrush lgbPowerTopWhiteLighter;

                Rectangle rectBar;
                System.Drawing.Drawing2D.LinearGradientBrush lgbBarBox1;
                System.Drawing.Drawing2D.LinearGradientBrush lgbBarBox2;

                // The thread variables only serve to start a sound. Every thread is marked as a
                // background thread and started without being waited on.
                System.Threading.Thread play;

                System.Drawing.Drawing2D.LinearGradientBrush textBrushBuy;


                System.Threading.Thread play_ThreadSell;
                System.Drawing.Drawing2D.LinearGradientBrush textBrushSell;



                System.Threading.Thread play_ThreadBuy2;
                System.Drawing.Drawing2D.LinearGradientBrush textBrushBuy2;

                System.Threading.Thread play_ThreadSell2;
                System.Drawing.Drawing2D.LinearGradientBrush textBrushSell2;

                // The header text is shown only when menuItem34 or menuItem32 is checked.
                if (menuItem34.Checked || menuItem32.Checked)
                {

                    lgbTextPrice = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);

                    // The price-to-earnings line is left out for 1-minute data.
                    if (!MIN1_DATA)
                    {
                        stockPer = getStockPer(currentStockNo);
                        // stockPer holds the ratio times 100. The remainder is zero-padded to two
                        // digits, so 1205 prints as "12.05".
                        g.DrawString("本益比 " + (stockPer / 100) + "." + (stockPer % 100).ToString("00"), new Font("新細明體", 14.0f),
                            lgbTextPrice, 32, 30);
                    }

                    // The caption at the top-left comes from menuItem26 for data that is neither
                    // 1-minute nor 5-minute, and from menuItem35 otherwise.
                    if (!MIN1_DATA && !MIN5_DATA)
                    {
                        lgbTextPrice = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                        g.DrawString(this.menuItem26.Text, new Font("新細明體", 14.0f), lgbTextPrice, 32, 5);
                    }
                    else
                    {
                        lgbTextPrice = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                        g.DrawString(this.menuItem35.Text, new Font("新細明體", 14.0f), lgbTextPrice, 32, 5);
                    }
                }






                // right is the left x of the current bar, and each step moves one record older.
                // For example, panelWidth 600, kLineWidth 5 and SHIFT_LEFT_GAP 10 start at 584.
                // With gapWidth 3 the next bar is at 576. The loop ends when the panel's left edge
                // or the oldest record is passed.
                for (right = panelWidth - 1 - kLineWidth - SHIFT_LEFT_GAP; right >= 0; right -= kLineWidth + gapWidth)
                {
                    // When y.Length is a multiple of NEXT, yCount passes through 0 to -NEXT after
                    // the oldest record. This check stops the loop before index -1 of the average
                    // arrays is read.
                    if (yCount < 0 || right < 0)
                        break;
                    // Compares screen y values, which grow downward. When the fast line's y is
                    // larger, the rectangle starts at yAvgSlow and extends down to yAvgFast, so
                    // its height is positive. For example, slow 80 and fast 120 give a rectangle
                    // at y 80 with height 40.
                    if (yAvgFast[yCount / NEXT] > yAvgSlow[yCount / NEXT])
                    {
                        if (powerKlineNormal == 2)
                        {
                            // In mode 2, the light shade is used when the raw gap Slow - Fast is
                            // smaller than at the previous record. For example, a gap of 3 now and
                            // 5 before gives LightGreen. The yCount / NEXT >= 1 guard keeps record
                            // 0 from reading index -1, so record 0 always gets the dark shade.
                            if (yCount / NEXT >= 1 && currentDataNDayAvgSlow[yCount / NEXT] - currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT - 1] - currentDataNDayAvgFast[yCount / NEXT - 1])
                            {
                                rectPower = new Rectangle(right, yAvgSlow[yCount / NEXT],
                                        kLineWidth, -yAvgSlow[yCount / NEXT] + yAvgFast[yCount / NEXT]);
                                lgbPowerTopRedLight =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, Color.LightGreen, Color.LightGreen, 60f);
                                g.FillRectangle(lgbPowerTopRedLight, rectPower);
                            }
                            else
                            {
                                rectPower = new Rectangle(right, yAvgSlow[yCount / NEXT],
                                       kLineWidth, -yAvgSlow[yCount / NEXT] + yAvgFast[yCount / NEXT]);
                                lgbPowerTopBlue = new System.Drawing.Drawing2D.LinearGradientBrush(
                                    rectPower, color_for_powerkline_Green_multi_dark, color_for_powerkline_Green_multi_dark, 60f);
                                g.FillRectangle(lgbPowerTopBlue, rectPower);
                            }
                        }
                        else if (powerKlineNormal == 1)
                        {
                            // Mode 1 calls writeRegistyKey with "yes" on every bar drawn in this
                            // branch, and the final else calls it with "no". Mode 2 makes no
                            // registry call.
                            writeRegistyKey("ifchangePowerKLine", "yes");
                            // Mode 1 reverses mode 2's shading: DarkGreen when the gap shrank, and
                            // color_for_powerkline_Green_multi_light otherwise.
                            if (yCount / NEXT >= 1 && currentDataNDayAvgSlow[yCount / NEXT] - currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT - 1] - currentDataNDayAvgFast[yCount / NEXT - 1])
                            {

                                rectPower = new Rectangle(right, yAvgSlow[yCount / NEXT],
                                        kLineWidth, -yAvgSlow[yCount / NEXT] + yAvgFast[yCount / NEXT]);

                                lgbPowerTopRed =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, Color.DarkGreen, Color.DarkGreen, 60f);
                                g.FillRectangle(lgbPowerTopRed, rectPower);
                            }
                            else
                            {
                                rectPower = new Rectangle(right, yAvgSlow[yCount / NEXT],
                                       kLineWidth, -yAvgSlow[yCount / NEXT] + yAvgFast[yCount / NEXT]);
                                lgbPowerTopBlueLight = new System.Drawing.Drawing2D.LinearGradientBrush(
                                    rectPower, color_for_powerkline_Green_multi_light, color_for_powerkline_Green_multi_light, 60f);

                                g.FillRectangle(lgbPowerTopBlueLight, rectPower);
                            }
                        }
                        else
                        {
                            writeRegistyKey("ifchangePowerKLine", "no");
                            // Any mode other than 1 or 2 uses one colour, whether or not the gap
                            // changed.
                            rectPower = new Rectangle(right, yAvgSlow[yCount / NEXT],
                                    kLineWidth, -yAvgSlow[yCount / NEXT] + yAvgFast[yCount / NEXT]);

                            lgbPowerTopWhiteLighter = new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, color_for_powerkline_Green, color_for_powerkline_Green, 60f);
                            g.FillRectangle(lgbPowerTopWhiteLighter, rectPower);
                        }
                    }
                    else if (yAvgFast[yCount / NEXT] < yAvgSlow[yCount / NEXT])
                    {
                        // Mirror case: the rectangle starts at yAvgFast and extends down to
                        // yAvgSlow. The shrink test uses the gap Fast - Slow. Mode 2 gives the
                        // light red when the gap shrank and the dark red otherwise.
                        if (powerKlineNormal == 2)
                        {
                            if (yCount / NEXT >= 1 && currentDataNDayAvgFast[yCount / NEXT] - currentDataNDayAvgSlow[yCount / NEXT] < currentDataNDayAvgFast[yCount / NEXT - 1] - currentDataNDayAvgSlow[yCount / NEXT - 1])
                            {
                                rectPower = new Rectangle(right, yAvgFast[yCount / NEXT],
                                       kLineWidth, yAvgSlow[yCount / NEXT] - yAvgFast[yCount / NEXT]);

                                lgbPowerTopBlueLight =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, color_for_powerkline_Red_multi_light, color_for_powerkline_Red_multi_light, 60f);
                                g.FillRectangle(lgbPowerTopBlueLight, rectPower);
                            }
                            else
                            {
                                rectPower = new Rectangle(right, yAvgFast[yCount / NEXT],
                                      kLineWidth, yAvgSlow[yCount / NEXT] - yAvgFast[yCount / NEXT]);
                                lgbPowerTopRed =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, color_for_powerkline_Red_multi_dark, color_for_powerkline_Red_multi_dark, 60f);

                                g.FillRectangle(lgbPowerTopRed, rectPower);
                            }
                        }
                        else if (powerKlineNormal == 1)
                        {
                            // Mode 1 here gives DarkRed when the gap shrank and LightPink
                            // otherwise, again the reverse of mode 2.
                            writeRegistyKey("ifchangePowerKLine", "yes");
                            if (yCount / NEXT >= 1 && currentDataNDayAvgFast[yCount / NEXT] - currentDataNDayAvgSlow[yCount / NEXT] < currentDataNDayAvgFast[yCount / NEXT - 1] - currentDataNDayAvgSlow[yCount / NEXT - 1])
                            {
                                rectPower = new Rectangle(right, yAvgFast[yCount / NEXT],
                                       kLineWidth, yAvgSlow[yCount / NEXT] - yAvgFast[yCount / NEXT]);
                                lgbPowerTopRed =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, Color.DarkRed, Color.DarkRed, 60f);

                                g.FillRectangle(lgbPowerTopRed, rectPower);
                            }
                            else
                            {
                                rectPower = new Rectangle(right, yAvgFast[yCount / NEXT],
                                      kLineWidth, yAvgSlow[yCount / NEXT] - yAvgFast[yCount / NEXT]);
                                lgbPowerTopRedLight =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, Color.LightPink, Color.LightPink, 60f);
                                g.FillRectangle(lgbPowerTopRedLight, rectPower);
                            }
                        }
                        else
                        {
                            writeRegistyKey("ifchangePowerKLine", "no");
                            rectPower = new Rectangle(right, yAvgFast[yCount / NEXT],
                                      kLineWidth, yAvgSlow[yCount / NEXT] - yAvgFast[yCount / NEXT]);
                            lgbPowerTopWhiteLight = new System.Drawing.Drawing2D.LinearGradientBrush(rectPower, color_for_powerkline_Red, color_for_powerkline_Red, 60f);
                            g.FillRectangle(lgbPowerTopWhiteLight, rectPower);
                        }
                    }
                    else //equal
                    {
                        // When both screen y values are equal, no rectangle is drawn. A 1 px line
                        // across the bar's width is drawn instead. It is red when the raw fast
                        // average is above the slow one, and green otherwise, including when they
                        // are equal.
                        if (currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT])
                        {
                            g.DrawLine(new Pen(Color.Red, 1f), right, yAvgSlow[yCount / NEXT], right + kLineWidth, yAvgSlow[yCount / NEXT]);
                        }
                        else
                        {
                            g.DrawLine(new Pen(Color.Green, 1f), right, yAvgSlow[yCount / NEXT], right + kLineWidth, yAvgSlow[yCount / NEXT]);
                        }

                    }
                    // Draws line segments for the slow and fast averages back to the previous
                    // record. Record 0 has no previous record and gets no segment.
                    if (IF_CAN_CHANGE_PARAMETER && yCount / NEXT >= 1)
                    {
                        // The previous bar's left x is right - kLineWidth - gapWidth, so its
                        // centre is right - kLineWidth / 2 - gapWidth. Each segment joins the
                        // centre of this bar to the centre of the bar on its left.
                        g.DrawLine(new Pen(Color.White, 2f), right + kLineWidth / 2, yAvgSlow[yCount / NEXT],
                            right - kLineWidth / 2 - gapWidth, yAvgSlow[yCount / NEXT - 1]);
                        g.DrawLine(new Pen(Color.Yellow, 2f), right + kLineWidth / 2, yAvgFast[yCount / NEXT],
                            right - kLineWidth / 2 - gapWidth, yAvgFast[yCount / NEXT - 1]);
                    }

                    // The volume bar goes onto gAmount, from 2 px above the value's y down to the
                    // bottom of backImgAmount. For example, Height 100 and y 60 give a rectangle
                    // at y 58 with height 42. The bar is skipped when that height is zero or less.
                    if (backImgAmount.Height - y[yCount + AMOUNT] + backGroundAmount > 0)
                    {
                        rectBar = new Rectangle(right, y[yCount + AMOUNT] - backGroundAmount, kLineWidth, backImgAmount.Height - y[yCount + AMOUNT] + backGroundAmount);
                        // Green when y[OPEN] of the record is below y[CLOSE] in screen coordinates,
                        // otherwise red.
                        if (y[yCount + OPEN] < y[yCount + CLOSE])
                        {
                            lgbBarBox1 =
                                new System.Drawing.Drawing2D.LinearGradientBrush(rectBar, Color.Green, Color.Green, 60f);
                            gAmount.FillRectangle(lgbBarBox1, rectBar);
                        }
                        else
                        {
                            lgbBarBox2 =
                                new System.Drawing.Drawing2D.LinearGradientBrush(rectBar, Color.Red, Color.Red, 60f);
                            gAmount.FillRectangle(lgbBarBox2, rectBar);
                        }
                    }
                    // Any exception from the date split or from getWeek is dropped here, so a bad
                    // date costs only its guide line and the record is still drawn.
                    try
                    {						
                        //禮拜三垂直線
                        if (menuItem27.Checked) 
                        {
                            // currentData[yCount] is split into decimal digit groups. For example,
                            // 1050316 gives year 105 + 1911 = 2016, month 3 and day 16.
                            int dateYear = (int)(currentData[yCount] / 10000) + 1911;
                            int dateMonth = (int)(currentData[yCount] / 100 % 100);
                            int dateDay = (int)(currentData[yCount] % 100);
                            string date_week;
                            date_week = getWeek(dateYear, dateMonth, dateDay);
                            if (date_week.Equals("三"))
                            {
                                    // The guide line runs down the centre of the bar through the
                                    // whole panel height. menuItem216 draws it on every Wednesday.
                                    // When menuItem242 is checked, the line is drawn only if
                                    // currentStockNo contains "WT" or "ID".
                                    if (this.menuItem216.Checked)
                                    {
                                        if (this.menuItem242.Checked)
                                        {
                                            if (this.currentStockNo.IndexOf("WT") >= 0 || this.currentStockNo.IndexOf("ID") >= 0)
                                            {
                                                g.DrawLine(new Pen(Color.LightBlue, 1), right + kLineWidth / 2, 0, right + kLineWidth / 2, panelHeight);
                                            }
                                        }
                                        else
                                        {
                                            g.DrawLine(new Pen(Color.LightBlue, 1), right + kLineWidth / 2, 0, right + kLineWidth / 2, panelHeight);

                                        }
                                    }
                                    // Days 15 to 21 are seven days in a row, so this range holds
                                    // exactly one Wednesday in each month, the third. menuItem241
                                    // marks that day in orange, with the same "WT" / "ID" filter
                                    // under menuItem242.
                                    if (this.menuItem241.Checked && dateDay >= 15 && dateDay <= 21)
                                    {
                                        if (this.menuItem242.Checked)
                                        {
                                            if (this.currentStockNo.IndexOf("WT") >= 0 || this.currentStockNo.IndexOf("ID") >= 0)
                                            {
                                                g.DrawLine(new Pen(Color.Orange, 1), right + kLineWidth / 2, 0, right + kLineWidth / 2, panelHeight);
                                            }

                                        }
                                        else
                                        {
                                            g.DrawLine(new Pen(Color.Orange, 1), right + kLineWidth / 2, 0, right + kLineWidth / 2, panelHeight);

                                        }

                                    }
                            }
                        }
                    }
                    catch (Exception) { }
                    ////////////////////買賣訊號

                    if (comboBox1.SelectedIndex == 0) ifFirstPlaySound = false;
                    // For 1-minute data, signals start only after record 14. With menuItem70 also
                    // checked, they start only after record 15. Other data types start at record
                    // 1, since each test reads the record before.
                    if ((yCount > NEXT * 14 || !MIN1_DATA) && yCount >= NEXT)
                    {
                        // This test fails only for 1-minute data with menuItem70 checked when the
                        // record index is 15 or less.
                        if (yCount > NEXT * 15 || !MIN1_DATA || !menuItem70.Checked)
                        {

                            // When ifBuyAndSellCorrect is true, a buy is marked where the fast raw
                            // average crosses above the slow one, and a sell where it crosses
                            // below. The else-if branches that follow swap the labels: buy on the
                            // downward cross, sell on the upward cross. Those branches always use
                            // the default triangle and text, whatever if_change_software is.
                            if (ifBuyAndSellCorrect)
                            {
                                // && binds tighter than ||. So this is true either on an upward
                                // cross, or with 1-minute data when the previous record's value
                                // modulo 10000 is 846 and fast is above slow, even without a
                                // cross. For example, 120846 % 10000 = 846.
                                if (currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT]   //目前 日線 價大於均價
                                    && currentDataNDayAvgFast[yCount / NEXT - 1] <= currentDataNDayAvgSlow[yCount / NEXT - 1]  //之前 日線 價小於均價
                                    || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA) && currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT])
                                {
                                    // A buy is accepted only if no marker has been drawn yet on
                                    // this pass, or if the marker just to the right was a sell.
                                    if (buyOrSell == BUY_SELL_INIT || buyOrSell == SELL)
                                    {
                                        // Only the newest signal sets buyOrSellIndex, because
                                        // lastSignal is cleared right after.
                                        if (lastSignal)
                                        {
                                            buyOrSellIndex = yCount / NEXT;
                                            lastSignal = false;
                                        }
                                        System.Drawing.Point[] pts = null;
                                        // With if_change_software, the marker points come from
                                        // setBuyImagePoing and the text labels are left out.
                                        // Otherwise a triangle is built from the slow line's y.
                                        if (if_change_software)
                                        {
                                            pts = setBuyImagePoing(right);
                                        }
                                        else
                                        {
                                            // The triangle has its tip on the slow line and its
                                            // base 20 px below it, spanning 10 px past each side
                                            // of the bar. For example, right 100, kLineWidth 6 and
                                            // yAvgSlow 50 give the points (103, 50), (90, 70) and
                                            // (116, 70).
                                            pts = new System.Drawing.Point[3];
                                            pts[0].X = right + kLineWidth / 2;
                                            pts[0].Y = yAvgSlow[yCount / NEXT];
                                            pts[1].X = right - 10;
                                            pts[1].Y = yAvgSlow[yCount / NEXT] + 20;
                                            pts[2].X = right + kLineWidth + 10;
                                            pts[2].Y = yAvgSlow[yCount / NEXT] + 20;
                                            // If the base would go below the panel, the whole
                                            // triangle moves up 20 px. For example, panelHeight
                                            // 200 and yAvgSlow 190 give a base at 210, which moves
                                            // to a tip at 170 and a base at 190.
                                            if (pts[2].Y > panelHeight)
                                            {
                                                pts[2].Y -= 20;
                                                pts[1].Y -= 20;
                                                pts[0].Y -= 20;
                                            }
                                        }
                                        // buyAndSellSignal controls only the drawing. The sound
                                        // and the buyOrSell state are still updated when it is
                                        // off.
                                        if (buyAndSellSignal)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(pts[0], pts[1], Color.Yellow, Color.Yellow);
                                            g.FillPolygon(lgb, pts);
                                        }
                                        // For the default triangle, this branch runs only when
                                        // yAvgSlow + 20 equals panelHeight exactly, or when
                                        // yAvgSlow is itself at or below panelHeight.
                                        if (pts[2].Y >= panelHeight)
                                        {
                                            if (buyAndSellSignal)
                                            {
                                                System.Drawing.Drawing2D.LinearGradientBrush textBrush =
                                            new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Yellow, Color.Yellow, 60f);
                                                // For the 846 case, the label is placed 22 px right
                                                // of the left base point at the tip's height.
                                                // Otherwise it goes right of the triangle, 20 px
                                                // above the base.
                                                if (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA)
                                                {
                                                    if (!if_change_software)
                                                    {
                                                        g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                                textBrush, pts[1].X + 22, pts[0].Y);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!if_change_software)
                                                    {
                                                        g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                                textBrush, pts[2].X + 2, pts[1].Y - 20);
                                                    }
                                                }
                                            }
                                            // The sound plays on a background thread, so painting
                                            // does not wait for it and the thread does not keep
                                            // the process alive. ifFirstPlaySound limits the sound
                                            // to the first gated record.
                                            if (menuItem354.Checked)
                                            {
                                                if (ifFirstPlaySound)
                                                {
                                                    play = new System.Threading.Thread(new System.Threading.ThreadStart(playBuySound));
                                                    play.IsBackground = true;
                                                    play.Start();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (buyAndSellSignal)
                                            {
                                                // When there is less than 20 px below the base, the
                                                // label goes right of the triangle. Otherwise it
                                                // goes just under the base.
                                                if (pts[1].Y + 20 >= panelHeight)
                                                {
                                                    if (!if_change_software)
                                                    {
                                                        textBrushBuy =
                                                                new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Yellow, Color.Yellow, 60f);
                                                        g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                            textBrushBuy, pts[2].X + 2, pts[1].Y - 20);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!if_change_software)
                                                    {
                                                        System.Drawing.Drawing2D.LinearGradientBrush textBrush =
                                                            new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Yellow, Color.Yellow, 60f);
                                                        g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                            textBrush, pts[1].X, pts[1].Y + 2);
                                                    }
                                                }
                                            }
                                            if (menuItem354.Checked)
                                            {
                                                if (ifFirstPlaySound)
                                                {
                                                    play = new System.Threading.Thread(new System.Threading.ThreadStart(playBuySound));
                                                    play.IsBackground = true;
                                                    play.Start();
                                                }
                                            }
                                        }
                                        // Stores 1, which the buy branch rejects and the sell
                                        // branch accepts.
                                        buyOrSell = BUY_SELL_AND_SELL;
                                    }
                                }
                                else if (((currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]
                                    && currentDataNDayAvgFast[yCount / NEXT - 1] >= currentDataNDayAvgSlow[yCount / NEXT - 1])
                                    || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]))
                                    && (buyOrSell == BUY_SELL_INIT || buyOrSell == BUY_SELL_AND_SELL))
                                {
                                    // The sell branch requires a downward cross (or the 846 case
                                    // with fast below slow), and the state must be 0 or 1. Both
                                    // conditions sit in the else-if itself.
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    System.Drawing.Point[] pts = null;
                                    if (if_change_software)
                                    {
                                        // With if_change_software, the points come from
                                        // setSellImagePoing. Otherwise the triangle points upward
                                        // with its base above the slow line.
                                        pts = setSellImagePoing(right);
                                    }
                                    else
                                    {
                                        // The tip is on the slow line and the base is 20 px above
                                        // it. For example, yAvgSlow 50 gives a base at 30. If the
                                        // base would go above the panel, such as yAvgSlow 10
                                        // giving -10, the triangle moves down 20 px to a tip at 30
                                        // and a base at 10.
                                        pts = new System.Drawing.Point[3];
                                        pts[0].X = right + kLineWidth / 2;
                                        pts[0].Y = yAvgSlow[yCount / NEXT];
                                        pts[1].X = right - 10;
                                        pts[1].Y = yAvgSlow[yCount / NEXT] - 20;
                                        pts[2].X = right + kLineWidth + 10;
                                        pts[2].Y = yAvgSlow[yCount / NEXT] - 20;
                                        if (pts[2].Y < 0)
                                        {
                                            pts[2].Y += 20;
                                            pts[1].Y += 20;
                                            pts[0].Y += 20;
                                        }
                                    }
                                    if (buyAndSellSignal)
                                    {
                                        System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(pts[0], pts[1], Color.White, Color.White);
                                        g.FillPolygon(lgb, pts);
                                    }
                                    // For the default triangle, this runs only when yAvgSlow is
                                    // exactly 20 or is at or above the top edge (0 or less). The
                                    // label then goes just under the tip.
                                    if (pts[2].Y <= 0)
                                    {
                                        if (buyAndSellSignal)
                                        {
                                            if (!if_change_software)
                                            {
                                                textBrushSell =
                                                        new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.White, Color.White, 60f);
                                                g.DrawString("賣出訊號", new Font("新細明體", 12.0f),
                                                        textBrushSell, pts[1].X, pts[0].Y + 2);
                                            }
                                        }
                                        if (menuItem354.Checked)
                                        {
                                            if (ifFirstPlaySound)
                                            {
                                                play_ThreadSell = new System.Threading.Thread(new System.Threading.ThreadStart(playSellSound));
                                                play_ThreadSell.IsBackground = true;
                                                play_ThreadSell.Start();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal)
                                        {
                                            if (!if_change_software)
                                            {
                                                textBrushSell =
                                                        new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.White, Color.White, 60f);
                                                // With less than 20 px above the base, the label
                                                // sits 22 px right of the left base point at the
                                                // base's height. Otherwise it sits 20 px above the
                                                // base.
                                                if (pts[1].Y - 20 <= 0)
                                                    g.DrawString("賣出訊號", new Font("新細明體", 12.0f),
                                                            textBrushSell, pts[1].X + 22, pts[1].Y);
                                                else
                                                    g.DrawString("賣出訊號", new Font("新細明體", 12.0f),
                                                        textBrushSell, pts[1].X, pts[1].Y - 20);
                                            }
                                        }
                                        if (menuItem354.Checked)
                                        {
                                            if (ifFirstPlaySound)
                                            {
                                                play_ThreadSell = new System.Threading.Thread(new System.Threading.ThreadStart(playSellSound));
                                                play_ThreadSell.IsBackground = true;
                                                play_ThreadSell.Start();
                                            }
                                        }
                                    }
                                    // Stores -1, which the sell branch rejects and the buy branch
                                    // accepts.
                                    buyOrSell = BUY_SELL_AND_BUY;
                                }
                            }
                            else if (currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]
                                && currentDataNDayAvgFast[yCount / NEXT - 1] >= currentDataNDayAvgSlow[yCount / NEXT - 1]
                                || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]))
                            {
                                // Swapped mode: a downward cross gets a yellow buy triangle under
                                // the slow line. It is accepted on state 0 or -1 and stores 1, so
                                // alternation works as in the other mode.
                                if (buyOrSell == BUY_SELL_INIT || buyOrSell == SELL)
                                {
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    // The same geometry and 20 px shift as the buy triangle above,
                                    // always built here without setBuyImagePoing.
                                    System.Drawing.Point[] pts = new System.Drawing.Point[3];
                                    pts[0].X = right + kLineWidth / 2;
                                    pts[0].Y = yAvgSlow[yCount / NEXT];
                                    pts[1].X = right - 10;
                                    pts[1].Y = yAvgSlow[yCount / NEXT] + 20;
                                    pts[2].X = right + kLineWidth + 10;
                                    pts[2].Y = yAvgSlow[yCount / NEXT] + 20;
                                    if (pts[2].Y > panelHeight)
                                    {
                                        pts[2].Y -= 20;
                                        pts[1].Y -= 20;
                                        pts[0].Y -= 20;
                                    }
                                    if (buyAndSellSignal)
                                    {
                                        System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(pts[0], pts[1], Color.Yellow, Color.Yellow);
                                        g.FillPolygon(lgb, pts);
                                    }
                                    if (pts[2].Y >= panelHeight)
                                    {
                                        if (buyAndSellSignal)
                                        {
                                            textBrushBuy2 =
                                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Yellow, Color.Yellow, 60f);
                                            // The label placement matches the buy branch above,
                                            // including the 846 case, but the label is always
                                            // drawn when buyAndSellSignal is on.
                                            if (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA)
                                            {
                                                g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                        textBrushBuy2, pts[1].X + 22, pts[0].Y);
                                            }
                                            else
                                            {
                                                g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                    textBrushBuy2, pts[2].X + 2, pts[1].Y - 20);
                                            }
                                        }
                                        if (menuItem354.Checked)
                                        {
                                            if (ifFirstPlaySound)
                                            {
                                                play_ThreadBuy2 = new System.Threading.Thread(new System.Threading.ThreadStart(playBuySound));
                                                play_ThreadBuy2.IsBackground = true;
                                                play_ThreadBuy2.Start();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal)
                                        {
                                            if (pts[1].Y + 20 >= panelHeight)
                                            {
                                                textBrushBuy =
                                                        new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Yellow, Color.Yellow, 60f);
                                                g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                    textBrushBuy, pts[2].X + 2, pts[1].Y - 20);
                                            }
                                            else
                                            {
                                                System.Drawing.Drawing2D.LinearGradientBrush textBrush =
                                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Yellow, Color.Yellow, 60f);
                                                g.DrawString("買進訊號", new Font("新細明體", 12.0f),
                                                    textBrush, pts[1].X, pts[1].Y + 2);
                                            }
                                        }
                                        if (menuItem354.Checked)
                                        {
                                            if (ifFirstPlaySound)
                                            {
                                                play_ThreadBuy2 = new System.Threading.Thread(new System.Threading.ThreadStart(playBuySound));
                                                play_ThreadBuy2.IsBackground = true;
                                                play_ThreadBuy2.Start();
                                            }
                                        }
                                    }
                                    buyOrSell = BUY_SELL_AND_SELL;
                                }
                            }
                            else if (currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT]
                                && currentDataNDayAvgFast[yCount / NEXT - 1] <= currentDataNDayAvgSlow[yCount / NEXT - 1]
                                || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT]))
                            {
                                // Swapped mode: an upward cross gets a white sell triangle above
                                // the slow line. It is accepted on state 0 or 1 and stores -1.
                                if (buyOrSell == BUY_SELL_INIT || buyOrSell == BUY)
                                {
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    // The same geometry and 20 px downward shift as the sell
                                    // triangle above.
                                    System.Drawing.Point[] pts = new System.Drawing.Point[3];
                                    pts[0].X = right + kLineWidth / 2;
                                    pts[0].Y = yAvgSlow[yCount / NEXT];
                                    pts[1].X = right - 10;
                                    pts[1].Y = yAvgSlow[yCount / NEXT] - 20;
                                    pts[2].X = right + kLineWidth + 10;
                                    pts[2].Y = yAvgSlow[yCount / NEXT] - 20;
                                    if (pts[2].Y < 0)
                                    {
                                        pts[2].Y += 20;
                                        pts[1].Y += 20;
                                        pts[0].Y += 20;
                                    }
                                    if (buyAndSellSignal)
                                    {
                                        System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(pts[0], pts[1], Color.White, Color.White);
                                        g.FillPolygon(lgb, pts);
                                    }
                                    if (pts[2].Y <= 0)
                                    {
                                        if (buyAndSellSignal)
                                        {
                                            textBrushSell2 =
                                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.White, Color.White, 60f);
                                            g.DrawString("賣出訊號", new Font("新細明體", 12.0f),
                                                    textBrushSell2, pts[1].X, pts[0].Y + 2);
                                        }
                                        if (menuItem354.Checked)
                                        {
                                            if (ifFirstPlaySound)
                                            {
                                                play_ThreadSell2 = new System.Threading.Thread(new System.Threading.ThreadStart(playSellSound));
                                                play_ThreadSell2.IsBackground = true;
                                                play_ThreadSell2.Start();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal)
                                        {
                                            textBrushSell =
                                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.White, Color.White, 60f);
                                            if (pts[1].Y - 20 <= 0)
                                                g.DrawString("賣出訊號", new Font("新細明體", 12.0f),
                                                        textBrushSell, pts[1].X + 22, pts[1].Y);
                                            else
                                                g.DrawString("賣出訊號", new Font("新細明體", 12.0f),
                                                    textBrushSell, pts[1].X, pts[1].Y - 20);
                                        }
                                        if (menuItem354.Checked)
                                        {
                                            if (ifFirstPlaySound)
                                            {
                                                play_ThreadSell2 = new System.Threading.Thread(new System.Threading.ThreadStart(playSellSound));
                                                play_ThreadSell2.IsBackground = true;
                                                play_ThreadSell2.Start();
                                            }
                                        }
                                    }
                                    buyOrSell = BUY_SELL_AND_BUY;
                                }
                            }

                            // Cleared after the first record that passes both gates. Records
                            // further left are older and fail the index gates once a record fails
                            // them, so sound can play only for the rightmost eligible record.
                            ifFirstPlaySound = false;
                        }
                    }

                    // Bottom labels on gMonth. Each mode compares this record with the previous
                    // record in time, NEXT longs back, and labels the bar where the period
                    // changes.
                    if (menuItem27.Checked)
                    {
                        if (yCount >= NEXT)
                        {
                            // In the menuItem27 mode, the label is year/month at right - 14 when
                            // the month differs from the older record's month. For example,
                            // 1050301 against 1050229 gives month 3 against 2 and prints "105/3".
                            long year = currentData[yCount + DATE] / 10000;
                            long month = currentData[yCount + DATE] / 100 % 100;
                            long preMonth = currentData[yCount - NEXT + DATE] / 100 % 100;
                            if (month != preMonth)
                            {
                                System.Drawing.Drawing2D.LinearGradientBrush lgbPrice =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                                gMonth.DrawString(year + "/" + month, new Font("Arial", 10.0f), lgbPrice, (float)(right - 14), 0);
                            }
                        }
                    }
                    else if (menuItem28.Checked)
                    {
                        // In the menuItem28 mode, only the month number is printed, at the bar's
                        // left x, when the month changes.
                        if (yCount >= NEXT)
                        {
                            long year = currentData[yCount + DATE] / 10000;
                            long month = currentData[yCount + DATE] / 100 % 100;
                            long preMonth = currentData[yCount - NEXT + DATE] / 100 % 100;
                            if (month != preMonth)
                            {
                                System.Drawing.Drawing2D.LinearGradientBrush lgbPrice =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                                gMonth.DrawString(month.ToString(), new Font("Arial", 10.0f), lgbPrice, (float)right, 0);
                            }
                        }
                    }
                    else if (menuItem29.Checked)
                    {
                        if (yCount >= NEXT)
                        {
                            // In the menuItem29 mode, the group above the last four digits is
                            // printed when it differs from the older record's.
                            long prevYear = currentData[yCount - NEXT + DATE] / 10000;
                            long nowYear = currentData[yCount + DATE] / 10000;
                            if (prevYear != nowYear)
                            {
                                System.Drawing.Drawing2D.LinearGradientBrush lgbPrice =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                                gMonth.DrawString(nowYear.ToString(), new Font("Arial", 10.0f), lgbPrice, (float)right, 0);
                            }
                        }
                    }
                    else if (MIN1_DATA)
                    {
                        if (yCount >= NEXT)
                        {
                            // For 1-minute data, the last two digits are dropped and the rest is
                            // compared. For example, 123456 gives 1234. The label is the last two
                            // digits of that, "34".
                            long minutes = currentData[yCount + DATE] / 100;
                            long preMinutes = currentData[yCount - NEXT + DATE] / 100;
                            if (minutes != preMinutes)
                            {
                                System.Drawing.Drawing2D.LinearGradientBrush lgbPrice =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                                gMonth.DrawString((minutes % 100).ToString(), new Font("Arial", 10.0f), lgbPrice, (float)(right - 14), 0);
                            }
                        }
                    }
                    else
                    {
                        if (yCount >= NEXT)
                        {
                            // Otherwise, the group above the last four digits is compared and
                            // printed as two parts. For example, 12150930 gives 1215, which prints
                            // "12/15".
                            long nowDate = currentData[yCount + DATE] / 10000;
                            long preDate = currentData[yCount - NEXT + DATE] / 10000;
                            if (nowDate != preDate)
                            {
                                System.Drawing.Drawing2D.LinearGradientBrush lgbPrice =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60f);
                                gMonth.DrawString((nowDate / 100).ToString() + "/" + (nowDate % 100).ToString(), new Font("Arial", 10.0f), lgbPrice, (float)(right - 14), 0);
                            }
                        }

                    }
                    // Moves one record older, in step with right moving one bar left.
                    yCount -= NEXT;
                } 

                // This scan runs only when no signal was drawn in the loop. It continues from
                // where the loop stopped, over records not drawn. It ignores the gates, the mode
                // and buyOrSell, and takes the newest raw crossing either way. If the loop ended
                // because yCount went negative, the while condition is already false.
                if (lastSignal)
                {
                    // Keeps the scan at record 1 or above, so the previous-record lookup never
                    // reads index -1.
                    while (yCount / NEXT - 1 >= 0)
                    {
                        if (currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT] && currentDataNDayAvgFast[yCount / NEXT - 1] <= currentDataNDayAvgSlow[yCount / NEXT - 1])
                        {
                            buyOrSellIndex = yCount / NEXT;
                            lastSignal = false;
                            break;
                        }
						else if (currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT] && currentDataNDayAvgFast[yCount / NEXT - 1] >= currentDataNDayAvgSlow[yCount / NEXT - 1])
                        {
                            buyOrSellIndex = yCount / NEXT;
                            lastSignal = false;
                            break;
                        }
                        yCount -= NEXT;
                    }
                }
                // Draws the yesterday period again, on top of the bars, only when menuItem34 is
                // checked.
                if (IF_CAN_DRAW_YESTERDAY_PERIOD)
                {
                    if (menuItem34.Checked)
                        draw_yesterday_period(g);
                }
                // Reached only when the whole pass completes. The outer catch sets the same flag
                // on failure.
                canDrawLine = true;
            }
            catch (Exception) { canDrawLine = true; }
        }
        #endregion



    }
    #endregion
}
