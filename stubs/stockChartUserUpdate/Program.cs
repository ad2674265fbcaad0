// 廠商資料更新程式 stockChartUserUpdate.exe 的替身（原程式不在本專案內）。
// Stand-in for the vendor's data updater: in the working directory it writes a repeatable sample set
// (fixed-seed System.Random) in the layout the chart program reads, plus data/sample.sql for db/schema.sql.
// Usage: mono stockChartUserUpdate.exe [yyyyMMdd]   (the optional argument sets "today")
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace stockChartUserUpdate
{
    class Program
    {
        // 代號, 名稱, 市場, 起始價（百分之一元）, 日成交量（張/口；指數為百萬元）, 本益比 x 100
        static readonly object[][] stockList =
        {
            new object[] { "2330", "台積電", "TSE", 15000L, 30000, 1450 },
            new object[] { "2317", "鴻海", "TSE", 8000L, 25000, 1020 },
            new object[] { "2412", "中華電", "TSE", 11000L, 8000, 2230 },
            new object[] { "1101", "台泥", "TSE", 3000L, 10000, 1380 },
            new object[] { "5483", "中美晶", "OTC", 3500L, 6000, 1670 },
            new object[] { "6488", "環球晶", "OTC", 9000L, 3000, 1910 },
            new object[] { "IDXWT", "加權指數", "IDX", 860012L, 90000, 0 },
            new object[] { "WTXc1", "台指期近月", "FUT", 860000L, 100000, 0 },
        };
        const int HISTORY_DAYS = 300, LONG_DAYS = 10;
        static readonly Random rnd = new Random(950212);

        static void Main(string[] args)
        {
            DateTime today;
            if (args.Length == 0 || !DateTime.TryParseExact(args[0], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out today))
                today = DateTime.Today;
            // 交易日：今天之前的 HISTORY_DAYS 個週一至週五，最後加上今天
            List<DateTime> days = new List<DateTime>();
            for (DateTime d = today.AddDays(-1); days.Count < HISTORY_DAYS; d = d.AddDays(-1))
                if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
                    days.Insert(0, d);
            days.Add(today);
            foreach (string dir in new[] { "data/DAY", "data/fast", "data/MIN5/LONG" })
                Directory.CreateDirectory(dir);

            StringBuilder sql = new StringBuilder("-- 由 stockChartUserUpdate 替身產生的範例資料（今日 " + today.ToString("yyyy-MM-dd") + "）\n");
            StringBuilder per = new StringBuilder(), names = new StringBuilder();
            List<double> indexOpens = new List<double>();
            foreach (object[] s in stockList)
            {
                string code = (string)s[0], market = (string)s[2];
                bool future = market == "FUT";
                // 期貨 08:45 開盤，第一根一分鐘 K 線為 08:46，收 13:45；股票與指數 09:01 到 13:30
                int startMinute = future ? 8 * 60 + 45 : 9 * 60, barsPerDay = future ? 300 : 270;
                double dailySigma = market == "IDX" ? 0.011 : future ? 0.012 : 0.018;
                double logPrice = Math.Log((long)s[3]);
                List<long[]> dayHistory = new List<long[]>(), min5Long = new List<long[]>(), min1Long = new List<long[]>();
                List<long[]> min1Today = null;
                for (int i = 0; i < days.Count; i++)
                {
                    // 開盤跳空；台指期每天開盤貼近當天加權指數開盤（指數排在期貨之前）
                    logPrice = future ? Math.Log(indexOpens[i]) + Gauss() * 0.002 : logPrice + Gauss() * 0.005;
                    // 每天的成交量上下起伏（對數常態），有時比前一天多一倍以上
                    List<long[]> min1 = MinuteBars(days[i], startMinute, barsPerDay, ref logPrice,
                        dailySigma / Math.Sqrt(barsPerDay * 4), (int)((int)s[4] * Math.Exp(Gauss() * 0.4)), market);
                    if (code == "IDXWT")
                        indexOpens.Add(min1[0][1]);
                    if (i == days.Count - 1)
                        min1Today = min1;
                    else
                        dayHistory.Add(Aggregate(min1, RocDate(days[i])));
                    // 長檔為今天之前的 LONG_DAYS 天，今天的 K 線另放 data/MIN5/<code>.dat
                    if (i >= days.Count - 1 - LONG_DAYS && i < days.Count - 1)
                    {
                        min5Long.AddRange(FiveMinuteBars(min1));
                        min1Long.AddRange(min1);
                    }
                }
                long[] todayRecord = Aggregate(min1Today, RocDate(today));
                long yesterdayClose = dayHistory[dayHistory.Count - 1][4];
                WriteDat("data/" + code + ".dat", new[] { todayRecord });
                WriteDat("data/DAY/" + code + ".dat", dayHistory);
                WriteDat("data/MIN5/LONG/" + code + ".dat", min5Long);
                WriteDat("data/MIN5/" + code + ".dat", FiveMinuteBars(min1Today));
                if (code == "IDXWT")
                    WriteDat("data/fast/IDXWT.dat", dayHistory.Concat(new[] { todayRecord }));
                // 一分鐘模式（MIN1_DATA）下 WTXc 家族讀完檔後代號改成 WTXc11（showRecommend、showRecommend_OLD_NEW），
                // 之後依 currentStockNo 重讀的圖表便找 WTXc11：這裡放台指期的一分鐘 K 線（第一根 % 10000 == 846）
                if (code == "WTXc1")
                {
                    WriteDat("data/MIN5/LONG/WTXc11.dat", min1Long);
                    WriteDat("data/MIN5/WTXc11.dat", min1Today);
                }
                if (market == "TSE" || market == "OTC")
                    per.Append(code + " " + s[5] + "\n");
                names.Append(code + " " + s[1] + "\n");

                sql.Append("INSERT INTO stocks (code, name, market) VALUES ('" + code + "', '" + s[1] + "', '" + market + "');\n");
                sql.Append("INSERT INTO quotes (code, quote_date, ref_price, open_price, high_price, low_price, price, volume) VALUES ('"
                    + code + "', " + string.Join(", ", todayRecord[0], yesterdayClose, todayRecord[1], todayRecord[2], todayRecord[3], todayRecord[4], todayRecord[5]) + ");\n");
                foreach (long[] bar in min1Today)
                    sql.Append("INSERT INTO minute_bars (code, bar_time, open_price, high_price, low_price, close_price, volume) VALUES ('"
                        + code + "', " + string.Join(", ", bar) + ");\n");
            }
            sql.Append("INSERT INTO accounts VALUES ('demo', 1, 1, 1, 1, 1);\n");
            sql.Append("INSERT INTO accounts VALUES ('guest', 0, 0, 0, 0, 0);\n");
            Encoding utf8 = new UTF8Encoding(false);
            File.WriteAllText("data/per.txt", per.ToString(), utf8);
            File.WriteAllText("data/stockName.txt", names.ToString(), utf8);
            File.WriteAllText("data/sample.sql", sql.ToString(), utf8);
            Console.WriteLine("範例資料已寫入 " + Path.GetFullPath("data") + "（今日 " + RocDate(today) + "，" + stockList.Length + " 檔）");
        }

        // 一天的一分鐘 K 線 [MMDDhhmm, 開, 高, 低, 收, 量]：每分鐘走四小步對數隨機漫步，每步取跳動單位
        static List<long[]> MinuteBars(DateTime day, int startMinute, int count, ref double logPrice, double sigma, int dailyVolume, string market)
        {
            List<long[]> bars = new List<long[]>();
            long close = Snap(Math.Exp(logPrice), market);
            for (int k = 0; k < count; k++)
            {
                long open = close, high = close, low = close;
                for (int step = 0; step < 4; step++)
                {
                    logPrice += Gauss() * sigma;
                    close = Snap(Math.Exp(logPrice), market);
                    high = Math.Max(high, close);
                    low = Math.Min(low, close);
                }
                int minute = startMinute + k + 1;
                long time = day.Month * 1000000L + day.Day * 10000L + (minute / 60) * 100 + minute % 60;
                long volume = Math.Max(1, (long)(dailyVolume / (double)count * (0.3 + 1.4 * rnd.NextDouble())));
                bars.Add(new[] { time, open, high, low, close, volume });
            }
            return bars;
        }

        // 每五根一分鐘 K 線合成一根，時間取最後一根（股票 09:05 起、期貨 08:50 起）
        static List<long[]> FiveMinuteBars(List<long[]> min1)
        {
            List<long[]> bars = new List<long[]>();
            for (int k = 0; k < min1.Count; k += 5)
                bars.Add(Aggregate(min1.GetRange(k, 5), min1[k + 4][0]));
            return bars;
        }

        static long[] Aggregate(List<long[]> bars, long date)
        {
            return new[] { date, bars[0][1], bars.Max(b => b[2]), bars.Min(b => b[3]), bars[bars.Count - 1][4], bars.Sum(b => b[5]) };
        }

        // 台股跳動單位（百分之一元）：10 元以下 0.01、10-50 元 0.05、50-100 元 0.1、100-500 元 0.5、500-1000 元 1、1000 元以上 5；
        // 指數 0.01 點，台指期 1 點
        static long Snap(double price, string market)
        {
            long tick = market == "IDX" ? 1 : market == "FUT" ? 100
                : price < 1000 ? 1 : price < 5000 ? 5 : price < 10000 ? 10 : price < 50000 ? 50 : price < 100000 ? 100 : 500;
            return (long)Math.Round(price / tick) * tick;
        }

        static long RocDate(DateTime d)
        {
            return (d.Year - 1911) * 10000L + d.Month * 100 + d.Day;
        }

        static double Gauss()
        {
            return Math.Sqrt(-2 * Math.Log(1 - rnd.NextDouble())) * Math.Cos(2 * Math.PI * rnd.NextDouble());
        }

        static void WriteDat(string path, IEnumerable<long[]> records)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
                foreach (long[] record in records)
                    foreach (long value in record)
                        writer.Write(value);
        }
    }
}
