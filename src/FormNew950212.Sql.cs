/*
 * Reads quotes, one-minute bars, rankings and user rights from an ODBC database, and turns price
 * data into the form's binary .dat files of six longs per record. querySQL runs every statement,
 * returning null when the server fails and an empty list when nothing matches. rowsToLongData
 * flattens rows into the file layout, and writeLongFile overwrites a file with them. Three
 * background loops, for the current stock, hot stocks and the index, poll every SQL_REFRESH_SLEEP
 * ms while RealTimeThreadAlife is true. The chart reload then reads the files they wrote.
 */
namespace stockChartUser
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        // 資料庫連線字串（ODBC）：App.config 的 connectionStrings「stockChartUser」
        string sqlConnectionString = ConfigurationManager.ConnectionStrings["stockChartUser"]?.ConnectionString;
        const int SQL_RANK_COUNT = 20;         // 排行與熱門股：上市、上櫃各取前 20 名
        const int SQL_REFRESH_SLEEP = 3000;    // 即時刷盤每輪間隔（毫秒）
        bool[] userRights;                     // 使用者權限：accounts 除 user_name 外的各欄，每個視窗只查一次

        /// <summary>
        /// 執行查詢，? 依序帶入 values，傳回每列的欄位值；連不上伺服器或查詢失敗傳回 null。
        /// </summary>
        private List<object[]> querySQL(string sql, params object[] values)
        {
            try
            {
                using (OdbcConnection connection = new OdbcConnection(sqlConnectionString))
                using (OdbcCommand command = new OdbcCommand(sql, connection))
                {
                    // ODBC uses positional ? markers, so the parameter name is ignored and values
                    // bind in the order given.
                    foreach (object value in values)
                        command.Parameters.AddWithValue("?", value);
                    connection.Open();
                    List<object[]> rows = new List<object[]>();
                    using (OdbcDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    return rows;
                }
            }
            catch (Exception)
            {
                // Any failure, from connecting to reading, yields null. Callers tell this apart
                // from an empty list, which means no rows.
                return null;
            }
        }

        // 查詢結果自第 first 欄起每列 6 欄，轉成檔案的記錄格式（每筆 6 個 long）
        private long[] rowsToLongData(List<object[]> rows, int first)
        {
            // Row r, column first+c lands at index r*6+c. With first 2 and two rows, result[7] is
            // rows[1][3].
            long[] result = new long[rows.Count * 6];
            for (int i = 0; i < result.Length; i++)
                result[i] = Convert.ToInt64(rows[i / 6][first + i % 6]);
            return result;
        }

        private void writeLongFile(string path, long[] data)
        {
            try
            {
                // CreateDirectory does nothing when the folder exists, and File.Create truncates,
                // so the file always holds exactly the latest data.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
                    foreach (long value in data)
                        writer.Write(value);
            }
            catch (IOException)
            {
                // 檔案正被讀取時略過這一輪，下一輪再寫
            }
        }

        // 該代號今日報價的一筆日 K [民國 yyyMMdd, 開, 高, 低, 成交價, 量]；沒有報價或連不上傳回 null
        private long[] getQuoteSQL(string code)
        {
            List<object[]> rows = querySQL("SELECT quote_date, open_price, high_price, low_price, price, volume FROM quotes WHERE code = ?", code);
            return rows == null || rows.Count == 0 ? null : rowsToLongData(rows, 0);
        }

        // 一分 K 依時鐘合成五分 K：hh:mm 歸入其後最近的 5 分整點（09:01~09:05 為 0905）
        private long[] translate1MINto5MIN(long[] oneMinute)
        {
            List<long> result = new List<long>();
            for (int i = 0; i < oneMinute.Length; i += 6)
            {
                long hhmm = oneMinute[i] % 10000;
                // Minutes since midnight are rounded up to a multiple of 5. 09:01 gives 541+4 =
                // 545, which stays 545 (09:05); 09:06 gives 550 (09:10); 09:56 rolls over to
                // 10:00.
                long minutes = (hhmm / 100 * 60 + hhmm % 100 + 4) / 5 * 5;
                // The MMDD part above hhmm is kept and only the time is replaced.
                long key = oneMinute[i] - hhmm + minutes / 60 * 100 + minutes % 60;
                int last = result.Count - 6;
                // A bar joins the last record only when its key matches, so input must be in time
                // order, as downloadDataFromSQL_1's ORDER BY gives. Open stays from the first bar,
                // high and low widen, close is the latest and volume adds up.
                if (last >= 0 && result[last + DATE] == key)
                {
                    result[last + HIGH] = Math.Max(result[last + HIGH], oneMinute[i + HIGH]);
                    result[last + LOW] = Math.Min(result[last + LOW], oneMinute[i + LOW]);
                    result[last + CLOSE] = oneMinute[i + CLOSE];
                    result[last + AMOUNT] += oneMinute[i + AMOUNT];
                }
                else
                {
                    result.Add(key);
                    for (int k = OPEN; k <= AMOUNT; k++)
                        result.Add(oneMinute[i + k]);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// 用ＳＱＬ刷盤：目前股票今日的一分 K 合成五分 K 寫入 data/MIN5/代號.dat，今日報價寫入 data/代號.dat，
        /// timer2 重畫時就顯示最新一根；一分、五分 K 也交給訊號表（newData_source_for_showrecommand）。
        /// </summary>
        private void getRealTimePriceSQL()
        {
            while (RealTimeThreadAlife)
            {
                // The code is read again each round, so the loop follows stock changes without
                // restarting.
                string code = getDataCode(currentStockNo);
                long[] oneMinute = downloadDataFromSQL_1(code);
                if (oneMinute != null && oneMinute.Length > 0)
                {
                    // The one-minute data is converted for the signal table before the merge, and
                    // the five-minute result is both kept for it and written to disk.
                    newData_source_for_showrecommand_for_1MIN = transferOldEzdataToNewForm(oneMinute);
                    newData_source_for_showrecommand = translate1MINto5MIN(oneMinute);
                    writeLongFile("data/MIN5/" + code + ".dat", newData_source_for_showrecommand);
                }
                long[] today = getQuoteSQL(code);
                if (today != null)
                    writeLongFile("data/" + code + ".dat", today);
                Thread.Sleep(SQL_REFRESH_SLEEP);
            }
        }

        /// <summary>
        /// 用ＳＱＬ刷盤ＨＯＴ：上市、上櫃熱門股（成交量排行前 SQL_RANK_COUNT 名）的今日報價寫入 data/代號.dat，
        /// 從排行清單選股時即是最新的日 K。
        /// </summary>
        private void getRealTimePriceSQL_HOTELS_FOR_p234832051()
        {
            while (RealTimeThreadAlife)
            {
                foreach (string market in new string[] { "TSE", "OTC" })
                {
                    // Ranked by volume, the same list that get_SQL_AMOUNT_BIG_TSE_OTC shows.
                    List<object[]> rows = getRankSQL(market, "q.volume");
                    // Column 0 names the file, and columns 2 to 7 (date, open, high, low, price,
                    // volume) become that stock's single record.
                    if (rows != null)
                        for (int i = 0; i < rows.Count; i++)
                            writeLongFile("data/" + rows[i][0] + ".dat", rowsToLongData(rows.GetRange(i, 1), 2));
                }
                Thread.Sleep(SQL_REFRESH_SLEEP);
            }
        }

        /// <summary>
        /// 用ＳＱＬ刷盤ＩＤＸＷＴ：加權指數今日報價寫成 data/fast/IDXWT.dat 的最後一筆（同一天取代，新的一天附加），
        /// timer2 重新載入時顯示在加權指數框。
        /// </summary>
        private void getRealTimePriceSQL_IDXWT()
        {
            while (RealTimeThreadAlife)
            {
                long[] today = getQuoteSQL("IDXWT");
                long[] history = readLongFile("data/fast/IDXWT.dat");
                // Nothing is written when either the quote or the current file contents are
                // missing.
                if (today != null && history != null)
                {
                    // The same date replaces the last record and a new date appends. 18 longs of
                    // history with a matching last date keep 12 and give 18 again; otherwise they
                    // give 24.
                    int keep = history.Length >= 6 && history[history.Length - 6 + DATE] == today[DATE] ? history.Length - 6 : history.Length;
                    long[] data = new long[keep + 6];
                    Array.Copy(history, data, keep);
                    today.CopyTo(data, keep);
                    writeLongFile("data/fast/IDXWT.dat", data);
                }
                Thread.Sleep(SQL_REFRESH_SLEEP);
            }
        }

        // 若目前股票（熱門股、指數以外的其他代號）的刷盤執行緒還沒啟動，就啟動它，刷盤跟著目前股票繼續
        private void checkIfNeedAutoContinueCheckOtherID()
        {
            // A Thread can be started only once, so Start is called only while it is still
            // Unstarted, and later calls do nothing.
            if ((trd_getRealTimePriceSQL.ThreadState & ThreadState.Unstarted) != 0)
                trd_getRealTimePriceSQL.Start();
        }

        // market（TSE 上市、OTC 上櫃）的今日報價依 orderBy 由大到小取前 SQL_RANK_COUNT 名：代號、名稱、日期、開、高、低、成交價、量
        private List<object[]> getRankSQL(string market, string orderBy)
        {
            // Ties are broken by code so the order stays the same between refreshes, and the row
            // count is bound as a parameter.
            return querySQL("SELECT q.code, s.name, q.quote_date, q.open_price, q.high_price, q.low_price, q.price, q.volume"
                + " FROM quotes q JOIN stocks s ON s.code = q.code WHERE s.market = ?"
                + " ORDER BY " + orderBy + " DESC, q.code OFFSET 0 ROWS FETCH NEXT (?) ROWS ONLY", market, SQL_RANK_COUNT);
        }

        /// <summary>
        /// 智慧選股的回覆（menuItem236-239 的解析方式）：第一行上市「代號 名稱;」逐筆，第二行上櫃「代號 名稱」以 ; 分隔；
        /// 連不上伺服器傳回 null。
        /// </summary>
        private string get_SQL_TSE_OTC(string orderBy)
        {
            List<object[]> tse = getRankSQL("TSE", orderBy);
            List<object[]> otc = getRankSQL("OTC", orderBy);
            if (tse == null || otc == null)
                return null;
            // With two stocks per market the text is "A a;B b;\nC c;D d". Every TSE entry ends in
            // ';', while the OTC entries are only separated by it.
            return string.Concat(tse.Select(row => row[0] + " " + row[1] + ";")) + "\n"
                + string.Join(";", otc.Select(row => row[0] + " " + row[1]));
        }

        private string get_SQL_AMOUNT_BIG_TSE_OTC() { return get_SQL_TSE_OTC("q.volume"); }                   // 熱門股：成交量
        private string get_SQL_BIG_PRI_DIFF_TSE_OTC() { return get_SQL_TSE_OTC("ABS(q.price - q.ref_price)"); } // 價差大：與昨收的差
        private string get_SQL_BIG_PRI_TSE_OTC() { return get_SQL_TSE_OTC("q.price"); }                        // 高價股：成交價
        private string get_SQL_BIG_AMOUT_PRI_TSE_OTC() { return get_SQL_TSE_OTC("q.price * q.volume"); }      // 高成交值：價 x 量

        /// <summary>
        /// 下載一分鐘資料：該代號今日（伺服器日期）的一分 K，每筆 6 個 long [MMDDhhmm, 開, 高, 低, 收, 量]，舊的在前；
        /// 連不上伺服器傳回 null。
        /// </summary>
        private long[] downloadDataFromSQL_1(string code)
        {
            // bar_time is MMDDhhmm, so dividing by 10000 leaves MMDD. A 13:05 bar on March 18 is
            // 03181305, giving 318 = 3*100+18.
            List<object[]> rows = querySQL("SELECT bar_time, open_price, high_price, low_price, close_price, volume FROM minute_bars"
                + " WHERE code = ? AND bar_time / 10000 = {fn MONTH({fn CURDATE()})} * 100 + {fn DAYOFMONTH({fn CURDATE()})}"
                + " ORDER BY bar_time", code);
            return rows == null ? null : rowsToLongData(rows, 0);
        }

        // 伺服器的今天，格式同 noCheckUserName_login 的寫法（2016/3/18）；連不上傳回 null
        private string getNowDate()
        {
            List<object[]> rows = querySQL("SELECT {fn CURDATE()}");
            if (rows == null)
                return null;
            DateTime now = Convert.ToDateTime(rows[0][0]);
            // There is no zero padding, so March 8 comes out as year/3/8.
            return now.Year + "/" + now.Month + "/" + now.Day;
        }

        // 登入使用者在 accounts 的權限；伺服器不認得的使用者或連不上伺服器沒有權限
        private bool[] getUserRightsSQL()
        {
            if (userRights == null)
            {
                List<object[]> rows = querySQL("SELECT can_change_parameter, can_draw_avg, can_draw_key_k_line, can_draw_key_k_line_price,"
                    + " can_draw_yesterday_period FROM accounts WHERE user_name = ?", userName);
                // An unknown user or a failed query gives five false rights. These are cached too,
                // so this window does not retry.
                userRights = rows == null || rows.Count == 0 ? new bool[5] : rows[0].Select(value => Convert.ToInt32(value) != 0).ToArray();
                // Column order fixes the indexes: 0 change parameter, 1 draw averages, 2 key K
                // line, 3 key K line price, 4 yesterday's range.
                IF_CAN_DRAW_KEY_K_LINE = userRights[2];
                IF_CAN_DRAW_KEY_K_LINE_PRICE = userRights[3];
                IF_CAN_DRAW_YESTERDAY_PERIOD = userRights[4];
            }
            return userRights;
        }

        private bool check_this_user_can_change_parameter()
        {
            return getUserRightsSQL()[0];
        }

        // 可改參數且可畫均線：同時設定 IF_CAN_CHANGE_PARAMETER（力道 K 線、K 線圖的均線依它而畫）
        private bool check_this_user_can_change_parameter_and_can_draw_avg()
        {
            // Both reads hit the cached array, so at most one query runs.
            IF_CAN_CHANGE_PARAMETER = getUserRightsSQL()[0] && getUserRightsSQL()[1];
            return IF_CAN_CHANGE_PARAMETER;
        }
    }
}
