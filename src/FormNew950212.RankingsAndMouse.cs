/*
 * Draws the buy/sell signal markers and handles a group of menu, mouse and layout events for the
 * chart form. Most option handlers follow one pattern: flip a menu check, store the choice in the
 * registry with writeRegistyKey, then call setSize so the chart redraws. The loader methods read
 * the same keys back and replay the choice through PerformClick, so the handler's code also
 * restores saved settings. Other handlers fill the two ranking combo boxes from a two-line query
 * result, restart the real-time price threads, and turn a click on a candle into high/low prices
 * and derived price levels. Left clicks on panel1 queue points in mouseLineQueue_panel1; the
 * drawing methods read that queue in pairs to draw lines and then put it back as it was.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Management;
using System.Drawing.Imaging;

namespace stockChartUser
{
    public partial class FormNew950212
    {

        /// <summary>
        /// Builds the four corners of a rectangle kLineWidth wide that runs from the top of the
        /// panel (y = 0) down to 2 px above the slow-average y at index yCount / NEXT. The corners
        /// go right-bottom, left-bottom, left-top, right-top, so they can be passed as a closed
        /// polygon.
        /// </summary>
        Point[] setSellImagePoing_longSquare(int x)
        {
            Point[] arrow = new Point[4];


            // Points 0 and 1 share the bottom edge. They sit 2 px above the average line, so the
            // marker does not cover it.
            arrow[0].X = x + kLineWidth;
            arrow[0].Y = yAvgSlow[yCount / NEXT] - 2;


            arrow[1].X = x;
            arrow[1].Y = yAvgSlow[yCount / NEXT] - 2;


            arrow[2].X = x;
            arrow[2].Y = 0;


            arrow[3].X = x + kLineWidth;
            arrow[3].Y = 0;





            if (arrow[2].Y < 0)
            {
                arrow[2].Y += 20;
                arrow[1].Y += 20;
                arrow[0].Y += 20;
            }
            return arrow;




        }

        /// <summary>
        /// Builds a 7-point upward arrow whose tip is centred on the candle, 2 px below the
        /// slow-average y. The head is 5 px tall and the full candle width. The shaft is half the
        /// candle width and 10 px long. For example, with kLineWidth = 8 the tip is at x+4, the
        /// head corners are at x+8 and x, and the shaft spans x+2 to x+6. The arrow bottom is 17 px
        /// below the average y.
        /// </summary>
        Point[] setBuyImagePoing_arrow(int x)
        {


            Point[] arrow = new Point[7];


            // Point 0 is the tip. The points then run clockwise: right head corner, right shaft
            // top, right shaft bottom, left shaft bottom, left shaft top, left head corner.
            arrow[0].X = x + kLineWidth / 2;
            arrow[0].Y = yAvgSlow[yCount / NEXT] + 2;


            arrow[1].X = x + kLineWidth;
            arrow[1].Y = yAvgSlow[yCount / NEXT] + 2 + 5;


            arrow[2].X = x + kLineWidth / 2 + kLineWidth / 4;
            arrow[2].Y = yAvgSlow[yCount / NEXT] + 2 + 5;



            arrow[3].X = x + kLineWidth / 2 + kLineWidth / 4;
            arrow[3].Y = yAvgSlow[yCount / NEXT] + 2 + 5 + 10;


            arrow[4].X = x + kLineWidth / 4;
            arrow[4].Y = yAvgSlow[yCount / NEXT] + 2 + 5 + 10;


            arrow[5].X = x + kLineWidth / 4;
            arrow[5].Y = yAvgSlow[yCount / NEXT] + 2 + 5;


            // The last point is the head's left corner, at the candle's x.
            arrow[6].X = x;
            arrow[6].Y = yAvgSlow[yCount / NEXT] + 2 + 5;











            // If the right shaft corner falls below panelHeight, points 0 to 2 are moved up 20 px.
            // Points 3 to 6 keep their positions.
            if (arrow[2].Y > panelHeight)
            {
                arrow[2].Y -= 20;
                arrow[1].Y -= 20;
                arrow[0].Y -= 20;
            }

            return arrow;


        }

        /// <summary>
        /// Replays the saved signal style by clicking its menu item, so the click handler sets the
        /// checks and calls setSize. A missing key or any other stored value leaves both items as
        /// they are.
        /// </summary>
        private void load_user_set_BuyAndSellSignal_mode()
        {

            string result = getRegistyKey("buySellSignal");
            if (result != null)
            {
                if (result.Equals("longSquare"))
                    menuItem212.PerformClick();
                else if (result.Equals("triAngle"))
                    menuItem213.PerformClick();
            }
        }




        /// <summary>
        /// Selects the long-rectangle signal style, stores it under buySellSignal, keeps the two
        /// style items mutually exclusive, and redraws.
        /// </summary>
        private void menuItem212_Click(object sender, EventArgs e)
        {
            writeRegistyKey("buySellSignal", "longSquare");
            menuItem212.Checked = true;
            menuItem213.Checked = false;
            setSize();
        }

        private void menuItem213_Click(object sender, EventArgs e)
        {
            writeRegistyKey("buySellSignal", "triAngle");
            menuItem212.Checked = false;
            menuItem213.Checked = true;
            setSize();
        }

        /// <summary>
        /// Toggles menuItem216 and stores the new state under setshoww3 as "1" or "0" before
        /// redrawing.
        /// </summary>
        private void menuItem216_Click(object sender, EventArgs e)
        {
            if (menuItem216.Checked)
            {
                menuItem216.Checked = false;
                writeRegistyKey("setshoww3", "0");
            }
            else
            {
                menuItem216.Checked = true;
                writeRegistyKey("setshoww3", "1");
            }
            setSize();
        }

        /// <summary>
        /// Opens a second, independent chart window, built with this window's user, end date and
        /// data path.
        /// </summary>
        private void menuItem217_Click(object sender, EventArgs e)
        {
            FormNew950212 windows = new FormNew950212(userName, endDate, YEAR, MONTH, DAY, dataPath);
            windows.Show();
        }

        /// <summary>
        /// Each of these four handlers forwards to another menu item, menuItem179 through
        /// menuItem182 in order, so both entries share one action.
        /// </summary>
        private void menuItem218_Click(object sender, EventArgs e)
        {
            menuItem179.PerformClick();
        }

        private void menuItem219_Click(object sender, EventArgs e)
        {
            menuItem180.PerformClick();
        }

        private void menuItem220_Click(object sender, EventArgs e)
        {
            menuItem181.PerformClick();
        }

        private void menuItem221_Click(object sender, EventArgs e)
        {
            menuItem182.PerformClick();
        }

        private void menuItem223_Click(object sender, EventArgs e)
        {
            setWindowsSize1024768();

        }

        /// <summary>
        /// Resizes the form to 1024 x 768 and relays out the chart through setSize.
        /// </summary>
        private void setWindowsSize1024768()
        {
            // Switching to Normal first lets the new Width and Height apply to the visible window.
            // A maximized window would otherwise keep filling the screen.
            this.WindowState = FormWindowState.Normal;
            this.Width = 1024;
            this.Height = 768;
            setSize();
        }

        private void menuItem225_Click(object sender, EventArgs e)
        {
            setWindowsSize1024768();

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking this label runs the same action as menuItem41.
        /// </summary>
        private void label90_Click(object sender, EventArgs e)
        {
            menuItem41.PerformClick();
        }

        /// <summary>
        /// Layout "2" stacks the right-hand boxes under groupBox1 in the order groupBox2,
        /// groupBox4, groupBox3. Each box sits 5 px below the one before it and 5 px to the right
        /// of panel1.
        /// </summary>
        private void menuItem227_Click(object sender, EventArgs e)
        {

            writeRegistyKey("panalrecommand", "2");
            menuItem123.Checked = false;
            menuItem227.Checked = true;
            menuItem228.Checked = false;
            menuItem229.Checked = false;
            menuItem230.Checked = false;
            menuItem231.Checked = false;
            // The order of the SetBounds calls matters. Each call reads the Bounds of the box
            // placed just before it, so reordering these lines changes the stacking.
            groupBox2.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox1.Bounds.Y + groupBox1.Height + 5, groupBox2.Width, groupBox2.Height);
            groupBox4.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox2.Bounds.Y + groupBox2.Height + 5, groupBox4.Width, groupBox4.Height);
            groupBox3.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox4.Bounds.Y + groupBox4.Height + 5, groupBox3.Width, groupBox3.Height);
        }

        /// <summary>
        /// Layout "3" stacks the boxes as groupBox3, groupBox2, groupBox4, with the same spacing.
        /// Only the chosen item stays checked among menuItem123 and menuItem227 to menuItem231.
        /// </summary>
        private void menuItem228_Click(object sender, EventArgs e)
        {
            writeRegistyKey("panalrecommand", "3");
            menuItem123.Checked = false;
            menuItem227.Checked = false;
            menuItem228.Checked = true;
            menuItem229.Checked = false;
            menuItem230.Checked = false;
            menuItem231.Checked = false;
            groupBox3.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox1.Bounds.Y + groupBox1.Height + 5, groupBox3.Width, groupBox3.Height);
            groupBox2.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox3.Bounds.Y + groupBox3.Height + 5, groupBox2.Width, groupBox2.Height);
            groupBox4.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox2.Bounds.Y + groupBox2.Height + 5, groupBox4.Width, groupBox4.Height);
        }

        /// <summary>
        /// Layout "4" stacks the boxes as groupBox3, groupBox4, groupBox2.
        /// </summary>
        private void menuItem229_Click(object sender, EventArgs e)
        {
            writeRegistyKey("panalrecommand", "4");
            menuItem123.Checked = false;
            menuItem227.Checked = false;
            menuItem228.Checked = false;
            menuItem229.Checked = true;
            menuItem230.Checked = false;
            menuItem231.Checked = false;
            groupBox3.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox1.Bounds.Y + groupBox1.Height + 5, groupBox3.Width, groupBox3.Height);
            groupBox4.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox3.Bounds.Y + groupBox3.Height + 5, groupBox4.Width, groupBox4.Height);
            groupBox2.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox4.Bounds.Y + groupBox4.Height + 5, groupBox2.Width, groupBox2.Height);
        }

        /// <summary>
        /// Layout "5" stacks the boxes as groupBox4, groupBox2, groupBox3.
        /// </summary>
        private void menuItem230_Click(object sender, EventArgs e)
        {
            writeRegistyKey("panalrecommand", "5");
            menuItem123.Checked = false;
            menuItem227.Checked = false;
            menuItem228.Checked = false;
            menuItem229.Checked = false;
            menuItem230.Checked = true;
            menuItem231.Checked = false;
            groupBox4.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox1.Bounds.Y + groupBox1.Height + 5, groupBox4.Width, groupBox4.Height);
            groupBox2.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox4.Bounds.Y + groupBox4.Height + 5, groupBox2.Width, groupBox2.Height);
            groupBox3.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox2.Bounds.Y + groupBox2.Height + 5, groupBox3.Width, groupBox3.Height);
        }

        /// <summary>
        /// Layout "6" stacks the boxes as groupBox4, groupBox3, groupBox2.
        /// </summary>
        private void menuItem231_Click(object sender, EventArgs e)
        {
            writeRegistyKey("panalrecommand", "6");
            menuItem123.Checked = false;
            menuItem227.Checked = false;
            menuItem228.Checked = false;
            menuItem229.Checked = false;
            menuItem230.Checked = false;
            menuItem231.Checked = true;
            groupBox4.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox1.Bounds.Y + groupBox1.Height + 5, groupBox4.Width, groupBox4.Height);
            groupBox3.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox4.Bounds.Y + groupBox4.Height + 5, groupBox3.Width, groupBox3.Height);
            groupBox2.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox3.Bounds.Y + groupBox3.Height + 5, groupBox2.Width, groupBox2.Height);
        }

        /// <summary>
        /// Restores the saved box order by clicking the matching menu item, "1" to "6". When no key
        /// is stored, menuItem123 is used as the default. An unrecognised value leaves the layout
        /// untouched.
        /// </summary>
        private void set_right_panel_recommand_UP_DOWM()
        {
            string result = getRegistyKey("panalrecommand");
            if (result == null)
            {
                menuItem123.PerformClick();
                return;
            }
            if (result.Equals("1"))
                menuItem123.PerformClick();
            else if (result.Equals("2"))
                menuItem227.PerformClick();
            else if (result.Equals("3"))
                menuItem228.PerformClick();
            else if (result.Equals("4"))
                menuItem229.PerformClick();
            else if (result.Equals("5"))
                menuItem230.PerformClick();
            else if (result.Equals("6"))
                menuItem231.PerformClick();
        }

        /// <summary>
        /// Restores the flag for showing the 1-minute red and green marks. When the key is missing,
        /// it defaults to shown and writes "1", so the next start finds a value. "2" hides the
        /// marks, and any other value leaves the flag unchanged. No redraw happens here.
        /// </summary>
        private void set_right_panel_recommand_UP_DOWM_1min_to_4MIN()
        {
            string result = getRegistyKey("panalrecommand1to4");
            if (result == null)
            {
                if_SHOW_1min_red_and_green = true;
                menuItem232.Checked = true;
                writeRegistyKey("panalrecommand1to4", "" + 1);
                return;
            }
            if (result.Equals("1"))
            {
                if_SHOW_1min_red_and_green = true;
                menuItem232.Checked = true;
                return;
            }
            else if (result.Equals("2"))
            {
                if_SHOW_1min_red_and_green = false;
                menuItem232.Checked = false;
                return;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Losing or gaining mouse capture on groupBox1 re-runs the automatic up/down placement of
        /// the right panel.
        /// </summary>
        private void groupBox1_MouseCaptureChanged(object sender, EventArgs e)
        {
            auto_set_right_panel_up_down();
        }

        /// <summary>
        /// Toggles the 1-minute red and green marks. It stores "2" when they are hidden and "1"
        /// when they are shown, the same codes the loader reads, and then redraws.
        /// </summary>
        private void menuItem232_Click(object sender, EventArgs e)
        {
            if (if_SHOW_1min_red_and_green)
            {//目前 在 show 狀態 
                if_SHOW_1min_red_and_green = false;
                menuItem232.Checked = false;
                writeRegistyKey("panalrecommand1to4", "" + 2);

            }
            else
            {//目前 在 不show狀態 
                if_SHOW_1min_red_and_green = true;
                menuItem232.Checked = true;
                writeRegistyKey("panalrecommand1to4", "" + 1);
            }
            setSize();
        }

        /// <summary>
        /// Switches price refresh to the SQL source. It first runs menuItem4's handler, then, if a
        /// stock is selected, replaces each of the three price threads.
        /// </summary>
        private void menuItem234_Click(object sender, EventArgs e)
        {
            // This runs before the null check, so menuItem4's action happens even when no stock is
            // selected.
            this.menuItem4.PerformClick();
            if (currentStockNo == null)
                return;


            //用ＳＱＬ刷盤
            RealTimeThreadAlife = true;
            // Each thread is aborted and then joined. The join waits until the thread has ended,
            // so the IsAlive test below sees it as finished and a new thread is created.
            if (trd_getRealTimePriceSQL != null)
                trd_getRealTimePriceSQL.Abort();
            trd_getRealTimePriceSQL?.Join();
            if ((trd_getRealTimePriceSQL == null) || (!trd_getRealTimePriceSQL.IsAlive))
            {
                trd_getRealTimePriceSQL = new Thread(getRealTimePriceSQL);
                trd_getRealTimePriceSQL.IsBackground = true;
            }

            //用ＳＱＬ刷盤ＨＯＴＥＬＴＳ＆ＷＴＩＨＯＴＥＬ
            if (trd_getRealTimePriceSQL_HOTELS != null)
                trd_getRealTimePriceSQL_HOTELS.Abort();
            // The HOTELS and IDXWT threads are rebuilt the same way and started right away.
            // IsBackground keeps them from holding the process open on exit.
            trd_getRealTimePriceSQL_HOTELS?.Join();
            if ((trd_getRealTimePriceSQL_HOTELS == null) || (!trd_getRealTimePriceSQL_HOTELS.IsAlive))
            {
                trd_getRealTimePriceSQL_HOTELS = new Thread(getRealTimePriceSQL_HOTELS_FOR_p234832051);
                trd_getRealTimePriceSQL_HOTELS.IsBackground = true;
                trd_getRealTimePriceSQL_HOTELS.Start();
            }
            //用ＳＱＬ刷盤ＩＤＸＷＴ
            if (trd_getRealTimePriceSQL_IDXWT != null)
                trd_getRealTimePriceSQL_IDXWT.Abort();
            trd_getRealTimePriceSQL_IDXWT?.Join();
            if ((trd_getRealTimePriceSQL_IDXWT == null) || (!trd_getRealTimePriceSQL_IDXWT.IsAlive))
            {
                trd_getRealTimePriceSQL_IDXWT = new Thread(getRealTimePriceSQL_IDXWT);
                trd_getRealTimePriceSQL_IDXWT.IsBackground = true;
                trd_getRealTimePriceSQL_IDXWT.Start();
            }



            // Polling is turned on through timer2, and the three source menu items act as a radio
            // group with menuItem234 checked.
            if (!this.timer2.Enabled)
                this.timer2.Enabled = true;
            this.checkIfNeedAutoContinueCheckOtherID();
            this.menuItem3.Checked = false;
            this.menuItem4.Checked = false;
            this.menuItem234.Checked = true;
        }


        private void menuItem236_Click(object sender, EventArgs e)
        {
            this.comboBox2.Items.Clear();
            this.comboBox3.Items.Clear();
            // Sorting is turned off so the entries keep the ranking order the query returns.
            this.comboBox3.Sorted = false;
            this.comboBox2.Sorted = false;
            string hotRecommandedString = get_SQL_AMOUNT_BIG_TSE_OTC();
            if (hotRecommandedString != null)
            {
                statusBar1.Text = "下載智慧選股.....";

                string result = hotRecommandedString;
                string[] looper;
                // The first loop stops one entry short. For example, "2330 a;2317 b;" splits into
                // three fields, the last one empty, and only the first two are added.
                string[] s_stock_pair = result.Split('\n')[0].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length - 1; i++)
                    {
                        // looper refers to the same array as s_stock_pair. Writing looper[i]
                        // therefore replaces the entry with findStockName's result for the code
                        // before the first space, and that result is what gets added.
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);
                        // Entries for which findStockName returns null are skipped.
                        if (s_stock_pair[i] != null)
                            this.comboBox3.Items.Add(s_stock_pair[i]);

                    }
                // The second line is processed in full, including its last field.
                s_stock_pair = result.Split('\n')[1].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);

                        if (s_stock_pair[i] != null)
                            this.comboBox2.Items.Add(s_stock_pair[i]);

                    }

                // After the lists are filled, menuItem27's action runs and the status bar returns
                // to pubString. The combo captions below are set even when the query returned
                // null.
                this.menuItem27.PerformClick();
                statusBar1.Text = pubString;
            }
            comboBox3.Text = "即時上市熱門股排行";
            comboBox2.Text = "即時上櫃熱門股排行";
        }



        /// <summary>
        /// Same procedure as the handler above, with the data taken from
        /// get_SQL_BIG_PRI_DIFF_TSE_OTC and its own captions.
        /// </summary>
        private void menuItem237_Click(object sender, EventArgs e)
        {
            this.comboBox2.Items.Clear();
            this.comboBox3.Items.Clear();
            this.comboBox3.Sorted = false;
            this.comboBox2.Sorted = false;
            string hotRecommandedString = get_SQL_BIG_PRI_DIFF_TSE_OTC();
            if (hotRecommandedString != null)
            {
                statusBar1.Text = "下載智慧選股.....";

                string result = hotRecommandedString;
                string[] looper;
                string[] s_stock_pair = result.Split('\n')[0].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length - 1; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);
                        if (s_stock_pair[i] != null)
                            this.comboBox3.Items.Add(s_stock_pair[i]);

                    }
                s_stock_pair = result.Split('\n')[1].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);
                        if (s_stock_pair[i] != null)
                            this.comboBox2.Items.Add(s_stock_pair[i]);

                    }

                this.menuItem27.PerformClick();
                statusBar1.Text = pubString;
            }

            comboBox3.Text = "即時上市價差大股排行";
            comboBox2.Text = "即時上櫃價差大股排行";
        }

        /// <summary>
        /// Same procedure, with the data taken from get_SQL_BIG_PRI_TSE_OTC.
        /// </summary>
        private void menuItem238_Click(object sender, EventArgs e)
        {
            this.comboBox2.Items.Clear();
            this.comboBox3.Items.Clear();
            this.comboBox3.Sorted = false;
            this.comboBox2.Sorted = false;
            string hotRecommandedString = get_SQL_BIG_PRI_TSE_OTC();
            if (hotRecommandedString != null)
            {
                statusBar1.Text = "下載智慧選股.....";

                string result = hotRecommandedString;
                string[] looper;
                string[] s_stock_pair = result.Split('\n')[0].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length - 1; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);
                        if (s_stock_pair[i] != null)
                            this.comboBox3.Items.Add(s_stock_pair[i]);

                    }
                s_stock_pair = result.Split('\n')[1].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);

                        if (s_stock_pair[i] != null)
                            this.comboBox2.Items.Add(s_stock_pair[i]);

                    }

                this.menuItem27.PerformClick();
                statusBar1.Text = pubString;
            }
            comboBox3.Text = "即時上市高價股排行";
            comboBox2.Text = "即時上櫃高價股排行";
        }

        /// <summary>
        /// Same procedure, with the data taken from get_SQL_BIG_AMOUT_PRI_TSE_OTC.
        /// </summary>
        private void menuItem239_Click(object sender, EventArgs e)
        {
            this.comboBox2.Items.Clear();
            this.comboBox3.Items.Clear();
            this.comboBox3.Sorted = false;
            this.comboBox2.Sorted = false;
            string hotRecommandedString = get_SQL_BIG_AMOUT_PRI_TSE_OTC();
            if (hotRecommandedString != null)
            {
                statusBar1.Text = "下載智慧選股.....";

                string result = hotRecommandedString;
                string[] looper;
                string[] s_stock_pair = result.Split('\n')[0].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length - 1; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);
                        if (s_stock_pair[i] != null)
                            this.comboBox3.Items.Add(s_stock_pair[i]);

                    }
                s_stock_pair = result.Split('\n')[1].Split(';');
                if (s_stock_pair != null)
                    for (int i = 0; i < s_stock_pair.Length; i++)
                    {
                        looper = s_stock_pair;
                        looper[i] = findStockName(stockNameData, s_stock_pair[i].Split(' ')[0]);

                        if (s_stock_pair[i] != null)
                            this.comboBox2.Items.Add(s_stock_pair[i]);

                    }

                this.menuItem27.PerformClick();
                statusBar1.Text = pubString;
            }
            comboBox3.Text = "即時上市高成交值股排行";
            comboBox2.Text = "即時上櫃高成交值股排行";
        }

        /// <summary>
        /// Toggles drawing of high/low on the red and green lines. It stores "1" for on and "2" for
        /// off under showhighlow, then redraws.
        /// </summary>
        private void menuItem240_Click(object sender, EventArgs e)
        {
            if (IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE)
            {
                IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE = false;
                this.menuItem240.Checked = false;
                writeRegistyKey("showhighlow", "2");
            }
            else
            {
                IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE = true;
                this.menuItem240.Checked = true;
                writeRegistyKey("showhighlow", "1");
            }
            setSize();
        }

        private void menuItem241_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles menuItem241 and stores the state under setshowmw3 as "1" or "0".
        /// </summary>
        private void menuItem241_Click_1(object sender, EventArgs e)
        {
            if (menuItem241.Checked)
            {
                menuItem241.Checked = false;
                writeRegistyKey("setshowmw3", "0");
            }
            else
            {
                menuItem241.Checked = true;
                writeRegistyKey("setshowmw3", "1");
            }
            setSize();
        }

        /// <summary>
        /// Toggles menuItem242 and stores the state under setshow3_f as "1" or "0".
        /// </summary>
        private void menuItem242_Click(object sender, EventArgs e)
        {
            if (menuItem242.Checked)
            {
                menuItem242.Checked = false;
                writeRegistyKey("setshow3_f", "0");
            }
            else
            {
                menuItem242.Checked = true;
                writeRegistyKey("setshow3_f", "1");
            }
            setSize();
        }

        /// <summary>
        /// This button runs menuItem166's action.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            menuItem166.PerformClick();

        }

        private void mouse_CLICK_YING_3_GATE_VALUE(int mouseClilck_X,int mouseClilck_Y,String MODE)
        {
            try
            {
                // Nothing happens unless menuItem434 is visible and menuItem440 is checked.
                if (menuItem434.Visible && menuItem440.Checked)
                {
                    groupBox16.Visible = true;

                    groupBox16.SetBounds(panel1.Bounds.X + 35, groupBox1.Bounds.Y + 10, groupBox16.Width, groupBox16.Height);

                    // Snaps the click to the centre of its candle slot, counting slots from the
                    // right edge. For example, with panelWidth 800 and a slot of 10 px (kLineWidth
                    // 6 plus gapWidth 4), x = 777 gives (800 - 777) / 10 = 2 whole slots. That
                    // yields 800 - 20 - 5 = 775.
                    int THE_X_IN_PANAL1_RIGHT = panelWidth - (panelWidth - mouseClilck_X) / (kLineWidth + gapWidth) * (kLineWidth + gapWidth) - (kLineWidth + gapWidth) / 2;
                    // candleFromRight is the 1-based candle from the right, after SHIFT_LEFT_GAP. It is
                    // used to index currentData in steps of NEXT per candle, offset by DAYSHIFT.
                    int candleFromRight = (panel1.Width - THE_X_IN_PANAL1_RIGHT - SHIFT_LEFT_GAP) / (kLineWidth + gapWidth) + 1;
                    if (MODE.Equals("INIT"))
                    {
                        this.label196.Text = this.label13.Text;
                        this.label197.Text = this.label16.Text;
                    }
                    else
                    {
                        // These are the indexes of the candle's high and low fields in
                        // currentData. The code reads y at the same indexes to get their screen
                        // positions. With 800 for panel1.Width and 0 for SHIFT_LEFT_GAP, the
                        // example above gives candleFromRight = 25 / 10 + 1 = 3.
                        int COUNT_HIGH = currentData.Length - candleFromRight * NEXT - DAYSHIFT * NEXT + HIGH;
                        int COUNT_LOW = currentData.Length - candleFromRight * NEXT - DAYSHIFT * NEXT + LOW;

                        // Screen y grows downward, so a click with a smaller y than this midpoint
                        // is above the middle of the candle's range.
                        int candleMid_Y = (int)((y[COUNT_HIGH] + y[COUNT_LOW]) * 0.5);

                        bool IF_CLICK_ABOVE = mouseClilck_Y < candleMid_Y;

                        // A click exactly on the midpoint changes neither label.
                        if (IF_CLICK_ABOVE)
                            label196.Text = setPriceString_for_3_price(currentData[currentData.Length - candleFromRight * NEXT - DAYSHIFT * NEXT + HIGH].ToString());
                        else
                            if (mouseClilck_Y > candleMid_Y)
                                label197.Text=setPriceString_for_3_price(currentData[currentData.Length - candleFromRight * NEXT - DAYSHIFT * NEXT + LOW].ToString());
                    }


                    // Prices are scaled by 100 into long, e.g. "52.35" becomes 5235, so
                    // calculate_3_price and calculate_5_price_GOLD_SEPRATE work in integers. The
                    // product is rounded, since binary fractions can fall just below the cent.
                    long ying_high = (long)Math.Round(Convert.ToDouble(label196.Text) * 100);
                    long ying_low = (long)Math.Round(Convert.ToDouble(label197.Text) * 100);


                    // Levels are computed only when the high is strictly above the low. Equal or
                    // inverted values show dashes instead.
                    if (ying_high > ying_low)
                    {
                        // calculate_3_price fills three labels and calculate_5_price_GOLD_SEPRATE
                        // fills five. Both take the integer cent values and are formatted back by
                        // setPriceString_for_3_price.
                        long[] P3 = calculate_3_price(0, ying_high, ying_low, 0);
                        label187.Text = setPriceString_for_3_price(P3[0].ToString());
                        label185.Text = setPriceString_for_3_price(P3[1].ToString());
                        label184.Text = setPriceString_for_3_price(P3[2].ToString());
                        long[] P5 = calculate_5_price_GOLD_SEPRATE(ying_high, ying_low);
                        label202.Text = setPriceString_for_3_price(P5[0].ToString());
                        label191.Text = setPriceString_for_3_price(P5[1].ToString());
                        label192.Text = setPriceString_for_3_price(P5[2].ToString());
                        label193.Text = setPriceString_for_3_price(P5[3].ToString());
                        label204.Text = setPriceString_for_3_price(P5[4].ToString());

                        // The middle three of the five levels, P5[1] to P5[3], are copied into
                        // three more label groups.
                        label206.Text = label191.Text;
                        label207.Text = label192.Text;
                        label208.Text = label193.Text;

                        label205.Text = label191.Text;
                        label209.Text = label192.Text;
                        label210.Text = label193.Text;

                        label211.Text = label191.Text;
                        label212.Text = label192.Text;
                        label213.Text = label193.Text;
                    }
                    else
                    {//未選定 ＯＬ ＯＨ，所以不顯示３值
                        // Clears every level to "-" and hides the nine copied labels.
                        label187.Text = "-";
                        label185.Text = "-";
                        label184.Text = "-";
                        label202.Text = "-";
                        label191.Text = "-";
                        label192.Text = "-";
                        label193.Text = "-";
                        label204.Text = "-";

                        label206.Visible = false;//強勢
                        label207.Visible = false;
                        label208.Visible = false;

                        label205.Visible = false;//弱勢
                        label209.Visible = false;
                        label210.Visible = false;

                        label211.Visible = false;//強支
                        label212.Visible = false;
                        label213.Visible = false;
                    }


                    // Redraws so the chart reflects the new values.
                    setSize();
                }
            }
            catch (Exception ee)
            {
            }
        }

        

    


        /// <summary>
        /// A left click adds the current panel mouse position to the line queue when user line
        /// drawing is on, then redraws. Right clicks are ignored.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
	        try
	        {
		        switch (e.Button)
		        {
		        case MouseButtons.Left:
			        if (!IF_CAN_DRAW_LINE_USER)
				        return;
			        // A new array is needed for each click because the queue stores the reference.
			        // Reusing one array would make every queued point the same.
			        mouseLINE=new int[2];
			        mouseLINE[0]=this.mouseX_panel1;//越右邊越大
			        mouseLINE[1] =this.mouseY_panel1;
			        mouseLineQueue_panel1.Enqueue(mouseLINE);
			        setSize();
			        break;
		        case MouseButtons.Right:
			        break;
		        }

	        }
	        catch (Exception ee)
	        {
	        }
        }

        /// <summary>
        /// Draws the queued user lines onto the supplied Graphics. Points are taken in consecutive
        /// pairs (1-2, 3-4, ...), and each pair is extended into a full line that runs to the
        /// panel's edges. With an odd number of points, the last one waits for its partner.
        /// </summary>
        private void drawMouseLine_panel1_for_graphics(Graphics g)
        {
            if (!IF_CAN_DRAW_LINE_USER)
                return;
            // Dequeuing empties the queue, so a copy is kept first and assigned back at the end.
            // This lets the points survive for the next repaint.
            Queue savedMouseLineQueue = null;
            try
            {
                savedMouseLineQueue = (Queue)mouseLineQueue_panel1.Clone();

                int x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                while (mouseLineQueue_panel1.Count > 0)
                {
                    int[] temp = (int[])(mouseLineQueue_panel1.Dequeue());

                    x1 = temp[0];//設定"起始點"的x值
                    y1 = temp[1];//設定"起始點"的y值

                    if (mouseLineQueue_panel1.Count == 0)//看看"起始點"是不是自己是單獨一個點
                        break;

                    int[] temp2 = (int[])(mouseLineQueue_panel1.Dequeue());//開始讀取"下一點"
                    x2 = temp2[0];//設定"下一點"的x值
                    y2 = temp2[1];//設定"下一點"的y值

                    // When x1 == x2 this float division gives infinity rather than throwing. The
                    // vertical case is tested first, so that value is not used.
                    float m2 = (float)(y1 - y2) / (float)(x1 - x2);//斜率

                    // Vertical and horizontal lines are drawn across the whole form height or
                    // width.
                    if (x1 == x2)//垂直線
                    {
                        g.DrawLine(System.Drawing.Pens.Yellow, x1, 0, x1, this.Height);
                    }
                    else if (y1 == y2)//水平線
                    {
                        g.DrawLine(System.Drawing.Pens.Yellow, 0, y1, this.Width, y1);

                    }
                    else if (m2 < 0)//像　　正的斜率/
                    {

                        // yAtLeft is where the line meets x = 0 and xAtEdge is where it meets y =
                        // 0. For points (10,50) and (30,10) the slope is -2, yAtLeft = (100 -
                        // 1500) / -20 = 70 and xAtEdge = (1500 - 100) / 40 = 35.
                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        int xAtEdge = (int)((float)(x2 * y1 - x1 * y2) / (float)(y1 - y2));
                        g.DrawLine(System.Drawing.Pens.Yellow, 0, yAtLeft, xAtEdge, 0);
                    }
                    else//像 負的斜率 ＼
                    {

                        // A positive slope on screen falls to the right, so the line runs from x =
                        // 0 to the point where it reaches the bottom of panel1.
                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        // This solves y = panel1.Height on the line through the two points: x = x1
                        // + (Height - y1) * (x2 - x1) / (y2 - y1).
                        int xAtEdge = (int)((float)((this.panel1.Height - y1) * (x2 - x1)) / (float)(y2 - y1)) + x1;
                        g.DrawLine(System.Drawing.Pens.Yellow, 0, yAtLeft, xAtEdge, this.panel1.Height);
                    }

                }
                //加回來
                this.mouseLineQueue_panel1 = (Queue)savedMouseLineQueue.Clone();
            }
            catch (Exception ee)
            {
            }
        }




        /// <summary>
        /// Uses the same pair-and-extend drawing as the method above. It draws onto a copy of
        /// panel1's background bitmap, then sets the copy as the background, so the lines stay in
        /// the image. The point queue is restored afterwards.
        /// </summary>
        private void drawMouseLine_panel1()
        {
            Queue savedMouseLineQueue = null;
            try
            {
                savedMouseLineQueue = (Queue)mouseLineQueue_panel1.Clone();
                // Drawing on a clone leaves the current background bitmap unchanged.
                Bitmap backgroundCopy = (Bitmap)((Bitmap)this.panel1.BackgroundImage).Clone();
                Graphics g = Graphics.FromImage(backgroundCopy);
                int x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                while (mouseLineQueue_panel1.Count > 0)
                {
                    int[] temp = (int[])(mouseLineQueue_panel1.Dequeue());

                    x1 = temp[0];//設定"起始點"的x值
                    y1 = temp[1];//設定"起始點"的y值

                    if (mouseLineQueue_panel1.Count == 0)//看看"起始點"是不是自己是單獨一個點
                        break;

                    int[] temp2 = (int[])(mouseLineQueue_panel1.Dequeue());//開始讀取"下一點"
                    x2 = temp2[0];//設定"下一點"的x值
                    y2 = temp2[1];//設定"下一點"的y值

                    float m2 = (float)(y1 - y2) / (float)(x1 - x2);//斜率

                    if (x1 == x2)//垂直線
                    {
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), x1, 0, x1, this.Height);

                    }
                    else if (y1 == y2)//水平線
                    {
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), 0, y1, this.Width, y1);

                    }
                    else if (m2 < 0)//像　　正的斜率/
                    {

                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        int xAtEdge = (int)((float)(x2 * y1 - x1 * y2) / (float)(y1 - y2));
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), 0, yAtLeft, xAtEdge, 0);
                    }
                    else//像 負的斜率 ＼
                    {

                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        int xAtEdge = (int)((float)((this.panel1.Height - y1) * (x2 - x1)) / (float)(y2 - y1)) + x1;
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), 0, yAtLeft, xAtEdge, this.panel1.Height);
                    }

                }
                //加回來
                g.Dispose();
                // The Graphics is disposed before the bitmap is assigned, so all drawing is
                // complete when the panel shows it.
                this.panel1.BackgroundImage = backgroundCopy;
                this.mouseLineQueue_panel1 = (Queue)savedMouseLineQueue.Clone();
            }
            catch (Exception ee)
            {
            }
        }

        

        /// <summary>
        /// This is the panel7 version: it reads mouseLineQueue_panel7 and draws onto a copy of
        /// panel7's background, with bottom-edge lines measured against panel7's height. Unlike the
        /// panel1 methods, it does not check IF_CAN_DRAW_LINE_USER.
        /// </summary>
        private void drawMouseLine_panel7()
        {
            Queue savedMouseLineQueue = null;
            try
            {
                savedMouseLineQueue = (Queue)mouseLineQueue_panel7.Clone();
                Bitmap backgroundCopy = (Bitmap)((Bitmap)this.panel7.BackgroundImage).Clone();
                Graphics g = Graphics.FromImage(backgroundCopy);
                int x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                while (mouseLineQueue_panel7.Count > 0)
                {
                    int[] temp = (int[])(mouseLineQueue_panel7.Dequeue());

                    x1 = temp[0];//設定"起始點"的x值
                    y1 = temp[1];//設定"起始點"的y值

                    if (mouseLineQueue_panel7.Count == 0)//看看"起始點"是不是自己是單獨一個點
                        break;

                    int[] temp2 = (int[])(mouseLineQueue_panel7.Dequeue());//開始讀取"下一點"
                    x2 = temp2[0];//設定"下一點"的x值
                    y2 = temp2[1];//設定"下一點"的y值

                    float m2 = (float)(y1 - y2) / (float)(x1 - x2);//斜率

                    if (x1 == x2)//垂直線
                    {
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), x1, 0, x1, this.Height);

                    }
                    else if (y1 == y2)//水平線
                    {
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), 0, y1, this.Width, y1);

                    }
                    else if (m2 < 0)//像　　正的斜率/
                    {

                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        int xAtEdge = (int)((float)(x2 * y1 - x1 * y2) / (float)(y1 - y2));
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), 0, yAtLeft, xAtEdge, 0);
                    }
                    else//像 負的斜率 ＼
                    {

                        int yAtLeft = (int)((float)(x1 * y2 - x2 * y1) / (float)(x1 - x2));
                        int xAtEdge = (int)((float)((this.panel7.Height - y1) * (x2 - x1)) / (float)(y2 - y1)) + x1;
                        g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Yellow, 1.0f), 0, yAtLeft, xAtEdge, this.panel7.Height);
                    }

                }
                //加回來
                g.Dispose();
                this.panel7.BackgroundImage = backgroundCopy;
                this.mouseLineQueue_panel7 = (Queue)savedMouseLineQueue.Clone();
            }
            catch (Exception ee)
            {
            }
        }

    }
}
