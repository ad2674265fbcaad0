/*
 * Event handlers and helpers on the main chart form cover several jobs. They open or close the
 * chat page, compute up-limit and down-limit prices from a prior close, and switch chart display
 * presets. They also manage twenty named user stock groups kept in the registry, and build the
 * polygons for buy and sell markers. Most menu handlers change form-level flags and then call
 * setSize so the form is laid out and drawn again with the new settings. FormUserChoose drives
 * this form through the public user_choose_stock_* and perform_menuitem* methods. Those methods
 * fill result combo boxes, switch the current stock, or press menu items with PerformClick so the
 * normal click handlers run. The group names travel as one semicolon-joined registry value under
 * "userStockModeName", written from and read back into menuItem185 through menuItem204;
 * userStock_INDEX holds the selected group's position.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Management;

namespace stockChartUser
{
    public partial class FormNew950212 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the chat pane at 0.8 of its full size. discuzWindowSIZE is assigned before
        /// resetDiscusWindows_webBrowse runs, so that call and the following setSize both see the
        /// new size.
        /// </summary>
        private void menuItem161_Click(object sender, System.EventArgs e)
        {
            CHAT_IF_OPEN = true;
            discuzWindowSIZE = 0.8;
            resetDiscusWindows_webBrowse();
            setSize();
            setSize();
        }

        /// <summary>
        /// Same sequence as menuItem161_Click, but the chat pane opens at the full size of 1.0.
        /// </summary>
        private void menuItem162_Click(object sender, System.EventArgs e)
        {
            CHAT_IF_OPEN = true;
            discuzWindowSIZE = 1.0;
            resetDiscusWindows_webBrowse();
            setSize();
            setSize();
        }

        /// <summary>
        /// Closes the chat pane by clearing CHAT_IF_OPEN and setting the size to 0.0, then stores
        /// that size and hides the embedded browser.
        /// </summary>
        private void menuItem163_Click(object sender, System.EventArgs e)
        {
            CHAT_IF_OPEN = false;
            discuzWindowSIZE = 0.0;

            try
            {
                // The size is stored as its decimal string under the "discuzWindowsSize" registry
                // key, here "0".
                writeRegistyKey("discuzWindowsSize", discuzWindowSIZE.ToString());
                // if_SEE_CHAT_only picks which of two chat pages is loaded, and userName is
                // appended unchanged as the apsName query value; the same choice is repeated in
                // menuItem166_Click and menuItem167_Click.
                if (if_SEE_CHAT_only == true)
                {
                    webBrowser1.Navigate("http://chat-mirror.example/talk/chat1/chatroom_stock_up_for_only_show.asp?apsName=" + userName);
                }
                else
                {
                    webBrowser1.Navigate("http://www.chartportal.example/talk/chat1/chalogin.asp?apsName=" + userName);
                }
                // Any exception from the registry write or the navigation is swallowed, and the
                // two setSize calls below still run.
                webBrowser1.Visible = false;
            }
            catch (Exception e1) { }
            setSize();
            setSize();
        }

        /// <summary>
        /// Reopens the chat pane without touching discuzWindowSIZE, so the pane keeps whatever size
        /// was last assigned by the other chat handlers.
        /// </summary>
        private void menuItem166_Click(object sender, System.EventArgs e)
        {
            CHAT_IF_OPEN = true;
            try
            {
                // Script errors on the page are suppressed so that they do not pop up dialogs over
                // the chart.
                webBrowser1.ScriptErrorsSuppressed = true;
                if (if_SEE_CHAT_only == true)
                {
                    webBrowser1.Navigate("http://chat-mirror.example/talk/chat1/chatroom_stock_up_for_only_show.asp?apsName=" + userName);
                }                
                else
                {
                    webBrowser1.Navigate("http://www.chartportal.example/talk/chat1/chalogin.asp?apsName=" + userName);
                }
            }
            catch (Exception e1) { }
            setSize();
            setSize();
        }

        /// <summary>
        /// Shows the chat page in a separate WEB_BROWSER window tagged "chat" instead of the
        /// embedded pane. CHAT_IF_OPEN and the pane size are left unchanged.
        /// </summary>
        private void menuItem167_Click(object sender, System.EventArgs e)
        {
            WEB_BROWSER wb;
            if (if_SEE_CHAT_only == true)
            {
                wb = new WEB_BROWSER("http://chat-mirror.example/talk/chat1/chatroom_stock_up_for_only_show.asp?apsName=" + userName, "chat", userName);
            }           
            else
            {
                wb = new WEB_BROWSER("http://www.chartportal.example/talk/chat1/chalogin.asp?apsName=" + userName, "chat", userName);
            }
            wb.Show();
        }

        private void label31_Click(object sender, System.EventArgs e)
        {

        }

        private void label27_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Returns the price 10% above closeOLD, lowered to the price step of the band that the
        /// raised value falls in, so for a positive closeOLD the result never exceeds closeOLD *
        /// 1.1. The band limits 1000, 5000, 10000, 50000 and 100000 are tested on the raised value,
        /// and each upper limit is inclusive. Every branch truncates through an int cast before
        /// rounding down to the band's step.
        /// </summary>
        long calculate_upPrice(long closeOLD)
        {
            // While menuItem175 is checked, the price limit is switched off and 0 is returned;
            // menuItem175_Click toggles this check, and calculate_upPrice_OLD and
            // calculate_downPrice obey the same rule.
            if (menuItem175.Checked == true)
            {
                return 0;
            }

            double tmp = (double)closeOLD * 1.1;
            long tmp2 = 0;

            // Up to 1000 the step is 1, so truncation alone suffices: closeOLD 800 gives 880.
            if (tmp <= 1000)
            {
                tmp2 = (int)tmp;
            }
            else if (tmp > 1000 && tmp <= 5000)
            {
                // From 1000 to 5000 the value is rounded down to a multiple of 5: closeOLD 2345
                // gives 2579.5, truncated to 2579, and its last digit 9 turns it into 2575.
                tmp2 = (int)tmp;
                if (tmp2 % 10 < 5)
                {
                    tmp2 = tmp2 - tmp2 % 10;
                }
                else
                {
                    tmp2 = tmp2 - tmp2 % 10 + 5;
                }
            }
            else if (tmp > 5000 && tmp <= 10000)
            {
                // From 5000 to 10000 the step is 10: closeOLD 7777 gives 8554.7, truncated to
                // 8554, then 8550.
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 10;
            }
            else if (tmp > 10000 && tmp <= 50000)
            {
                // From 10000 to 50000 the step is 50. The value is first floored to 10, and then
                // the tens digit decides: below 5 it drops to the hundred, otherwise to the fifty.
                // Example: closeOLD 12345 gives 13579.5, then 13579, then 13570, and tens digit 7
                // leads to 13550.
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 10;
                if (tmp2 % 100 / 10 < 5)
                {
                    tmp2 = tmp2 - tmp2 % 100 / 10 * 10;
                }
                else
                {
                    tmp2 = tmp2 - tmp2 % 100 / 10 * 10 + 50;
                }
            }
            else if (tmp > 50000 && tmp <= 100000)
            {
                // From 50000 to 100000 the value is floored to a multiple of 100.
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 100;
            }
            else if (tmp > 100000)
            {
                // Above 100000 the work is done in hundreds, rounded down to a multiple of 5
                // hundreds, then scaled back, which gives a step of 500. Example: closeOLD 123456
                // gives 135801.6, then 1358, then 1355, then 135500.
                tmp2 = (int)tmp / 100;
                if (tmp2 % 10 < 5)
                {
                    tmp2 = tmp2 - tmp2 % 10;
                }
                else
                {
                    tmp2 = tmp2 - tmp2 % 10 + 5;
                }
                tmp2 = tmp2 * 100;
            }


            return tmp2;
        }

        /// <summary>
        /// Uses the same banding and rounding as calculate_upPrice, but with a 7% rise instead of
        /// 10%, and also returns 0 while menuItem175 is checked.
        /// </summary>
        long calculate_upPrice_OLD(long closeOLD)
        {
            if (menuItem175.Checked == true)
            {
                return 0;
            }
            // Example: closeOLD 1000 gives 1070, which falls in the 1000 to 5000 band; its last
            // digit 0 is below 5, so it stays 1070.
            double tmp = (double)closeOLD * 1.07;
            long tmp2 = 0;

            if (tmp <= 1000)
            {
                tmp2 = (int)tmp;
            }
            else if (tmp > 1000 && tmp <= 5000)
            {
                tmp2 = (int)tmp;
                if (tmp2 % 10 < 5)
                {
                    tmp2 = tmp2 - tmp2 % 10;
                }
                else
                {
                    tmp2 = tmp2 - tmp2 % 10 + 5;
                }
            }
            else if (tmp > 5000 && tmp <= 10000)
            {
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 10;
            }
            else if (tmp > 10000 && tmp <= 50000)
            {
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 10;
                if (tmp2 % 100 / 10 < 5)
                {
                    tmp2 = tmp2 - tmp2 % 100 / 10 * 10;
                }
                else
                {
                    tmp2 = tmp2 - tmp2 % 100 / 10 * 10 + 50;
                }
            }
            else if (tmp > 50000 && tmp <= 100000)
            {
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 100;
            }
            else if (tmp > 100000)
            {
                // Above 100000 the rounding runs in hundreds down to a multiple of 500, as in
                // calculate_upPrice.
                tmp2 = (int)tmp / 100;
                if (tmp2 % 10 < 5)
                {
                    tmp2 = tmp2 - tmp2 % 10;
                }
                else
                {
                    tmp2 = tmp2 - tmp2 % 10 + 5;
                }
                tmp2 = tmp2 * 100;
            }
            return tmp2;
        }

        /// <summary>
        /// Returns the price 10% below closeOLD, raised to the price step of its band, so the
        /// result never falls below closeOLD * 0.9. It uses the same band limits as
        /// calculate_upPrice, tested on the lowered value. Each branch compares the truncated value
        /// with tmp to detect a leftover fraction, so values already on a step stay where they are.
        /// It returns 0 while menuItem175 is checked.
        /// </summary>
        long calculate_downPrice(long closeOLD)
        {
            if (menuItem175.Checked == true)
            {
                return 0;
            }

            double tmp = (double)closeOLD * 0.9;
            long tmp2 = 0;

            // Up to 1000 this is a ceiling to the whole unit: closeOLD 555 gives 499.5 and returns
            // 500, while an exact 900 stays 900.
            if (tmp <= 1000)
            {
                if (tmp > (int)tmp)
                {
                    tmp2 = (int)tmp + 1;
                }
                else
                {
                    tmp2 = (int)tmp;
                }
            }
            else if (tmp > 1000 && tmp <= 5000)
            {
                // From 1000 to 5000 the value is raised to a multiple of 5. A last digit above 5
                // goes to the next ten (2347.2 becomes 2350), and a digit from 1 to 4 goes to the
                // next five (2342 becomes 2345). A digit of 0 or 5 stays, unless a fraction was
                // cut off, in which case 5 is added (2345.4 becomes 2350).
                long tmp3 = (int)tmp;
                if (tmp3 % 10 > 5)
                {
                    tmp2 = tmp3 + 5 - (tmp3 + 5) % 10;
                }
                else if (tmp3 % 10 < 5 && tmp3 % 10 > 0)
                {
                    tmp2 = tmp3 - tmp3 % 10 + 5;
                }
                else if (tmp > tmp3)
                {
                    tmp2 = tmp3 + 5;
                }
                else
                {
                    tmp2 = tmp3;
                }
            }
            else if (tmp > 5000 && tmp <= 10000)
            {
                // From 5000 to 10000 this is a ceiling to 10: closeOLD 7001 gives 6300.9, floored
                // to 6300, which is below tmp and becomes 6310.
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 10;
                if (tmp2 < tmp)
                {
                    tmp2 += 10;
                }
            }
            else if (tmp > 10000 && tmp <= 50000)
            {
                // From 10000 to 50000 this is a ceiling to 50, after flooring to 10. A tens digit
                // from 1 to 4 goes to the fifty (12345.6 becomes 12340, then 12350). A digit from
                // 6 to 9 goes to the next hundred (12370 becomes 12420, then 12400). A digit of 0
                // or 5 moves up 50 only if tmp lies beyond the floored value (12305 becomes 12300,
                // then 12350).
                long tmp3 = (int)tmp;
                tmp3 = tmp3 - tmp3 % 10;

                if (tmp3 % 100 / 10 < 5 && tmp3 % 100 / 10 > 0)
                {
                    tmp2 = tmp3 + 50 - tmp3 % 100;
                }
                else if (tmp3 % 100 / 10 > 5)
                {
                    tmp3 = tmp3 + 50;
                    tmp2 = tmp3 - tmp3 % 100;
                }
                else if (tmp > tmp3)
                {
                    tmp2 = tmp3 + 50;
                }
                else
                {
                    tmp2 = tmp3;
                }

            }
            else if (tmp > 50000 && tmp <= 100000)
            {
                // From 50000 to 100000 this is a ceiling to 100: floor, then add 100 if anything
                // was cut off.
                tmp2 = (int)tmp;
                tmp2 = tmp2 - tmp2 % 100;
                if (tmp2 < tmp)
                {
                    tmp2 += 100;
                }
            }
            else if (tmp > 100000)
            {
                // Above 100000 this is a ceiling to 500, worked in hundreds. A digit from 1 to 4
                // goes to the next five (123456 becomes 1234, then 1235, then 123500), and a digit
                // from 6 to 9 goes to the next ten hundreds. A digit of 0 or 5 gains 5 only when
                // tmp exceeds tmp3 * 100, so an exact 150000.0 stays 150000.
                long tmp3 = (int)tmp / 100;

                if (tmp3 % 10 < 5 && tmp3 % 10 > 0)
                {
                    tmp2 = tmp3 - tmp3 % 10 + 5;
                }
                else if (tmp3 % 10 > 5)
                {
                    tmp3 += 5;
                    tmp2 = tmp3 - tmp3 % 10;
                }
                else
                {
                    if (tmp > tmp3 * 100)
                    {
                        tmp2 = tmp3 + 5;
                    }
                    else
                    {
                        tmp2 = tmp3;
                    }
                }
                tmp2 *= 100;
            }


            return tmp2;
        }

        /// <summary>
        /// Shows a forum page in its own WEB_BROWSER window tagged "discuz".
        /// </summary>
        private void menuItem168_Click(object sender, System.EventArgs e)
        {
            WEB_BROWSER wb = new WEB_BROWSER("http://forum.chartportal.example/", "discuz", userName);
            wb.Show();
        }

        /// <summary>
        /// Applies a display preset. The power K-line is shown instead of the plain and red-green
        /// K-lines, with changePosition and multiPIC on, a K-line plus power K-line multi-picture
        /// pairing, and multiColor on. multiColorLightorDark is left as it was.
        /// </summary>
        private void menuItem169_Click(object sender, System.EventArgs e)
        {
            powerKlineNormal = 1;         
            KLineSignal = false;

            powerKLineSignal = true;
            redAndGreenKLineSignal = false;
            changePosition = true;
            multiPIC = true;
            multiPIC_for_KLine_And_PowerKline = true;
            multiPIC_for_RedGreenLine_And_PowerKline = false;
            // Only when userName contains this substring are buy and sell signals also turned off;
            // for any other user buyAndSellSignal keeps its current value.
            if (userName.IndexOf("ptest21") >= 0)
            {
                buyAndSellSignal = false;
            }
            multiColor = true;
            // set_registyKey_for_multiPIC runs after every flag of the preset is assigned, so it
            // sees the complete preset, and setSize redraws last.
            set_registyKey_for_multiPIC();
            setSize();
        }

        /// <summary>
        /// Same preset as menuItem169_Click, except that the multi-picture pairing is red-green
        /// line plus power K-line.
        /// </summary>
        private void menuItem170_Click(object sender, System.EventArgs e)
        {
            powerKlineNormal = 1;
            KLineSignal = false;
            
            powerKLineSignal = true;
            redAndGreenKLineSignal = false;
            changePosition = true;
            multiPIC = true;
            multiPIC_for_KLine_And_PowerKline = false;
            multiPIC_for_RedGreenLine_And_PowerKline = true;
            if (userName.IndexOf("ptest21") >= 0)
            {
                buyAndSellSignal = false;
            }
            multiColor = true;
            set_registyKey_for_multiPIC();
            setSize();
        }

        /// <summary>
        /// Same as menuItem169_Click, but multiColor is switched off and multiColorLightorDark is
        /// set to true.
        /// </summary>
        private void menuItem171_Click(object sender, System.EventArgs e)
        {
            powerKlineNormal = 1;
            KLineSignal = false;
            
            powerKLineSignal = true;
            redAndGreenKLineSignal = false;
            changePosition = true;
            multiPIC = true;
            multiPIC_for_KLine_And_PowerKline = true;
            multiPIC_for_RedGreenLine_And_PowerKline = false;
            if (userName.IndexOf("ptest21") >= 0)
            {
                buyAndSellSignal = false;
            }
            multiColor = false;
            multiColorLightorDark = true;
            set_registyKey_for_multiPIC();
            setSize();
        }

        /// <summary>
        /// Same as menuItem170_Click, but multiColor is switched off and multiColorLightorDark is
        /// set to true.
        /// </summary>
        private void menuItem172_Click(object sender, System.EventArgs e)
        {
            powerKlineNormal = 1;
            KLineSignal = false;

            powerKLineSignal = true;
            redAndGreenKLineSignal = false;
            changePosition = true;
            multiPIC = true;
            multiPIC_for_KLine_And_PowerKline = false;
            multiPIC_for_RedGreenLine_And_PowerKline = true;
            if (userName.IndexOf("ptest21") >= 0)
            {
                buyAndSellSignal = false;
            }
            multiColor = false;
            multiColorLightorDark = true;
            set_registyKey_for_multiPIC();
            setSize();
        }

        /// <summary>
        /// Flips the check on menuItem175; while it is checked, all three price-limit helpers
        /// return 0. The form is then redrawn.
        /// </summary>
        private void menuItem175_Click(object sender, System.EventArgs e)
        {
            if (menuItem175.Checked == true)
            {
                menuItem175.Checked = false;
            }
            else
            {
                menuItem175.Checked = true;
            }
            setSize();
        }

        /// <summary>
        /// Opens a chat list window at fixed bounds (left 50, top 50, width 600, height 700), then
        /// calls only_trig_CHAT.
        /// </summary>
        private void menuItem176_Click(object sender, System.EventArgs e)
        {
            WEB_BROWSER wb;
            wb = new WEB_BROWSER("http://www.chartportal.example/talk/chat1/chatlist_show_up.asp?apsName=" + userName, "show_chat", userName);
            wb.SetBounds(50, 50, 600, 700);
            wb.Show();

            only_trig_CHAT();
        }

        /// <summary>
        /// Builds a second WEB_BROWSER for another chat page with the same bounds and calls reload
        /// on it; this method never calls Show on that window.
        /// </summary>
        void only_trig_CHAT()
        {
            WEB_BROWSER wb;
            wb = new WEB_BROWSER("http://www.chartportal.example/talk/chat1/chatroom_show.asp?apsName=" + userName, "show_chat", userName);
            wb.SetBounds(50, 50, 600, 700);
            wb.reload();
        }

        /// <summary>
        /// Forwards to menuItem176 with PerformClick, so the button and the menu item run the same
        /// handler.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            menuItem176.PerformClick();
        }

        /// <summary>
        /// Starts iexplore.exe with a chat page as its argument. Nothing here catches an exception
        /// from Process.Start.
        /// </summary>
        private void menuItem177_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://www.chartportal.example/chat/");
        }

        private void menuItem178_Click(object sender, System.EventArgs e)
        {
        }

        private void menuItem60_Click(object sender, System.EventArgs e)
        {

        }

        private void menuItem63_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Starts the updater, passing patameter as its command line. The relative file name is
        /// resolved against the current working directory. If stockChartUserUpdate.exe is not
        /// there, apspdate.exe is started instead with the same arguments. Any failure to start,
        /// including neither file existing, is swallowed.
        /// </summary>
        private void RUN_stockchartuserupdate(string patameter)
        {
            try
            {
                FileInfo fi = new System.IO.FileInfo("stockChartUserUpdate.exe");
                if (fi.Exists == true)
                {
                    System.Diagnostics.Process.Start("stockChartUserUpdate.exe", patameter);
                }
                else
                {
                    System.Diagnostics.Process.Start("apspdate.exe", patameter);
                }
            }
            catch (Exception e1)
            {
            }
        }

    
        /// <summary>
        /// Toggles the buy and sell signal display and redraws.
        /// </summary>
        private void menuItem179_Click(object sender, System.EventArgs e)
        {
            if (buyAndSellSignal == true)
            {
                buyAndSellSignal = false;
            }
            else
            {
                buyAndSellSignal = true;
            }
            setSize();
        }

        /// <summary>
        /// Toggles ifBuyAndSellCorrect and redraws.
        /// </summary>
        private void menuItem180_Click(object sender, System.EventArgs e)
        {
            if (ifBuyAndSellCorrect == true)
            {
                ifBuyAndSellCorrect = false;
            }
            else
            {
                ifBuyAndSellCorrect = true;
            }
            setSize();
        }

        /// <summary>
        /// If the "Red" slot holds Color.Red, the two power K-line colors are swapped. Any other
        /// value resets both slots to red and green, so two clicks return to the default.
        /// </summary>
        private void menuItem181_Click(object sender, System.EventArgs e)
        {
            if (color_for_powerkline_Red == Color.Red)
            {
                color_for_powerkline_Red = Color.Green;
                color_for_powerkline_Green = Color.Red;
            }
            else
            {
                color_for_powerkline_Red = Color.Red;
                color_for_powerkline_Green = Color.Green;
            }
            setSize();
        }

        /// <summary>
        /// Same swap-or-reset rule as menuItem181_Click, applied to the red-and-green line colors.
        /// </summary>
        private void menuItem182_Click(object sender, System.EventArgs e)
        {
            if (color_for_red_and_green_line_Red == Color.Red)
            {
                color_for_red_and_green_line_Red = Color.Green;
                color_for_red_and_green_line_Green = Color.Red;
            }
            else
            {
                color_for_red_and_green_line_Red = Color.Red;
                color_for_red_and_green_line_Green = Color.Green;
            }
            setSize();
        }

        /// <summary>
        /// Opens FormUserChoose with a reference to this form; that form calls back through the
        /// user_choose_stock_* methods below.
        /// </summary>
        private void menuItem183_Click(object sender, System.EventArgs e)
        {
            FormUserChoose fc = new FormUserChoose(this);
            fc.Show();

        }

        /// <summary>
        /// Empties both result combo boxes before a new run. Sorted is set to true, so results
        /// added later through user_choose_stock_result appear in sorted order. comboBox3 shows a
        /// fixed caption and comboBox2 is blanked.
        /// </summary>
        public void user_choose_stock_result_clear_first()
        {
            comboBox2.Items.Clear();
            comboBox3.Items.Clear();
            comboBox3.Sorted = true;
            comboBox2.Sorted = true;
            comboBox3.Text = "自設條件";
            comboBox2.Text = "";
        }

        /// <summary>
        /// Adds one result string to comboBox3, placed by its sort order.
        /// </summary>
        public void user_choose_stock_result(string result)
        {
            comboBox3.Items.Add(result);
        }

        /// <summary>
        /// stockNUM is expected as a code followed by a space and more text. Only the part before
        /// the first space becomes currentStockNo, so "1101 text" gives "1101", and a string with
        /// no space is used whole. label66 shows the full string, and renewStock then reloads the
        /// chart.
        /// </summary>
        public void user_choose_stock_change_stock(string stockNUM)
        {
            currentStockNo = stockNUM.Split(' ')[0];
            label66.Text = stockNUM;

            renewStock();
        }

        /// <summary>
        /// Maps period codes onto menu clicks. MIN5_source values 1 to 6, 9, 12, 18 and 24 each
        /// press one minute-period item. A value of 0 means no minute period, and DAY_source then
        /// picks menuItem27, 28 or 29 for the values 1, 2 or 3. Any other value in either argument
        /// does nothing, and DAY_source is ignored unless MIN5_source is 0.
        /// </summary>
        public void user_choose_stock_change_period(int MIN5_source, int DAY_source)
        {
            if (MIN5_source == 0)
            {
            }
            else if (MIN5_source == 1)
            {
                menuItem36.PerformClick();
            }
            else if (MIN5_source == 2)
            {
                menuItem37.PerformClick();
            }
            else if (MIN5_source == 3)
            {
                menuItem38.PerformClick();
            }
            else if (MIN5_source == 4)
            {
                menuItem39.PerformClick();
            }
            else if (MIN5_source == 5)
            {
                menuItem40.PerformClick();
            }
            else if (MIN5_source == 6)
            {
                menuItem41.PerformClick();
            }
            else if (MIN5_source == 9)
            {
                menuItem42.PerformClick();
            }
            else if (MIN5_source == 12)
            {
                menuItem43.PerformClick();
            }
            else if (MIN5_source == 18)
            {
                menuItem73.PerformClick();
            }
            else if (MIN5_source == 24)
            {
                menuItem44.PerformClick();
            }


            if (MIN5_source == 0)
            {
                if (DAY_source == 1)
                {
                    menuItem27.PerformClick();
                }
                else if (DAY_source == 2)
                {
                    menuItem28.PerformClick();
                }
                else if (DAY_source == 3)
                {
                    menuItem29.PerformClick();
                }
            }
        }

        /// <summary>
        /// These wrappers let other forms press individual private menu items. PerformClick raises
        /// the item's Click event, so the same handler runs as for a mouse click.
        /// </summary>
        public void user_choose_stock_change_menuitem89_performClick()
        {
            menuItem89.PerformClick();
        }

        public void user_choose_stock_change_menuitem90_performClick()
        {
            menuItem90.PerformClick();
        }

        public void user_choose_stock_change_menuitem91_performClick()
        {
            menuItem91.PerformClick();
        }

        public void user_choose_stock_change_menuitem102_performClick()
        {
            menuItem102.PerformClick();
        }

        public void user_choose_stock_change_menuitem108_performClick()
        {
            menuItem108.PerformClick();
        }

        public void user_choose_stock_change_menuitem109_performClick()
        {
            menuItem109.PerformClick();
        }

        public void user_choose_stock_change_menuitem106_performClick()
        {
            menuItem106.PerformClick();
        }

        public void user_choose_stock_change_menuitem107_performClick()
        {
            menuItem107.PerformClick();
        }

        public void user_choose_stock_change_menuitem11_performClick()
        {
            menuItem11.PerformClick();
        }

        public void user_choose_stock_change_menuitem88_performClick()
        {
            menuItem88.PerformClick();
        }

        public void user_choose_stock_change_menuitem12_performClick()
        {
            menuItem12.PerformClick();
        }

        public void user_choose_stock_change_menuitem13_performClick()
        {
            menuItem13.PerformClick();
        }

        public void user_choose_stock_change_menuitem14_performClick()
        {
            menuItem14.PerformClick();
        }

        public void user_choose_stock_change_menuitem15_performClick()
        {
            menuItem15.PerformClick();
        }

        public void user_choose_stock_change_menuitem103_performClick()
        {
            menuItem103.PerformClick();
        }

        public void user_choose_stock_change_menuitem49_performClick()
        {
            menuItem49.PerformClick();
        }

        public void user_choose_stock_change_menuitem53_performClick()
        {
            menuItem53.PerformClick();
        }

        public void user_choose_stock_change_menuitem54_performClick()
        {
            menuItem54.PerformClick();
        }

        public void user_choose_stock_change_menuitem55_performClick()
        {
            menuItem55.PerformClick();
        }

        public void user_choose_stock_change_menuitem56_performClick()
        {
            menuItem56.PerformClick();
        }

        public void user_choose_stock_change_menuitem57_performClick()
        {
            menuItem57.PerformClick();
        }

        public void user_choose_stock_change_menuitem136_performClick()
        {
            menuItem136.PerformClick();
        }

        public void user_choose_stock_change_menuitem139_performClick()
        {
            menuItem139.PerformClick();
        }

        public void user_choose_stock_change_menuitem140_performClick()
        {
            menuItem140.PerformClick();
        }

        public void user_choose_stock_change_menuitem135_performClick()
        {
            menuItem135.PerformClick();
        }

        public void user_choose_stock_change_menuitem121_performClick()
        {
            menuItem121.PerformClick();
        }

        public void user_choose_stock_change_menuitem122_performClick()
        {
            menuItem122.PerformClick();
        }

        public void user_choose_stock_change_menuitem134_performClick()
        {
            menuItem134.PerformClick();
        }

        public void user_choose_stock_change_menuitem133_performClick()
        {
            menuItem133.PerformClick();
        }

        public void user_choose_stock_change_menuitem236_performClick()
        {
            menuItem236.PerformClick();
        }

        public void user_choose_stock_change_menuitem237_performClick()
        {
            menuItem237.PerformClick();
        }

        public void user_choose_stock_change_menuitem238_performClick()
        {
            menuItem238.PerformClick();
        }

        public void user_choose_stock_change_menuitem239_performClick()
        {
            menuItem239.PerformClick();
        }
    
        /// <summary>
        /// Unchecks all twenty group items, then calls loadUserStock and set_combox4_NAME. The
        /// callers assign userStock_INDEX before this call and check their own item after it, so
        /// exactly one group stays checked. set_combox4_NAME reads userStock_INDEX.
        /// </summary>
        private void setALLuserStockChoose_checked_false()
        {
            menuItem185.Checked = false;
            menuItem186.Checked = false;
            menuItem187.Checked = false;
            menuItem188.Checked = false;
            menuItem189.Checked = false;
            menuItem190.Checked = false;
            menuItem191.Checked = false;
            menuItem192.Checked = false;
            menuItem193.Checked = false;
            menuItem194.Checked = false;
            menuItem195.Checked = false;
            menuItem196.Checked = false;
            menuItem197.Checked = false;
            menuItem198.Checked = false;
            menuItem199.Checked = false;
            menuItem200.Checked = false;

            menuItem201.Checked = false;
            menuItem202.Checked = false;
            menuItem203.Checked = false;
            menuItem204.Checked = false;
            loadUserStock();

            set_combox4_NAME();
        }

        /// <summary>
        /// Shows the selected group's name in comboBox4 by splitting the stored names on ';' and
        /// taking the entry at userStock_INDEX. A missing registry value (null) skips this. An
        /// index beyond the stored entries throws, and the exception is swallowed, leaving the text
        /// unchanged.
        /// </summary>
        private void set_combox4_NAME()
        {
            string strRead = "";
            string[] parts;

            strRead = getRegistyKey("userStockModeName");//取出註冊碼
            if (strRead != null)
            {
                try
                {
                    parts = strRead.Split(';');
                    comboBox4.Text = parts[userStock_INDEX];
                }
                catch (Exception e22) { }
            }

        }

        /// <summary>
        /// menuItem185 through menuItem204 map in order to userStock_INDEX 0 through 19. Each
        /// handler sets the index, resets the checks and reloads, and only then checks itself;
        /// checking earlier would be undone by the reset.
        /// </summary>
        private void menuItem185_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 0;
            setALLuserStockChoose_checked_false();
            menuItem185.Checked = true;
        }

        private void menuItem186_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 1;
            setALLuserStockChoose_checked_false();
            menuItem186.Checked = true;
        }

        private void menuItem187_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 2;
            setALLuserStockChoose_checked_false();
            menuItem187.Checked = true;
        }

        private void menuItem188_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 3;
            setALLuserStockChoose_checked_false();
            menuItem188.Checked = true;
        }

        private void menuItem189_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 4;
            setALLuserStockChoose_checked_false();
            menuItem189.Checked = true;
        }

        private void menuItem190_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 5;
            setALLuserStockChoose_checked_false();
            menuItem190.Checked = true;
        }

        private void menuItem191_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 6;
            setALLuserStockChoose_checked_false();
            menuItem191.Checked = true;
        }

        private void menuItem192_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 7;
            setALLuserStockChoose_checked_false();
            menuItem192.Checked = true;
        }

        private void menuItem193_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 8;
            setALLuserStockChoose_checked_false();
            menuItem193.Checked = true;
        }

        private void menuItem194_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 9;
            setALLuserStockChoose_checked_false();
            menuItem194.Checked = true;
        }

        private void menuItem195_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 10;
            setALLuserStockChoose_checked_false();
            menuItem195.Checked = true;
        }

        private void menuItem196_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 11;
            setALLuserStockChoose_checked_false();
            menuItem196.Checked = true;
        }

        private void menuItem197_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 12;
            setALLuserStockChoose_checked_false();
            menuItem197.Checked = true;
        }

        private void menuItem198_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 13;
            setALLuserStockChoose_checked_false();
            menuItem198.Checked = true;
        }

        private void menuItem199_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 14;
            setALLuserStockChoose_checked_false();
            menuItem199.Checked = true;
        }

        private void menuItem200_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 15;
            setALLuserStockChoose_checked_false();
            menuItem200.Checked = true;
        }

        private void menuItem201_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 16;
            setALLuserStockChoose_checked_false();
            menuItem201.Checked = true;
        }

        private void menuItem202_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 17;
            setALLuserStockChoose_checked_false();
            menuItem202.Checked = true;
        }

        private void menuItem203_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 18;
            setALLuserStockChoose_checked_false();
            menuItem203.Checked = true;
        }

        private void menuItem204_Click(object sender, System.EventArgs e)
        {
            userStock_INDEX = 19;
            setALLuserStockChoose_checked_false();
            menuItem204.Checked = true;
        }

        /// <summary>
        /// Writes each of the twenty menu texts followed by ';', so the stored value ends with ';'
        /// and splitting it gives 21 parts, the last one empty. A name containing ';' would read
        /// back as two entries and shift every later name.
        /// </summary>
        public void set_user_stock_name_WRITE_REGISTKEY()
        {
            string tmpSTR = "";
            tmpSTR = tmpSTR + menuItem185.Text + ";";
            tmpSTR = tmpSTR + menuItem186.Text + ";";
            tmpSTR = tmpSTR + menuItem187.Text + ";";
            tmpSTR = tmpSTR + menuItem188.Text + ";";
            tmpSTR = tmpSTR + menuItem189.Text + ";";
            tmpSTR = tmpSTR + menuItem190.Text + ";";
            tmpSTR = tmpSTR + menuItem191.Text + ";";
            tmpSTR = tmpSTR + menuItem192.Text + ";";
            tmpSTR = tmpSTR + menuItem193.Text + ";";
            tmpSTR = tmpSTR + menuItem194.Text + ";";
            tmpSTR = tmpSTR + menuItem195.Text + ";";
            tmpSTR = tmpSTR + menuItem196.Text + ";";
            tmpSTR = tmpSTR + menuItem197.Text + ";";
            tmpSTR = tmpSTR + menuItem198.Text + ";";
            tmpSTR = tmpSTR + menuItem199.Text + ";";
            tmpSTR = tmpSTR + menuItem200.Text + ";";
            tmpSTR = tmpSTR + menuItem201.Text + ";";
            tmpSTR = tmpSTR + menuItem202.Text + ";";
            tmpSTR = tmpSTR + menuItem203.Text + ";";
            tmpSTR = tmpSTR + menuItem204.Text + ";";
            writeRegistyKey("userStockModeName", tmpSTR);
        }

        /// <summary>
        /// Copies the stored names back into the twenty menu items by position. If fewer than
        /// twenty entries are stored, the first missing index throws and is caught, and the
        /// remaining items keep their old text. For example, "A;B" splits into A, B and "", which
        /// fill menuItem185 to menuItem187, and the throw comes at menuItem188.
        /// </summary>
        public void set_user_stock_name_READ_REGISTKEY()
        {
            string strRead = "";
            string[] parts;

            strRead = getRegistyKey("userStockModeName");//取出註冊碼
            if (strRead != null)
            {
                try
                {
                    parts = strRead.Split(';');

                    for (int i = 0; i < parts.Length; i++)
                    {
                        menuItem185.Text = parts[0];
                        menuItem186.Text = parts[1];
                        menuItem187.Text = parts[2];
                        menuItem188.Text = parts[3];
                        menuItem189.Text = parts[4];
                        menuItem190.Text = parts[5];
                        menuItem191.Text = parts[6];
                        menuItem192.Text = parts[7];
                        menuItem193.Text = parts[8];
                        menuItem194.Text = parts[9];
                        menuItem195.Text = parts[10];
                        menuItem196.Text = parts[11];
                        menuItem197.Text = parts[12];
                        menuItem198.Text = parts[13];
                        menuItem199.Text = parts[14];
                        menuItem200.Text = parts[15];
                        menuItem201.Text = parts[16];
                        menuItem202.Text = parts[17];
                        menuItem203.Text = parts[18];
                        menuItem204.Text = parts[19];
                    }
                }
                catch (Exception e22) { }
            }
        }

        /// <summary>
        /// Saves the current names first, so the registry value matches the menus before
        /// userStock_SETNAME opens with a reference to this form.
        /// </summary>
        private void menuItem206_Click(object sender, System.EventArgs e)
        {
            set_user_stock_name_WRITE_REGISTKEY();
            userStock_SETNAME us = new userStock_SETNAME(this);
            us.Show();
        }

        /// <summary>
        /// perform_menuitem185 through perform_menuitem204 select groups 0 through 19 from other
        /// forms through the normal click handlers; perform_menuitem47, 48 and 52 press other menu
        /// items the same way.
        /// </summary>
        public void perform_menuitem185()
        {
            menuItem185.PerformClick();
        }

        public void perform_menuitem186()
        {
            menuItem186.PerformClick();
        }

        public void perform_menuitem187()
        {
            menuItem187.PerformClick();
        }

        public void perform_menuitem188()
        {
            menuItem188.PerformClick();
        }

        public void perform_menuitem189()
        {
            menuItem189.PerformClick();
        }

        public void perform_menuitem190()
        {
            menuItem190.PerformClick();
        }

        public void perform_menuitem191()
        {
            menuItem191.PerformClick();
        }

        public void perform_menuitem192()
        {
            menuItem192.PerformClick();
        }

        public void perform_menuitem193()
        {
            menuItem193.PerformClick();
        }

        public void perform_menuitem194()
        {
            menuItem194.PerformClick();
        }

        public void perform_menuitem195()
        {
            menuItem195.PerformClick();
        }

        public void perform_menuitem196()
        {
            menuItem196.PerformClick();
        }

        public void perform_menuitem197()
        {
            menuItem197.PerformClick();
        }

        public void perform_menuitem198()
        {
            menuItem198.PerformClick();
        }

        public void perform_menuitem199()
        {
            menuItem199.PerformClick();
        }

        public void perform_menuitem200()
        {
            menuItem200.PerformClick();
        }

        public void perform_menuitem201()
        {
            menuItem201.PerformClick();
        }

        public void perform_menuitem202()
        {
            menuItem202.PerformClick();
        }

        public void perform_menuitem203()
        {
            menuItem203.PerformClick();
        }

        public void perform_menuitem204()
        {
            menuItem204.PerformClick();
        }

        public void perform_menuitem47()
        {
            menuItem47.PerformClick();
        }

        public void perform_menuitem48()
        {
            menuItem48.PerformClick();
        }

        public void perform_menuitem52()
        {
            menuItem52.PerformClick();
        }

        /// <summary>
        /// Both Yes/No warnings must be answered Yes. Each registry key listed in
        /// userStockStirng_registkey is then overwritten with "0". Group 0 is selected through
        /// menuItem185, so the check reset and reload run through the normal handler before the
        /// success message.
        /// </summary>
        private void menuItem208_Click(object sender, System.EventArgs e)
        {
            DialogResult dr1 = MessageBox.Show("確定要將自選股全部移除?(包含所有群組)", "注意事項", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr1 == DialogResult.Yes)
            {
                DialogResult dr2 = MessageBox.Show("此動作會清除所有自選股，請再次確認！", "注意事項",MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr2 == DialogResult.Yes)
                {
                    for (int i = 0; i < userStockStirng_registkey.Length; i++)
                    {
                        writeRegistyKey(userStockStirng_registkey[i], "0");
                    }
                    menuItem185.PerformClick();
                    MessageBox.Show("清除所有群組自選股成功！");
                }
            }
        }

        /// <summary>
        /// After one confirmation, this writes twenty default names numbered 1 to 20 in the same
        /// semicolon-terminated format under "userStockModeName", then reads them back to refresh
        /// the menus. The stock content keys are not written.
        /// </summary>
        private void menuItem207_Click(object sender, System.EventArgs e)
        {
            DialogResult dr1 = MessageBox.Show("確定要恢復群組名稱為預設值(不會影響自選股內容)？", "注意事項", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr1 == DialogResult.Yes)
            {
                string tmpSTR = "";
                tmpSTR = tmpSTR + "自選股1;";
                tmpSTR = tmpSTR + "自選股2;";
                tmpSTR = tmpSTR + "自選股3;";
                tmpSTR = tmpSTR + "自選股4;";
                tmpSTR = tmpSTR + "自選股5;";
                tmpSTR = tmpSTR + "自選股6;";
                tmpSTR = tmpSTR + "自選股7;";
                tmpSTR = tmpSTR + "自選股8;";
                tmpSTR = tmpSTR + "自選股9;";
                tmpSTR = tmpSTR + "自選股10;";
                tmpSTR = tmpSTR + "自選股11;";
                tmpSTR = tmpSTR + "自選股12;";
                tmpSTR = tmpSTR + "自選股13;";
                tmpSTR = tmpSTR + "自選股14;";
                tmpSTR = tmpSTR + "自選股15;";
                tmpSTR = tmpSTR + "自選股16;";
                tmpSTR = tmpSTR + "自選股17;";
                tmpSTR = tmpSTR + "自選股18;";
                tmpSTR = tmpSTR + "自選股19;";
                tmpSTR = tmpSTR + "自選股20;";
                writeRegistyKey("userStockModeName", tmpSTR);

                set_user_stock_name_READ_REGISTKEY();
                MessageBox.Show("恢復群組名稱為預設值成功！");
            }
        }

        /// <summary>
        /// Forwards to menuItem183, which opens FormUserChoose.
        /// </summary>
        private void menuItem210_Click(object sender, System.EventArgs e)
        {
            menuItem183.PerformClick();
        }

        /// <summary>
        /// Picks the buy marker shape from the menu checks. menuItem212 gives the long rectangle
        /// and menuItem213 the triangle; when neither is checked the rectangle is used, and
        /// menuItem212 wins if both are checked.
        /// </summary>
        System.Drawing.Point[] setBuyImagePoing(int x)
        {
            if (menuItem212.Checked == true)//雙邊正方形
            {
                return setBuyImagePoing_longSquare(x);
            }
            else if (menuItem213.Checked == true)//雙邊三角形
            {
                return setBuyImagePoing_old_triangle(x);
            }
            else
            {
                return setBuyImagePoing_longSquare(x);
            }
        }

        /// <summary>
        /// Mirrors setBuyImagePoing for sell markers, using the same checks and the same fallback.
        /// </summary>
        System.Drawing.Point[] setSellImagePoing(int x)
        {
            if (menuItem212.Checked == true)//雙邊正方形
            {
                return setSellImagePoing_longSquare(x);
            }
            else if (menuItem213.Checked == true)//雙邊三角形
            {
                return setSellImagePoing_old_triangle(x);
            }
            else
            {
                return setSellImagePoing_longSquare(x);
            }
        }

        /// <summary>
        /// Builds the rectangle corners in the order top-right, top-left, bottom-left,
        /// bottom-right. The top edge lies 2 pixels below yAvgSlow[yCount / NEXT], the bottom lies
        /// at panelHeight, and the width is kLineWidth from x. For example, x 100, kLineWidth 6,
        /// level 50 and panelHeight 300 give (106,52), (100,52), (100,300) and (106,300).
        /// </summary>
        System.Drawing.Point[] setBuyImagePoing_longSquare(int x)
        {
            System.Drawing.Point[] points = new System.Drawing.Point[4];
            points[0].X = x + kLineWidth;
            points[0].Y = yAvgSlow[yCount / NEXT] + 2;
            points[1].X = x;
            points[1].Y = yAvgSlow[yCount / NEXT]+2;
            points[2].X = x;
            points[2].Y = panelHeight;
            points[3].X = x + kLineWidth;
            points[3].Y = panelHeight;

            if (points[2].Y > panelHeight)
            {//上移20
                points[2].Y -= 20;
                points[1].Y -= 20;
                points[0].Y -= 20;
            }
            return points;
        }

        /// <summary>
        /// Builds an upward triangle with its apex at the candle's middle on the yAvgSlow level and
        /// a base 20 pixels lower, reaching 10 pixels past each side. For example, x 100,
        /// kLineWidth 6 and level 50 give (103,50), (90,70) and (116,70). An odd width is halved by
        /// integer division, so 7 gives 3.
        /// </summary>
        System.Drawing.Point[] setBuyImagePoing_old_triangle(int x)
        {
            System.Drawing.Point[] points = new System.Drawing.Point[3];
            points[0].X = x + kLineWidth / 2;
            points[0].Y = yAvgSlow[yCount / NEXT];
            points[1].X = x - 10;
            points[1].Y = yAvgSlow[yCount / NEXT]+20;
            points[2].X = x + kLineWidth + 10;
            points[2].Y = yAvgSlow[yCount / NEXT]+20;

            // All three points move together, so the shape is kept and the apex ends 20 pixels
            // above the average level.
            if (points[2].Y > panelHeight)//超出窗格底部-> 上移20
            {//上移20
                points[2].Y -= 20;
                points[1].Y -= 20;
                points[0].Y -= 20;
            }

            return points;
        }

        /// <summary>
        /// Builds a downward triangle with its base 20 pixels above the apex. When the base would
        /// go above the top edge (Y below 0), all points move down 20: a level of 10 gives the apex
        /// at 30 and the base at 10.
        /// </summary>
        System.Drawing.Point[] setSellImagePoing_old_triangle(int x)
        {
            System.Drawing.Point[] points = new System.Drawing.Point[3];
            points = new System.Drawing.Point[3];
            points[0].X = x + kLineWidth / 2;
            points[0].Y = yAvgSlow[yCount / NEXT];
            points[1].X = x - 10;
            points[1].Y = yAvgSlow[yCount / NEXT]-20;
            points[2].X = x + kLineWidth + 10;
            points[2].Y = yAvgSlow[yCount / NEXT]-20;
            if (points[2].Y < 0)
            {//下移20
                points[2].Y += 20;
                points[1].Y += 20;
                points[0].Y += 20;
            }
            return points;
        }


    }
}
