/*
 * Holds the chart form's menu, mouse and stock-picking handlers. Each menu group (period,
 * five-minute source, layout, main chart, refresh mode) acts as a radio set. A shared helper
 * unchecks every member, checks the clicked one and updates the form's flags. It then either
 * reloads the current stock with renewStock or re-lays out and redraws with setSize. Clicks on the
 * crosshair and readout overlays are converted to the coordinates of the chart beneath them and
 * passed to that chart's handlers. Stock picks from the text box or the three lists all end in
 * user_choose_stock_change_stock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace stockChartUser
{
    public partial class FormNew950212
    {
        #region 週期：日週月、分線
        /// <summary>
        /// 週期單選：27-29 日週月，36-44/73 五分資料合併，70/72/74/75 一分資料合併。
        /// 所選項目的文字成為圖上標題（menuItem26 或 menuItem35），然後重新載入目前股票。
        /// </summary>
        private void choosePeriod(MenuItem clicked, bool min5Data, bool min1Data)
        {
            // Every period item is unchecked here, so a new period item must be added to this
            // array or its check mark will stay on next to the new choice.
            MenuItem[] periodItems = { menuItem27, menuItem28, menuItem29,
                menuItem36, menuItem37, menuItem38, menuItem39, menuItem40, menuItem41, menuItem42, menuItem43, menuItem73, menuItem44,
                menuItem70, menuItem72, menuItem74, menuItem75 };
            foreach (MenuItem item in periodItems)
            {
                item.Checked = false;
            }
            clicked.Checked = true;

            // Flag pairs per handler are: day/week/month false,false; five-minute periods
            // true,false; one-to-four-minute periods true,true. So MIN5_DATA is also set whenever
            // MIN1_DATA is.
            MIN5_DATA = min5Data;
            MIN1_DATA = min1Data;
            // Only one title shows the choice and the other reverts to its default. For example,
            // picking menuItem37 puts its text on menuItem35 and resets menuItem26 to "日週月".
            if (min5Data)
            {
                menuItem35.Text = clicked.Text;
                menuItem26.Text = "日週月";
            }
            else
            {
                menuItem26.Text = clicked.Text;
                menuItem35.Text = "分線";
            }

            // 勾選 menuItem431 時，1~4 分線各自回到上次的捲動位置
            DAYSHIFT = 0;
            // Every other period, and these four minute items while menuItem431 is unchecked, open
            // unshifted at the newest bar.
            if (menuItem431.Checked)
            {
                if (clicked == menuItem70) DAYSHIFT = DAYSHIFT_MIN1_OLD;
                else if (clicked == menuItem72) DAYSHIFT = DAYSHIFT_MIN2_OLD;
                else if (clicked == menuItem74) DAYSHIFT = DAYSHIFT_MIN3_OLD;
                else if (clicked == menuItem75) DAYSHIFT = DAYSHIFT_MIN4_OLD;
            }
            renewStock();
        }

        private void menuItem27_Click(object sender, EventArgs e) { choosePeriod(menuItem27, false, false); }
        private void menuItem28_Click(object sender, EventArgs e) { choosePeriod(menuItem28, false, false); }
        private void menuItem29_Click(object sender, EventArgs e) { choosePeriod(menuItem29, false, false); }

        private void menuItem36_Click(object sender, EventArgs e) { choosePeriod(menuItem36, true, false); }
        private void menuItem37_Click(object sender, EventArgs e) { choosePeriod(menuItem37, true, false); }
        private void menuItem38_Click(object sender, EventArgs e) { choosePeriod(menuItem38, true, false); }
        private void menuItem39_Click(object sender, EventArgs e) { choosePeriod(menuItem39, true, false); }
        private void menuItem40_Click(object sender, EventArgs e) { choosePeriod(menuItem40, true, false); }
        private void menuItem41_Click(object sender, EventArgs e) { choosePeriod(menuItem41, true, false); }
        private void menuItem42_Click(object sender, EventArgs e) { choosePeriod(menuItem42, true, false); }
        private void menuItem43_Click(object sender, EventArgs e) { choosePeriod(menuItem43, true, false); }
        private void menuItem73_Click(object sender, EventArgs e) { choosePeriod(menuItem73, true, false); }
        private void menuItem44_Click(object sender, EventArgs e) { choosePeriod(menuItem44, true, false); }

        private void menuItem70_Click(object sender, EventArgs e) { choosePeriod(menuItem70, true, true); }
        private void menuItem72_Click(object sender, EventArgs e) { choosePeriod(menuItem72, true, true); }
        private void menuItem74_Click(object sender, EventArgs e) { choosePeriod(menuItem74, true, true); }
        private void menuItem75_Click(object sender, EventArgs e) { choosePeriod(menuItem75, true, true); }

        /// <summary>
        /// 五分資料來源單選：22 長期檔 data/MIN5/LONG，23 近期檔 data/MIN5。正在看分線時重新載入。
        /// </summary>
        private void chooseMin5File(MenuItem clicked)
        {
            menuItem22.Checked = false;
            menuItem23.Checked = false;
            clicked.Checked = true;
            // Outside the minute periods only the check marks change and nothing is reloaded.
            if (MIN5_DATA)
            {
                renewStock();
            }
        }

        private void menuItem22_Click(object sender, EventArgs e) { chooseMin5File(menuItem22); }
        private void menuItem23_Click(object sender, EventArgs e) { chooseMin5File(menuItem23); }
        #endregion

        #region 版面
        /// <summary>
        /// Radio set of the three layout items. The check marks change first, then setSize re-lays
        /// out the form.
        /// </summary>
        private void chooseLayout(MenuItem clicked)
        {
            menuItem34.Checked = false;
            menuItem32.Checked = false;
            menuItem33.Checked = false;
            clicked.Checked = true;
            setSize();
        }

        private void menuItem34_Click(object sender, EventArgs e) { chooseLayout(menuItem34); }
        private void menuItem32_Click(object sender, EventArgs e) { chooseLayout(menuItem32); }
        private void menuItem33_Click(object sender, EventArgs e) { chooseLayout(menuItem33); }

        /// <summary>
        /// 主圖單選：選定的圖放到 panel1，其餘兩圖排到下方，並離開多圖模式。
        /// </summary>
        private void chooseMainChart(MenuItem clicked, bool kLine, bool redAndGreenKLine, bool powerKLine)
        {
            menuItem17.Checked = false;
            menuItem18.Checked = false;
            menuItem19.Checked = false;
            clicked.Checked = true;
            // Exactly one flag is set: menuItem17 red/green K, menuItem18 power K, menuItem19 K
            // line. These match the RG, POWER and K values that set_registyKey_for_multiPIC
            // stores.
            KLineSignal = kLine;
            redAndGreenKLineSignal = redAndGreenKLine;
            powerKLineSignal = powerKLine;
            changePosition = true;
            // Leaving multi-chart mode is saved before the redraw, so the next start restores this
            // single main chart instead of a multi-chart item.
            multiPIC = false;
            set_registyKey_for_multiPIC();
            setSize();
        }

        private void menuItem17_Click(object sender, EventArgs e) { chooseMainChart(menuItem17, false, true, false); }
        private void menuItem18_Click(object sender, EventArgs e) { chooseMainChart(menuItem18, false, false, true); }
        private void menuItem19_Click(object sender, EventArgs e) { chooseMainChart(menuItem19, true, false, false); }

        /// <summary>
        /// 右側面板順序 1：groupBox2、3、4 依序排在 groupBox1 下方（同 menuItem227-231）。
        /// setSize 會重播這個選項，所以這裡不呼叫 setSize。
        /// </summary>
        private void menuItem123_Click(object sender, EventArgs e)
        {
            // Stored as "1" so the chosen order survives a restart, and the other order items are
            // unchecked to keep a single choice.
            writeRegistyKey("panalrecommand", "1");
            menuItem123.Checked = true;
            menuItem227.Checked = false;
            menuItem228.Checked = false;
            menuItem229.Checked = false;
            menuItem230.Checked = false;
            menuItem231.Checked = false;
            // Each box sits 5 px right of panel1 and 5 px below the box above it, so the three
            // calls must run in this order. With groupBox1 at Y 10 and height 100, groupBox2 lands
            // at Y 115, and groupBox3 at 115 plus groupBox2's height plus 5.
            groupBox2.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox1.Bounds.Y + groupBox1.Height + 5, groupBox2.Width, groupBox2.Height);
            groupBox3.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox2.Bounds.Y + groupBox2.Height + 5, groupBox3.Width, groupBox3.Height);
            groupBox4.SetBounds(panel1.Bounds.X + panel1.Width + 5, groupBox3.Bounds.Y + groupBox3.Height + 5, groupBox4.Width, groupBox4.Height);
        }
        #endregion

        #region 開關
        private void toggleAndRedraw(MenuItem item)
        {
            // Flips the check mark, then setSize redraws with it.
            item.Checked = !item.Checked;
            setSize();
        }

        private void menuItem79_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem79); }
        // 顯示成交量：隱藏時 AMOUNT_IF_SHOW 為 0，兩圖、三圖版面把量圖的高度分給各圖
        private void menuItem154_Click(object sender, EventArgs e)
        {
            // Checked is read before the toggle flips it. A checked item that is being hidden sets
            // 0, and an unchecked one being shown sets 1.
            AMOUNT_IF_SHOW = menuItem154.Checked ? 0 : 1;
            toggleAndRedraw(menuItem154);
        }
        private void menuItem248_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem248); }
        private void menuItem249_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem249); }
        private void menuItem340_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem340); }
        private void menuItem354_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem354); }
        private void menuItem355_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem355); }
        private void menuItem82_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem82); }
        private void menuItem431_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem431); }
        private void menuItem441_Click(object sender, EventArgs e) { toggleAndRedraw(menuItem441); }

        /// <summary>
        /// 三關價面板：打開時以目前座標軸的最高、最低價起算（mouse_CLICK_YING_3_GATE_VALUE 會自行重畫）。
        /// 面板打開時右鍵用來點選價位，不跳出右鍵選單。
        /// </summary>
        private void menuItem440_Click(object sender, EventArgs e)
        {
            menuItem440.Checked = !menuItem440.Checked;
            // While the panel is open the context menu is detached, so a right click reaches
            // panel1_MouseClick_3_GATE. Closing the panel puts contextMenu1 back.
            panel1.ContextMenu = menuItem440.Checked ? null : contextMenu1;
            if (menuItem440.Checked)
            {
                mouse_CLICK_YING_3_GATE_VALUE(0, 0, "INIT");
            }
            else
            {
                // Closing hides groupBox16 and re-lays out. Opening leaves the drawing to
                // mouse_CLICK_YING_3_GATE_VALUE.
                groupBox16.Visible = false;
                setSize();
            }
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新單選：3 不刷新，4 由 data/fast/IDXWT.dat 顯示加權指數。兩者都停止 SQL 即時刷新（menuItem234）。
        /// </summary>
        private void chooseRefresh(MenuItem clicked)
        {
            // Clearing RealTimeThreadAlife ends the SQL polling loops after their current sleep,
            // and timer2 stops reloading. Either mode therefore shuts the live refresh down.
            RealTimeThreadAlife = false;
            timer2.Enabled = false;
            menuItem3.Checked = false;
            menuItem4.Checked = false;
            menuItem234.Checked = false;
            clicked.Checked = true;
            // With no stock loaded yet there is nothing to reload.
            if (currentStockNo != null)
            {
                renewStock();
            }
        }

        private void menuItem3_Click(object sender, EventArgs e) { chooseRefresh(menuItem3); }
        private void menuItem4_Click(object sender, EventArgs e) { chooseRefresh(menuItem4); }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Periodic reload, guarded like chooseRefresh so the timer does nothing before a stock
            // is chosen.
            if (currentStockNo != null)
            {
                renewStock();
            }
        }
        #endregion

        #region 視窗、滑鼠、選股
        private void FormNew950212_Load(object sender, EventArgs e)
        {
            // Both the first load and every resize recompute the layout through setSize.
            setSize();
        }

        private void FormNew950212_Resize(object sender, EventArgs e)
        {
            setSize();
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Stored before the guard, so the last cursor position is kept even while the price
            // readout is off or no stock is loaded.
            mouseX_panel1 = e.X;
            mouseY_panel1 = e.Y;
            if (mouseEnable && canMouseMove && currentStockNo != null)
            {
                setPriceText(e.X, e.Y);
            }
        }

        /// <summary>
        /// 三關價面板打開時，右鍵點 K 棒上半部取其最高價、下半部取其最低價（左鍵留給 panel1_MouseClick 畫線）。
        /// </summary>
        private void panel1_MouseClick_3_GATE(object sender, MouseEventArgs e)
        {
            // Only right clicks act, and only while the menuItem440 panel is open and data is
            // loaded.
            if (e.Button == MouseButtons.Right && menuItem440.Checked && currentData != null)
            {
                mouse_CLICK_YING_3_GATE_VALUE(e.X, e.Y, "CLICK");
            }
        }

        /// <summary>
        /// 十字線（panel2、3、5、9-12）與讀值框 label12 蓋在圖上，游標在它們上面時底下的圖收不到滑鼠：
        /// 移動與點擊換算成底下那張圖的座標，交給那張圖的處理。
        /// </summary>
        private Panel chartUnder(object overlay)
        {
            // panel5 lies over the volume chart, panel9-10 over panel7 and panel11-12 over panel8.
            // Every other overlay, including panel2, panel3 and label12, maps to panel1.
            if (overlay == panel5) return panel4;
            if (overlay == panel9 || overlay == panel10) return panel7;
            if (overlay == panel11 || overlay == panel12) return panel8;
            return panel1;
        }

        private MouseEventArgs toChart(Panel chart, object overlay, MouseEventArgs e)
        {
            // Round trip through screen coordinates. A point (10, 5) on an overlay whose top-left
            // is at (200, 50) in the chart becomes (210, 55).
            Point p = chart.PointToClient(((Control)overlay).PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        private void crosshair_MouseMove(object sender, MouseEventArgs e)
        {
            // Only panel1 has a move handler to forward to, so moves over the other overlays are
            // dropped.
            if (chartUnder(sender) == panel1)
                panel1_MouseMove(panel1, toChart(panel1, sender, e));
        }

        private void crosshair_MouseClick(object sender, MouseEventArgs e)
        {
            Panel chart = chartUnder(sender);
            MouseEventArgs chartEvent = toChart(chart, sender, e);
            if (chart != panel1)
            {
                // The lower charts only take line-drawing clicks.
                chart_MouseClick(chart, chartEvent);
                return;
            }
            // The move is replayed first, so mouseX_panel1, mouseY_panel1 and the price readout
            // match the click point before the click handlers run.
            panel1_MouseMove(panel1, chartEvent);
            panel1_MouseClick(panel1, chartEvent);
            panel1_MouseClick_3_GATE(panel1, chartEvent);
        }

        /// <summary>
        /// 量圖 panel4 與下方兩圖 panel7、panel8 的使用者畫線：同 panel1_MouseClick，左鍵把這一點加進該圖的佇列，每兩點成一條線。
        /// </summary>
        private void chart_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks and users without line-drawing rights change nothing. Any sender other
            // than panel4 or panel7 goes to panel8's queue, and points are stored as {x, y} and
            // paired in order by drawMouseLine_for_graphics.
            if (e.Button != MouseButtons.Left || !IF_CAN_DRAW_LINE_USER)
                return;
            (sender == panel4 ? mouseLineQueue_panel4 : sender == panel7 ? mouseLineQueue_panel7 : mouseLineQueue_panel8).Enqueue(new int[] { e.X, e.Y });
            setSize();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && textBox1.Text.Trim().Length > 0)
            {
                // SuppressKeyPress keeps the Enter key from reaching the text box once it has been
                // used to pick the stock.
                e.SuppressKeyPress = true;
                user_choose_stock_change_stock(textBox1.Text.Trim());
            }
        }

        /// <summary>
        /// 清單項目為「代號 名稱」：user_choose_stock_change_stock 取空白前的代號，整行顯示在 label66。
        /// </summary>
        private void chooseStockFromList(ComboBox box)
        {
            // A list with no selection, such as right after its items are cleared, returns without
            // changing the stock.
            if (box.SelectedIndex < 0 || box.SelectedItem == null)
            {
                return;
            }
            string entry = box.SelectedItem.ToString().Trim();
            if (entry.Length > 0)
            {
                user_choose_stock_change_stock(entry);
            }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e) { chooseStockFromList(comboBox2); }
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e) { chooseStockFromList(comboBox3); }
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e) { chooseStockFromList(comboBox4); }
        #endregion
    }
}
