/*
 * A window that shows one web page in a WebBrowser control filling the whole form. The page loads
 * as soon as the form is built. reload sends the browser back to that same starting URL.
 */
namespace stockChartUser
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 開啟一個網址的瀏覽視窗（聊天室 "chat"、"show_chat"，討論區 "discuz"）。
    /// </summary>
    public class WEB_BROWSER : Form
    {
        private WebBrowser webBrowser1;
        /// <summary>
        /// Kept so reload returns to the starting page even after the user has followed links
        /// inside the browser.
        /// </summary>
        private string url;

        public WEB_BROWSER(string url, string kind, string userName)
        {
            this.url = url;
            // kind 只決定視窗標題：討論區或聊天室。
            this.Text = (kind == "discuz" ? "討論區" : "聊天室") + " - " + userName;
            this.Size = new System.Drawing.Size(800, 600);
            webBrowser1 = new WebBrowser();
            webBrowser1.Dock = DockStyle.Fill;
            // Errors from scripts on the page are silenced rather than shown as dialogs.
            webBrowser1.ScriptErrorsSuppressed = true;
            this.Controls.Add(webBrowser1);
            webBrowser1.Navigate(url);
        }

        public void reload()
        {
            webBrowser1.Navigate(url);
        }
    }
}
