/*
 * Loads price bars for a stock from local .dat files of longs, reshapes them into the form's
 * working arrays and derives the data that the power K-line and KD views draw.
 * setNewStockForPowerKLine_OLD picks a source file from menu state and data-mode flags, converts
 * the records, can group them into coarser intraday bars or into week or month bars, then computes
 * SAR, two moving averages and their screen positions before scoring. The week and month
 * converters merge consecutive records laid out NEXT longs apart, using the DATE, OPEN, HIGH, LOW,
 * CLOSE and AMOUNT offsets, with getNumOfWeek supplying the week key. setNewStockForPowerKLineKD
 * reads and then deletes a file, copies its six-long records into NEXT-wide slots and runs
 * computeKD. Results are shared through fields such as currentData, NDayAvgSlow, NDayAvgFast and
 * currentStockNo, so other members see whatever the last loader left there.
 */
namespace stockChartUser
{
    using Microsoft.Win32;
    using System; using System.Runtime.InteropServices; using System.Text.RegularExpressions; using System.Threading;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Management;

    public partial class FormNew950212 : Form
    {
        private void setNewStockForPowerKLine_OLD(string num)
        {
            if (num == null)
            {
                return;
            }
            string strForFast1, strForLong1;
            // Only users allowed to change parameters get the stored fast and slow periods.
            // Otherwise the _CONSTANT fields keep their current values.
            if (check_this_user_can_change_parameter()) { 
                                                strForFast1 = getRegistyKey("aps_para_fast");
                                                strForLong1 = getRegistyKey("aps_para_long");
                                                // A missing registry value or an empty one falls
                                                // back to the pair 6 and 13.
                                                if (strForFast1 == null || strForLong1 == null)
                                                {
                                                    NDayAvgFast_CONSTANT = 6;
                                                    NDayAvgSlow_CONSTANT = 13;
                                                    
                                                }
                                                else
                                                {
                                                    if (strForFast1.Length <= 0 || strForLong1.Length <= 0)
                                                    {
                                                        NDayAvgFast_CONSTANT = 6;
                                                        NDayAvgSlow_CONSTANT = 13;

                                                    }
                                                    else
                                                    {
                                                        // The registry is read a second time here rather
                                                        // than reusing strForFast1 and strForLong1.
                                                        // Convert.ToInt32 throws FormatException on
                                                        // non-numeric text, and nothing here catches it.
                                                        NDayAvgFast_CONSTANT = Convert.ToInt32(getRegistyKey("aps_para_fast"));
                                                        NDayAvgSlow_CONSTANT = Convert.ToInt32(getRegistyKey("aps_para_long"));
                                                    } 
                                                }
                                           }
            statusBar1.Text = "資料下載中.....";
            this.currentStockNo = num;
            long[] longResult = null;
            if (menuItem4.Checked || menuItem234.Checked)
            {
                FileInfo fi = new FileInfo("data/fast/IDXWT.dat");
                if (fi.Exists)
                {
                    long[] tempAry = readLongFile("data/fast/IDXWT.dat");
                                        
                    // Records in this file are six longs, so this reads the CLOSE field of the last record
                    // and of the one before; the difference is the latest index change.
                    long close = tempAry[tempAry.Length - 6 + CLOSE];
                    long change = close - tempAry[tempAry.Length - 12 + CLOSE];
                    // A zero change takes the red rising style, so only a strict drop shows the
                    // light-green falling mark.
                    if (change >= 0)
                    {
                        label32.ForeColor = Color.Red;
                        label32.Text = "漲";
                        label33.ForeColor = Color.Red;
                        label33.Text = setPriceString(change.ToString());
                    }
                    else
                    {
                        label32.ForeColor = Color.LightGreen;
                        label32.Text = "跌";
                        label33.ForeColor = Color.LightGreen;
                        label33.Text = setPriceString(change.ToString());
                    }                                        
                        
                    // label18 shows the latest close, formatted the same way as the change.
                    label18.Text = setPriceString(close.ToString());
                }
            }
            setRightHandStockPrice();
            // In MIN5_DATA mode the file is chosen by menuItem22 or menuItem23. If neither is
            // checked, longResult stays null and the method returns at the null check below.
            if (MIN5_DATA)
            {
                if (menuItem22.Checked)
                {
                    FileInfo rightFile = new FileInfo("data/MIN5/LONG/" + num + ".dat");
                    if (rightFile.Exists)
                    {
                        longResult = readLongFile("data/MIN5/LONG/" + num + ".dat");
                    }
                    else
                    {
                        // When the file is missing, the panels are cleared only outside MIN1_DATA
                        // mode. The method returns either way, so nothing after this runs.
                        if (!MIN1_DATA)
                        {
                            cleanAllPanel();
                        }
                        return;
                    }
                }
                else if (menuItem23.Checked)
                {
                    FileInfo rightFile = new FileInfo("data/MIN5/" + num + ".dat");
                    if (rightFile.Exists)
                    {
                        longResult = readLongFile("data/MIN5/" + num + ".dat");
                    }
                    else
                    {
                        if (!MIN1_DATA)
                        {
                            cleanAllPanel();
                        }
                        return;
                    }
                }
            }
            else
            {
                FileInfo rightFile = new FileInfo(localStockDataDirForPowerKLine + num + ".dat");
                if (rightFile.Exists)
                { 
                    // Daily data is read, shifted by shift_Nday through back_NDay_6, and then
                    // merged with the separate data/<num>.dat file.
                    longResult = readLongFile(localStockDataDirForPowerKLine + num + ".dat");
                    longResult = back_NDay_6(longResult, shift_Nday);
                    long[] oneDayData = readLongFile("data/" + num + ".dat");
                    combineLongAndShortData(oneDayData, longResult);
                }
                else
                {
                    cleanAllPanel();
                    return;
                }
            }
            if (longResult == null)
            {
                return;
            }
            if (this.MIN1_DATA)
            {
                this.currentData = transferOldEzdataToNewFormForFutureOneMinute(longResult);
            }
            else
            {
                // Files hold six longs per record, so this compares the record count with the slow
                // period. For example, with NDayAvgSlow 13, a 90-long file has 15 records, and 15
                // <= 15 sends it to the short-data converter.
                if ((longResult.Length / 6) <= (this.NDayAvgSlow + 2))
                {
                    this.currentData = transferOldEzdataToNewFormForDataTooShort(longResult);
                }
                else
                {

                    this.currentData = transferOldEzdataToNewForm(longResult);
                }
            }
            // Keeps a copy of the converted bars before any time-frame grouping, so
            // currentDataOriginal stays in the base frame.
            this.currentDataOriginal = new long[this.currentData.Length];
            this.currentData.CopyTo(this.currentDataOriginal, 0);
            // Only the first checked item in this chain applies, and its factor (2, 3, 4, 5, 6, 9,
            // 12, 18 or 24) goes to translate5MINtoOtherMIN. With nothing checked, the bars stay
            // as converted.
            if (menuItem37.Checked || menuItem72.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 2);
            }
            else if (menuItem38.Checked || menuItem74.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 3);
            }
            else if (menuItem39.Checked || menuItem75.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 4);
            }
            else if (menuItem40.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 5);
            }
            else if (menuItem41.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 6);
            }
            else if (menuItem42.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 9);
            }
            else if (menuItem43.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 12);
            }
            else if (menuItem73.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 18);
            }
            else if (menuItem44.Checked)
            {
                currentData = translate5MINtoOtherMIN(currentData, 24);
            }
            // The periods change with the chart frame. Daily uses the registry or default
            // constants, weekly uses 5 and 10, and monthly uses 4 and 8. If none of the three
            // items is checked, the periods keep the values from the previous call.
            if (menuItem27.Checked)
            {
                NDayAvgSlow = NDayAvgSlow_CONSTANT;
                NDayAvgFast = NDayAvgFast_CONSTANT;
            }
            else if (menuItem28.Checked)
            {
                NDayAvgSlow = 10;
                NDayAvgFast = 5;
                currentData = translateDayKLineToWeekKLine(currentData);
            }
            else if (menuItem29.Checked)
            {
                NDayAvgSlow = 8;
                NDayAvgFast = 4;
                currentData = translateDayKLineToMonthKLine(currentData);
            }
            // Too few bars for the slow average ends the call here. currentData has already been
            // replaced, but the SAR, averages and y arrays keep their earlier values, and the
            // status bar keeps the download message.
            if (currentData.Length / NEXT < NDayAvgSlow)
            {
                return;
            }
            currentData_SAR = computeSAR(currentData, SARDAYS);
            // currentDataOld keeps a copy of the bars as they stand before the indicators are
            // computed.
            currentDataOld = new long[currentData.Length];
            currentData.CopyTo(currentDataOld, 0);
            if (currentData != null)
            {
                // Both averages are taken over the series from computeAvgPrice, not over raw
                // closes, and differ only in period.
                currentDataNDayAvgSlow = computeNDayAverage(computeAvgPrice(currentData), NDayAvgSlow);
                currentDataNDayAvgFast = computeNDayAverage(computeAvgPrice(currentData), NDayAvgFast);
                if (INVERSE_DRAW)
                {
                    RG_INVERSE_ADD = compute_invese_add_signal(currentData,currentData_SAR,currentDataNDayAvgSlow, currentDataNDayAvgFast); 
                }
                // One max and one min are taken across both averages, so both lines share a
                // vertical scale and can be compared by position.
                long maxLong, minLong;
                long maxLongSlow = getMaxValue(currentDataNDayAvgSlow);
                long minLongSlow = getMinValue(currentDataNDayAvgSlow);
                long maxLongFast = getMaxValue(currentDataNDayAvgFast);
                long minLongFast = getMinValue(currentDataNDayAvgFast);
                if (maxLongSlow > maxLongFast)
                {
                    maxLong = maxLongSlow;
                }
                else
                {
                    maxLong = maxLongFast;
                }
                if (minLongSlow > minLongFast)
                {
                    minLong = minLongFast;
                }
                else
                {
                    minLong = minLongSlow;
                }
                this.yAvgSlow = pisewiseFunForSpecialMaxAndMin(currentDataNDayAvgSlow, backImg_powerKLine.Height, maxLong, minLong);
                this.yAvgFast = pisewiseFunForSpecialMaxAndMin(currentDataNDayAvgFast, backImg_powerKLine.Height, maxLong, minLong);
                
                for (int i = 0; i < this.yAvgSlow.Length; i++)
                {
                    try
                    {
                        // Flips each mapped value because screen y grows downward. For example,
                        // with Height 300 a mapped 50 becomes pixel row 250. Any exception at one
                        // index is swallowed and the loop goes on, which also covers yAvgFast
                        // being shorter than yAvgSlow.
                        this.yAvgSlow[i] = this.backImg_powerKLine.Height - this.yAvgSlow[i];
                        this.yAvgFast[i] = this.backImg_powerKLine.Height - this.yAvgFast[i];
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            calculateScoreForPowerKLineAll();
            // Restores the status bar from the download message to pubString once scoring is done.
            statusBar1.Text = pubString;
        }




        private long[] translateDayKLineToWeekKLine(long[] data)
        {            
            // The buffer holds data.Length / 2 longs, and the loop stops before starting a bar
            // whose AMOUNT slot would fall outside it. The result is trimmed to the bars actually
            // built.
            long[] result = new long[data.Length / 2];            
            int indexOfResult = -1;
            int currentWeek = -1;
            int lastWeek = -1;
            for (int i = 0; i < data.Length; i += NEXT)
            {
                lastWeek = currentWeek;
                // The DATE field is read as year*10000 + month*100 + day. For example, 1050315
                // splits into year 105, month 3 and day 15.
                currentWeek = getNumOfWeek(data[i] / 10000, (data[i] / 100) % 100, data[i] % 100);
                if (currentWeek != lastWeek)
                {
                    // This runs only when a new week begins. It checks that the whole next bar (up
                    // to its AMOUNT offset) still fits before moving indexOfResult.
                    if ((indexOfResult + 1) * NEXT + AMOUNT >= result.Length)
                    {
                        break;
                    }
                    indexOfResult++;
                    result[indexOfResult * NEXT + DATE] = data[i + DATE];
                    result[indexOfResult * NEXT + OPEN] = data[i + OPEN];
                    result[indexOfResult * NEXT + HIGH] = data[i + HIGH];
                    result[indexOfResult * NEXT + LOW] = data[i + LOW];
                    result[indexOfResult * NEXT + CLOSE] = data[i + CLOSE];
                    result[indexOfResult * NEXT + AMOUNT] = data[i + AMOUNT];
                    
                }
                else
                {
                    // Later days of the same week move the bar's date to the latest day, widen
                    // high and low, replace the close and add to the amount, while the open stays
                    // from the week's first day. For example, Mon O10 H12 L9 C11 A100 plus Tue H13
                    // L10 C12 A50 gives one bar O10 H13 L9 C12 A150 dated Tue.
                    result[indexOfResult * NEXT + DATE] = data[i + DATE];
                    if (data[i + HIGH] > result[indexOfResult * NEXT + HIGH])
                    {
                        result[indexOfResult * NEXT + HIGH] = data[i + HIGH];
                    }
                    if (data[i + LOW] < result[indexOfResult * NEXT + LOW])
                    {
                        result[indexOfResult * NEXT + LOW] = data[i + LOW];
                    }
                    
                    result[indexOfResult * NEXT + CLOSE] = data[i + CLOSE];

                    result[indexOfResult * NEXT + AMOUNT] = result[indexOfResult * NEXT + AMOUNT] + data[i + AMOUNT];
                }               
            }
            // With empty input indexOfResult stays -1, so an empty array is returned.
            long[] newResult = new long[(indexOfResult + 1) * NEXT];
            for (int i = 0; i < newResult.Length; i++)
            {
                newResult[i] = result[i];
            }
            
            return newResult;
        }

        private long[] translateDayKLineToMonthKLine(long[] data)
        {
            // The buffer is data.Length / 5 longs and is bounded the same way as the week version.
            long[] result = new long[data.Length / 5];
            int indexOfResult = -1;
            int currentMonth = -1;
            int lastMonth = -1;
            for (int i = 0; i < data.Length; i += NEXT)
            {
                lastMonth = currentMonth;
                // Only the month digits are the key, so records are grouped whenever the month
                // number changes between neighbours. Year is not compared.
                currentMonth = (int)((data[i] / 100) % 100);
                if (currentMonth != lastMonth)
                {
                    if ((indexOfResult + 1) * NEXT + AMOUNT >= result.Length)
                    {
                        break;
                    }
                    indexOfResult++;
                    result[indexOfResult * NEXT + DATE] = data[i + DATE];
                    result[indexOfResult * NEXT + OPEN] = data[i + OPEN];
                    result[indexOfResult * NEXT + HIGH] = data[i + HIGH];
                    result[indexOfResult * NEXT + LOW] = data[i + LOW];
                    result[indexOfResult * NEXT + CLOSE] = data[i + CLOSE];
                    result[indexOfResult * NEXT + AMOUNT] = data[i + AMOUNT];

                }
                else
                {
                    // Merges same-month records the same way the week converter does: latest date
                    // and close, widest range, summed amount and first open.
                    result[indexOfResult * NEXT + DATE] = data[i + DATE];
                    if (data[i + HIGH] > result[indexOfResult * NEXT + HIGH])
                    {
                        result[indexOfResult * NEXT + HIGH] = data[i + HIGH];
                    }
                    if (data[i + LOW] < result[indexOfResult * NEXT + LOW])
                    {
                        result[indexOfResult * NEXT + LOW] = data[i + LOW];
                    }

                    result[indexOfResult * NEXT + CLOSE] = data[i + CLOSE];

                    result[indexOfResult * NEXT + AMOUNT] = result[indexOfResult * NEXT + AMOUNT] + data[i + AMOUNT];
                }
            }
            long[] newResult = new long[(indexOfResult + 1) * NEXT];
            for (int i = 0; i < newResult.Length; i++)
            {
                newResult[i] = result[i];
            }
            return newResult;
        }

        /// <summary>
        /// Dates below year 1000 are taken as offsets from 1911, e.g. year 105 becomes 2016, then
        /// weeks are counted with the zh-TW week rule and Sunday as first day. A date takes the
        /// number of its week's Sunday, so a week that crosses New Year keeps one number.
        /// </summary>
        private int getNumOfWeek(long year, long month, long day)
        {
            if (year < 1000)
            {
                year += 1911;
            }

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo
                                                  ("zh-TW");
            System.Globalization.Calendar myCal = ci.Calendar;
            System.Globalization.CalendarWeekRule myCWR = ci.DateTimeFormat.CalendarWeekRule;
            DayOfWeek myFirstDOW = DayOfWeek.Sunday;
            // DateTime throws ArgumentOutOfRangeException for an impossible date such as month 0,
            // and this method does not catch it.
            DateTime dt = new DateTime((int)year, (int)month, (int)day);
            // DayOfWeek counts from Sunday as 0, so subtracting it steps back to that Sunday. For
            // example, a Wednesday (3) goes back three days.
            int weekNo = myCal.GetWeekOfYear(dt.AddDays(-(int)dt.DayOfWeek), myCWR, myFirstDOW);
            
            return weekNo;
        }




        private void setNewStockForPowerKLineKD(string num)
        {
            if (num == null)
            {
                return;
            }          
            statusBar1.Text = "資料下載中.....";
            this.currentStockNo = num;
            // The input file is used up. It is deleted right after its contents are read, so this
            // method reads it only once.
            long[] oldData = readLongFile(num + ".dat");
            deleteFile(num + ".dat");
            // Each six-long source record gets one NEXT-wide slot. The index j / NEXT gives the
            // record number used to reach its six-long source.
            this.currentData = new long[(oldData.Length / 6) * NEXT];
            for (int j = 0; j < this.currentData.Length; j += NEXT)
            {
                this.currentData[j + DATE] = oldData[(j / NEXT) * 6];
                this.currentData[j + OPEN] = oldData[(j / NEXT) * 6 + OPEN];
                this.currentData[j + HIGH] = oldData[(j / NEXT) * 6 + HIGH];
                this.currentData[j + LOW] = oldData[(j / NEXT) * 6 + LOW];
                this.currentData[j + CLOSE] = oldData[(j / NEXT) * 6 + CLOSE];
                this.currentData[j + DATE + AMOUNT] = oldData[(j / NEXT) * 6 + AMOUNT];
                // The ENERGY slot is set to zero, since the source records carry no such field.
                this.currentData[j + DATE + ENERGY] = 0;
            }
            if (currentData != null)
            {
                // KD values are computed on currentData with KDparameter before the KD coordinates
                // are reset and the view is resized.
                computeKD(currentData, KDparameter);
            }
            resetCoordinateKD();
            setSize();
            statusBar1.Text = pubString;
        }

    }
}
