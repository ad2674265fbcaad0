/*
 * Lays out the chart form from its current size and menu check states, and computes the stepped
 * high and low arrays the charts draw from. setSize first refreshes those arrays through the
 * compute methods when their flags are set. It then sizes the web browser pane, the one to three
 * chart panels, the lower panels and the side group boxes. After that it recreates the off-screen
 * bitmaps and Graphics objects at the new panel sizes and redraws. The compute methods read the
 * flat currentData array, NEXT values per bar, with the SAR and average arrays, and write one
 * value per bar into the HIGH and LOW fields; failures are swallowed by empty or near-empty catch
 * blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data.Odbc;
using Microsoft.Win32;
using System.Linq;


namespace stockChartUser
{
    public partial class FormNew950212 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recomputes every size-dependent part of the form in one pass. Order matters: panel1 must
        /// get its bounds before panel4, panel6, the price labels and groupBox1 are placed from it,
        /// and the bitmaps must be recreated at the new sizes before drawMain paints into them. The
        /// two try blocks are separate, so a failure reading the same-time value does not stop the
        /// layout.
        /// </summary>
        private void setSize()
        {
            #region Catch
            try
            {
                // Takes the value that lies DAYSHIFT*NEXT entries before the end of the flat data. If
                // that index is out of range, the empty catch leaves the previous value in place.
                currentData_NOW_DATE_FOR_SAME_TIME = this.currentData[this.currentData.Length - FormNew950212.DAYSHIFT * NEXT];
            }
            catch (System.Exception exp)
            { }
            #endregion
            #region Catch
            // Any exception from here on jumps to the catch at the end and skips every later step,
            // including the redraw and any buffer not yet replaced.
            try
            {
                // For user names containing user_comnpany_check the status text is blanked;
                // statusBar1 shows pubString near the end of the height branch, so this empties
                // the status bar for those users.
                if (userName.Contains(FormNew950212.user_comnpany_check))
                {
                    pubString = "";
                }
                // groupBox16 is placed from groupBox1's Y as it stands now, which is its position
                // from the previous layout, because groupBox1 itself is moved further down.
                if (menuItem434.Visible && this.menuItem440.Checked)
                {
                    this.groupBox16.SetBounds(panel1.Bounds.X + 35, groupBox1.Bounds.Y + 10, groupBox16.Width, groupBox16.Height);
                }
                // The band arrays are rebuilt before drawMain runs below, so the redraw reads
                // values that match the current data.
                if (FormNew950212.IF_CAN_DRAW_HIGH_LOW)
                {
                    compute_currentdata_HIGH_LOW_price();
                }
                if (FormNew950212.IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE)
                {
                    compute_currentdata_HIGH_LOW_price_for_RED_GREEN_LINE();
                }
                // ifFirstPlaySound is set when any of these three menu items is checked; nothing
                // in this method clears it.
                if (this.menuItem82.Checked || this.menuItem354.Checked || this.menuItem355.Checked)
                {
                    ifFirstPlaySound = true;
                }
                // Layout runs only for a form taller than 200 pixels. canMouseMove stays false
                // while controls are being moved. Only the assignment after this block and the
                // catch turn it back on. The early returns below come before it is cleared, so
                // they leave it on.
                if (this.Size.Height > 200)
                {
                    loadPer();
                    // Width left for the browser and chart panes: the form width minus a 50-pixel
                    // margin and the right-hand groupBox3. Example: a 1200-wide form with a
                    // 250-wide groupBox3 leaves 900.
                    int tempScreenWidth = this.Width - 50 - groupBox3.Width;
                    // Height left after the status bar and panel4; each chart mode below
                    // overwrites it with its own fixed offset.
                    int tempScreenHeight = this.Height - statusBar1.Height - panel4.Height;
                    // A zero or negative width, or a height of 100 or less, abandons the call, so
                    // nothing after this runs: not the focus, the dateTimePicker placement, the
                    // PANEL1 sizes or show_3_gate_price at the end.
                    if (tempScreenWidth <= 0)
                    {
                        return;
                    }
                    if (tempScreenHeight <= 100)
                    {
                        return;
                    }
                    canMouseMove = false;
                    this.panel2.BackColor = Color.White;
                    this.panel3.BackColor = Color.White;
                    this.panel5.BackColor = Color.White;
                    // discuzWindowSIZE is the fraction of the free width given to webBrowser1,
                    // with the chart panels taking the rest. Example: 900 free pixels at 0.3 give
                    // the browser 270 and put panel1 at X 290 with width 630. At 0 the browser
                    // keeps its old bounds and is hidden further down.
                    if (discuzWindowSIZE != 0)
                    {
                        // The browser's height is the form height minus nine status-bar heights,
                        // independent of tempScreenHeight.
                        this.webBrowser1.SetBounds(3, toolBar1.Height + this.label9.Height + 9, (int)((tempScreenWidth) * discuzWindowSIZE), this.Height - statusBar1.Height * 9);
                        // Buttons 1 to 5 sit in a row along the browser's top edge, each starting
                        // where the previous one ends; all take button1's height.
                        this.button1.SetBounds(webBrowser1.Bounds.X, webBrowser1.Bounds.Y, button1.Width, button1.Height);
                        this.button2.SetBounds(webBrowser1.Bounds.X + button1.Width, webBrowser1.Bounds.Y, button1.Width, button1.Height);
                        this.button3.SetBounds(webBrowser1.Bounds.X + button1.Width + button2.Width, webBrowser1.Bounds.Y, button1.Width, button1.Height);
                        this.button4.SetBounds(webBrowser1.Bounds.X + button1.Width + button2.Width + button3.Width, webBrowser1.Bounds.Y, button1.Width, button1.Height);
                        this.button5.SetBounds(webBrowser1.Bounds.X + button1.Width + button2.Width + button3.Width + button4.Width, webBrowser1.Bounds.Y, button5.Width, button1.Height);
                        // button6 is anchored in the browser's bottom-right corner and button7
                        // directly above it; the remaining buttons stack upward from there.
                        this.button6.SetBounds(webBrowser1.Bounds.X + webBrowser1.Width - button6.Width, webBrowser1.Bounds.Y + webBrowser1.Height - button6.Height, button6.Width, button6.Height);
                        this.button7.SetBounds(button6.Bounds.X, button6.Bounds.Y - button6.Height, button6.Width, button6.Height);

                        // Stack cursor: one column at button6's X, starting a button height plus a
                        // quarter above button7's top. Example: button7 at Y 500 and 24 high gives
                        // 500 - 24 - 6 = 470.
                        var button6_x = button6.Bounds.X;
                        var button7_y = button7.Bounds.Y - button7.Height - button7.Height / 4;

                        // button9, button8 and button10 stack upward in that order, each one
                        // button7 height higher, then a quarter-height gap is left before the next
                        // group.
                        if (this.menuItem389.Visible)
                        {
                            this.button9.SetBounds(button6_x, button7_y, button7.Width, button7.Height);
                            button7_y -= button7.Height;
                            this.button8.SetBounds(button6_x, button7_y, button9.Width, button9.Height);
                            button7_y -= button7.Height;
                            this.button10.SetBounds(button6_x, button7_y, button8.Width, button8.Height);
                            button7_y = button7_y - button7.Height - button7.Height / 4;
                        }

                        // button12 to button14 stack the same way above the first group, or start
                        // directly at the cursor when menuItem389 is hidden.
                        if (this.menuItem434.Visible)
                        {
                            this.button12.SetBounds(button6_x, button7_y, button7.Width, button7.Height);
                            button7_y -= button7.Height;
                            this.button13.SetBounds(button6_x, button7_y, button9.Width, button9.Height);
                            button7_y -= button7.Height;
                            this.button14.SetBounds(button6_x, button7_y, button8.Width, button8.Height);
                            button7_y = button7_y - button7.Height - button7.Height / 4;
                        }
                        // button11 goes on top of whichever stacks exist; with neither menu item
                        // visible it keeps its old bounds.
                        if (this.menuItem389.Visible || this.menuItem434.Visible)
                        {
                            this.button11.SetBounds(button6_x, button7_y, button10.Width, button10.Height);
                        }
                        // button6 and button7 are hidden here for these users, but the visibility
                        // blocks below set them visible again when CHAT_IF_OPEN is true and
                        // discuzWindowSIZE is not 0.
                        if (userName.Contains(FormNew950212.user_comnpany_check))
                        {
                            this.button6.Visible = false;
                            this.button7.Visible = false;

                        }
                    }
                    // Three chart modes are checked in turn: menuItem34 shows panel1 alone,
                    // menuItem32 splits the height with panel7, menuItem33 with panel7 and panel8.
                    // If none is checked, panel1 keeps its previous bounds and tempScreenHeight
                    // keeps the value computed above.
                    if (this.menuItem34.Checked)
                    {
                        tempScreenHeight = this.Height - statusBar1.Height - 205;
                        // In single-pane mode panel1 fills the whole reduced height, and panel4
                        // with label59 is always shown.
                        panel1.SetBounds(20 + (int)(tempScreenWidth * discuzWindowSIZE), toolBar1.Height + this.label9.Height + 9, (int)((tempScreenWidth) * (1 - discuzWindowSIZE)), tempScreenHeight);
                        this.panel8.Visible = false;
                        this.panel7.Visible = false;
                        this.panel4.Visible = true;
                        this.label59.Visible = true;
                    }
                    else if (this.menuItem32.Checked)
                    {
                        tempScreenHeight = this.Height - statusBar1.Height - 145;
                        panel8.Visible = false;
                        this.panel7.Visible = true;
                        // Each pane gets an equal share of the height, and AMOUNT_IF_SHOW adds
                        // shares. Example: tempScreenHeight 600 and AMOUNT_IF_SHOW 1 give 600 / 3
                        // = 200 pixels each, with panel7 starting 10 pixels below panel1's bottom.
                        // Integer division drops the remainder.
                        panel1.SetBounds(20 + (int)(tempScreenWidth * discuzWindowSIZE), toolBar1.Height + this.label9.Height + 9, (int)((tempScreenWidth) * (1 - discuzWindowSIZE)), (tempScreenHeight / (2 + AMOUNT_IF_SHOW)));
                        panel7.SetBounds(20 + (int)(tempScreenWidth * discuzWindowSIZE), toolBar1.Height + this.label9.Height + 9 + (tempScreenHeight / (2 + AMOUNT_IF_SHOW)) + 10, (int)((tempScreenWidth) * (1 - discuzWindowSIZE)), (tempScreenHeight / (2 + AMOUNT_IF_SHOW)));
                        // menuItem154 decides whether panel4 and label59 appear in the multi-pane
                        // modes.
                        if (this.menuItem154.Checked)
                        {
                            this.panel4.Visible = true;
                            this.label59.Visible = true;
                        }
                        else
                        {
                            this.panel4.Visible = false;
                            this.label59.Visible = false;
                        }
                    }
                    else if (this.menuItem33.Checked)
                    {
                        tempScreenHeight = this.Height - statusBar1.Height - 145;
                        // Three-pane split: with 600 pixels and AMOUNT_IF_SHOW 1 each pane gets
                        // 150. panel7 starts 5 pixels below panel1, and panel8 starts at 300 + 10,
                        // which is 5 pixels below panel7's bottom.
                        panel1.SetBounds(20 + (int)(tempScreenWidth * discuzWindowSIZE), toolBar1.Height + this.label9.Height + 9, (int)((tempScreenWidth) * (1 - discuzWindowSIZE)), (tempScreenHeight / (3 + AMOUNT_IF_SHOW)));
                        panel7.SetBounds(20 + (int)(tempScreenWidth * discuzWindowSIZE), toolBar1.Height + this.label9.Height + 9 + (tempScreenHeight / (3 + AMOUNT_IF_SHOW)) + 5, (int)((tempScreenWidth) * (1 - discuzWindowSIZE)), (tempScreenHeight / (3 + AMOUNT_IF_SHOW)));
                        panel8.SetBounds(20 + (int)(tempScreenWidth * discuzWindowSIZE), toolBar1.Height + this.label9.Height + 9 + (tempScreenHeight / (3 + AMOUNT_IF_SHOW)) + (tempScreenHeight / (3 + AMOUNT_IF_SHOW)) + 10, (int)((tempScreenWidth) * (1 - discuzWindowSIZE)), (tempScreenHeight / (3 + AMOUNT_IF_SHOW)));
                        this.panel8.Visible = true;
                        this.panel7.Visible = true;
                        if (this.menuItem154.Checked)
                        {
                            this.panel4.Visible = true;
                            this.label59.Visible = true;
                        }
                        else
                        {
                            this.panel4.Visible = false;
                            this.label59.Visible = false;
                        }

                    }
                    // label59 is placed from panel4's Y before panel4 is repositioned below, so it
                    // follows panel4's previous position.
                    label59.SetBounds(panel1.Bounds.X + 5, panel4.Bounds.Y + 10, label59.Width, label59.Height);
                    label59.BringToFront();

                    // Browser and button visibility depends on three cases of discuzWindowSIZE:
                    // exactly 1.0, exactly 0, or anything else. The tests use exact floating-point
                    // equality.
                    if (discuzWindowSIZE == 1.0)
                    {
                        // With CHAT_IF_OPEN, the top-row buttons give way to button6, button7 and
                        // the stacked buttons. Each stack is shown only when the menu item that
                        // positioned it above is visible.
                        if (CHAT_IF_OPEN)
                        {
                            this.button1.Visible = false;
                            this.button2.Visible = false;
                            this.button3.Visible = false;
                            this.button4.Visible = false;
                            this.button5.Visible = false;
                            this.label59.Visible = false;
                            this.button6.Visible = true;
                            this.button6.BringToFront();
                            this.button7.Visible = true;
                            this.button7.BringToFront();
                            // Users whose name contains this literal get the button12 stack and
                            // groupBox16 hidden instead of the stacks shown.
                            if (!userName.Contains("demouser07"))
                            {
                                if (this.menuItem389.Visible)
                                {
                                    this.button8.Visible = true;
                                    this.button9.Visible = true;
                                    this.button10.Visible = true;
                                    this.button8.BringToFront();
                                    this.button9.BringToFront();
                                    this.button10.BringToFront();
                                }
                                if (this.menuItem434.Visible)
                                {
                                    this.button12.Visible = true;
                                    this.button13.Visible = true;
                                    this.button14.Visible = true;
                                    this.button12.BringToFront();
                                    this.button13.BringToFront();
                                    this.button14.BringToFront();
                                }
                                if (this.menuItem389.Visible || this.menuItem434.Visible)
                                {
                                    this.button11.Visible = true;
                                    this.button11.BringToFront();
                                }

                            }
                            else
                            {
                                this.button12.Visible = false;
                                this.button13.Visible = false;
                                this.button14.Visible = false;
                                this.groupBox16.Visible = false;
                                // PerformClick raises menuItem441's Click event, so its handler
                                // runs here whenever the item is checked.
                                if (this.menuItem441.Checked)
                                {
                                    this.menuItem441.PerformClick();
                                }
                            }
                        }
                        else
                        {
                            // With the chat closed, buttons 1 to 5 are shown and brought to the
                            // front; this branch leaves buttons 12 to 14 as they were.
                            this.label59.Visible = false;
                            this.button1.Visible = true;
                            this.button2.Visible = true;
                            this.button3.Visible = true;
                            this.button4.Visible = true;
                            this.button5.Visible = true;
                            this.button6.Visible = false;
                            this.button7.Visible = false;
                            this.button8.Visible = false;
                            this.button9.Visible = false;
                            this.button10.Visible = false;
                            this.button11.Visible = false;

                            this.button1.BringToFront();
                            this.button2.BringToFront();
                            this.button3.BringToFront();
                            this.button4.BringToFront();
                            this.button5.BringToFront();
                        }
                        //设置是否可见
                        this.webBrowser1.Visible = true;
                    }
                    else if (discuzWindowSIZE == 0)
                    {
                        // At 0 the browser and all fourteen buttons are hidden, while label59
                        // keeps the visibility set by the chart mode above.
                        this.webBrowser1.Visible = false;
                        this.button1.Visible = false;
                        this.button2.Visible = false;
                        this.button3.Visible = false;
                        this.button4.Visible = false;
                        this.button5.Visible = false;
                        this.button6.Visible = false;
                        this.button7.Visible = false;
                        this.button8.Visible = false;
                        this.button9.Visible = false;
                        this.button10.Visible = false;
                        this.button11.Visible = false;
                        this.button12.Visible = false;
                        this.button13.Visible = false;
                        this.button14.Visible = false;
                    }

                    else
                    {
                        // The partial-width case repeats the 1.0 case with three differences:
                        // label59 is left unchanged, there is no branch for the literal user name,
                        // and the closed-chat branch hides only button6 and button7, leaving
                        // buttons 8 to 14 as they were.
                        if (CHAT_IF_OPEN)
                        {
                            this.button1.Visible = false;
                            this.button2.Visible = false;
                            this.button3.Visible = false;
                            this.button4.Visible = false;
                            this.button5.Visible = false;
                            this.button6.Visible = true;
                            this.button6.BringToFront();
                            this.button7.Visible = true;
                            this.button7.BringToFront();
                            if (!userName.Contains("demouser07"))
                            {
                                if (this.menuItem389.Visible)
                                {
                                    this.button8.Visible = true;
                                    this.button9.Visible = true;
                                    this.button10.Visible = true;
                                    this.button8.BringToFront();
                                    this.button9.BringToFront();
                                    this.button10.BringToFront();
                                }
                                if (this.menuItem434.Visible)
                                {
                                    this.button12.Visible = true;
                                    this.button13.Visible = true;
                                    this.button14.Visible = true;
                                    this.button12.BringToFront();
                                    this.button13.BringToFront();
                                    this.button14.BringToFront();
                                }
                                if (this.menuItem389.Visible || this.menuItem434.Visible)
                                {
                                    this.button11.Visible = true;
                                    this.button11.BringToFront();
                                }
                            }
                        }
                        else
                        {
                            this.button1.Visible = true;
                            this.button2.Visible = true;
                            this.button3.Visible = true;
                            this.button4.Visible = true;
                            this.button5.Visible = true;
                            this.button6.Visible = false;
                            this.button7.Visible = false;
                            this.button1.BringToFront();
                            this.button2.BringToFront();
                            this.button3.BringToFront();
                            this.button4.BringToFront();
                            this.button5.BringToFront();
                        }
                        //设置是否可见
                        this.webBrowser1.Visible = true;
                    }

                    // When menuItem79 is checked, panel6's height is taken off panel4 a second
                    // time, on top of the panel6.Height already subtracted in the multi-pane
                    // formulas.
                    int moveToPanel6Height = 0;
                    if (menuItem79.Checked)
                    {
                        moveToPanel6Height = panel6.Height;
                    }
                    else
                    {
                        moveToPanel6Height = 0;
                    }
                    if (this.menuItem32.Checked)
                    {
                        // panel4 gets whatever height is left under the last chart pane. Example:
                        // form 900, status bar 22, toolbar 40, panel1 and panel7 200 each, panel6
                        // 30 with menuItem79 checked: 900 - 22 - 40 - 105 - 200 - 200 - 30 - 30 =
                        // 273.
                        this.panel4.SetBounds(panel7.Bounds.X, panel7.Bounds.Y + panel7.Height, panel1.Width, this.Height - statusBar1.Height - toolBar1.Height - 105 - panel1.Height - panel7.Height - panel6.Height - moveToPanel6Height);
                    }
                    else if (this.menuItem33.Checked)
                    {
                        this.panel4.SetBounds(panel8.Bounds.X, panel8.Bounds.Y + panel8.Height, panel1.Width, this.Height - statusBar1.Height - toolBar1.Height - 105 - panel1.Height - panel7.Height - panel8.Height - panel6.Height - moveToPanel6Height);
                    }
                    else
                    {
                        // In single-pane mode panel4 starts at toolbar + label9 + 8 +
                        // panel1.Height, one pixel above panel1's bottom edge. Here panel6.Height
                        // is subtracted only through moveToPanel6Height.
                        this.panel4.SetBounds(panel1.Bounds.X, toolBar1.Height + this.label9.Height + 8 + panel1.Height, panel1.Width, this.Height - statusBar1.Height - toolBar1.Height - 105 - panel1.Height - moveToPanel6Height);
                    }
                    // A non-positive remainder is replaced with 200 before panel6 is placed below
                    // panel4 and before backImgAmount is created, so that Bitmap gets a positive
                    // height.
                    if (this.panel4.Height <= 0)
                    {
                        panel4.Height = 200;
                    }
                    // panel6 sits directly beneath panel4 and shares panel1's X and width.
                    panel6.SetBounds(panel1.Bounds.X, this.panel4.Bounds.Y + this.panel4.Height, panel1.Width, panel6.Height);
                    // panelHeight and panelWidth are refreshed before resetCoordinate and the
                    // bitmap allocations that follow.
                    panelHeight = panel1.Height;
                    panelWidth = panel1.Width;
                    resetCoordinate();
                    // The three chart back buffers are created at panel1's size on every call,
                    // each with a Graphics object for later drawing. A zero panel1 width or height
                    // makes the Bitmap constructor throw, which sends control to the catch before
                    // drawMain.
                    backImg_powerKLine = new Bitmap(panelWidth, panelHeight);
                    backImg_KLine = new Bitmap(panelWidth, panelHeight);
                    backImg_redAndGreenKline = new Bitmap(panelWidth, panelHeight);

                    // panel4's buffer depends on the 200-pixel fallback above; panel6's uses
                    // panel6's own height, which this method does not change.
                    backImgAmount = new Bitmap(panel4.Width, panel4.Height);
                    backImgMonth = new Bitmap(panel6.Width, panel6.Height);
                    g_backImg_powerKLine = Graphics.FromImage(backImg_powerKLine);
                    g_backImg_KLine = Graphics.FromImage(backImg_KLine);
                    g_backImg_redAndGreenKline = Graphics.FromImage(backImg_redAndGreenKline);
                    gAmount = Graphics.FromImage(backImgAmount);
                    gMonth = Graphics.FromImage(backImgMonth);

                    #region STOP LOSS STORP PROFID
                    // Two triangle markers are drawn into bitmaps the size of label61 and label62
                    // and then set as the labels' images.
                    Bitmap macd_b1 = new Bitmap(label61.Width, label61.Height);
                    Bitmap macd_s1 = new Bitmap(label62.Width, label62.Height);
                    Graphics gmacd_b1 = Graphics.FromImage(macd_b1);
                    Graphics gmacd_s1 = Graphics.FromImage(macd_s1);
                    // Upward triangle: apex at the top centre, base along the bottom row. The -1
                    // keeps the corners on the last pixel inside the bitmap.
                    Point[] ppoints = new Point[3];
                    ppoints[0].X = (macd_b1.Width / 2);
                    ppoints[0].Y = 0;
                    ppoints[1].X = 0;
                    ppoints[1].Y = macd_b1.Height - 1;
                    ppoints[2].X = macd_b1.Width - 1;
                    ppoints[2].Y = macd_b1.Height - 1;
                    // A gradient brush with the same colour at both ends paints a solid fill.
                    System.Drawing.Drawing2D.LinearGradientBrush b2 = new System.Drawing.Drawing2D.LinearGradientBrush(ppoints[0], ppoints[1], Color.Yellow, Color.Yellow);
                    gmacd_b1.FillPolygon(b2, ppoints);
                    b2.Dispose();
                    // The label's previous image is disposed before the new one is assigned, so
                    // repeated layouts release the old marker bitmaps.
                    if (this.label61.Image != null) this.label61.Image.Dispose();
                    this.label61.Image = macd_b1;

                    // Downward triangle for label62: base along the top row, apex at the bottom
                    // centre, filled white.
                    ppoints = new Point[3];
                    ppoints[0].X = 0;
                    ppoints[0].Y = 0;
                    ppoints[1].X = macd_s1.Width - 1;
                    ppoints[1].Y = 0;
                    ppoints[2].X = (macd_s1.Width / 2);
                    ppoints[2].Y = macd_s1.Height - 1;
                    b2 = new System.Drawing.Drawing2D.LinearGradientBrush(ppoints[0], ppoints[1], Color.White, Color.White);
                    gmacd_s1.FillPolygon(b2, ppoints);
                    b2.Dispose();
                    // Both Graphics objects are disposed once drawing is done; the bitmaps stay
                    // with the labels.
                    gmacd_b1.Dispose();
                    gmacd_s1.Dispose();
                    if (this.label62.Image != null) this.label62.Image.Dispose();
                    this.label62.Image = macd_s1;
                    #endregion

                    // label205 to label213 are hidden on every layout that reaches this point.
                    label206.Visible = false;
                    label207.Visible = false;
                    label208.Visible = false;
                    label205.Visible = false;
                    label209.Visible = false;
                    label210.Visible = false;
                    label211.Visible = false;
                    label212.Visible = false;
                    label213.Visible = false;
                    // The price scale labels sit on panel1's left edge, centred by half of
                    // label13's width, and all use label13's size. With CHECK_PREDICT_MY the pane
                    // gets seven labels at sixths instead of four at thirds. Example: panel1 at Y
                    // 100 and 300 high puts label177 at 100 - 10 + 50 = 140 and label16 at 100 -
                    // 18 + 300 = 382.
                    if (CHECK_PREDICT_MY)
                    {
                        int yy = 6;
                        label13.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y + 3, label13.Width, label13.Height);
                        label177.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / yy * 1, label13.Width, label13.Height);
                        label14.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / yy * 2, label13.Width, label13.Height);
                        label178.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / yy * 3, label13.Width, label13.Height);
                        label15.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / yy * 4, label13.Width, label13.Height);
                        label179.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / yy * 5, label13.Width, label13.Height);
                        label16.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 3 - 15 + panel1.Height, label13.Width, label13.Height);
                        label177.Show();
                        label178.Show();
                        label179.Show();
                    }
                    else
                    {
                        // Thirds: for a 300-high panel1 at Y 100, label14 lands at 190 and label15
                        // at 290. panel1.Height / 3 * 2 divides first, so a height of 301 gives
                        // 200, not 200.67.
                        label13.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y + 3, label13.Width, label13.Height);
                        label14.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / 3, label13.Width, label13.Height);
                        label15.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 10 + panel1.Height / 3 * 2, label13.Width, label13.Height);
                        label16.SetBounds(panel1.Bounds.X - label13.Width / 2 + 3, panel1.Bounds.Y - 3 - 15 + panel1.Height, label13.Width, label13.Height);
                    }
                    // All labels for panel7 and panel8 are hidden first, so only the mode below
                    // decides which ones reappear.
                    label6.Hide();
                    label5.Hide();
                    label4.Hide();
                    label3.Hide();
                    label11.Hide();
                    label10.Hide();
                    label8.Hide();
                    label7.Hide();
                    if (this.menuItem32.Checked)
                    {
                        if (CHECK_PREDICT_MY)
                        {
                            int yy = 6;
                            // panel7's labels are spaced by panel1.Height; in this mode both panes
                            // were given the same height above.
                            label6.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y + 3, label13.Width, label13.Height);
                            label180.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / yy * 1, label13.Width, label13.Height);
                            label5.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / yy * 2, label13.Width, label13.Height);
                            label181.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / yy * 3, label13.Width, label13.Height);
                            label4.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / yy * 4, label13.Width, label13.Height);
                            label182.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / yy * 5, label13.Width, label13.Height);
                            label3.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 3 - 15 + panel1.Height, label13.Width, label13.Height);
                            label180.Show();
                            label181.Show();
                            label182.Show();
                        }
                        else
                        {
                            label6.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y + 3, label13.Width, label13.Height);
                            label5.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / 3, label13.Width, label13.Height);
                            label4.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / 3 * 2, label13.Width, label13.Height);
                            label3.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 3 - 15 + panel1.Height, label13.Width, label13.Height);
                        }

                        label6.Show();
                        label5.Show();
                        label4.Show();
                        label3.Show();
                        label11.Hide();
                        label10.Hide();
                        label8.Hide();
                        label7.Hide();
                    }
                    else if (this.menuItem33.Checked)
                    {
                        // Three-pane mode always uses thirds for panel7 and panel8, whatever
                        // CHECK_PREDICT_MY is.
                        label6.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y + 3, label13.Width, label13.Height);
                        label5.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / 3, label13.Width, label13.Height);
                        label4.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 10 + panel1.Height / 3 * 2, label13.Width, label13.Height);
                        label3.SetBounds(panel7.Bounds.X - label13.Width / 2 + 3, panel7.Bounds.Y - 3 - 15 + panel1.Height, label13.Width, label13.Height);
                        label11.SetBounds(panel8.Bounds.X - label13.Width / 2 + 3, panel8.Bounds.Y + 3, label13.Width, label13.Height);
                        label10.SetBounds(panel8.Bounds.X - label13.Width / 2 + 3, panel8.Bounds.Y - 10 + panel1.Height / 3, label13.Width, label13.Height);
                        label8.SetBounds(panel8.Bounds.X - label13.Width / 2 + 3, panel8.Bounds.Y - 10 + panel1.Height / 3 * 2, label13.Width, label13.Height);
                        label7.SetBounds(panel8.Bounds.X - label13.Width / 2 + 3, panel8.Bounds.Y - 3 - 15 + panel1.Height, label13.Width, label13.Height);
                        label6.Show();
                        label5.Show();
                        label4.Show();
                        label3.Show(); 
                        label11.Show();
                        label10.Show();
                        label8.Show();
                        label7.Show();

                    }
                    // label58 is filled only when empty, so a date already shown there survives
                    // later layouts.
                    if (this.label58.Text.Equals(""))
                    {
                        //看牌测试的途径过来的 作特别处理
                        if (noCheckUserName_login)
                        {
                            // Built from the local clock as year/month/day without zero padding.
                            this.label58.Text = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day;
                        }
                        else
                        {
                            this.label58.Text = getNowDate();
                        }
                    }
                    // groupBox1 sits 5 pixels to the right of panel1. Its Y comes from label58's
                    // position before label58 is moved a few lines below, so it follows the
                    // previous layout.
                    this.groupBox1.SetBounds(panel1.Bounds.X + panel1.Width + 5, label58.Bounds.Y + label17.Height, groupBox1.Width, groupBox1.Height);
                    set_right_panel_recommand_UP_DOWM();
                    set_right_panel_recommand_UP_DOWM_1min_to_4MIN();
                    // The header labels line up on groupBox1's left edge: label17 level with
                    // panel1's top, label58 under it, and label183 to the right of label17.
                    label17.SetBounds(groupBox1.Bounds.X, panel1.Bounds.Y, label17.Width, label17.Height);
                    label58.SetBounds(groupBox1.Bounds.X, panel1.Bounds.Y + label17.Height, label58.Width, label58.Height);
                    label183.SetBounds(label17.Bounds.X + label17.Width, label17.Bounds.Y, label183.Width, label183.Height);
                    // mouseEnable shows or hides panels 2, 3, 5 and 9 to 12 and label12 as one
                    // set.
                    if (!mouseEnable)
                    {
                        this.panel2.Hide();
                        this.panel3.Hide();
                        this.panel5.Hide();
                        this.panel9.Hide();
                        this.panel10.Hide();
                        this.panel11.Hide();
                        this.panel12.Hide();
                        this.label12.Hide();
                    }
                    else
                    {
                        this.panel2.Show();
                        this.panel3.Show();
                        this.panel5.Show();
                        this.panel9.Show();
                        this.panel10.Show();
                        this.panel11.Show();
                        this.panel12.Show();
                        this.label12.Show();
                    }
                    if (!mouseEnable)
                    {
                        // With the mouse off, the price text is set for panel1's bottom-right
                        // pixel.
                        setPriceText(panel1.Width - 1, panel1.Height - 1);
                    }

                    // Drawing happens only after all panels and buffers have their new sizes.
                    this.drawMain();
                    showRecommend();

                    // groupBox5 appears only when both flags are true, and it is placed relative
                    // to groupBox1's updated position.
                    if (if_SHOW_1min_red_and_green && MIN1_DATA)
                    {
                        this.groupBox5.SetBounds(panel1.Bounds.X + 35, groupBox1.Bounds.Y + 5, groupBox5.Width, groupBox5.Height);
                        this.groupBox5.Visible = true;
                    }
                    else
                    {
                        this.groupBox5.Visible = false;
                    }
                    // groupBox6 to groupBox9 form a 2x2 grid 35 pixels in from panel1, pushed
                    // below groupBox5 when it is visible. Example: groupBox1 at Y 100 and a
                    // visible 60-high groupBox5 start the grid at 170.
                    if (if_SHOW_3_gate_price)
                    {
                        int moveToGroupBox5Height = 0;
                        if (groupBox5.Visible)
                        {
                            moveToGroupBox5Height = groupBox5.Height;
                        }
                        this.groupBox6.SetBounds(panel1.Bounds.X + 35, groupBox1.Bounds.Y + moveToGroupBox5Height + 10, groupBox6.Width, groupBox6.Height);
                        this.groupBox7.SetBounds(panel1.Bounds.X + 35 + this.groupBox6.Width + 5, groupBox6.Bounds.Y, groupBox7.Width, groupBox7.Height);
                        this.groupBox8.SetBounds(panel1.Bounds.X + 35, groupBox7.Bounds.Y + this.groupBox7.Height + 5, groupBox8.Width, groupBox8.Height);
                        this.groupBox9.SetBounds(panel1.Bounds.X + 35 + this.groupBox8.Width + 5, groupBox8.Bounds.Y, groupBox9.Width, groupBox9.Height);
                        this.groupBox6.Visible = true;
                        this.groupBox7.Visible = true;
                        this.groupBox8.Visible = true;
                        this.groupBox9.Visible = true;
                    }
                    else
                    {
                        this.groupBox6.Visible = false;
                        this.groupBox7.Visible = false;
                        this.groupBox8.Visible = false;
                        this.groupBox9.Visible = false;
                    }
                    // The six boxes go to the right of the grid, or to the right of groupBox5 when
                    // only it is shown. With neither shown they fall back to an absolute Y of
                    // groupBox5.Height + 20, which is not tied to groupBox1.
                    if (if_SHOW_similar_to_predict_tommorrow)
                    {
                        int xx = 0;
                        int yy = 0;
                        if (groupBox5.Visible && if_SHOW_3_gate_price)
                        {
                            xx = groupBox7.Bounds.X + groupBox7.Width + 22;
                            yy = groupBox7.Bounds.Y;
                        }
                        else if (groupBox5.Visible)
                        {
                            xx = groupBox5.Bounds.X + groupBox5.Width + 15;
                            yy = groupBox5.Bounds.Y;
                        }
                        else if (if_SHOW_3_gate_price)
                        {
                            xx = groupBox7.Bounds.X + groupBox7.Width + 22;
                            yy = groupBox7.Bounds.Y;
                        }
                        else
                        {
                            xx = this.panel1.Bounds.X + 35;
                            yy = groupBox5.Height + 20;
                        }

                        // groupBox13 to groupBox15 form the left column and take the sizes of
                        // groupBox10, 11 and 12 respectively; groupBox10 to 12 sit beside them, 5
                        // pixels apart.
                        this.groupBox13.SetBounds(xx, yy, groupBox10.Width, groupBox10.Height);
                        this.groupBox14.SetBounds(groupBox13.Bounds.X, groupBox13.Bounds.Y + this.groupBox13.Height + 5, groupBox11.Width, groupBox11.Height);
                        this.groupBox15.SetBounds(groupBox14.Bounds.X, groupBox14.Bounds.Y + this.groupBox14.Height + 5, groupBox12.Width, groupBox12.Height);
                        this.groupBox10.SetBounds(groupBox13.Bounds.X + this.groupBox13.Width + 5, groupBox13.Bounds.Y, groupBox10.Width, groupBox10.Height);
                        this.groupBox11.SetBounds(groupBox14.Bounds.X + this.groupBox14.Width + 5, groupBox14.Bounds.Y, groupBox11.Width, groupBox11.Height);
                        this.groupBox12.SetBounds(groupBox15.Bounds.X + this.groupBox15.Width + 5, groupBox15.Bounds.Y, groupBox12.Width, groupBox12.Height);
                        this.groupBox10.Visible = true;
                        this.groupBox11.Visible = true;
                        this.groupBox12.Visible = true;
                        this.groupBox13.Visible = true;
                        this.groupBox14.Visible = true;
                        this.groupBox15.Visible = true;
                    }
                    else
                    {
                        this.groupBox10.Visible = false;
                        this.groupBox11.Visible = false;
                        this.groupBox12.Visible = false;
                        this.groupBox13.Visible = false;
                        this.groupBox14.Visible = false;
                        this.groupBox15.Visible = false;
                    }
                    // The status bar shows pubString, which is blank for the users matched at the
                    // start.
                    statusBar1.Text = pubString;

                }
                // These steps run even when the form is 200 pixels high or less, but not after an
                // early return or an exception.
                this.textBox1.Focus();


                // dateTimePicker1 is placed 100 pixels in from and 5 pixels below panel1's
                // top-left corner.
                this.dateTimePicker1.SetBounds(panel1.Location.X + 100, panel1.Location.Y + 5, dateTimePicker1.Width, dateTimePicker1.Height);
                canMouseMove = true;
                // PANEL1_WIDTH and PANEL1_HEIGHT record panel1's size after layout, or its
                // unchanged size when the height branch was skipped.
                PANEL1_WIDTH = panel1.Width;
                PANEL1_HEIGHT = panel1.Height;

                // show_3_gate_price and compute_similar_tomorrw run only after the PANEL1 sizes
                // are stored.
                show_3_gate_price();
                compute_similar_tomorrw();
            }
            #endregion
            #region Catch
            catch (System.Exception exp)
            {
                // Mouse handling is turned back on after any failure. The remaining layout and
                // drawing steps are skipped, and the buffers keep whatever was last assigned.
                canMouseMove = true;
            }
            #endregion
        }
        /// <summary>
        /// Builds stepped low and high lines from the SAR, one value per bar in each array. The
        /// first pass tracks the lowest low while the close stays under the SAR and restarts at the
        /// bar's own low whenever the close drops back under it; while the close is at or above the
        /// SAR, the last low is carried forward. The second pass does the same for highs above the
        /// SAR.
        /// </summary>
        private void compute_currentdata_HIGH_LOW_price_for_RED_GREEN_LINE()
        {
            #region Catch
            try
            {
                int yLength = this.y.Length;
                // The arrays hold one entry per bar, with NEXT values per bar in currentData.
                // currentData_SAR needs at least that many entries; otherwise the catch leaves the
                // arrays filled only up to the failing bar.
                currentdata_HIGH_FOR_RED_GREEN_LINE = new long[currentData.Length / NEXT];
                currentdata_LOW_FOR_RED_GREEN_LINE = new long[currentData.Length / NEXT];
                // The running values start from bar 0's LOW and HIGH fields, and the state starts
                // at 1.
                long runLow = currentData[LOW];
                long runHigh = currentData[HIGH];
                int y2_up_or_down = 1;
                for (int i = 0; i < currentdata_HIGH_FOR_RED_GREEN_LINE.Length; i++)
                {
                    // Trace: lows of 10 then 8 with closes under the SAR give 10, 8. A close above
                    // the SAR then carries 8 and sets state 2, and the next close under the SAR
                    // restarts the line at that bar's own low, say 9.
                    if (currentData[i * NEXT + CLOSE] < currentData_SAR[i])
                    {
                        if (y2_up_or_down == 1)//向下趋势
                        {

                            if (currentData[i * NEXT + LOW] < runLow)
                            {
                                runLow = currentData[i * NEXT + LOW];
                                currentdata_LOW_FOR_RED_GREEN_LINE[i] = runLow;
                            }
                            else
                            {
                                currentdata_LOW_FOR_RED_GREEN_LINE[i] = runLow;
                            }
                        }
                        else if (y2_up_or_down == 2)
                        {
                            y2_up_or_down = 1;
                            runLow = currentData[i * NEXT + LOW];
                            currentdata_LOW_FOR_RED_GREEN_LINE[i] = runLow;

                        }
                    }
                    else
                    {
                        // A close equal to the SAR counts as not below it here.
                        currentdata_LOW_FOR_RED_GREEN_LINE[i] = runLow;
                        y2_up_or_down = 2;
                    }
                }
                // y2_up_or_down is not reset between the passes, so the second pass starts in
                // whatever state the first one ended.
                for (int i = 0; i < currentdata_HIGH_FOR_RED_GREEN_LINE.Length; i++)
                {
                    // A close strictly above the SAR extends the running high, or, coming from
                    // state 1, restarts it at this bar's high. A close at or below the SAR carries
                    // the last high and sets state 1.
                    if (currentData[i * NEXT + CLOSE] > currentData_SAR[i])
                    {
                        if (y2_up_or_down == 2)//向上趋势
                        {
                            if (currentData[i * NEXT + HIGH] > runHigh)
                            {
                                runHigh = currentData[i * NEXT + HIGH];
                                currentdata_HIGH_FOR_RED_GREEN_LINE[i] = runHigh;
                            }
                            else
                            {
                                currentdata_HIGH_FOR_RED_GREEN_LINE[i] = runHigh;
                            }
                        }
                        else if (y2_up_or_down == 1)
                        {
                            y2_up_or_down = 2;
                            runHigh = currentData[i * NEXT + HIGH];
                            currentdata_HIGH_FOR_RED_GREEN_LINE[i] = runHigh;
                        }
                    }
                    else
                    {
                        currentdata_HIGH_FOR_RED_GREEN_LINE[i] = runHigh;
                        y2_up_or_down = 1;
                    }
                }
            }
            #endregion
            #region Catch
            catch (System.Exception exp)
            {
            }
            #endregion
        }
        /// <summary>
        /// Builds a band from the fast and slow averages, then flattens it into steps with the two
        /// modify methods, which must run after the raw arrays are filled.
        /// </summary>
        private void compute_currentdata_HIGH_LOW_price()
        {
            #region Catch
            try
            {
                int yLength = this.y.Length;
                currentdata_HIGH = new long[currentData.Length / NEXT];
                currentdata_LOW = new long[currentData.Length / NEXT];
                for (int i = 0; i < currentdata_HIGH.Length; i++)
                {
                    // The slow average forms one edge, and the fast average mirrored away from it
                    // forms the other. Example: fast 105 and slow 100 give LOW 100 and HIGH 110;
                    // fast 95 and slow 100 give HIGH 100 and LOW 90. Equal averages give a
                    // zero-width band.
                    if (currentDataNDayAvgFast[i] >= currentDataNDayAvgSlow[i])
                    {
                        currentdata_LOW[i] = currentDataNDayAvgSlow[i];
                        currentdata_HIGH[i] = currentDataNDayAvgFast[i] + currentDataNDayAvgFast[i] - currentDataNDayAvgSlow[i];
                    }
                    else
                    {
                        currentdata_HIGH[i] = currentDataNDayAvgSlow[i];
                        currentdata_LOW[i] = currentDataNDayAvgFast[i] + currentDataNDayAvgFast[i] - currentDataNDayAvgSlow[i];
                    }
                }
                // Both passes read bar 0 first; an empty currentData makes that read throw, and
                // this catch swallows it.
                compute_currentdata_HIGH_LOW_price_modify();
                compute_currentdata_HIGH_LOW_price_modify1();
            }
            #endregion
            #region Catch
            catch (System.Exception exp)
            {
            }
            #endregion
        }

        /// <summary>
        /// Holds HIGH flat while the spread ratio stays in one bucket. The price is taken from the
        /// bar where the bucket changes and repeated until the next change. The buckets are below
        /// 0.03, from 0.03 up to 0.04, and 0.04 or more.
        /// </summary>
        private void compute_currentdata_HIGH_LOW_price_modify()
        {
            //修改第一个价格和后面的价格一样
            long price = currentdata_HIGH[0];
            // dd starts at bucket 0 with bar 0's price held, so leading bars in the lowest bucket
            // all copy bar 0's HIGH.
            int dd = 0;
            for (int i = 0; i < currentdata_HIGH.Length; i++)
            {
                //第二根线比例
                double hilo = (Math.Abs(currentDataNDayAvgSlow[i] - currentDataNDayAvgFast[i])) / (double)(currentData[i * NEXT + CLOSE] * 100);
                // The ratio is the spread between the averages over one hundred times the close.
                // Example: close 1000 and spread 3500 give 3500 / 100000 = 0.035, bucket 1. A zero
                // close with a zero spread gives NaN, which matches no bucket and keeps the held
                // price; a nonzero spread gives infinity, bucket 2.
                if (hilo < 0.03)
                {
                    if (dd != 0)
                    {
                        price = currentdata_HIGH[i];
                        dd = 0;
                    }
                }
                else if (hilo >= 0.03 && hilo < 0.04)
                {
                    if (dd != 1)
                    {
                        price = currentdata_HIGH[i];
                        dd = 1;
                    }
                }
                else if (hilo >= 0.04)
                {
                    if (dd != 2)
                    {
                        price = currentdata_HIGH[i];
                        dd = 2;
                    }
                }
                // Every bar is overwritten with the held price, including the bar that started the
                // step.
                currentdata_HIGH[i] = price;
            }
        }

        /// <summary>
        /// Same stepping for LOW, but with thresholds ten times smaller, 0.003 and 0.004, so the
        /// LOW steps can change at different bars than the HIGH steps.
        /// </summary>
        private void compute_currentdata_HIGH_LOW_price_modify1()
        {
            //修改第一个价格和后面的价格一样
            long price = currentdata_LOW[0];
            // Starts in bucket 0 with bar 0's LOW held.
            int dd = 0;
            for (int i = 0; i < currentdata_LOW.Length; i++)
            {
                //第二根线比例
                double hilo = (Math.Abs(currentDataNDayAvgSlow[i] - currentDataNDayAvgFast[i])) / (double)(currentData[i * NEXT + CLOSE] * 100);
                // Example: close 1000 and spread 350 give 350 / 100000 = 0.0035, bucket 1.
                if (hilo < 0.003)//0.003
                {
                    if (dd != 0)
                    {
                        price = currentdata_LOW[i];
                        dd = 0;
                    }
                }
                else if (hilo >= 0.003 && hilo < 0.004)//0.003--0.004
                {
                    if (dd != 1)
                    {
                        price = currentdata_LOW[i];
                        dd = 1;
                    }
                }
                else if (hilo >= 0.004)
                {
                    if (dd != 2)
                    {
                        price = currentdata_LOW[i];
                        dd = 2;
                    }
                }
                currentdata_LOW[i] = price;
            }
        }

    }
}
