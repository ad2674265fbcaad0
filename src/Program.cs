/*
 * Starts the Windows Forms application and runs the main window, FormNew950212, until it is
 * closed, handing it a user name, today's date and the working directory.
 */
namespace stockChartUser
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// 登入畫面與登入服務不在此程式內：使用者名稱取自命令列（登入的替代），
        /// 其餘五個值為今天的日期與資料目錄。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string userName = args.Length > 0 ? args[0] : "guest";
            DateTime today = DateTime.Today;
            // All five date values come from one DateTime.Today read, so the yyyyMMdd string and
            // the year, month and day always describe the same day.
            Application.Run(new FormNew950212(userName, today.ToString("yyyyMMdd"), today.Year, today.Month, today.Day, Environment.CurrentDirectory));
        }
    }
}
