/*
 * Paints one chart panel bar by bar, from the end of the data toward its start and from the right
 * edge leftward. Each bar gets the band between a fast and a slow average, the average lines,
 * calendar marker lines, volume bars on gAmount, crossing triangles with labels and sounds, and
 * period labels on gMonth. The method reads arrays held on the form (y, currentData, yAvgFast,
 * yAvgSlow, currentDataNDayAvgFast, currentDataNDayAvgSlow), which must be filled before it is
 * called. It leaves results in fields: buyOrSellIndex holds the bar number of the first crossing
 * found, lastSignal tells whether one was found, and canDrawLine is false while the pass runs.
 */
namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;

    public partial class FormNew950212 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bands, average lines, marker lines, triangles and header text go to graph, while volume
        /// bars go to gAmount and period labels go to gMonth. Because bars are visited from the
        /// last one backward, "the first signal" here means the rightmost one on screen. Any
        /// exception inside the outer try ends the pass silently. Bars not yet visited stay undrawn
        /// and the backward search after the loop is skipped.
        /// </summary>
        private void drawPowerKLineForMultiPIC(System.Drawing.Graphics graph)
        {
            string weekIndicate;
            // Reset before anything else, including the null check, so a call with no data leaves
            // 0 here. It also stays 0 when neither the loop nor the backward search finds a
            // crossing, and lastSignal, still true, is what tells that case apart. Bar 0 itself is
            // never chosen, because every crossing test needs the bar number minus 1.
            buyOrSellIndex = 0;
            try
            {
                // Called first, before the per-call flags below are reset and before
                // IF_CAN_CHANGE_PARAMETER is read for the average lines.
                check_this_user_can_change_parameter_and_can_draw_avg();
                // Sounds are allowed only while this is true. It is cleared at the end of the
                // signal block on that block's first pass, whether or not that bar produced a
                // signal. So a buy or sell sound can play only when the first eligible bar from
                // the right is itself a crossing.
                ifFirstPlaySound = true;
                // Held false while the pass runs and set back to true at the end of the try or in
                // the catch. The early return for a null y exits before either assignment, so that
                // path leaves it false.
                canDrawLine = false;
                // True means no crossing has been recorded yet in this call. The first signal
                // handled in the loop, or the first crossing found by the backward search, stores
                // its bar number in buyOrSellIndex and clears this flag, so later signals leave
                // buyOrSellIndex alone.
                lastSignal = true;
                // These set three states for the local status: 0 before any signal, 1 after a buy
                // and -1 after a sell. A buy is handled only from state 0 or -1 and a sell only
                // from 0 or 1. So two signals of the same kind can't follow each other in scan
                // order without the opposite kind between them. The state starts fresh on every
                // call.
                int defaultNotBuySellAgain = 0;
                int notBuySellAgain = 1;
                int notSellBuyAgain = -1;
                int status = defaultNotBuySellAgain;
                // With no price data nothing is drawn, not even the header text.
                if (y == null)
                {
                    return;
                }
                // Each bar takes NEXT consecutive entries in y and currentData, read here at DATE,
                // OPEN, CLOSE and AMOUNT. yCount moves in steps of NEXT, and yCount / NEXT is
                // the bar number used by the average arrays. For example, yCount 140 is bar 20.
                int index;
                // Starts at the first entry of the last bar, moved left by DAYSHIFT whole bars.
                // For example, with y.Length 700, NEXT 7 and DAYSHIFT 2, yCount is 700 - 7 - 14 =
                // 679, which is bar 97, so bars 98 and 99 are not drawn. A negative start means
                // the loop draws no bars and the backward search finds nothing.
                yCount = y.Length - NEXT - (DAYSHIFT) * NEXT;
                // A solid Aqua brush for the header text. The gradient's two colours are the same,
                // so the 60-degree angle has no visible effect. The variable is reassigned for
                // each band, triangle and label below.
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                            new System.Drawing.Rectangle(0, 0, 10, 10),
                            System.Drawing.Color.Aqua,
                            System.Drawing.Color.Aqua, 60);
                // Header text is drawn only when menuItem34 or menuItem32 is checked. The 本益比 line
                // goes at y 30 unless MIN1_DATA is set, and a title line goes at y 5.
                if (menuItem34.Checked || menuItem32.Checked)
                {
                    long stockPER;
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                            new System.Drawing.Rectangle(0, 0, 10, 10),
                            System.Drawing.Color.Aqua,
                            System.Drawing.Color.Aqua, 60);
                    if (!MIN1_DATA)
                    {
                        // The value is printed as hundredths, split into a whole part and a
                        // two-digit remainder padded with "00". For example, 1534 prints as 15.34
                        // and 1507 as 15.07.
                        stockPER = getStockPer(currentStockNo);
                        graph.DrawString("本益比 " + stockPER / 100 + "." + (stockPER % 100).ToString("00"),
                            new System.Drawing.Font("新細明體", 14), brush, 32, 30);
                    }
                    // The title is menuItem26's text when neither MIN1_DATA nor MIN5_DATA is set,
                    // and menuItem35's text otherwise. So minute data of either kind shows
                    // menuItem35's text.
                    if (!MIN1_DATA && !MIN5_DATA)
                    {
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                            new System.Drawing.Rectangle(0, 0, 10, 10),
                            System.Drawing.Color.Aqua,
                            System.Drawing.Color.Aqua, 60);
                        graph.DrawString(this.menuItem26.Text,
                            new System.Drawing.Font("新細明體", 14), brush, 32, 5);
                    }
                    else
                    {
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                            new System.Drawing.Rectangle(0, 0, 10, 10),
                            System.Drawing.Color.Aqua,
                            System.Drawing.Color.Aqua, 60);
                        graph.DrawString(this.menuItem35.Text,
                            new System.Drawing.Font("新細明體", 14), brush, 32, 5);
                    }
                }

                // index is the left x of the current bar. It starts one bar width plus
                // SHIFT_LEFT_GAP in from the right edge, and at the end of each pass it steps left
                // by kLineWidth + gapWidth while yCount moves back one bar. For example, with
                // panelWidth 600, kLineWidth 6, SHIFT_LEFT_GAP 10 and gapWidth 2, bars start at x
                // 583, then 575, then 567.
                for (index = panelWidth - 1 - kLineWidth - SHIFT_LEFT_GAP; index >= 0; )
                {
                    // Stops at whichever runs out first: the data (yCount below 0) or the panel's
                    // left edge (index below 0).
                    if (yCount < 0 || index < 0)
                    {
                        break;
                    }

                    // yAvgFast and yAvgSlow hold screen y values, which grow downward, so this
                    // branch is the fast average plotted below the slow one. The band is green
                    // here. The next branch is the reverse case and is red, and equal y values get
                    // a single flat line.
                    if (yAvgFast[yCount / NEXT] > yAvgSlow[yCount / NEXT])
                    {

                        // The height is fast y minus slow y, which the branch test makes positive.
                        // For example, slow y 120 and fast y 150 give a band that starts at y 120
                        // and is 30 pixels tall.
                        System.Drawing.Rectangle rectPower = new System.Drawing.Rectangle(index,
                        yAvgSlow[yCount / NEXT],
                        kLineWidth,
                        (-(yAvgSlow[yCount / NEXT])) + (yAvgFast[yCount / NEXT]));
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(rectPower,
                            System.Drawing.Color.LawnGreen,
                            System.Drawing.Color.LightGreen,
                            60);
                        // multiColor selects filled bands, and without it the same rectangle is
                        // only outlined. In both modes, powerKlineNormal 1 switches to a two-shade
                        // scheme that depends on whether the gap between the averages is
                        // narrowing.
                        if (multiColor)
                        {
                            if (powerKlineNormal == 1)
                            {
                                // This registry write runs for every green or red band drawn while
                                // powerKlineNormal is 1, not once per call.
                                writeRegistyKey("ifchangePowerKLine", "yes");
                                // The check on yCount / NEXT >= 1 comes first so that index - 1 is
                                // never read for bar 0.
                                if ((yCount / NEXT) >= 1 && currentDataNDayAvgSlow[yCount / NEXT] - currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[(yCount / NEXT) - 1] - currentDataNDayAvgFast[(yCount / NEXT) - 1])
                                {
                                    // Reached when the data gap, slow minus fast, is smaller than
                                    // at the bar to the left, and the band is shaded DarkGreen.
                                    // For example, a gap of 20 against 30 at the previous bar is
                                    // narrowing and gets DarkGreen. A gap of 35 against 30, an
                                    // equal gap, or bar 0 falls to the LightGreen branch.
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgSlow[yCount / NEXT],
                                            kLineWidth,
                                            (-(yAvgSlow[yCount / NEXT])) + (yAvgFast[yCount / NEXT]));
                                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                        rectPower,
                                        System.Drawing.Color.DarkGreen,
                                        System.Drawing.Color.DarkGreen,
                                        60);
                                    graph.FillRectangle(brush, rectPower);
                                }
                                else
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgSlow[yCount / NEXT],
                                            kLineWidth,
                                            (-(yAvgSlow[yCount / NEXT])) + (yAvgFast[yCount / NEXT]));
                                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                        rectPower,
                                        System.Drawing.Color.LightGreen,
                                        System.Drawing.Color.LightGreen,
                                        60);
                                    graph.FillRectangle(brush, rectPower);
                                }
                            }
                            else
                            {
                                // Without powerKlineNormal 1, the band is filled with the gradient
                                // set above, running from LawnGreen to LightGreen at 60 degrees
                                // across the band's own rectangle.
                                graph.FillRectangle(brush, rectPower);
                            }
                        }
                        else
                        {
                            // Outline mode: the same narrowing test picks a DarkGreen or
                            // LightGreen one-pixel outline.
                            if (powerKlineNormal == 1)
                            {
                                writeRegistyKey("ifchangePowerKLine", "yes");
                                if ((yCount / NEXT) >= 1 && currentDataNDayAvgSlow[yCount / NEXT] - currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[(yCount / NEXT) - 1] - currentDataNDayAvgFast[(yCount / NEXT) - 1])
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgSlow[yCount / NEXT],
                                            kLineWidth,
                                            (-(yAvgSlow[yCount / NEXT])) + (yAvgFast[yCount / NEXT]));
                                    graph.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.DarkGreen), rectPower);
                                }
                                else
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgSlow[yCount / NEXT],
                                            kLineWidth,
                                            (-(yAvgSlow[yCount / NEXT])) + (yAvgFast[yCount / NEXT]));
                                    graph.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.LightGreen), rectPower);
                                }
                            }
                            else
                            {
                                // Plain outline mode: multiColorLightorDark picks Green when set
                                // and DarkGreen otherwise.
                                if (multiColorLightorDark)
                                {
                                    graph.DrawRectangle(new System.Drawing.Pen(
                                    System.Drawing.Color.Green, 1), rectPower);
                                }
                                else
                                {
                                    graph.DrawRectangle(new System.Drawing.Pen(
                                    System.Drawing.Color.DarkGreen, 1), rectPower);
                                }
                            }
                        }
                    }
                    else if (yAvgFast[yCount / NEXT] < yAvgSlow[yCount / NEXT])
                    {

                        // Here the fast y is above the slow y on screen, so the band starts at the
                        // fast y and its height is slow y minus fast y. For example, fast y 90 and
                        // slow y 130 give a 40-pixel band starting at y 90.
                        System.Drawing.Rectangle rectPower = new System.Drawing.Rectangle(index,
                        yAvgFast[yCount / NEXT],
                        kLineWidth,
                        (yAvgSlow[yCount / NEXT]) - (yAvgFast[yCount / NEXT]));
                        // The default fill for this case is a gradient from Pink to Red. It is
                        // used when multiColor is set and powerKlineNormal isn't 1.
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                rectPower,
                                System.Drawing.Color.Pink,
                                System.Drawing.Color.Red,
                                60);
                        if (multiColor)
                        {
                            if (powerKlineNormal == 1)
                            {
                                writeRegistyKey("ifchangePowerKLine", "yes");
                                // Mirror of the green test, with the gap taken as fast minus slow.
                                // A gap smaller than at the previous bar gets DarkRed, and any
                                // other gets LightPink. For example, 12 after 18 is narrowing and
                                // gets DarkRed, while 18 after 12 is widening and gets LightPink.
                                if ((yCount / NEXT) >= 1 && currentDataNDayAvgFast[yCount / NEXT] - currentDataNDayAvgSlow[yCount / NEXT] < currentDataNDayAvgFast[(yCount / NEXT) - 1] - currentDataNDayAvgSlow[(yCount / NEXT) - 1])
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgFast[yCount / NEXT],
                                            kLineWidth,
                                            (yAvgSlow[yCount / NEXT]) - (yAvgFast[yCount / NEXT]));
                                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                        rectPower,
                                        System.Drawing.Color.DarkRed,
                                        System.Drawing.Color.DarkRed,
                                        60);
                                    graph.FillRectangle(brush, rectPower);
                                }
                                else
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgFast[yCount / NEXT],
                                            kLineWidth,
                                            (yAvgSlow[yCount / NEXT]) - (yAvgFast[yCount / NEXT]));
                                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                        rectPower,
                                        System.Drawing.Color.LightPink,
                                        System.Drawing.Color.LightPink,
                                        60);
                                    graph.FillRectangle(brush, rectPower);
                                }
                            }
                            else
                            {
                                graph.FillRectangle(brush, rectPower);
                            }
                        }
                        else
                        {
                            // Outline mode for the red band: DarkRed for a narrowing gap and
                            // LightPink otherwise, both drawn with one-pixel pens.
                            if (powerKlineNormal == 1)
                            {
                                writeRegistyKey("ifchangePowerKLine", "yes");
                                if ((yCount / NEXT) >= 1 && currentDataNDayAvgFast[yCount / NEXT] - currentDataNDayAvgSlow[yCount / NEXT] < currentDataNDayAvgFast[(yCount / NEXT) - 1] - currentDataNDayAvgSlow[(yCount / NEXT) - 1])
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgFast[yCount / NEXT],
                                            kLineWidth,
                                            (yAvgSlow[yCount / NEXT]) - (yAvgFast[yCount / NEXT]));
                                    graph.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.DarkRed),
                                        rectPower);
                                }
                                else
                                {
                                    rectPower = new System.Drawing.Rectangle(index,
                                            yAvgFast[yCount / NEXT],
                                            kLineWidth,
                                            (yAvgSlow[yCount / NEXT]) - (yAvgFast[yCount / NEXT]));
                                    graph.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.LightPink),
                                        rectPower);
                                }
                            }
                            else
                            {
                                // Plain outline: Red when multiColorLightorDark is set and DarkRed
                                // otherwise.
                                if (multiColorLightorDark)
                                {
                                    graph.DrawRectangle(new System.Drawing.Pen(
                                    System.Drawing.Color.Red), rectPower);
                                }
                                else
                                {
                                    graph.DrawRectangle(new System.Drawing.Pen(
                                    System.Drawing.Color.DarkRed), rectPower);
                                }
                            }
                        }
                    }
                    else if (yAvgFast[yCount / NEXT] == yAvgSlow[yCount / NEXT])
                    {
                        // When both averages land on the same screen row, no band has height, so a
                        // flat line the width of the bar is drawn instead. Its colour comes from
                        // the data values rather than the screen rows. It is Red when the fast
                        // average is greater and Green otherwise, including when the values are
                        // equal.
                        if (currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT])
                        {
                            graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red, 1), index, yAvgSlow[yCount / NEXT], index + kLineWidth, yAvgSlow[yCount / NEXT]);
                        }
                        else
                        {
                            graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Green, 1), index, yAvgSlow[yCount / NEXT], index + kLineWidth, yAvgSlow[yCount / NEXT]);
                        }
                    }

                    // Connects this bar's midpoint on each average to the midpoint of the bar to
                    // its left (bar number minus 1). White is the slow average and yellow is the
                    // fast one. Bar 0 has no bar to its left.
                    if (IF_CAN_CHANGE_PARAMETER && (yCount / NEXT) >= 1)
                    {
                        // The far end lands on the previous bar's midpoint. That bar's left x is
                        // index - kLineWidth - gapWidth, and adding kLineWidth / 2 gives index -
                        // kLineWidth / 2 - gapWidth. For example, index 100, kLineWidth 6 and
                        // gapWidth 2 join x 103 to x 95, which is the midpoint of the bar at x 92.
                        graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White, 2),
                        index + (kLineWidth / 2),
                        yAvgSlow[yCount / NEXT],
                        index - (kLineWidth / 2) - gapWidth,
                        yAvgSlow[(yCount / NEXT) - 1]);
                        graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 2),
                        index + (kLineWidth / 2),
                        yAvgFast[yCount / NEXT],
                        index - (kLineWidth / 2) - gapWidth,
                        yAvgFast[(yCount / NEXT) - 1]);
                    }

                    // The empty catch keeps any exception from splitting the date or calling
                    // getWeek inside this bar's marker lines. The bar's volume, signals and period
                    // label are still drawn.
                    try
                    {
                        if (menuItem27.Checked) //如果是日線圖
                        {
                            // The date is read from currentData at the bar's first entry (yCount)
                            // and split by digits. 1911 is added to the part above the last four
                            // digits, and month and day come from the two pairs below it. For
                            // example, 1050318 gives year 105 + 1911 = 2016, month 3 and day 18.
                            int year = (int)(currentData[yCount] / 10000) + 1911;
                            int month = (int)((currentData[yCount] / 100) % 100);
                            int day = (int)(currentData[yCount] % 100);
                            weekIndicate = getWeek(year, month, day);
                            // Marker lines are drawn only for bars whose getWeek result equals
                            // "三".
                            if (weekIndicate.Equals("三"))
                            {
                                // menuItem216 draws a LightBlue line through the bar's midpoint
                                // for the full panel height. When menuItem242 is also checked, the
                                // line appears only for stock numbers containing "WT" or "ID".
                                // Without menuItem242, every matching bar gets one.
                                if (menuItem216.Checked)
                                {
                                    if (menuItem242.Checked)
                                    {
                                        if ((currentStockNo.IndexOf("WT") >= 0) || (currentStockNo.IndexOf("ID") >= 0))
                                        {
                                            graph.DrawLine(new System.Drawing.Pen(
                                            System.Drawing.Color.LightBlue, 1),
                                            index + kLineWidth / 2, 0, index + kLineWidth / 2, panelHeight);
                                        }
                                    }
                                    else
                                    {
                                        graph.DrawLine(new System.Drawing.Pen(
                                                                    System.Drawing.Color.LightBlue, 1),
                                                                    index + kLineWidth / 2, 0, index + kLineWidth / 2, panelHeight);
                                    }
                                }
                                if (menuItem241.Checked)
                                {
                                    // Days 15 to 21 are seven consecutive days, so they hold
                                    // exactly one date for each weekday. Together with the weekday
                                    // test above, this picks that weekday's third occurrence in
                                    // the month. For example, if the 3rd matches, the 17th is the
                                    // one marked Orange, not the 10th or the 24th. The same
                                    // menuItem242 filter applies.
                                    if (day >= 15 && day <= 21)
                                    {
                                        if (menuItem242.Checked)
                                        {
                                            if ((currentStockNo.IndexOf("WT") >= 0) || (currentStockNo.IndexOf("ID") >= 0))
                                            {
                                                graph.DrawLine(new System.Drawing.Pen(
                                                System.Drawing.Color.Orange, 1),
                                                index + kLineWidth / 2, 0, index + kLineWidth / 2, panelHeight);
                                            }
                                        }
                                        else
                                        {
                                            graph.DrawLine(new System.Drawing.Pen(
                                                                    System.Drawing.Color.Orange, 1),
                                                                    index + kLineWidth / 2, 0, index + kLineWidth / 2, panelHeight);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {

                    }

                    //*************************畫量
                    if (backImgAmount.Height - y[yCount + AMOUNT] + 2 > 0)
                    {
                        // The volume bar spans from two pixels above the amount's y down to the
                        // bottom of backImgAmount. For example, with a height of 100 and an amount
                        // y of 60, the bar starts at y 58 and is 42 pixels tall. The enclosing
                        // test skips any bar whose height would be 0 or less, which happens with
                        // an amount y of 102 or more.
                        System.Drawing.Rectangle amountBar = new System.Drawing.Rectangle(index,
                                            y[yCount + AMOUNT] - 2,
                                            kLineWidth,
                                            backImgAmount.Height - y[yCount + AMOUNT] + 2);
                        // This compares screen y values. A smaller open y than close y means the
                        // open is higher, so the bar closed lower, and that bar is coloured green.
                        if (y[yCount + OPEN] < y[yCount + CLOSE])
                        {
                            System.Drawing.Drawing2D.LinearGradientBrush amountBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                            amountBar,
                            System.Drawing.Color.Green,
                            System.Drawing.Color.Green,
                            60);
                            gAmount.FillRectangle(amountBrush, amountBar);
                        }
                        else
                        {
                            // Bars whose open and close y are equal also fall into this red
                            // branch.
                            System.Drawing.Drawing2D.LinearGradientBrush amountBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                    amountBar,
                                                    System.Drawing.Color.Red,
                                                    System.Drawing.Color.Red,
                                                    60);
                            gAmount.FillRectangle(amountBrush, amountBar);
                        }
                    }
                    //*************************以上是畫量

                    if ((yCount > NEXT * 14 || !MIN1_DATA) && yCount >= NEXT
                        && (yCount > NEXT * 15 || !MIN1_DATA || !menuItem70.Checked))
                    {
                        // The enclosing test requires bar number 1 or more, so the previous bar's
                        // averages can be read. With MIN1_DATA it also requires yCount above NEXT
                        // * 14, or above NEXT * 15 when menuItem70 is checked. For example, with
                        // NEXT 7 and yCount a multiple of 7, 1-minute bars 15 and up qualify, or
                        // 16 and up with menuItem70. ifBuyAndSellCorrect then picks the polarity.
                        // When it is set, an upward cross is a buy and a downward cross a sell,
                        // and when it is clear the two are swapped.
                        if (ifBuyAndSellCorrect)
                        {
                            // A buy here is either a true upward cross or the forced 1-minute
                            // case. In a true cross the fast average is above the slow one now and
                            // was at or below it on the previous bar. In the forced case, the
                            // previous bar's currentData entry at offset 0 has 846 as its value
                            // modulo 10000 while fast is above slow, and this can fire without any
                            // cross.
                            if ((currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT] && currentDataNDayAvgFast[(yCount / NEXT) - 1] <= currentDataNDayAvgSlow[(yCount / NEXT) - 1]) || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT]))
                            {
                                // Skipped when the last signal handled in this call was a buy
                                // (status 1). For example, scanning leftward, a buy at bar 90
                                // followed by another buy test at bar 70 draws nothing at bar 70.
                                // A sell at bar 80 between them would have reset status to -1 and
                                // let bar 70 draw.
                                if (status == defaultNotBuySellAgain || status == notSellBuyAgain)
                                {
                                    // Only the first signal in the call sets buyOrSellIndex. Buys
                                    // and sells share this flag, so the result is whichever kind
                                    // comes first from the right.
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    System.Drawing.Point[] trianglePoint = null;
                                    // With if_change_software set, the points come from
                                    // setBuyImagePoing. Otherwise a triangle is built here. The
                                    // text labels below are drawn only when if_change_software is
                                    // clear.
                                    if (if_change_software)
                                    {
                                        trianglePoint = setBuyImagePoing(index);
                                    }
                                    else
                                    {
                                        // The built triangle has its apex at the bar's midpoint on
                                        // the slow average's y and its base 20 pixels lower,
                                        // reaching 10 pixels past each side of the bar. For
                                        // example, index 100, kLineWidth 6 and slow y 200 give an
                                        // apex at (103, 200) and base corners at (90, 220) and
                                        // (116, 220).
                                        trianglePoint = new System.Drawing.Point[3];
                                        trianglePoint[0].X = index + kLineWidth / 2;
                                        trianglePoint[0].Y = yAvgSlow[yCount / NEXT];
                                        trianglePoint[1].X = index - 10;
                                        trianglePoint[1].Y = yAvgSlow[yCount / NEXT] + 20;
                                        trianglePoint[2].X = index + kLineWidth + 10;
                                        trianglePoint[2].Y = yAvgSlow[yCount / NEXT] + 20;
                                        // If the base falls below panelHeight, the whole triangle
                                        // moves up 20 pixels. For example, slow y 390 with
                                        // panelHeight 400 puts the base at 410, so the triangle
                                        // moves to apex 370 and base 390. A slow y beyond
                                        // panelHeight still leaves the base past the bottom after
                                        // the move.
                                        if (trianglePoint[2].Y > panelHeight)
                                        {
                                            trianglePoint[2].Y -= 20;
                                            trianglePoint[1].Y -= 20;
                                            trianglePoint[0].Y -= 20;
                                        }
                                    }
                                    // The triangle is filled Yellow only when buyAndSellSignal is
                                    // set. buyOrSellIndex and status change whether or not it is
                                    // shown.
                                    if (buyAndSellSignal)
                                    {
                                        brush =
                                        new LinearGradientBrush(trianglePoint[0],
                                        trianglePoint[1],
                                        Color.Yellow,
                                        Color.Yellow);
                                        graph.FillPolygon(brush, trianglePoint);
                                    }
                                    // Picks the label placement by whether the base sits at or
                                    // beyond panelHeight. For the built triangle this holds only
                                    // when the base lands exactly on panelHeight, or when the slow
                                    // y is itself at or beyond panelHeight, because a base past
                                    // the bottom was already moved up.
                                    if (trianglePoint[2].Y >= panelHeight)
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush draw_signal_brush_buy = new System.Drawing.Drawing2D.LinearGradientBrush(
                                            new System.Drawing.Rectangle(0, 0, 10, 10),
                            System.Drawing.Color.Yellow,
                                            System.Drawing.Color.Yellow,
                                            60);
                                            // In the forced 1-minute case the label sits 22 pixels
                                            // right of the left base corner, at the apex height.
                                            // Otherwise it goes 2 pixels right of the right corner
                                            // and 20 pixels above the base.
                                            if (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA)
                                            {
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[1].X + 22,
                                                    trianglePoint[0].Y);
                                            }
                                            else
                                            {
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[2].X + 2,
                                                    trianglePoint[1].Y - 20);
                                            }
                                        }
                                        // The sound runs on a separate background thread, so this
                                        // method continues at once and the thread doesn't keep the
                                        // process alive. It needs menuItem354 checked and
                                        // ifFirstPlaySound still true.
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playBuySound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            // When the base is within 20 pixels of panelHeight,
                                            // the label goes right of the triangle, 20 pixels
                                            // above the base. Otherwise it goes 2 pixels under the
                                            // base at the left corner's x. For example, with
                                            // panelHeight 400, a base at 385 puts the label at y
                                            // 365, and a base at 300 puts it at y 302.
                                            if (trianglePoint[1].Y + 20 >= panelHeight)
                                            {
                                                LinearGradientBrush draw_signal_brush_buy = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                System.Drawing.Color.Yellow,
                                                System.Drawing.Color.Yellow,
                                                60);
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[2].X + 2,
                                                    trianglePoint[1].Y - 20);
                                            }
                                            else
                                            {
                                                LinearGradientBrush draw_signal_brush_buy = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                                System.Drawing.Color.Yellow,
                                                System.Drawing.Color.Yellow,
                                                60);
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[1].X,
                                                    trianglePoint[1].Y + 2);
                                            }
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playBuySound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    // Records a buy, so the next buy test to the left is skipped
                                    // until a sell is handled.
                                    status = notBuySellAgain;
                                }
                            }
                            else if ((currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT] && currentDataNDayAvgFast[(yCount / NEXT) - 1] >= currentDataNDayAvgSlow[(yCount / NEXT) - 1]) || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]))
                            {
                                // The enclosing test is the downward mirror: fast below slow now
                                // and at or above it on the previous bar, or the forced 1-minute
                                // case with fast below slow. A sell is handled only from state 0
                                // or 1, so it is skipped right after another sell in scan order.
                                if (status == notBuySellAgain ||
                                    status == defaultNotBuySellAgain)
                                {
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    System.Drawing.Point[] trianglePoint = null;
                                    if (if_change_software)
                                    {
                                        trianglePoint = setSellImagePoing(index);
                                    }
                                    else
                                    {
                                        // Mirror of the buy triangle, with the apex on the slow y
                                        // and the base 20 pixels above it. For example, slow y 200
                                        // puts the base corners at y 180. A base above the top
                                        // edge (y below 0) moves the triangle down 20, so slow y
                                        // 10 becomes an apex at 30 and a base at 10.
                                        trianglePoint = new System.Drawing.Point[3];
                                        trianglePoint[0].X = index + kLineWidth / 2;
                                        trianglePoint[0].Y = yAvgSlow[yCount / NEXT];
                                        trianglePoint[1].X = index - 10;
                                        trianglePoint[1].Y = yAvgSlow[yCount / NEXT] - 20;
                                        trianglePoint[2].X = index + kLineWidth + 10;
                                        trianglePoint[2].Y = yAvgSlow[yCount / NEXT] - 20;
                                        if (trianglePoint[2].Y < 0)
                                        {
                                            trianglePoint[2].Y += 20;
                                            trianglePoint[1].Y += 20;
                                            trianglePoint[0].Y += 20;
                                        }
                                    }
                                    // The sell triangle is filled White, and only when
                                    // buyAndSellSignal is set.
                                    if (buyAndSellSignal)
                                    {
                                        brush =
                                            new LinearGradientBrush(trianglePoint[0],
                                            trianglePoint[1],
                                            Color.White,
                                            Color.White);
                                        graph.FillPolygon(brush, trianglePoint);
                                    }
                                    // For the built triangle this holds only when the base lands
                                    // exactly on 0, or when the slow y itself is 0 or less. In
                                    // that case the label goes at the left corner's x, 2 pixels
                                    // under the apex.
                                    if (trianglePoint[2].Y <= 0)
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush draw_signal_brush_sell = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                                System.Drawing.Color.White,
                                                System.Drawing.Color.White,
                                                60);
                                            graph.DrawString("賣出訊號", new System.Drawing.Font("新細明體", 12),
                                                draw_signal_brush_sell,
                                                trianglePoint[1].X,
                                                trianglePoint[0].Y + 2);
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playSellSound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush draw_signal_brush_sell = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                                System.Drawing.Color.White,
                                                System.Drawing.Color.White,
                                                60);
                                            // When the base is within 20 pixels of the top, the
                                            // label goes 22 pixels right of the left corner at the
                                            // base height. Otherwise it sits 20 pixels above the
                                            // base. For example, a base at y 15 puts the label at
                                            // y 15, and a base at y 100 puts it at y 80.
                                            if (trianglePoint[1].Y - 20 <= 0)
                                            {
                                                graph.DrawString("賣出訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_sell,
                                                    trianglePoint[1].X + 22,
                                                    trianglePoint[1].Y);
                                            }
                                            else
                                            {
                                                graph.DrawString("賣出訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_sell,
                                                    trianglePoint[1].X,
                                                    trianglePoint[1].Y - 20);
                                            }
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playSellSound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    // Records a sell, so the next sell test to the left is skipped
                                    // until a buy is handled.
                                    status = notSellBuyAgain;
                                }
                            }
                        }
                        else
                        {
                            // Reversed polarity: here a downward cross, or the forced 1-minute
                            // case with fast below slow, draws the Yellow buy triangle, its label
                            // and the buy sound. The status rules are the same as for the buy
                            // above, and the drawing code matches that branch.
                            if ((((currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]) && (currentDataNDayAvgFast[(yCount / NEXT) - 1] >= currentDataNDayAvgSlow[(yCount / NEXT) - 1]))) || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT]))
                            {
                                if (status == defaultNotBuySellAgain || status == notSellBuyAgain)
                                {
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    System.Drawing.Point[] trianglePoint = null;
                                    if (if_change_software)
                                    {
                                        trianglePoint = setBuyImagePoing(index);
                                    }
                                    else
                                    {
                                        trianglePoint = new System.Drawing.Point[3];
                                        trianglePoint[0].X = index + kLineWidth / 2;
                                        trianglePoint[0].Y = yAvgSlow[yCount / NEXT];
                                        trianglePoint[1].X = index - 10;
                                        trianglePoint[1].Y = yAvgSlow[yCount / NEXT] + 20;
                                        trianglePoint[2].X = index + kLineWidth + 10;
                                        trianglePoint[2].Y = yAvgSlow[yCount / NEXT] + 20;
                                        if (trianglePoint[2].Y > panelHeight)
                                        {
                                            trianglePoint[2].Y -= 20;
                                            trianglePoint[1].Y -= 20;
                                            trianglePoint[0].Y -= 20;
                                        }
                                    }
                                    if (buyAndSellSignal)
                                    {
                                        brush =
        new LinearGradientBrush(trianglePoint[0],
        trianglePoint[1],
        Color.Yellow,
        Color.Yellow);
                                        graph.FillPolygon(brush, trianglePoint);
                                    }
                                    if (trianglePoint[2].Y >= panelHeight)
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush draw_signal_brush_buy = new System.Drawing.Drawing2D.LinearGradientBrush(
                                            new System.Drawing.Rectangle(0, 0, 10, 10),
                            System.Drawing.Color.Yellow,
                                            System.Drawing.Color.Yellow,
                                            60);
                                            if (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA)
                                            {
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[1].X + 22,
                                                    trianglePoint[0].Y);
                                            }
                                            else
                                            {
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[2].X + 2,
                                                    trianglePoint[1].Y - 20);
                                            }
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playBuySound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            if (trianglePoint[1].Y + 20 >= panelHeight)
                                            {
                                                LinearGradientBrush draw_signal_brush_buy = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                System.Drawing.Color.Yellow,
                                                System.Drawing.Color.Yellow,
                                                60);
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[2].X + 2,
                                                    trianglePoint[1].Y - 20);
                                            }
                                            else
                                            {
                                                LinearGradientBrush draw_signal_brush_buy = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                                System.Drawing.Color.Yellow,
                                                      System.Drawing.Color.Yellow,
                                                      60);
                                                graph.DrawString("買進訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_buy,
                                                    trianglePoint[1].X,
                                                    trianglePoint[1].Y + 2);
                                            }
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playBuySound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    status = notBuySellAgain;
                                }
                            }
                            else if ((((currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT]) && (currentDataNDayAvgFast[(yCount / NEXT) - 1]) <= currentDataNDayAvgSlow[(yCount / NEXT) - 1])) || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT]))
                            {
                                // Reversed sell: an upward cross, or the forced case with fast
                                // above slow, draws the White sell triangle and plays the sell
                                // sound. It follows the same sell status rules.
                                if (status == notBuySellAgain ||
                                    status == defaultNotBuySellAgain)
                                {
                                    if (lastSignal)
                                    {
                                        buyOrSellIndex = yCount / NEXT;
                                        lastSignal = false;
                                    }
                                    System.Drawing.Point[] trianglePoint = null;
                                    if (if_change_software)
                                    {
                                        trianglePoint = setSellImagePoing(index);
                                    }
                                    else
                                    {
                                        trianglePoint = new System.Drawing.Point[3];
                                        trianglePoint[0].X = index + kLineWidth / 2;
                                        trianglePoint[0].Y = yAvgSlow[yCount / NEXT];
                                        trianglePoint[1].X = index - 10;
                                        trianglePoint[1].Y = yAvgSlow[yCount / NEXT] - 20;
                                        trianglePoint[2].X = index + kLineWidth + 10;
                                        trianglePoint[2].Y = yAvgSlow[yCount / NEXT] - 20;
                                        if (trianglePoint[2].Y < 0)
                                        {
                                            trianglePoint[2].Y += 20;
                                            trianglePoint[1].Y += 20;
                                            trianglePoint[0].Y += 20;
                                        }
                                    }
                                    if (buyAndSellSignal)
                                    {
                                        brush =
                                            new LinearGradientBrush(trianglePoint[0],
                                            trianglePoint[1],
                                            Color.White,
                                            Color.White);
                                        graph.FillPolygon(brush, trianglePoint);
                                    }
                                    if (trianglePoint[2].Y <= 0)
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush draw_signal_brush_sell = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                                System.Drawing.Color.White,
                                                System.Drawing.Color.White,
                                                60);
                                            graph.DrawString("賣出訊號", new System.Drawing.Font("新細明體", 12),
                                                draw_signal_brush_sell,
                                                trianglePoint[1].X,
                                                trianglePoint[0].Y + 2);
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playSellSound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        if (buyAndSellSignal && !if_change_software)
                                        {
                                            System.Drawing.Drawing2D.LinearGradientBrush draw_signal_brush_sell = new System.Drawing.Drawing2D.LinearGradientBrush(
                                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                                System.Drawing.Color.White,
                                                System.Drawing.Color.White,
                                                60);
                                            if (trianglePoint[1].Y - 20 <= 0)
                                            {
                                                graph.DrawString("賣出訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_sell,
                                                    trianglePoint[1].X + 22,
                                                    trianglePoint[1].Y);
                                            }
                                            else
                                            {
                                                graph.DrawString("賣出訊號", new System.Drawing.Font("新細明體", 12),
                                                    draw_signal_brush_sell,
                                                    trianglePoint[1].X,
                                                    trianglePoint[1].Y - 20);
                                            }
                                        }
                                        if (menuItem354.Checked == true && ifFirstPlaySound)
                                        {
                                            Thread playSoundThread = new Thread(new ThreadStart(playSellSound));
                                            playSoundThread.IsBackground = true;
                                            playSoundThread.Start();
                                        }
                                    }
                                    status = notSellBuyAgain;
                                }
                            }
                        }
                        // Cleared after the first bar that passes the entry test, whether or not
                        // it signalled, so sounds are limited to that single bar in each call.
                        ifFirstPlaySound = false;
                    }

                    // Period labels are written where this bar's period differs from the bar to
                    // its left (yCount - NEXT). That places each label at the first bar of a new
                    // period. In daily view the label is year/month, in the menuItem28 view it is
                    // the month alone, in the menuItem29 view it is the year, and for 1-minute
                    // data it is the value's second-to-last two digits.
                    if (menuItem27.Checked)
                    {
                        if (yCount >= NEXT)
                        {
                            // yearShow is the part above the last four digits, and monthWeShow is
                            // the pair below it. For example, a DATE entry of 1050318 is labelled
                            // "105/3", placed 14 pixels left of the bar's x.
                            long yearShow = currentData[yCount + DATE] / 10000;
                            long monthWeShow = (currentData[yCount + DATE] / 100) % 100;
                            long monthWsShow = (currentData[yCount - NEXT + DATE] / 100) % 100;
                            if (monthWeShow != monthWsShow)
                            {
                                brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                    new System.Drawing.Rectangle(0, 0, 10, 10),
                                    System.Drawing.Color.Aqua,
                                    System.Drawing.Color.Aqua,
                                    60);
                                gMonth.DrawString(yearShow + "/" + monthWeShow,
                                    new System.Drawing.Font("Arial", 10), brush,
                                    index - 14, 0);
                            }
                        }
                    }
                    else if (menuItem28.Checked)
                    {
                        if (yCount >= NEXT)
                        {
                            // Uses the same month-change test, but the label is the month number
                            // alone, such as "3", at the bar's own x.
                            long yearShow = currentData[yCount + DATE] / 10000;
                            long monthWeShow = (currentData[yCount + DATE] / 100) % 100;
                            long monthWsShow = (currentData[yCount - NEXT + DATE] / 100) % 100;
                            if (monthWeShow != monthWsShow)
                            {
                                brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                    new System.Drawing.Rectangle(0, 0, 10, 10),
                                    System.Drawing.Color.Aqua,
                                    System.Drawing.Color.Aqua,
                                    60);
                                gMonth.DrawString(monthWeShow + "",
                                    new System.Drawing.Font("Arial", 10), brush,
                                    index, 0);
                            }
                        }
                    }
                    else if (menuItem29.Checked)
                    {
                        if (yCount >= NEXT)
                        {
                            // Compares the parts above the last four digits for this bar and the
                            // previous one. For example, 1041231 followed by 1050105 differ, so
                            // "105" is printed at the second of those bars.
                            long yearWs = currentData[yCount - NEXT + DATE] / 10000;
                            long yearWe = currentData[yCount + DATE] / 10000;
                            if (yearWs != yearWe)
                            {
                                brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                    new System.Drawing.Rectangle(0, 0, 10, 10),
                                    System.Drawing.Color.Aqua,
                                    System.Drawing.Color.Aqua,
                                    60);
                                gMonth.DrawString(yearWe + "",
                                        new System.Drawing.Font("Arial", 10), brush,
                                        index, 0);
                            }
                        }
                    }
                    else if (MIN1_DATA)
                    {
                        if (yCount >= NEXT)
                        {
                            // Drops the last two digits and compares everything above them, and
                            // the label is the two digits just above the dropped ones. For
                            // example, 1234567 becomes 12345, and the label is "45".
                            long monthShow = (currentData[yCount + DATE] / 100);
                            long monthShowPre = (currentData[yCount - NEXT + DATE] / 100);
                            if (monthShow != monthShowPre)
                            {
                                brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                    new System.Drawing.Rectangle(0, 0, 10, 10),
                                    System.Drawing.Color.Aqua,
                                    System.Drawing.Color.Aqua,
                                    60);
                                gMonth.DrawString((monthShow % 100) + "",
                                    new System.Drawing.Font("Arial", 10), brush,
                                    index - 14, 0);
                            }
                        }
                    }
                    else if (yCount >= NEXT)
                    {
                        // Any other view compares the parts above the last four digits and prints
                        // them split at their last two digits. For example, an entry of 12345678
                        // gives 1234, printed as "12/34".
                        long yMs = currentData[yCount + DATE] / 10000;
                        long yWs = currentData[yCount - NEXT + DATE] / 10000;
                        if (yMs != yWs)
                        {
                            brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new System.Drawing.Rectangle(0, 0, 10, 10),
                                System.Drawing.Color.Aqua,
                                System.Drawing.Color.Aqua,
                                60);
                            gMonth.DrawString((yMs / 100) + "/" + (yMs % 100),
                                new System.Drawing.Font("Arial", 10), brush,
                                index - 14, 0);
                        }
                    }
                    // Both positions move back one bar together. The loop's own test ends it once
                    // index drops below 0, which leaves yCount on the first bar not drawn.
                    yCount -= NEXT;
                    index -= kLineWidth + gapWidth;
                }
                // No crossing was found among the bars on screen. The search continues backward
                // from where the drawing stopped, using plain up/down crossings and ignoring
                // polarity and the forced rule. It goes down to bar 1 and stops at the first
                // crossing found.
                if (lastSignal)
                {
                    // The loop ends once the bar number minus 1 goes below 0, so the comparison
                    // with the bar to the left never reads index -1.
                    while ((yCount / NEXT - 1) >= 0)
                    {
                        if ((currentDataNDayAvgFast[yCount / NEXT] > currentDataNDayAvgSlow[yCount / NEXT])
                            && (currentDataNDayAvgFast[yCount / NEXT - 1]) <= currentDataNDayAvgSlow[yCount / NEXT - 1])
                        {
                            // Stores the crossing's bar number and stops. Unlike the loop, this
                            // search draws nothing and plays no sound.
                            buyOrSellIndex = yCount / NEXT;
                            lastSignal = false;
                            break;
                        }
                        else if ((currentDataNDayAvgFast[yCount / NEXT] < currentDataNDayAvgSlow[yCount / NEXT])
                            && (currentDataNDayAvgFast[yCount / NEXT - 1]) >= currentDataNDayAvgSlow[yCount / NEXT - 1])
                        {
                            buyOrSellIndex = yCount / NEXT;
                            lastSignal = false;
                            break;
                        }
                        // Moves back one bar, and the while test then checks that a bar to its
                        // left still exists.
                        yCount -= NEXT;
                    }
                }
                // Reached only when the loop and any backward search finish without an exception.
                canDrawLine = true;
            }
            catch (System.Exception)
            {
                // An exception leaves the drawing partial, skips the backward search and keeps
                // whatever buyOrSellIndex held. canDrawLine is still restored.
                canDrawLine = true;
            }
        }
    }
}
