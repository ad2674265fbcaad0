/*
 * Turns stored price, amount and indicator series into vertical pixel offsets, handles the chart
 * toolbar, and repaints three chart back buffers onto panel1, panel7 and panel8. Most toolbar
 * handlers change the bar width kLineWidth or the scroll offset DAYSHIFT within the record count
 * of currentData, where each record is NEXT longs long. When menuItem431 is checked they also copy
 * DAYSHIFT into the saved field for whichever of menuItem70, 72, 74 or 75 is checked, and then
 * call setSize. drawMain_OLD clears and redraws every buffer, then places buffers on panels
 * according to the status_panel fields, which a pending changePosition request rewrites once. The
 * mix-data scalers store the price range in the MAX and MIN fields and refresh the price labels
 * with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Timers;
using System.Management;
namespace stockChartUser
{
    public partial class FormNew950212 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scales every value against the input's own max and min so that MAX maps to height and
        /// MIN maps to 0, which means larger values give larger numbers. The arithmetic is done in
        /// float and the cast to int truncates toward zero.
        /// </summary>
        private int[] pisewiseFun(long[] input, int height)
        {
            // The range comes from the whole array, not from a record stride, so this suits a
            // plain single series.
            long MAX = getMaxValue(input);
            long MIN = getMinValue(input);

            int[] output = new int[input.Length];

            for (int i = 0; i < input.Length; i++)
            {
                // Example: MIN 10, MAX 20, height 100, value 15 gives (-5 / 10) * 100 + 100 = 50.
                output[i] = (int)(((float)(input[i] - MAX) / ((float)(MAX - MIN)) * height) + height);
            }

            return output;
        }

        /// <summary>
        /// Same mapping as pisewiseFun, but the caller supplies the range and the arithmetic is
        /// done in double. Values outside MIN..MAX therefore land outside 0..height.
        /// </summary>
        private int[] pisewiseFunForSpecialMaxAndMin(long[] input, int height, long MAX, long MIN)
        {
            int[] output = new int[input.Length];

            for (int i = 0; i < input.Length; i++)
            {
                // Example: MAX 50, MIN 0, height 200, value 60 gives (10 / 50) * 200 + 200 = 240,
                // which is above height.
                output[i] = (int)(((double)(input[i] - MAX) / ((double)(MAX - MIN)) * height) + height);
            }

            return output;
        }
        

        /// <summary>
        /// Reverses the direction of the mapping: MIN maps to height and MAX maps to 0, so a larger
        /// value gives a smaller number. The range is supplied by the caller.
        /// </summary>
        private int[] pisewiseFunForSpecialMaxAndMin_FOR_HIGH_LOW(long[] input, int height, long MAX, long MIN)
        {
            int[] output = new int[input.Length];

            for (int i = 0; i < input.Length; i++)
            {
                // Example: MIN 10, MAX 20, height 100, value 12 gives (-2 / 10) * 100 + 100 = 80,
                // and value 20 gives 0.
                output[i] = (int)(((double)(-input[i] + MIN) / ((double)(MAX - MIN)) * height) + height);
            }

            return output;
        }


        /// <summary>
        /// Input is a flat run of records, each dayShift longs long; the range lookups assume a
        /// stride of NEXT. Slot 0 is copied unscaled. Slots 1 to dayShift-3 are scaled against the
        /// price range taken from slot HIGH (max) and slot LOW (min). Slot AMOUNT is scaled into heightAmount
        /// against its own range, and slot ENERGY against its own range. input.Length must be a multiple
        /// of dayShift, or the slot writes run past the end.
        /// </summary>
        private int[] pisewiseFunForMixData(long[] input, int height, int heightAmount, int dayShift, int dayBefore)
        {

            // MAX and MIN are assigned without a declaration here, so they are the class fields.
            // Code that reads them after this call sees this price range.
            MAX = getMaxValueFromMixData(input, HIGH, NEXT, dayBefore);

            MIN = getMinValueFromMixData(input, LOW, NEXT, dayBefore);

            // The labels are refreshed from the same range that scales the price slots below, so
            // the axis text agrees with the drawn bars.
            setPriceLabel(MAX, MIN);

            // MAX_HighLow and MIN_HighLow hold the range of slot ENERGY, whatever their names
            // suggest.
            long MAX_HighLow = getMaxValueFromMixData(input, ENERGY, NEXT, dayBefore);

            long MIN_HighLow = getMinValueFromMixData(input, ENERGY, NEXT, dayBefore);

            long MAX_amount = getMaxValueFromMixData(input, AMOUNT, NEXT, dayBefore);

            long MIN_amount = getMinValueFromMixData(input, AMOUNT, NEXT, dayBefore);

            int[] output = new int[input.Length];

            // i always points at the first slot of a record, so i + j, i + AMOUNT and i + ENERGY
            // address slots within that record.
            for (int i = 0; i < input.Length; i = i + dayShift)
            {
                // Slot 0 is the slot that SHIFT_TO_SPECIAL_DATE compares with a date string, so it
                // is passed through without scaling.
                output[i] = (int)input[i];

                // Example: with dayShift 8, j runs from 1 to 5 and slots 6 and 7 are not written
                // by this inner loop.
                for (int j = 1; j < dayShift - 2; j++)
                {
                    // This uses the reversed mapping, so the high maps to 0 and the low maps to
                    // height. Example: MIN 100, MAX 200, height 300, value 150 gives (-50 / 100) *
                    // 300 + 300 = 150.
                    output[i + j] = (int)(((float)(-input[i + j] + MIN) / ((float)(MAX - MIN)) * height) + height);
                }

                // Example: amount range 0 to 1000, heightAmount 80, amount 250 gives (-250 / 1000)
                // * 80 + 80 = 60.
                output[i + AMOUNT] = (int)(((float)(-input[i + AMOUNT] + MIN_amount) / ((float)(MAX_amount - MIN_amount)) * heightAmount) + heightAmount);

                // The slot ENERGY values are scaled into height, the price panel height, not into
                // heightAmount.
                output[i + ENERGY] = (int)(((float)(-input[i + ENERGY] + MIN_HighLow) / ((float)(MAX_HighLow - MIN_HighLow)) * height) + height);                
            }

            return output;
        }

        /// <summary>
        /// Only slot 0 and the price slots 1 to dayShift-3 are filled here. Slots AMOUNT and ENERGY stay 0 in
        /// the output. MAX and MIN are locals, so the fields and the price labels are left as they
        /// were.
        /// </summary>
        private int[] pisewiseFunForMixDataAndDayMove_for_new_FUN_tomorrow(long[] input, int height, int heightAmount, int dayShift, int dayBefore, int dayMove)
        {
            // Element 0 of the returned array is read as the maximum and element 1 as the minimum.
            // The range comes from input alone.
            long[] MinAndMax = getMAXandMINbeforeNDays_fot_newFUN_tomorroe(input);

            long MAX = MinAndMax[0];

            long MIN = MinAndMax[1];

            int[] output = new int[input.Length];

            // The stride is dayShift, as in the other mix-data scalers, so input must hold whole
            // records.
            for (int i = 0; i < input.Length; i = i + dayShift)
            {
                output[i] = (int)input[i];

                for (int j = 1; j < dayShift - 2; j++)
                {
                    output[i + j] = (int)(((float)(-input[i + j] + MIN) / ((float)(MAX - MIN)) * height) + height);
                }
            }

            return output;
        }

        /// <summary>
        /// Like pisewiseFunForMixData, but the price and amount ranges also take dayMove into
        /// account. The slot ENERGY range still comes from dayBefore alone.
        /// </summary>
        private int[] pisewiseFunForMixDataAndDayMove(long[] input, int height, int heightAmount, int dayShift, int dayBefore, int dayMove)
        {

            // As in pisewiseFunForMixData, these assignments go to the MAX and MIN fields. Here
            // they are also taken over by MAX_HIGH_LOW and MIN_HIGH_LOW just below.
            MAX = getMaxValueFromMixDataAndDayMove(input, HIGH, NEXT, dayBefore, dayMove);

            MIN = getMinValueFromMixDataAndDayMove(input, LOW, NEXT, dayBefore, dayMove);

            // The high/low fields take the price range, not the slot ENERGY range computed below.
            MAX_HIGH_LOW = MAX;

            MIN_HIGH_LOW = MIN;

            // The labels show the range that includes dayMove, which is the same range used for
            // the price slots.
            setPriceLabel(MAX, MIN);

            long MAX_HighLow = getMaxValueFromMixData(input, ENERGY, NEXT, dayBefore);

            long MIN_HighLow = getMinValueFromMixData(input, ENERGY, NEXT, dayBefore);
            
            // The amount range also follows dayMove, so the amount bars and the price bars are
            // scaled over the same window.
            long MAX_amount = getMaxValueFromMixDataAndDayMove(input, AMOUNT, NEXT, dayBefore, dayMove);

            long MIN_amount = getMinValueFromMixDataAndDayMove(input, AMOUNT, NEXT, dayBefore, dayMove);
            int[] output = new int[input.Length];

            for (int i = 0; i < input.Length; i = i + dayShift)
            {
                output[i] = (int)input[i];

                for (int j = 1; j < dayShift - 2; j++)
                {
                    output[i + j] = (int)(((float)(-input[i + j] + MIN) / ((float)(MAX - MIN)) * height) + height);
                }

                // Same reversed mapping as the price slots, but scaled into heightAmount and
                // against the amount range.
                output[i + AMOUNT] = (int)(((float)(-input[i + AMOUNT] + MIN_amount) / ((float)(MAX_amount - MIN_amount)) * heightAmount) + heightAmount);

                // Slot ENERGY is scaled against its dayBefore-only range, so it can use different
                // limits from the price slots in the same record.
                output[i + ENERGY] = (int)(((float)(-input[i + ENERGY] + MIN_HighLow) / ((float)(MAX_HighLow - MIN_HighLow)) * height) + height);
            }

            return output;
        }

        /// <summary>
        /// Writes MAX, MIN and evenly spaced steps between them into three groups of axis labels.
        /// Every group shows the same numbers. The steps use long integer division, and the
        /// in-between values pass through setPriceToStockPrice while MAX and MIN go straight to
        /// setPriceString.
        /// </summary>
        private void setPriceLabel(long MAX, long MIN)
        {
            // lineCount is the number of intervals. Example: MAX 600, MIN 300 gives steps of 100,
            // so the labels read 600, 500, 400, 300. With lineCount 6 the steps are 50.
            int lineCount = 3;
            if (CHECK_PREDICT_MY)
            {
                lineCount = 6;
                // Division happens before multiplication and truncates. Example: MAX 100, MIN 0,
                // lineCount 3 gives a step of 33, so the labels read 100, 67, 34, 0.
                label13.Text = setPriceString((MAX).ToString());
                label177.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount).ToString());
                label14.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 2).ToString());
                label178.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 3).ToString());
                label15.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 4).ToString());
                label179.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 5).ToString());
                label16.Text = setPriceString((MIN).ToString());

                label6.Text = setPriceString((MAX).ToString());
                label180.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount).ToString());
                label5.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 2).ToString());
                label181.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 3).ToString());
                label4.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 4).ToString());
                label182.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 5).ToString());
                label3.Text = setPriceString((MIN).ToString());

                // In this third group only four labels are set, even in six-interval mode. They
                // use a one-sixth step, so this group stops at MAX minus two sixths and then shows
                // MIN.
                label11.Text = setPriceString((MAX).ToString());
                label10.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount).ToString());
                label8.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 2).ToString());
                label7.Text = setPriceString((MIN).ToString());
            }
            else
            {
                // With three intervals each group gets four labels: MAX, one third down, two
                // thirds down, and MIN.
                label13.Text = setPriceString((MAX).ToString());
                label14.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount).ToString());
                label15.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 2).ToString());
                label16.Text = setPriceString((MIN).ToString());

                label6.Text = setPriceString((MAX).ToString());
                label5.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount).ToString());
                label4.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 2).ToString());
                label3.Text = setPriceString((MIN).ToString());

                label11.Text = setPriceString((MAX).ToString());
                label10.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount).ToString());
                label8.Text = setPriceString(setPriceToStockPrice(MAX - (MAX - MIN) / lineCount * 2).ToString());
                label7.Text = setPriceString((MIN).ToString());
            }
        }

        /// <summary>
        /// Resets the bar width to 3 and re-lays out. It does nothing until a stock is selected.
        /// </summary>
        private void toolBar_case1()
        {
            if (currentStockNo == null)
            {
                return;
            }

            kLineWidth = 3;

            setSize();
        }

        /// <summary>
        /// Widens bars by 2 pixels on each click. No upper limit is applied here.
        /// </summary>
        private void toolBar_case2()
        {
            if (currentStockNo == null)
            {
                return;
            }

            kLineWidth = kLineWidth + 2;

            setSize();
        }

        /// <summary>
        /// Narrows bars by 2 pixels, then pulls DAYSHIFT back if needed so the visible window is
        /// still filled with records.
        /// </summary>
        private void toolBar_case3()
        {
            if (currentStockNo == null || currentData == null)
            {
                return;
            }

            // A width of 3 drops to 1, and a width below 3 is left unchanged.
            if (kLineWidth >= 3)
            {
                kLineWidth = kLineWidth - 2;
            }

            // showDataCount is how many bars fit across the panel. Example: width 600, kLineWidth
            // 3, gapWidth 1 gives 150 bars. With 200 records and DAYSHIFT 80, only 120 remain, so
            // DAYSHIFT becomes 50.
            int showDataCount = backImg_powerKLine.Width / (kLineWidth + gapWidth);

            if (currentData.Length / NEXT - DAYSHIFT < showDataCount)
            {
                DAYSHIFT = currentData.Length / NEXT - showDataCount;
            }

            // A negative shift means there are fewer records than bars that fit. The width is
            // reset to 3, the shift is reset to 0, and setSize is not called in this branch.
            if (DAYSHIFT < 0)
            {
                kLineWidth = 3;
                DAYSHIFT = 0;
            }

            else
            {
                setSize();
            }
        }

        /// <summary>
        /// Toggles mouseEnable and hides or shows together the panels and label tied to it. The
        /// flag is cleared before the controls are hidden and set only after they are shown.
        /// </summary>
        private void toolBar_case4()
        {
            if (mouseEnable)
            {
                mouseEnable = false;
                panel2.Hide();
                panel3.Hide();
                panel5.Hide();
                panel9.Hide();
                panel10.Hide();
                panel11.Hide();
                panel12.Hide();
                label12.Hide();
            }
            else
            {
                panel2.Show();
                panel3.Show();
                panel5.Show();
                label12.Show();
                panel9.Show();
                panel10.Show();
                panel11.Show();
                panel12.Show();
                mouseEnable = true;
            }
        }

        /// <summary>
        /// Jumps DAYSHIFT to the largest offset. Counted from the last record, as
        /// SHIFT_TO_SPECIAL_DATE shows, this leaves the first records in view.
        /// </summary>
        private void toolBar_case5()
        {
            if (currentData == null)
            {
                return;
            }

            // When any of the four menu modes is checked, the offset leaves 16 records. Example:
            // 100 records gives DAYSHIFT 84.
            if (menuItem70.Checked == true)
            {
                DAYSHIFT = currentData.Length / NEXT - 16;
            }
            else if (menuItem72.Checked == true)
            {
                DAYSHIFT = currentData.Length / NEXT - 16;
            }
            else if (menuItem74.Checked == true)
            {
                DAYSHIFT = currentData.Length / NEXT - 16;
            }
            else if (menuItem75.Checked == true)
            {
                DAYSHIFT = currentData.Length / NEXT - 16;
            }
            else
            {
                // Otherwise the offset leaves exactly as many records as fit across the panel, and
                // it is held at 0 when they all fit.
                int showDataCount = backImg_powerKLine.Width / (kLineWidth + gapWidth);

                DAYSHIFT = currentData.Length / NEXT - showDataCount;

                if (DAYSHIFT < 0)
                {
                    DAYSHIFT = 0;
                }
            }

            // When menuItem431 is checked, the current offset is kept in the saved field for the
            // checked mode, so each mode keeps its own position. The same block recurs in the
            // other scroll handlers.
            if (menuItem431.Checked == true)
            {
                if (menuItem70.Checked == true)
                {
                    DAYSHIFT_MIN1_OLD = DAYSHIFT;
                }
                else if (menuItem72.Checked == true)
                {
                    DAYSHIFT_MIN2_OLD = DAYSHIFT;
                }
                else if (menuItem74.Checked == true)
                {
                    DAYSHIFT_MIN3_OLD = DAYSHIFT;
                }
                else if (menuItem75.Checked == true)
                {
                    DAYSHIFT_MIN4_OLD = DAYSHIFT;
                }
            }
            setSize();
        }

        /// <summary>
        /// Moves the offset 10 records further back.
        /// </summary>
        private void toolBar_case6()
        {
            if (currentData == null)
            {
                return;
            }

            // In MIN1_DATA mode the step is not checked against the record count. Only the lower
            // bound of 0 is applied.
            if (MIN1_DATA)
            {
                DAYSHIFT = DAYSHIFT + 10;

                if (DAYSHIFT < 0)
                    DAYSHIFT = 0;
            }
            else
            {
                // The offset is capped at the record count minus the visible bars. Example: 200
                // records, 150 visible, DAYSHIFT 45: 55 is more than 50, so DAYSHIFT becomes 50.
                int showDataCount = backImg_powerKLine.Width / (kLineWidth + gapWidth);

                if (DAYSHIFT + 10 > currentData.Length / NEXT - showDataCount)
                {
                    DAYSHIFT = currentData.Length / NEXT - showDataCount;
                }
                else
                {
                    DAYSHIFT = DAYSHIFT + 10;
                }

                // When there are fewer records than visible bars, the cap above is negative, so it
                // is raised to 0 here.
                if (DAYSHIFT < 0)
                {
                    DAYSHIFT = 0;
                }
            }

            // Stores the new offset for the checked mode, as in toolBar_case5.
            if (menuItem431.Checked == true)
            {
                if (menuItem70.Checked == true)
                {
                    DAYSHIFT_MIN1_OLD = DAYSHIFT;
                }
                else if (menuItem72.Checked == true)
                {
                    DAYSHIFT_MIN2_OLD = DAYSHIFT;
                }
                else if (menuItem74.Checked == true)
                {
                    DAYSHIFT_MIN3_OLD = DAYSHIFT;
                }
                else if (menuItem75.Checked == true)
                {
                    DAYSHIFT_MIN4_OLD = DAYSHIFT;
                }
            }

            setSize();
        }

        /// <summary>
        /// Moves the offset 1 record back, with the same MIN1_DATA rule and cap as toolBar_case6.
        /// </summary>
        private void toolBar_case7()
        {
            if (currentData == null)
            {
                return;
            }

            if (MIN1_DATA)
            {
                DAYSHIFT = DAYSHIFT + 1;

                if (DAYSHIFT < 0)
                    DAYSHIFT = 0;
            }
            else
            {
                int showDataCount = backImg_powerKLine.Width / (kLineWidth + gapWidth);

                // Example: 200 records, 150 visible, DAYSHIFT 50: 51 is more than 50, so the
                // offset stays at 50.
                if (DAYSHIFT + 1 > currentData.Length / NEXT - showDataCount)
                {
                    DAYSHIFT = currentData.Length / NEXT - showDataCount;
                }
                else
                {
                    DAYSHIFT = DAYSHIFT + 1;
                }

                if (DAYSHIFT < 0)
                {
                    DAYSHIFT = 0;
                }
            }

            if (menuItem431.Checked == true)
            {
                if (menuItem70.Checked == true)
                {
                    DAYSHIFT_MIN1_OLD = DAYSHIFT;
                }
                else if (menuItem72.Checked == true)
                {
                    DAYSHIFT_MIN2_OLD = DAYSHIFT;
                }
                else if (menuItem74.Checked == true)
                {
                    DAYSHIFT_MIN3_OLD = DAYSHIFT;
                }
                else if (menuItem75.Checked == true)
                {
                    DAYSHIFT_MIN4_OLD = DAYSHIFT;
                }
            }
            setSize();
        }

        /// <summary>
        /// Moves the offset 1 record toward the last record and stops at 0. This does not need
        /// currentData, so it runs even with no data loaded.
        /// </summary>
        private void toolBar_case8()
        {
            if (DAYSHIFT - 1 > 0)
            {
                DAYSHIFT = DAYSHIFT - 1;
            }
            else
            {
                DAYSHIFT = 0;
            }
            if (menuItem431.Checked == true)
            {
                if (menuItem70.Checked == true)
                {
                    DAYSHIFT_MIN1_OLD = DAYSHIFT;
                }
                else if (menuItem72.Checked == true)
                {
                    DAYSHIFT_MIN2_OLD = DAYSHIFT;
                }
                else if (menuItem74.Checked == true)
                {
                    DAYSHIFT_MIN3_OLD = DAYSHIFT;
                }
                else if (menuItem75.Checked == true)
                {
                    DAYSHIFT_MIN4_OLD = DAYSHIFT;
                }
            }
            setSize();
        }

        /// <summary>
        /// Moves the offset 10 records toward the last record. Example: 15 becomes 5, while 7 or 10
        /// becomes 0.
        /// </summary>
        private void toolBar_case9()
        {
            if (DAYSHIFT - 10 > 0)
            {
                DAYSHIFT = DAYSHIFT - 10;
            }
            else
            {
                DAYSHIFT = 0;
            }
            if (menuItem431.Checked == true)
            {
                if (menuItem70.Checked == true)
                {
                    DAYSHIFT_MIN1_OLD = DAYSHIFT;
                }
                else if (menuItem72.Checked == true)
                {
                    DAYSHIFT_MIN2_OLD = DAYSHIFT;
                }
                else if (menuItem74.Checked == true)
                {
                    DAYSHIFT_MIN3_OLD = DAYSHIFT;
                }
                else if (menuItem75.Checked == true)
                {
                    DAYSHIFT_MIN4_OLD = DAYSHIFT;
                }
            }
            setSize();
        }

        /// <summary>
        /// Puts the offset back to 0, which is the position SHIFT_TO_SPECIAL_DATE counts from, and
        /// stores it for the checked mode.
        /// </summary>
        private void toolBar_case10()
        {
            DAYSHIFT = 0;

            if (menuItem431.Checked == true)
            {
                if (menuItem70.Checked == true)
                {
                    DAYSHIFT_MIN1_OLD = DAYSHIFT;
                }
                else if (menuItem72.Checked == true)
                {
                    DAYSHIFT_MIN2_OLD = DAYSHIFT;
                }
                else if (menuItem74.Checked == true)
                {
                    DAYSHIFT_MIN3_OLD = DAYSHIFT;
                }
                else if (menuItem75.Checked == true)
                {
                    DAYSHIFT_MIN4_OLD = DAYSHIFT;
                }
            }

            setSize();
        }

        /// <summary>
        /// Asks for a date in a modal dialog and scrolls to it. Cancel does nothing, and any
        /// exception, such as an empty entry making wantDate[0] throw, is swallowed with no
        /// message.
        /// </summary>
        private void toolBar_case11()
        {
            try
            {
                string wantDate = "";
                Form5_input_date f5 = new Form5_input_date();
                DialogResult dr = f5.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    wantDate = f5.GetMsg();
                    // One leading zero is dropped because the slot it is compared with is a long
                    // turned into text, and that text never starts with a zero.
                    if (wantDate[0] == '0')
                        wantDate = wantDate.Substring(1);
                    SHIFT_TO_SPECIAL_DATE(wantDate);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets DAYSHIFT to the number of records between the last record and the first record,
        /// counted from the end, whose slot 0 equals wantDate. If nothing matches, DAYSHIFT is put
        /// back and a "date not found" message is shown.
        /// </summary>
        private void SHIFT_TO_SPECIAL_DATE(string wantDate)
        {
            // In MIN1_DATA mode, menuItem27's Click handler runs first, so the search uses
            // whatever currentData holds after that handler.
            if (MIN1_DATA)
            {
                menuItem27.PerformClick();
            }

            // The old offset is kept so that a failed search, or one that throws, such as when
            // currentData is null, leaves the view where it was.
            int oldDAYSHIFT = DAYSHIFT;

            bool found = false;

            try
            {
                DAYSHIFT = 0;

                // The search starts at the first slot of the last record and steps back one record
                // at a time. Example: NEXT 7 and 70 longs start at index 63; a match at index 49
                // gives DAYSHIFT 2.
                int index = currentData.Length - NEXT;

                while (index >= 0)
                {
                    if (currentData[index].ToString().Equals(wantDate))
                    {
                        found = true;
                        break;
                    }
                    index = index - NEXT;
                    DAYSHIFT++;
                }

                if (found)
                {
                    setSize();
                }
                else
                {
                    // Not found: the offset from before the search is restored and the message is
                    // shown.
                    DAYSHIFT = oldDAYSHIFT;
                    System.Windows.Forms.MessageBox.Show("查無此日期！");
                }
            }
            catch (Exception)
            {
                // An exception during the search or in setSize gets the same restore and message
                // as not found.
                DAYSHIFT = oldDAYSHIFT;
                System.Windows.Forms.MessageBox.Show("查無此日期！");
            }
        }

        /// <summary>
        /// Sends toolbar button positions to handlers. Positions 1 to 10 map to toolBar_case1 to
        /// toolBar_case10, 14 opens the date dialog, and 15 clears the drawn lines.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (toolBar1.Buttons.IndexOf(e.Button))
            {
                case 1:
                    toolBar_case1();
                    break;
                case 2:
                    toolBar_case2();
                    break;
                case 3:
                    toolBar_case3();
                    break;
                case 4:
                    toolBar_case4();
                    break;
                case 5:
                    toolBar_case5();
                    break;
                case 6:
                    toolBar_case6();
                    break;
                case 7:
                    toolBar_case7();
                    break;
                case 8:
                    toolBar_case8();
                    break;
                case 9:
                    toolBar_case9();
                    break;
                case 10:
                    toolBar_case10();
                    break;
                case 14:
                    toolBar_case11();
                    break;
                case 15:
                    clear_user_draw_line();
                    break;
                // Any other position, including 0 and 11 to 13, does nothing here but still gets
                // the price text refresh below.
                default:

                    break;
            }

            // The price text refresh runs after every button once a stock is selected, including
            // for handlers that do not check for a stock themselves.
            if (currentStockNo == null)
            {
                return;
            }

            // The bottom-right pixel of the panel is passed.
            setPriceText( panelWidth - 1, panelHeight - 1);
        }

        /// <summary>
        /// Empties the line queues of all four panels and then calls setSize.
        /// </summary>
        private void clear_user_draw_line()
        {
            mouseLineQueue_panel1.Clear();
            mouseLineQueue_panel7.Clear();
            mouseLineQueue_panel8.Clear();
            mouseLineQueue_panel4.Clear();
            setSize();
        }

        private long[] changeToWeekData(long[] input)
        {
            long[] temp = new long[input.Length];

            int index = NEXT;

            while (index < input.Length)
            {

                index = index + NEXT;
            }

            return temp;
        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void drawAll(object sender, EventArgs e)
        {
        }

        private void panel1_Paint_1(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Empties the chart view: it drops the data and paints empty bordered buffers with grid
        /// lines on both axes, whatever the grid menu toggles are set to. Exceptions are swallowed.
        /// </summary>
        private void cleanAllPanel()
        {
            try
            {

                // Clearing currentData first means it stays null even if drawing fails, so
                // handlers that check currentData return early from then on.
                currentData = null;

                Graphics g = g_backImg_powerKLine;
                g.Clear(Color.Black);
                g.DrawRectangle(new Pen(Color.DarkGray), 0, 0, panelWidth - 1, panelHeight - 1);


                g = g_backImg_KLine;
                g.Clear(Color.Black);
                g.DrawRectangle(new Pen(Color.DarkGray), 0, 0, panelWidth - 1, panelHeight - 1);

                g = g_backImg_redAndGreenKline;
                g.Clear(Color.Black);
                g.DrawRectangle(new Pen(Color.DarkGray), 0, 0, panelWidth - 1, panelHeight - 1);


                // Both grid directions are always drawn here, while drawMain_OLD draws them only
                // when menuItem248 or menuItem249 is checked.
                drawYgapBMP(backImg_powerKLine, Color.DarkGray);
                drawXgapBMP(backImg_powerKLine, Color.DarkGray);
                drawYgapBMP(backImg_KLine, Color.DarkGray);
                drawXgapBMP(backImg_KLine, Color.DarkGray);
                drawYgapBMP(backImg_redAndGreenKline, Color.DarkGray);
                drawXgapBMP(backImg_redAndGreenKline, Color.DarkGray);


                gAmount.Clear(Color.Black);
                gAmount.DrawRectangle(new Pen(Color.DarkGray), 0, 0, panel4.Width - 1, panel4.Height - 1);

                gMonth.Clear(Color.Black);

                // The amount and month buffers are assigned to their panels again so the cleared
                // images are the ones shown.
                panel4.BackgroundImage = backImgAmount;
                panel6.BackgroundImage = backImgMonth;
                setRightHandStockPrice();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Every redraw goes through drawMain_OLD.
        /// </summary>
        private void drawMain()
        {
            drawMain_OLD();
        }
        /// <summary>
        /// Repeats the whole redraw until one pass completes without an exception, at most three
        /// passes in all, so a failure that keeps recurring ends the redraw instead of hanging.
        /// </summary>
        private void drawMain_OLD()
        {
            int tries = 0;
            while (true)
            {
                // Each pass starts again by clearing the buffers, so marks left by a failed pass
                // do not carry over into the next one.
                try
                {
                    Graphics g;
                    g = g_backImg_powerKLine;
                    g.Clear(Color.Black);
                    g.DrawRectangle(Pens.DarkGray, 0, 0, panelWidth - 1, panelHeight - 1);


                    g = g_backImg_KLine;
                    g.Clear(Color.Black);
                    g.DrawRectangle(Pens.DarkGray, 0, 0, panelWidth - 1, panelHeight - 1);

                    g = g_backImg_redAndGreenKline;
                    g.Clear(Color.Black);
                    g.DrawRectangle(Pens.DarkGray, 0, 0, panelWidth - 1, panelHeight - 1);

                    // menuItem248 controls the grid lines drawn by drawYgapBMP and menuItem249 the
                    // ones drawn by drawXgapBMP, on all three chart buffers.
                    if (menuItem248.Checked == true)
                    {

                        drawYgapBMP(backImg_powerKLine, Color.DarkGray);
                        drawYgapBMP(backImg_KLine, Color.DarkGray);
                        drawYgapBMP(backImg_redAndGreenKline, Color.DarkGray);
                    }

                    if (menuItem249.Checked == true)
                    {

                        drawXgapBMP(backImg_powerKLine, Color.DarkGray);
                        drawXgapBMP(backImg_KLine, Color.DarkGray);
                        drawXgapBMP(backImg_redAndGreenKline, Color.DarkGray);
                    }
                    // The drawYgapBMP_YING lines are drawn only when menuItem434 is shown and
                    // menuItem441 is checked.
                    if ((menuItem434.Visible == true) && (menuItem441.Checked == true))
                    {
                        drawYgapBMP_YING(backImg_powerKLine);
                        drawYgapBMP_YING(backImg_KLine);
                        drawYgapBMP_YING(backImg_redAndGreenKline);
                    }

                    //保持輔助線置底
                    g = gAmount;
                    g.Clear(Color.Black);
                    g.DrawRectangle(Pens.DarkGray, 0, 0, panel4.Width - 1, panel4.Height - 1);

                    g = gMonth;
                    g.Clear(Color.Black);

                    // With no data loaded, the buffers keep only their borders and grids, but they
                    // are still assigned to panels and get mouse lines below.
                    if (currentData != null)
                    {
                        // change it to allow three picture can be showed on the same time

                        if (multiPIC)
                        {
                            // In multi-picture mode the power buffer gets an overlay of the K-line
                            // chart or the red/green chart under the power chart. If neither flag
                            // is set, it keeps only its grid.
                            drawRedAndGreenKLine(g_backImg_redAndGreenKline);
                            drawKLine(g_backImg_KLine);

                            if (multiPIC_for_KLine_And_PowerKline)
                            {
                                drawKLine(g_backImg_powerKLine);
                                drawPowerKLineForMultiPIC(g_backImg_powerKLine);
                            }
                            else if (multiPIC_for_RedGreenLine_And_PowerKline)
                            {
                                drawRedAndGreenKLine(g_backImg_powerKLine);
                                drawPowerKLineForMultiPIC(g_backImg_powerKLine);
                            }
                        }

                        else
                        {
                            // In single mode each buffer holds only its own chart.
                            drawRedAndGreenKLine(g_backImg_redAndGreenKline);
                            drawKLine(g_backImg_KLine);
                            drawPowerKLine(g_backImg_powerKLine);
                        }
                    }

                    // These are default pairings. The changePosition or status block below can
                    // replace them, and the final block sets all three from the status fields.
                    panel1.BackgroundImage = backImg_redAndGreenKline;
                    panel7.BackgroundImage = backImg_powerKLine;
                    panel8.BackgroundImage = backImg_KLine;

                    // Mouse lines are drawn onto the amount buffer before it is assigned, so they
                    // show up along with this redraw.
                    drawMouseLine_panel4_for_graphics(gAmount);
                    panel4.BackgroundImage = backImgAmount;
                    panel6.BackgroundImage = backImgMonth;

                    // changePosition is a one-time request. It sets the status fields from the
                    // selected chart and is cleared at the end of this branch, so later redraws
                    // follow the stored status.
                    if (changePosition)
                    {
                        // The signal flags are checked in the order K-line, red/green, power. The
                        // selected chart goes to panel1 and the other two get fixed places.
                        if (menuItem34.Checked == true)
                        {
                            if (KLineSignal)
                            {
                                panel1.BackgroundImage = backImg_KLine;
                                status_panel1 = status_KLINE;
                                status_panel7 = status_POWER;
                                status_panel8 = status_RandG;
                            }

                            else if (redAndGreenKLineSignal)
                            {
                                panel1.BackgroundImage = backImg_redAndGreenKline;
                                status_panel1 = status_RandG;
                                status_panel7 = status_POWER;
                                status_panel8 = status_KLINE;
                            }

                            else if (powerKLineSignal)
                            {
                                panel1.BackgroundImage = backImg_powerKLine;
                                status_panel1 = status_POWER;
                                status_panel7 = status_KLINE;
                                status_panel8 = status_RandG;
                            }
                        }
                        else if (menuItem32.Checked == true)
                        {
                            // Under menuItem32 the selected chart goes to panel1. Whichever of the
                            // other two was not on panel7 moves onto panel7. Example: K-line
                            // selected with power on panel7 puts red/green on panel7 and power on
                            // panel8.
                            if (KLineSignal)
                            {
                                panel1.BackgroundImage = backImg_KLine;
                                status_panel1 = status_KLINE;
                                if (status_panel7 == status_POWER)
                                {
                                    panel7.BackgroundImage = backImg_redAndGreenKline;
                                    status_panel7 = status_RandG;
                                    status_panel8 = status_POWER;
                                }
                                else
                                {
                                    panel7.BackgroundImage = backImg_powerKLine;
                                    status_panel7 = status_POWER;
                                    status_panel8 = status_RandG;
                                }
                            }

                            else if (redAndGreenKLineSignal)
                            {
                                panel1.BackgroundImage = backImg_redAndGreenKline;
                                status_panel1 = status_RandG;
                                if (status_panel7 == status_POWER)
                                {
                                    panel7.BackgroundImage = backImg_KLine;
                                    status_panel7 = status_KLINE;
                                    status_panel8 = status_POWER;
                                }
                                else
                                {
                                    panel7.BackgroundImage = backImg_powerKLine;
                                    status_panel7 = status_POWER;
                                    status_panel8 = status_KLINE;
                                }
                            }

                            else if (powerKLineSignal)
                            {
                                panel1.BackgroundImage = backImg_powerKLine;
                                status_panel1 = status_POWER;
                                if (status_panel7 == status_KLINE)
                                {
                                    panel7.BackgroundImage = backImg_redAndGreenKline;
                                    status_panel7 = status_RandG;
                                    status_panel8 = status_KLINE;
                                }
                                else
                                {
                                    panel7.BackgroundImage = backImg_KLine;
                                    status_panel7 = status_KLINE;
                                    status_panel8 = status_RandG;
                                }
                            }

                        }
                        else if (menuItem33.Checked == true)
                        {
                            // The status choices are the same as under menuItem32; here panel8's
                            // image is also set directly.
                            if (KLineSignal)
                            {
                                panel1.BackgroundImage = backImg_KLine;
                                status_panel1 = status_KLINE;
                                if (status_panel7 == status_POWER)
                                {
                                    panel7.BackgroundImage = backImg_redAndGreenKline;
                                    panel8.BackgroundImage = backImg_powerKLine;

                                    status_panel7 = status_RandG;
                                    status_panel8 = status_POWER;
                                }
                                else
                                {
                                    panel7.BackgroundImage = backImg_powerKLine;
                                    panel8.BackgroundImage = backImg_redAndGreenKline;

                                    status_panel7 = status_POWER;
                                    status_panel8 = status_RandG;
                                }
                            }

                            else if (redAndGreenKLineSignal)
                            {
                                panel1.BackgroundImage = backImg_redAndGreenKline;
                                status_panel1 = status_RandG;
                                if (status_panel7 == status_POWER)
                                {
                                    panel7.BackgroundImage = backImg_KLine;
                                    panel8.BackgroundImage = backImg_powerKLine;

                                    status_panel7 = status_KLINE;
                                    status_panel8 = status_POWER;
                                }
                                else
                                {
                                    panel7.BackgroundImage = backImg_powerKLine;
                                    panel8.BackgroundImage = backImg_KLine;

                                    status_panel7 = status_POWER;
                                    status_panel8 = status_KLINE;
                                }
                            }

                            else if (powerKLineSignal)
                            {
                                panel1.BackgroundImage = backImg_powerKLine;
                                status_panel1 = status_POWER;
                                if (status_panel7 == status_KLINE)
                                {
                                    panel7.BackgroundImage = backImg_redAndGreenKline;
                                    panel8.BackgroundImage = backImg_KLine;

                                    status_panel7 = status_RandG;
                                    status_panel8 = status_KLINE;
                                }
                                else
                                {
                                    panel7.BackgroundImage = backImg_KLine;
                                    panel8.BackgroundImage = backImg_redAndGreenKline;

                                    status_panel7 = status_KLINE;
                                    status_panel8 = status_RandG;
                                }
                            }
                        }

                        // Clearing the request here keeps the status fields stable on later
                        // redraws until a new change is requested.
                        changePosition = false;
                    }

                    else
                    {
                        // Without a request, each panel is given the buffer its status field
                        // names.
                        if (status_panel1 == status_POWER)
                            panel1.BackgroundImage = backImg_powerKLine;
                        else if (status_panel1 == status_KLINE)
                            panel1.BackgroundImage = backImg_KLine;
                        else if (status_panel1 == status_RandG)
                            panel1.BackgroundImage = backImg_redAndGreenKline;

                        if (status_panel7 == status_POWER)
                            panel7.BackgroundImage = backImg_powerKLine;
                        else if (status_panel7 == status_KLINE)
                            panel7.BackgroundImage = backImg_KLine;
                        else if (status_panel7 == status_RandG)
                            panel7.BackgroundImage = backImg_redAndGreenKline;

                        if (status_panel8 == status_POWER)
                            panel8.BackgroundImage = backImg_powerKLine;
                        else if (status_panel8 == status_KLINE)
                            panel8.BackgroundImage = backImg_KLine;
                        else if (status_panel8 == status_RandG)
                            panel8.BackgroundImage = backImg_redAndGreenKline;


                    }

                    // The status fields decide the final images. Each panel's mouse lines are
                    // drawn onto the buffer it will show, then that buffer is assigned, which
                    // overrides any image set above.
                    if (status_panel1 == status_POWER)
                    {
                        drawMouseLine_panel1_for_graphics(g_backImg_powerKLine);
                        panel1.BackgroundImage = backImg_powerKLine;
                    }
                    else if (status_panel1 == status_KLINE)
                    {
                        drawMouseLine_panel1_for_graphics(g_backImg_KLine);
                        panel1.BackgroundImage = backImg_KLine;
                    }
                    else if (status_panel1 == status_RandG)
                    {
                        drawMouseLine_panel1_for_graphics(g_backImg_redAndGreenKline);
                        panel1.BackgroundImage = backImg_redAndGreenKline;
                    }

                    if (status_panel7 == status_POWER)
                    {
                        drawMouseLine_panel7_for_graphics(g_backImg_powerKLine);
                        panel7.BackgroundImage = backImg_powerKLine;
                    }
                    else if (status_panel7 == status_KLINE)
                    {
                        drawMouseLine_panel7_for_graphics(g_backImg_KLine);
                        panel7.BackgroundImage = backImg_KLine;
                    }
                    else if (status_panel7 == status_RandG)
                    {
                        drawMouseLine_panel7_for_graphics(g_backImg_redAndGreenKline);
                        panel7.BackgroundImage = backImg_redAndGreenKline;
                    }

                    if (status_panel8 == status_POWER)
                    {
                        drawMouseLine_panel8_for_graphics(g_backImg_powerKLine);
                        panel8.BackgroundImage = backImg_powerKLine;
                    }
                    else if (status_panel8 == status_KLINE)
                    {
                        drawMouseLine_panel8_for_graphics(g_backImg_KLine);
                        panel8.BackgroundImage = backImg_KLine;
                    }
                    else if (status_panel8 == status_RandG)
                    {
                        drawMouseLine_panel8_for_graphics(g_backImg_redAndGreenKline);
                        panel8.BackgroundImage = backImg_redAndGreenKline;
                    }
                }
                catch (Exception)
                {
                    // The attempt count rises only on failure. The third failure falls through to
                    // break and the exception is dropped.
                    if (++tries < 3)
                        continue;
                }
                break;
            }
        }

        
    }
}
