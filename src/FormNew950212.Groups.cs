/*
 * Fills comboBox4 with the stocks of the group picked by userStock_INDEX, which is read from the
 * registry as a ';'-joined code string, and re-lays out the embedded chat by replaying a click on
 * menuItem166.
 */
namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        /// <summary>
        /// 載入目前群組的自選股到 comboBox4。
        /// </summary>
        private void loadUserStock()
        {
            // 群組值為股票代號以 ';' 連接（與 userStockModeName 同樣寫法），"0" 表示空群組。
            comboBox4.Items.Clear();
            string strRead = getRegistyKey(userStockStirng_registkey[userStock_INDEX]);
            if (strRead == null || strRead == "0")
            {
                return;
            }
            // Empty pieces from a trailing or doubled ';' are skipped, so "A;B;" gives two
            // entries. A code with no known name is listed as the bare code.
            string[] parts = strRead.Split(';');
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i] != "")
                {
                    string stockNAME = findStockName(stockNameData, parts[i]);
                    comboBox4.Items.Add(stockNAME != null ? stockNAME : parts[i]);
                }
            }
        }

        /// <summary>
        /// 依 discuzWindowSIZE 重設內嵌聊天室：與 menuItem166 相同，載入聊天室網頁並重新排版。
        /// </summary>
        private void resetDiscusWindows_webBrowse()
        {
            menuItem166.PerformClick();
        }
    }
}
