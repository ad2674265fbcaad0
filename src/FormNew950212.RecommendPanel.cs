/*
 * Refreshes the recommendation panel's labels for the loaded symbol, with every result written to
 * a label's Text or ForeColor. The fast and slow averages at the bar DAYSHIFT bars before the last
 * set the direction, colours, three derived price levels, the move since the buyOrSellIndex bar
 * and a star rating. If a day-bar file exists, it rebuilds day bars, may append bars built from
 * newData_source_for_showrecommand, and sets average-crossover and SAR signals for day, week and
 * month. If a 5-minute file exists, it does the same for minute timeframes: 1 to 4 minutes from
 * 1-minute data in MIN1_DATA mode, then 5 to 120 minutes. In MIN1_DATA mode, a symbol containing
 * "WTXc" is switched to "WTXc1" for each file lookup and set to "WTXc11" after it, so the field
 * ends as "WTXc11" once the try block finishes or fails.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.IO;

#endregion

namespace stockChartUser
{
    public partial class FormNew950212 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; it reads the current* arrays, buyOrSellIndex,
        /// yCount's inputs and the data-directory fields, and sets yCount, currentStockNo and, in
        /// MIN1_DATA mode, newData_source_for_showrecommand as side effects.
        /// </summary>
        private void showRecommend_OLD_NEW()
        {
            // If any of these four is null, the panel keeps whatever it showed before and no field
            // is touched, including currentStockNo.
            if (currentData == null || currentStockNo == null || currentDataNDayAvgFast == null || currentDataNDayAvgSlow == null)
                return;


            // currentData and y hold NEXT longs per bar, so yCount is the flat start index of the
            // bar DAYSHIFT bars before the last one, and yCount / NEXT is that bar's index into
            // the average arrays. For example, y.Length 700, NEXT 7 and DAYSHIFT 2 give 700 -
            // 7 - 14 = 679, which is bar 97.
            yCount = y.Length - NEXT - DAYSHIFT * NEXT;

            // Holds the percent move from the entry close to the current close, signed so that a
            // move in the signalled direction is positive. For example, an entry close of 1000 and
            // a current close of 1100 give +10 in the buy branch and −10 in the sell branch. The
            // star rating and label82's colour read it after both branches.
            double gainPercent = 0;

            // Any exception inside, such as an index below zero on an empty array, jumps to the
            // catch, which only adjusts currentStockNo. Labels set before the failure keep their
            // new values, and later labels keep their old ones.
            try
            {
                
                {                    
                    // A tie between the averages takes this red branch. ifBuyAndSellCorrect only
                    // swaps which of buyString and sellString label89 shows; the colours still
                    // follow this comparison.
                    if (currentDataNDayAvgFast[(yCount) / NEXT] >= currentDataNDayAvgSlow[(yCount) / NEXT])
                    {
                        if (ifBuyAndSellCorrect)
                            label89.Text = buyString;
                        else
                            label89.Text = sellString;
                        // Red marks this branch for the group of labels. label79 and label81 are
                        // coloured separately, by price movement instead.
                        label89.ForeColor = Color.Red;
                        label39.ForeColor = Color.Red;
                        label35.ForeColor = Color.Red;
                        label78.ForeColor = Color.Red;
                        label80.ForeColor = Color.Red;
                        // label79's colour depends only on whether the current close is at or
                        // above the entry close, so it can be red in the sell branch and green in
                        // the buy branch.
                        if (currentData[yCount + CLOSE] >= currentData[buyOrSellIndex * NEXT + CLOSE])
                            label79.ForeColor = Color.Red;
                        else
                            label79.ForeColor = Color.Green;
                        // Subtracts the averages and then integer-divides by 100, which truncates
                        // toward zero. For example, fast 12345 and slow 12000 give 345 / 100 = 3.
                        label35.Text = ((currentDataNDayAvgFast[(yCount) / NEXT] - currentDataNDayAvgSlow[(yCount) / NEXT]) / 100).ToString();
                        // Uses (yCount − 1) / NEXT, which for a yCount that is a multiple of NEXT
                        // is the bar before yCount / NEXT; for example, 678 / 7 is 96 where 679 /
                        // 7 is 97. The value is 2·slow − fast at that bar, with each term divided
                        // by 100 separately and truncated. For example, slow 12000 and fast 12300
                        // give 120 − 123 + 120 = 117.
                        label85.Text = setPriceString(((currentDataNDayAvgSlow[(yCount - 1) / NEXT] / 100 -
                            currentDataNDayAvgFast[(yCount - 1) / NEXT] / 100) + currentDataNDayAvgSlow[(yCount - 1) / NEXT] / 100).ToString());
                        // Current slow average in the same /100 scale.
                        label84.Text = setPriceString((currentDataNDayAvgSlow[(yCount) / NEXT] / 100).ToString());
                        // Current fast average pushed out by the fast-minus-slow gap: fast 12300
                        // and slow 12000 give 123 + 3 = 126. The sell branch swaps the roles of
                        // label83 and label84, so in both branches the value in label83 is at
                        // least the one in label84.
                        label83.Text = setPriceString((currentDataNDayAvgFast[(yCount) / NEXT] / 100 +
                            (currentDataNDayAvgFast[(yCount) / NEXT] / 100 - currentDataNDayAvgSlow[(yCount) / NEXT] / 100)).ToString());
                        // Positive when the current close is above the entry bar's close.
                        // setPriceString formats the raw long difference, and the colour carries
                        // the sign.
                        long d = currentData[(yCount + CLOSE)] - currentData[(buyOrSellIndex * NEXT + CLOSE)]; ;
                        if (d >= 0)
                        {
                            label81.ForeColor = Color.Red;
                            label81.Text = setPriceString(d.ToString());
                        }
                        else
                        {
                            label81.ForeColor = Color.Green;
                            label81.Text = setPriceString(d.ToString());
                        }
                        // The division is in double, so an entry close of 0 throws nothing: it
                        // gives ±Infinity, or NaN when the difference is also 0. A NaN matches
                        // none of the star tests, which leaves label80's text unchanged, and it
                        // turns label82 green.
                        gainPercent = ((double)(currentData[yCount + CLOSE] - currentData[buyOrSellIndex * NEXT + CLOSE]) /
                                              (double)currentData[buyOrSellIndex * NEXT + CLOSE] * 100);
                        // For these symbols, and for any symbol in MIN1_DATA mode, label82 is
                        // scaled by the fixed factors below instead of the price ratio. The sell
                        // branch uses the same test and factors.
                        if (currentStockNo.Equals("WTXc1")|| MIN1_DATA)
                        {
                            // The difference is scaled by fixed factors with no division by the
                            // entry price. (int)(x * 10) / 10.0 truncates toward zero to one
                            // decimal; for example, a difference of 55 gives 55 × 200 / 110000 =
                            // 0.1 and shows "0.1 %".
                            double futuresPercent = (currentData[yCount + CLOSE] - currentData[buyOrSellIndex * NEXT + CLOSE]) * 200.0 / 110000.0;
                            label82.Text = ((int)(futuresPercent * 10) / 10.0).ToString() + " %";
                        }
                        else if (currentStockNo.Equals("WTEc1"))
                        {
                            // Divides the difference by 0.05 before the fixed factors. A
                            // difference of 1 gives 20 × 200 / 92000 ≈ 0.043, which truncates to 0
                            // and shows "0 %".
                            double futuresPercent = (currentData[yCount + CLOSE] - currentData[buyOrSellIndex * NEXT + CLOSE]) / 0.05 * 200.0 / 92000.0;
                            label82.Text = ((int)(futuresPercent * 10) / 10.0).ToString() + " %";
                        }
                        else if (currentStockNo.Equals("WTFc1"))
                        {
                            // Same pattern with a divisor of 0.2 and its own fixed factors.
                            double futuresPercent = (currentData[yCount + CLOSE] - currentData[buyOrSellIndex * NEXT + CLOSE]) / 0.2 * 200.0 / 95000.0;
                            label82.Text = ((int)(futuresPercent * 10) / 10.0).ToString() + " %";
                        }
                        else
                        {
                            // The plain price ratio, multiplied by 1000 and truncated to an int,
                            // then divided by 10 for one decimal. For example, an entry of 1000
                            // and a current close of 1234 give 234 and "23.4 %". This matches
                            // gainPercent except for the truncation.
                            label82.Text = ((int)((double)(currentData[yCount + CLOSE] - currentData[buyOrSellIndex * NEXT + CLOSE]) /
                                (double)currentData[buyOrSellIndex * NEXT + CLOSE] * 1000) / 10.0).ToString() + " %";
                        }
                    }
                    else
                    {
                        // Reached when the fast average is strictly below the slow one; the green
                        // colours and mirrored strings follow.
                        if (ifBuyAndSellCorrect)
                            label89.Text = sellString;
                        else
                            label89.Text = buyString;
                        label89.ForeColor = Color.Green;
                        label39.ForeColor = Color.Green;
                        label35.ForeColor = Color.Green;
                        label78.ForeColor = Color.Green;
                        label80.ForeColor = Color.Green;
                        if (currentData[yCount + CLOSE] >= currentData[buyOrSellIndex * NEXT + CLOSE])
                            label79.ForeColor = Color.Red;
                        else
                            label79.ForeColor = Color.Green;
                        // Slow minus fast, so the shown gap is non-negative in this branch too.
                        label35.Text = ((-currentDataNDayAvgFast[(yCount) / NEXT] + currentDataNDayAvgSlow[(yCount) / NEXT]) / 100).ToString();
                        // Reordered from the buy branch, but the same 2·slow − fast value at the
                        // previous bar.
                        label85.Text = setPriceString(((currentDataNDayAvgSlow[(yCount - 1) / NEXT] / 100 +
                            currentDataNDayAvgSlow[(yCount - 1) / NEXT] / 100) - currentDataNDayAvgFast[(yCount - 1) / NEXT] / 100).ToString());
                        // The roles are swapped relative to the buy branch. label83 takes the slow
                        // average, and label84 takes the fast average pushed further below it by
                        // the gap; for example, fast 118 and slow 120 give 116.
                        label83.Text = setPriceString((currentDataNDayAvgSlow[(yCount) / NEXT] / 100).ToString());
                        label84.Text = setPriceString((currentDataNDayAvgFast[(yCount) / NEXT] / 100 -
                            currentDataNDayAvgSlow[(yCount) / NEXT] / 100 + currentDataNDayAvgFast[(yCount) / NEXT] / 100).ToString());
                        // Negated so that a fall since the entry bar gives a positive d, which is
                        // shown red.
                        long d = -currentData[yCount + CLOSE] + currentData[buyOrSellIndex * NEXT + CLOSE];
                        if (d >= 0)
                        {
                            label81.ForeColor = Color.Red;
                            label81.Text = setPriceString(d.ToString());
                        }
                        else
                        {
                            label81.ForeColor = Color.Green;
                            label81.Text = setPriceString(d.ToString());
                        }
                        // Negated like d, so gainPercent measures the short gain and a falling price
                        // raises the star rating.
                        gainPercent = ((double)(-currentData[yCount + CLOSE] + currentData[buyOrSellIndex * NEXT + CLOSE]) /
                                              (double)currentData[buyOrSellIndex * NEXT + CLOSE] * 100);
                        // As in the buy branch, MIN1_DATA also selects this case, with the same
                        // divisor.
                        if (currentStockNo.Equals("WTXc1") || MIN1_DATA)
                        {
                            // Same fixed factors as the buy branch, with the difference negated so
                            // that a fall reads as positive.
                            double futuresPercent = (-currentData[yCount + CLOSE] + currentData[buyOrSellIndex * NEXT + CLOSE]) * 200.0 / 110000.0;
                            label82.Text = ((int)(futuresPercent * 10) / 10.0).ToString() + " %";
                        }
                        else if (currentStockNo.Equals("WTEc1"))
                        {
                            double futuresPercent = (-currentData[yCount + CLOSE] + currentData[buyOrSellIndex * NEXT + CLOSE]) / 0.05 * 200.0 / 92000.0;
                            label82.Text = ((int)(futuresPercent * 10) / 10.0).ToString() + " %";
                        }
                        else if (currentStockNo.Equals("WTFc1"))
                        {
                            double futuresPercent = (-currentData[yCount + CLOSE] + currentData[buyOrSellIndex * NEXT + CLOSE]) / 0.2 * 200.0 / 95000.0;
                            label82.Text = ((int)(futuresPercent * 10) / 10.0).ToString() + " %";
                        }
                        else
                        {
                            // Ratio form with the negated difference; the divisor is still the
                            // entry close.
                            label82.Text = ((int)((double)(-currentData[yCount + CLOSE] + currentData[buyOrSellIndex * NEXT + CLOSE]) /
                                (double)currentData[buyOrSellIndex * NEXT + CLOSE] * 1000) / 10.0).ToString() + " %";
                        }
                    }

                    // Shows the entry bar's first slot as a plain number, without setPriceString.
                    label78.Text = currentData[buyOrSellIndex * NEXT].ToString();
                    // The entry and current closes use setPriceString, the same as the derived
                    // levels above.
                    label39.Text = setPriceString(currentData[buyOrSellIndex * NEXT + CLOSE].ToString());
                    label79.Text = setPriceString(currentData[yCount + CLOSE].ToString());

                    // gainPercent buckets by band: zero or below gives 1 star, up to 10 gives 2,
                    // then every 20 points adds one, and above 110 gives 8. For example, 25 gives
                    // "***" and 110 exactly gives 7 stars.
                    if (gainPercent <= 0)
                        label80.Text = "*";
                    else if (gainPercent > 0 && gainPercent <= 10)
                        label80.Text = "**";
                    else if (gainPercent > 10 && gainPercent <= 30)
                        label80.Text = "***";
                    else if (gainPercent > 30 && gainPercent <= 50)
                        label80.Text = "****";
                    else if (gainPercent > 50 && gainPercent <= 70)
                        label80.Text = "*****";
                    else if (gainPercent > 70 && gainPercent <= 90)
                        label80.Text = "******";
                    else if (gainPercent > 90 && gainPercent <= 110)
                        label80.Text = "*******";
                    else if (gainPercent > 110)
                        label80.Text = "********";
                    // The colour comes from gainPercent and not from label82's text. A gain of
                    // 0.05 % is shown red even though its truncated text reads "0 %".
                    if (gainPercent >= 0)
                        label82.ForeColor = Color.Red;
                    else
                        label82.ForeColor = Color.Green;
                    // Both arrays are reused: first for the day-bar file, then for the 5-minute
                    // file further down.
                    long[] sourceTemp1 = null;
                    long[] currentData2 = null;
                    // For the day-file name only, any symbol containing "WTXc" is read as "WTXc1".
                    // After the read, or on the no-file path, the field is set to "WTXc11".
                    if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                        currentStockNo = "WTXc1";
                    // The path is plain string concatenation, so the directory field must already
                    // end with a separator.
                    FileInfo fileForPowerK = new FileInfo(localStockDataDirForPowerKLine +
                        currentStockNo + ".dat");
                    if (fileForPowerK.Exists)
                    {
                        // The loop below reads this as consecutive records of six longs each.
                        sourceTemp1 = readLongFile(localStockDataDirForPowerKLine +currentStockNo + ".dat");

                        if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                            currentStockNo = "WTXc11";

                        // The record count is Length / 6, truncated, so a trailing partial record
                        // is dropped. For example, 62 longs give 10 records and 10·NEXT slots.
                        currentData2 = new long[(sourceTemp1.Length / 6) * NEXT];
                        for (int kk = 0; kk < currentData2.Length; kk += NEXT)
                        {
                            // Source offsets reuse the layout constants inside a 6-long record, so
                            // OPEN through AMOUNT must stay below 6 to stay within one record. The
                            // ENERGY slot is zeroed because the file has no value for it.
                            currentData2[kk + DATE] = sourceTemp1[kk / NEXT * 6];
                            currentData2[kk + OPEN] = sourceTemp1[kk / NEXT * 6 + OPEN];
                            currentData2[kk + HIGH] = sourceTemp1[kk / NEXT * 6 + HIGH];
                            currentData2[kk + LOW] = sourceTemp1[kk / NEXT * 6 + LOW];
                            currentData2[kk + CLOSE] = sourceTemp1[kk / NEXT * 6 + CLOSE];
                            currentData2[kk + DATE + AMOUNT] = sourceTemp1[kk / NEXT * 6 + AMOUNT];
                            currentData2[kk + DATE + ENERGY] = 0;
                        }

                        {
                            // Builds day bars from the 5-minute source after converting it from
                            // its older layout. The branch below appends the whole converted
                            // array, not just its last bar.
                            long[] currentDataTmp = translate5MinDataToDayData(transferOldEzdataToNewForm(newData_source_for_showrecommand));
                            // Appends only when the converted array's last first-slot value is
                            // larger than the file's and differs in its last four digits. For
                            // example, 1234567 against 1234566 appends (4567 ≠ 4566), while
                            // 1244566 against 1234566 does not, because both end in 4566.
                            if (currentDataTmp[currentDataTmp.Length - NEXT] > currentData2[currentData2.Length - NEXT] && 
                                currentData2[currentData2.Length - NEXT] % 10000 != currentDataTmp[currentDataTmp.Length - NEXT] % 10000)
                            {
                                // Concatenation: the file's bars first, then the converted bars,
                                // copied once more into a fresh currentData2 of the same length.
                                long[] tmp = new long[currentData2.Length + currentDataTmp.Length];
                                currentData2.CopyTo(tmp, 0);
                                currentDataTmp.CopyTo(tmp, currentData2.Length);
                                currentData2 = new long[tmp.Length];
                                tmp.CopyTo(currentData2, 0);
                            }
                        }

                        // The day timeframe uses the same periods as the main chart averages; week
                        // and month below use fixed 10/5 and 8/4.
                        int avg1 = NDayAvgSlow_CONSTANT;
                        int avg2 = NDayAvgFast_CONSTANT;

                        //日 K 線狀態：
                        {
                            long[] data = currentData2;
                            // A null from computeNDayAverage skips both signals for this
                            // timeframe; the SAR result has no null check of its own.
                            long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                            long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                            double[] sar = computeSAR(data, SARDAYS);

                            if (avgSlow != null && avgFast != null)
                            {
                                // Crossover signal from the last element of each average, with
                                // ties going to buy.
                                if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                {
                                    label40.Text = buyString;
                                    label40.ForeColor = Color.Red;
                                }
                                else
                                {
                                    label40.Text = sellString;
                                    label40.ForeColor = Color.Green;
                                }

                                // SAR signal: a last close strictly below the last SAR value is a
                                // sell, and equality counts as a buy.
                                if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                {
                                    label86.Text = sellString;
                                    label86.ForeColor = Color.Green;
                                }
                                else
                                {
                                    label86.Text = buyString;
                                    label86.ForeColor = Color.Red;
                                }
                            }
                        }

                        //週 K 線狀態：
                        avg1 = 10;
                        avg2 = 5;
                        {
                            // Week bars come from the merged day bars, so any appended bars count
                            // here too.
                            long[] data = translateDayKLineToWeekKLine(currentData2);
                            long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                            long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                            double[] sar = computeSAR(data, SARDAYS);

                            if (avgSlow != null && avgFast != null)
                            {
                                if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                {
                                    label41.Text = buyString;
                                    label41.ForeColor = Color.Red;
                                }
                                else
                                {
                                    label41.Text = sellString;
                                    label41.ForeColor = Color.Green;
                                }

                                if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                {
                                    label87.Text = sellString;
                                    label87.ForeColor = Color.Green;
                                }
                                else
                                {
                                    label87.Text = buyString;
                                    label87.ForeColor = Color.Red;
                                }
                            }
                        }

                        //月 K 線狀態：
                        avg1 = 8;
                        avg2 = 4;
                        {
                            // Month bars from the same merged day bars, with periods 8 and 4.
                            long[] data = translateDayKLineToMonthKLine(currentData2);
                            long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                            long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                            double[] sar = computeSAR(data, SARDAYS);

                            if (avgSlow != null && avgFast != null)
                            {
                                if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                {
                                    label42.Text = buyString;
                                    label42.ForeColor = Color.Red;
                                }
                                else
                                {
                                    label42.Text = sellString;
                                    label42.ForeColor = Color.Green;
                                }

                                if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                {
                                    label88.Text = sellString;
                                    label88.ForeColor = Color.Green;
                                }
                                else
                                {
                                    label88.Text = buyString;
                                    label88.ForeColor = Color.Red;
                                }
                            }
                        }
                    }
                    else if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                        currentStockNo = "WTXc11";

                    #region 重新顯示數值
                    // Maps back to "WTXc1" so the 5-minute file is looked up under that name.
                    if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                        currentStockNo = "WTXc1";
                    // The 5-minute file has the same six-long record format and is converted the
                    // same way below.
                    fileForPowerK = new FileInfo(localStockDataDirForPowerKLine_5MIN +
                        currentStockNo + ".dat");
                    if (fileForPowerK.Exists)
                    {
                        sourceTemp1 = readLongFile(localStockDataDirForPowerKLine_5MIN + currentStockNo + ".dat");

                        if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                            currentStockNo = "WTXc11";

                        // Same truncating record count as for the day file.
                        currentData2 = new long[(sourceTemp1.Length / 6) * NEXT];
                        for (int kk = 0; kk < currentData2.Length; kk += NEXT)
                        {
                            currentData2[kk + DATE] = sourceTemp1[kk / NEXT * 6];
                            currentData2[kk + OPEN] = sourceTemp1[kk / NEXT * 6 + OPEN];
                            currentData2[kk + HIGH] = sourceTemp1[kk / NEXT * 6 + HIGH];
                            currentData2[kk + LOW] = sourceTemp1[kk / NEXT * 6 + LOW];
                            currentData2[kk + CLOSE] = sourceTemp1[kk / NEXT * 6 + CLOSE];
                            currentData2[kk + DATE + AMOUNT] = sourceTemp1[kk / NEXT * 6 + AMOUNT];
                            currentData2[kk + DATE + ENERGY] = 0;
                        }

                        {
                            // data is reassigned for each timeframe before its averages and SAR
                            // are computed.
                            long[] data = null;

                            // Only in MIN1_DATA mode, and only when 1-minute data is loaded, are
                            // the 1- to 4-minute signals set. The download at the end of this
                            // block runs in MIN1_DATA mode even when that data is null.
                            if (MIN1_DATA)
                            {
                                if (newData_source_for_showrecommand_for_1MIN != null)
                                {
                                    //1分 K 線狀態：
                                    data = newData_source_for_showrecommand_for_1MIN;
                                    avg1 = NDayAvgSlow_CONSTANT;
                                    avg2 = NDayAvgFast_CONSTANT;
                                    {                                        
                                        long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                        long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                        double[] sar = computeSAR(data, SARDAYS);

                                        if (avgSlow != null && avgFast != null)
                                        {
                                            if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                            {
                                                label129.Text = buyString;
                                                label129.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                label129.Text = sellString;
                                                label129.ForeColor = Color.Green;
                                            }

                                            if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                            {
                                                label132.Text = sellString;
                                                label132.ForeColor = Color.Green;
                                            }
                                            else
                                            {
                                                label132.Text = buyString;
                                                label132.ForeColor = Color.Red;
                                            }
                                        }
                                    }

                                    //2分 K 線狀態：
                                    data = translate5MINtoOtherMIN(newData_source_for_showrecommand_for_1MIN, 2);
                                    avg1 = NDayAvgSlow_CONSTANT;
                                    avg2 = NDayAvgFast_CONSTANT;
                                    {
                                        long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                        long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                        double[] sar = computeSAR(data, SARDAYS);

                                        if (avgSlow != null && avgFast != null)
                                        {
                                            if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                            {
                                                label117.Text = buyString;
                                                label117.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                label117.Text = sellString;
                                                label117.ForeColor = Color.Green;
                                            }

                                            if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                            {
                                                label120.Text = sellString;
                                                label120.ForeColor = Color.Green;
                                            }
                                            else
                                            {
                                                label120.Text = buyString;
                                                label120.ForeColor = Color.Red;
                                            }
                                        }
                                    }

                                    //3分 K 線狀態：
                                    data = translate5MINtoOtherMIN(newData_source_for_showrecommand_for_1MIN, 3);
                                    avg1 = NDayAvgSlow_CONSTANT;
                                    avg2 = NDayAvgFast_CONSTANT;
                                    {
                                        long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                        long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                        double[] sar = computeSAR(data, SARDAYS);

                                        if (avgSlow != null && avgFast != null)
                                        {
                                            if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                            {
                                                label110.Text = buyString;
                                                label110.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                label110.Text = sellString;
                                                label110.ForeColor = Color.Green;
                                            }

                                            if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                            {
                                                label114.Text = sellString;
                                                label114.ForeColor = Color.Green;
                                            }
                                            else
                                            {
                                                label114.Text = buyString;
                                                label114.ForeColor = Color.Red;
                                            }
                                        }
                                    }

                                    //4分
                                    data = translate5MINtoOtherMIN(newData_source_for_showrecommand_for_1MIN, 4);
                                    avg1 = NDayAvgSlow_CONSTANT;
                                    avg2 = NDayAvgFast_CONSTANT;
                                    {
                                        long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                        long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                        double[] sar = computeSAR(data, SARDAYS);

                                        if (avgSlow != null && avgFast != null)
                                        {
                                            if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                            {
                                                label125.Text = buyString;
                                                label125.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                label125.Text = sellString;
                                                label125.ForeColor = Color.Green;
                                            }

                                            if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                            {
                                                label128.Text = sellString;
                                                label128.ForeColor = Color.Green;
                                            }
                                            else
                                            {
                                                label128.Text = buyString;
                                                label128.ForeColor = Color.Red;
                                            }
                                        }
                                    }
                                }

                                //下載一分鐘資料
                                newData_source_for_showrecommand = downloadDataFromSQL_1("WTXc1");
                            }

                            {
                                // Converts the older layout and works on a copy of the same
                                // length, so the merge below does not alias the converted array.
                                long[] newData_source_for_showrecommand_tmp = transferOldEzdataToNewForm(newData_source_for_showrecommand);
                                long[] currentDataTmp = new long[newData_source_for_showrecommand_tmp.Length];
                                newData_source_for_showrecommand_tmp.CopyTo(currentDataTmp, 0);

                                // Compares the last bars' first slots after integer division by
                                // 10000, and also appends when that quotient equals newYEAR. For
                                // example, 12345678 against 12335678 gives 1234 > 1233 and appends
                                // the whole array.
                                if (currentDataTmp[currentDataTmp.Length - NEXT] / 10000 > currentData2[currentData2.Length - NEXT] / 10000
                                    || currentDataTmp[currentDataTmp.Length - NEXT] / 10000 == newYEAR)
                                {
                                    // Same concatenation as in the day section: the file's bars,
                                    // then the new bars.
                                    long[] tmp = new long[currentData2.Length + currentDataTmp.Length];
                                    currentData2.CopyTo(tmp, 0);
                                    currentDataTmp.CopyTo(tmp, currentData2.Length);
                                    currentData2 = new long[tmp.Length];
                                    tmp.CopyTo(currentData2, 0);
                                }
                            }

                            //5分 K 線狀態：
                            data = currentData2;
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                // Every minute timeframe uses the main fast and slow periods,
                                // unlike week and month.
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label50.Text = buyString;
                                        label50.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label50.Text = sellString;
                                        label50.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label51.Text = sellString;
                                        label51.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label51.Text = buyString;
                                        label51.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //10分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 2);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label47.Text = buyString;
                                        label47.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label47.Text = sellString;
                                        label47.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label48.Text = sellString;
                                        label48.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label48.Text = buyString;
                                        label48.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //15分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 3);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label44.Text = buyString;
                                        label44.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label44.Text = sellString;
                                        label44.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label45.Text = sellString;
                                        label45.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label45.Text = buyString;
                                        label45.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //20分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 4);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label57.Text = buyString;
                                        label57.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label57.Text = sellString;
                                        label57.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label53.Text = sellString;
                                        label53.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label53.Text = buyString;
                                        label53.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //25分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 5);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label92.Text = buyString;
                                        label92.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label92.Text = sellString;
                                        label92.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label91.Text = sellString;
                                        label91.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label91.Text = buyString;
                                        label91.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //30分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 6);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label94.Text = buyString;
                                        label94.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label94.Text = sellString;
                                        label94.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label93.Text = sellString;
                                        label93.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label93.Text = buyString;
                                        label93.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //45分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 9);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label98.Text = buyString;
                                        label98.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label98.Text = sellString;
                                        label98.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label97.Text = sellString;
                                        label97.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label97.Text = buyString;
                                        label97.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //60分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 12);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label101.Text = buyString;
                                        label101.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label101.Text = sellString;
                                        label101.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label100.Text = sellString;
                                        label100.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label100.Text = buyString;
                                        label100.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //90分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 18);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label103.Text = buyString;
                                        label103.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label103.Text = sellString;
                                        label103.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label102.Text = sellString;
                                        label102.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label102.Text = buyString;
                                        label102.ForeColor = Color.Red;
                                    }
                                }
                            }

                            //120分 K 線狀態：
                            data = translate5MINtoOtherMIN(currentData2, 24);
                            avg1 = NDayAvgSlow_CONSTANT;
                            avg2 = NDayAvgFast_CONSTANT;
                            {
                                long[] avgSlow = computeNDayAverage(computeAvgPrice(data), avg1);
                                long[] avgFast = computeNDayAverage(computeAvgPrice(data), avg2);
                                double[] sar = computeSAR(data, SARDAYS);

                                if (avgSlow != null && avgFast != null)
                                {
                                    if (avgFast[avgFast.Length - 1] >= avgSlow[avgSlow.Length - 1])
                                    {
                                        label106.Text = buyString;
                                        label106.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        label106.Text = sellString;
                                        label106.ForeColor = Color.Green;
                                    }

                                    if (data[data.Length - NEXT + CLOSE] < sar[sar.Length - 1])
                                    {
                                        label105.Text = sellString;
                                        label105.ForeColor = Color.Green;
                                    }
                                    else
                                    {
                                        label105.Text = buyString;
                                        label105.ForeColor = Color.Red;
                                    }
                                }
                            }
                        }
                    }
                    #endregion 重新顯示數值

                    {
                        // On normal completion in MIN1_DATA mode, the field ends as "WTXc11" for
                        // any symbol containing "WTXc". The early return for null inputs does not
                        // reach this.
                        if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                            currentStockNo = "WTXc11";
                    }
                }
            }
            catch (Exception)
            {
                {
                    // The same final remapping when an exception ends the work early, so the
                    // field's end state does not depend on where the failure happened.
                    if (MIN1_DATA && currentStockNo.Contains("WTXc"))
                        currentStockNo = "WTXc11";
                }
            }

            // All results are in the labels; nothing is returned.
            return;
        }
    }
}
