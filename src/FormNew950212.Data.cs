/*
 * These helpers load the chart's binary data files and reshape their records, each a fixed run of
 * longs indexed by DATE, HIGH, LOW, CLOSE and AMOUNT. Six-long file records are widened to NEXT,
 * padded at the front when short, and merged into coarser periods or daily bars. Indicator
 * routines (SAR, KD, counter-trend signals, windowed highs and lows) then walk the same flat
 * arrays, and text files supply P/E lines and stock names. renewStock runs the loading in order:
 * indicators first, then today's 5-minute file, then the right-hand panel, then layout.
 */
namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        #region 資料檔
        /// <summary>
        /// 讀整個 .dat 檔：一連串 little-endian 的 64 位元整數；檔案不在時傳回 null。
        /// </summary>
        private long[] readLongFile(string path)
        {
            // A missing file gives null rather than an exception, and combineLongAndShortData
            // treats that null as nothing to merge.
            if (!File.Exists(path))
            {
                return null;
            }
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                // Any trailing bytes short of a full 8-byte value are never read; a 100-byte file
                // yields 12 longs.
                long[] result = new long[reader.BaseStream.Length / 8];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = reader.ReadInt64();
                }
                return result;
            }
        }

        // 一分線時期貨改稱 WTXc11（showRecommend、showRecommend_OLD_NEW），資料庫與日線檔仍是 WTXc1
        private string getDataCode(string code)
        {
            // Only WTXc11 is remapped, to WTXc1; every other code passes through unchanged.
            return "WTXc11".Equals(code) ? "WTXc1" : code;
        }

        private void deleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// 回到 nDay 筆之前：去掉每筆 6 個 long 的資料最後 nDay 筆。
        /// </summary>
        private long[] back_NDay_6(long[] data, int nDay)
        {
            // The division drops any partial trailing record, and Math.Max turns an nDay larger
            // than the record count into an empty array. Example: 10 records with nDay 3 keeps 7
            // records, or 42 longs.
            long[] result = new long[Math.Max(0, data.Length / 6 - nDay) * 6];
            Array.Copy(data, result, result.Length);
            return result;
        }

        /// <summary>
        /// 今日的日 K（data/代號.dat 的最後一筆）併入歷史的最後一筆：同一天則取代；較新的一天則歷史往前移一筆
        /// （最舊的一筆移出），今日放在最後。oneDay 為 null（檔案不在）時不變。兩者每筆都是 6 個 long。
        /// </summary>
        private void combineLongAndShortData(long[] oneDay, long[] history)
        {
            if (oneDay == null || oneDay.Length < 6 || history.Length < 6)
            {
                return;
            }
            int today = oneDay.Length - 6;
            int last = history.Length - 6;
            // A newer date shifts every record one slot toward the start, dropping the oldest, so
            // history keeps its length. An equal date falls through to overwrite the last record,
            // and an older date leaves history untouched.
            if (oneDay[today + DATE] > history[last + DATE])
            {
                Array.Copy(history, 6, history, 0, last);
            }
            else if (oneDay[today + DATE] != history[last + DATE])
            {
                return;
            }
            Array.Copy(oneDay, today, history, last, 6);
        }

        /// <summary>
        /// 每筆 6 個 long 的檔案格式轉成每筆 NEXT 個，ENERGY 為 0（檔案沒有這一欄，同 showRecommend、showRecommend_OLD_NEW 的轉換）。
        /// </summary>
        private long[] transferOldEzdataToNewForm(long[] source)
        {
            // Record r moves from index r*6 to index r*NEXT, and any slots past the first six stay
            // 0.
            long[] result = new long[source.Length / 6 * NEXT];
            for (int i = 0; i < result.Length; i += NEXT)
            {
                Array.Copy(source, i / NEXT * 6, result, i, 6);
            }
            return result;
        }

        /// <summary>
        /// 筆數不到慢線長度加 3 時，在最前面補第一筆的複本，讓均線與訊號有足夠的筆數（呼叫處 setNewStockForPowerKLine_OLD 的條件）。
        /// </summary>
        private long[] transferOldEzdataToNewFormForDataTooShort(long[] source)
        {
            return addFirstRecordBefore(transferOldEzdataToNewForm(source), NEXT, NDayAvgSlow + 3);
        }

        /// <summary>
        /// 一分鐘資料不經 setNewStockForPowerKLine_OLD 的筆數判斷，開盤初期筆數太少時同樣在前面補足。
        /// </summary>
        private long[] transferOldEzdataToNewFormForFutureOneMinute(long[] source)
        {
            return transferOldEzdataToNewFormForDataTooShort(source);
        }

        /// <summary>
        /// 唯一的呼叫處 computeNDayAverage_for_BB_BAND 傳入每筆一個值：同樣在前面補第一個值到慢線長度加 3 個。
        /// </summary>
        private long[] transferOldEzdataToNewFormForFutureOneMinute_for_BB_BAND(long[] source)
        {
            // Width 1 means each single value counts as one record.
            return addFirstRecordBefore(source, 1, NDayAvgSlow + 3);
        }

        // 每筆 width 個 long，不到 records 筆時在最前面補第一筆的複本
        private long[] addFirstRecordBefore(long[] data, int width, int records)
        {
            // Empty input has no first record to copy. Input that already has enough records is
            // returned as the same array, not as a copy.
            if (data.Length == 0 || data.Length / width >= records)
            {
                return data;
            }
            // Example: width 1, records 5, data {7, 8} gives added 3 and result {7, 7, 7, 7, 8}.
            long[] result = new long[records * width];
            int added = result.Length - data.Length;
            for (int i = 0; i < added; i += width)
            {
                Array.Copy(data, 0, result, i, width);
            }
            data.CopyTo(result, added);
            return result;
        }

        /// <summary>
        /// 連續 factor 根分 K 合成一根（factor 2 的五分 K 為十分 K、12 為小時 K），每天從第一根重新起算，
        /// 最後一組不足 factor 根時照樣成一根。
        /// </summary>
        private long[] translate5MINtoOtherMIN(long[] data, int factor)
        {
            return mergeRecords(data, factor);
        }

        /// <summary>
        /// 分 K 依日期（MMDDhhmm 的 MMDD）合成日 K，日期改為民國 yyyMMdd（年取自建構時的 YEAR）。
        /// </summary>
        private long[] translate5MinDataToDayData(long[] data)
        {
            // With int.MaxValue as the factor, only a change of day starts a new group.
            long[] result = mergeRecords(data, int.MaxValue);
            for (int i = 0; i < result.Length; i += NEXT)
            {
                // Dividing by 10000 keeps MMDD from MMDDhhmm. Example: YEAR 2016 and DATE 03181330
                // give 105*10000 + 318 = 1050318.
                result[i + DATE] = (YEAR - 1911) * 10000L + result[i + DATE] / 10000;
            }
            return result;
        }

        // 同一天（DATE / 10000 相同）的連續 factor 筆合成一筆：開取第一筆，高取最高，低取最低，日期與收取最後一筆，量相加
        private long[] mergeRecords(long[] data, int factor)
        {
            // No group can hold fewer than one input record, so an input-sized buffer always fits;
            // it is trimmed at the end.
            long[] result = new long[data.Length];
            // Starting one record before zero makes the first input open a group at index 0.
            int index = -NEXT;
            int count = 0;
            for (int i = 0; i < data.Length; i += NEXT)
            {
                // A group closes when it already holds factor records or when the next record
                // falls on another day. With factor 2 and three same-day bars a, b, c, the output
                // is [a+b], [c].
                if (index < 0 || count == factor || data[i + DATE] / 10000 != result[index + DATE] / 10000)
                {
                    index += NEXT;
                    count = 0;
                    Array.Copy(data, i, result, index, NEXT);
                }
                else
                {
                    // OPEN is never touched here, so it keeps the first bar's value.
                    result[index + DATE] = data[i + DATE];
                    result[index + HIGH] = Math.Max(result[index + HIGH], data[i + HIGH]);
                    result[index + LOW] = Math.Min(result[index + LOW], data[i + LOW]);
                    result[index + CLOSE] = data[i + CLOSE];
                    result[index + AMOUNT] += data[i + AMOUNT];
                }
                count++;
            }
            // For empty input, index stays at -NEXT and the array is resized to length 0.
            Array.Resize(ref result, index + NEXT);
            return result;
        }

        /// <summary>
        /// 換股或換週期：載入 currentStockNo 目前週期的資料並計算指標，然後重新排版、畫圖。
        /// </summary>
        private void renewStock()
        {
            setNewStockForPowerKLine_OLD(currentStockNo);
            // 右側訊號表的今日分線：更新程式寫的今日 5 分線檔（即時刷盤時由 SQL 執行緒改寫）
            newData_source_for_showrecommand = readLongFile("data/MIN5/" + currentStockNo + ".dat");
            setRightHandStockPrice();
            setSize();
        }
        #endregion

        #region 指標
        /// <summary>
        /// 拋物線 SAR（加速因子 0.02 起、每創新高或新低加 0.02、最高 0.2），每筆一個，單位同價格。
        /// 從多頭、第一筆的低點起算；最低價跌破 SAR 轉空、SAR 改為近 days 筆的最高價，最高價突破 SAR 轉多、SAR 改為近 days 筆的最低價。
        /// </summary>
        private double[] computeSAR(long[] data, int days)
        {
            double[] SAR = new double[data.Length / NEXT];
            if (SAR.Length == 0)
            {
                // An empty series returns before data[HIGH] is read.
                return SAR;
            }
            bool up = true;
            double af = 0.02;
            double extreme = data[HIGH];
            SAR[0] = data[LOW];
            for (int i = 1; i < SAR.Length; i++)
            {
                int k = i * NEXT;
                // The SAR moves toward the extreme by the fraction af of the gap. With SAR 100,
                // extreme 110 and af 0.02, it becomes 100.2.
                double sar = SAR[i - 1] + af * (extreme - SAR[i - 1]);
                // 多頭時 SAR 不高於前兩筆的最低價，空頭時不低於前兩筆的最高價
                int before = Math.Max(0, k - 2 * NEXT);
                sar = up ? Math.Min(sar, Math.Min(data[k - NEXT + LOW], data[before + LOW])) : Math.Max(sar, Math.Max(data[k - NEXT + HIGH], data[before + HIGH]));
                if (up && data[k + LOW] < sar)
                {
                    up = false;
                    af = 0.02;
                    extreme = data[k + LOW];
                    // A dayMove of SAR.Length-1-i makes the lookback window end at record i
                    // itself.
                    sar = getMaxValueFromMixDataAndDayMove(data, HIGH, NEXT, days, SAR.Length - 1 - i);
                }
                else if (!up && data[k + HIGH] > sar)
                {
                    up = true;
                    af = 0.02;
                    extreme = data[k + HIGH];
                    sar = getMinValueFromMixDataAndDayMove(data, LOW, NEXT, days, SAR.Length - 1 - i);
                }
                else if (up ? data[k + HIGH] > extreme : data[k + LOW] < extreme)
                {
                    extreme = up ? data[k + HIGH] : data[k + LOW];
                    // Each new extreme adds 0.02, so af reaches its 0.2 cap after nine new
                    // extremes in one trend.
                    af = Math.Min(af + 0.02, 0.2);
                }
                SAR[i] = sar;
            }
            return SAR;
        }

        /// <summary>
        /// KD：RSV 取近 days 筆的最高、最低，K、D 由 50 起各以 1/3 權重平滑，J = 3K - 2D，每筆一個寫入 J。
        /// </summary>
        private void computeKD(long[] data, int days)
        {
            // Replaces the J field on every call; J has one value per record.
            J = new long[data.Length / NEXT];
            double K = 50, D = 50;
            for (int i = 0; i < J.Length; i++)
            {
                // dayMove maps record i to a window that ends at i, so no later records are used.
                int dayMove = J.Length - 1 - i;
                long highest = getMaxValueFromMixDataAndDayMove(data, HIGH, NEXT, days, dayMove);
                long lowest = getMinValueFromMixDataAndDayMove(data, LOW, NEXT, days, dayMove);
                // A flat window has zero range, so RSV is set to 50 instead of dividing by zero.
                double RSV = highest == lowest ? 50 : (data[i * NEXT + CLOSE] - lowest) * 100.0 / (highest - lowest);
                // Example: the first record with RSV 80 gives K 60, D about 53.33, and J = 180 -
                // 106.67, stored as 73 by the truncating cast.
                K = K * 2 / 3 + RSV / 3;
                D = D * 2 / 3 + K / 3;
                J[i] = (long)(3 * K - 2 * D);
            }
        }

        /// <summary>
        /// 逆勢加碼訊號，每筆一個：均線多頭（快線不低於慢線）時收盤價跌破 SAR 的那一筆為買 -1，
        /// 均線空頭時收盤價站上 SAR 的那一筆為賣 1，其餘為 0。
        /// </summary>
        private int[] compute_invese_add_signal(long[] data, double[] sar, long[] slow, long[] fast)
        {
            int[] signal = new int[data.Length / NEXT];
            // The loop starts at 1 because each record is compared with the one before it, so
            // signal[0] is always 0. sar, slow and fast must hold at least as many entries as
            // signal.
            for (int i = 1; i < signal.Length; i++)
            {
                bool below = data[i * NEXT + CLOSE] < sar[i];
                bool belowBefore = data[(i - 1) * NEXT + CLOSE] < sar[i - 1];
                if (below && !belowBefore && fast[i] >= slow[i])
                {
                    signal[i] = -1;
                }
                else if (!below && belowBefore && fast[i] < slow[i])
                {
                    signal[i] = 1;
                }
            }
            return signal;
        }

        private long getMaxValue(long[] input)
        {
            // Empty input returns long.MinValue; getMinValue likewise returns long.MaxValue.
            long MAX = long.MinValue;
            foreach (long value in input)
            {
                MAX = Math.Max(MAX, value);
            }
            return MAX;
        }

        private long getMinValue(long[] input)
        {
            long MIN = long.MaxValue;
            foreach (long value in input)
            {
                MIN = Math.Min(MIN, value);
            }
            return MIN;
        }

        /// <summary>
        /// 畫面上的範圍：每筆 stride 個 long，取結束在最新一筆之前 DAYSHIFT 筆、長 dayBefore 筆的各筆第 slot 欄的最大值。
        /// </summary>
        private long getMaxValueFromMixData(long[] input, int slot, int stride, int dayBefore)
        {
            return getMaxValueFromMixDataAndDayMove(input, slot, stride, dayBefore, DAYSHIFT);
        }

        private long getMinValueFromMixData(long[] input, int slot, int stride, int dayBefore)
        {
            return getMinValueFromMixDataAndDayMove(input, slot, stride, dayBefore, DAYSHIFT);
        }

        /// <summary>
        /// 同 getMaxValueFromMixData，但範圍結束在最新一筆之前 dayMove 筆。
        /// </summary>
        private long getMaxValueFromMixDataAndDayMove(long[] input, int slot, int stride, int dayBefore, int dayMove)
        {
            long MAX = long.MinValue;
            int last = input.Length / stride - 1 - dayMove;
            // Math.Max clamps the window at the first record. Example: 10 records, dayBefore 3,
            // dayMove 0 scan records 7 to 9. When dayMove reaches the record count, the loop never
            // runs and the sentinel is returned.
            for (int k = Math.Max(0, last - dayBefore + 1); k <= last; k++)
            {
                MAX = Math.Max(MAX, input[k * stride + slot]);
            }
            return MAX;
        }

        private long getMinValueFromMixDataAndDayMove(long[] input, int slot, int stride, int dayBefore, int dayMove)
        {
            long MIN = long.MaxValue;
            int last = input.Length / stride - 1 - dayMove;
            for (int k = Math.Max(0, last - dayBefore + 1); k <= last; k++)
            {
                MIN = Math.Min(MIN, input[k * stride + slot]);
            }
            return MIN;
        }

        /// <summary>
        /// 畫面上那幾筆（同 toolBar 的 showDataCount）的最高價與最低價：[0]=MAX，[1]=MIN。
        /// </summary>
        private long[] getMAXandMINbeforeNDays_fot_newFUN_tomorroe(long[] input)
        {
            // Integer division counts only bars that fit completely; a 700-pixel image with bars 5
            // wide and gaps 2 wide shows 100.
            int showDataCount = backImg_powerKLine.Width / (kLineWidth + gapWidth);
            return new long[] { getMaxValueFromMixData(input, HIGH, NEXT, showDataCount), getMinValueFromMixData(input, LOW, NEXT, showDataCount) };
        }

        /// <summary>
        /// 力道 K 線的分數寫入 pubString（狀態列）：全部 K 棒中快線不低於慢線（力道為紅）的百分比。
        /// </summary>
        private void calculateScoreForPowerKLineAll()
        {
            int red = 0;
            for (int i = 0; i < currentDataNDayAvgFast.Length; i++)
            {
                if (currentDataNDayAvgFast[i] >= currentDataNDayAvgSlow[i])
                {
                    red++;
                }
            }
            // The percentage is truncated by integer division: 7 red bars out of 9 gives 77.
            // currentDataNDayAvgSlow must be at least as long as the fast array.
            pubString = currentStockNo + " 力道分數 " + red * 100 / currentDataNDayAvgFast.Length;
        }
        #endregion

        #region 本益比、股名、星期
        /// <summary>
        /// 本益比 data/per.txt 到 perLine；股票名稱 data/stockName.txt（每行「代號 名稱」，UTF-8）到 stockNameData。
        /// 檔案不在時保留原值。
        /// </summary>
        private void loadPer()
        {
            if (File.Exists("data/per.txt"))
            {
                // 以換行切開：檔尾換行後的空白項是最後一項，getStockPer 的迴圈本就不讀它
                perLine = File.ReadAllText("data/per.txt").Split('\n');
            }
            if (File.Exists("data/stockName.txt"))
            {
                // Reads the file as UTF-8 and splits it into lines.
                stockNameData = File.ReadAllLines("data/stockName.txt", Encoding.UTF8);
            }
        }

        /// <summary>
        /// 代號 code 在 names 中的那一行「代號 名稱」（清單項目的文字）；找不到或 names 為 null 時傳回 null。
        /// </summary>
        private string findStockName(string[] names, string code)
        {
            if (names != null)
            {
                foreach (string line in names)
                {
                    // Compares the text before the first space; a line with no space is compared
                    // whole. When codes repeat, the first matching line is returned.
                    if (line.Split(' ')[0] == code)
                    {
                        return line;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 西元年月日的星期："日"、"一" ... "六"。
        /// </summary>
        private string getWeek(int year, int month, int day)
        {
            // DayOfWeek counts from Sunday as 0, which indexes the seven-character string. An
            // invalid date makes the DateTime constructor throw ArgumentOutOfRangeException.
            return "日一二三四五六".Substring((int)new DateTime(year, month, day).DayOfWeek, 1);
        }
        #endregion
    }
}
