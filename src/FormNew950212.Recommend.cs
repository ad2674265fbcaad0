/*
 * Refreshes a grid of buy and sell labels for one instrument across several bar sizes. After a
 * guard that needs chart data to be loaded, it lets showRecommend_OLD_NEW fill its panel, reads a
 * local file of 6-long bar records and widens them to the NEXT-long layout the indicator helpers
 * index, and may append a second series converted by transferOldEzdataToNewForm. For each bar
 * size, taken from translate5MINtoOtherMIN with a factor argument, it builds fast and slow
 * averages from computeAvgPrice output plus a SAR series. It then sets one label from the average
 * crossover and one from the last close against SAR. When MIN1_DATA is set, a separate 1-minute
 * series fills four extra label pairs first and the recommend series is reloaded from SQL; past
 * the guard, the shared field currentStockNo is left as "WTXc11" whenever MIN1_DATA is set and the
 * name contains "WTXc".
 */
using System;
using System.IO;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace stockChartUser {
    public partial class FormNew950212 : System.Windows.Forms.Form {

        //==============================************==============================
        private void showRecommend() {
            // All four inputs must be present; returning here leaves every label with its previous
            // text and color, and it also keeps a null currentStockNo away from the Contains
            // checks below.
            if (currentData == null || currentStockNo == null ||
                currentDataNDayAvgFast == null || currentDataNDayAvgSlow == null
                ) {
                return;
            }

            // yCount is assigned before showRecommend_OLD_NEW runs, so that call sees the new
            // value; for example y.Length 1000, NEXT 10 and DAYSHIFT 3 give 1000 - 10 - 30 = 960.
            yCount = y.Length - NEXT - DAYSHIFT * NEXT;

            //============default: current stockNo====================
            showRecommend_OLD_NEW();

            //============1MIN&5MIN====================
            try {
                // Both arrays stay null unless the 5-minute file exists, and every indicator block
                // below sits inside that check, so a missing file means no label in this section
                // changes.
                long[] newData_source_for_powerkline_1 = null;
                long[] newData_source_for_powerkline_5 = null;

                // Under MIN1_DATA any name in the WTXc family is first normalised to "WTXc1" so
                // that the file name built on the next line is predictable.
                if (MIN1_DATA && currentStockNo.Contains("WTXc")) {
                    currentStockNo = "WTXc1";
                }
                // This existence check looks in the localStockDataDirForPowerKLine directory,
                // which is not the 5-minute directory read further down.
                FileInfo fio = new FileInfo(localStockDataDirForPowerKLine + currentStockNo + ".dat");
                if (fio.Exists == false && MIN1_DATA && currentStockNo.Contains("WTXc")) {
                    currentStockNo = "WTXc11";
                }
                // Under MIN1_DATA any name containing "WTXc", including "WTXc11", becomes "WTXc1"
                // here, so the 5-minute file below is opened as WTXc1.dat in both outcomes of the
                // check above.
                if (MIN1_DATA && currentStockNo.Contains("WTXc")) {
                    currentStockNo = "WTXc1";
                }
                fio = new FileInfo(localStockDataDirForPowerKLine_5MIN + currentStockNo + ".dat");
                // When the file is absent the method skips straight to the final name reset,
                // leaving all labels in this section untouched.
                if (fio.Exists) {
                    // The indexing below treats the returned array as consecutive records of 6
                    // longs each, with the date in the first slot of each record.
                    newData_source_for_powerkline_5 = readLongFile(localStockDataDirForPowerKLine_5MIN + currentStockNo + ".dat");
                    if (MIN1_DATA && currentStockNo.Contains("WTXc")) {
                        // From here on the name is "WTXc11" for the WTXc family, so any method
                        // called below that reads currentStockNo sees that value and not "WTXc1".
                        currentStockNo = "WTXc11";
                    }
                    // Integer division drops a trailing partial record. For example, 6,004 longs
                    // give 1,000 whole records, and the new array holds 1,000 * NEXT longs.
                    newData_source_for_powerkline_1 = new long[newData_source_for_powerkline_5.Length / 6 * NEXT];
                    // i steps through the wide array one record at a time; i / NEXT is the record
                    // index and times 6 gives the start of the matching source record. With NEXT =
                    // 10, i = 30 maps to record 3 and source offset 18.
                    for (int i = 0; i < newData_source_for_powerkline_1.Length; i += NEXT) {
                        // OPEN, HIGH, LOW, CLOSE and AMOUNT are used as offsets into the 6-long
                        // source record as well as the wide record, so each of them must stay
                        // below 6 or the read runs into the next record or past the end.
                        newData_source_for_powerkline_1[i + DATE] = newData_source_for_powerkline_5[i / NEXT * 6];
                        newData_source_for_powerkline_1[i + OPEN] = newData_source_for_powerkline_5[i / NEXT * 6 + OPEN];
                        newData_source_for_powerkline_1[i + HIGH] = newData_source_for_powerkline_5[i / NEXT * 6 + HIGH];
                        newData_source_for_powerkline_1[i + LOW] = newData_source_for_powerkline_5[i / NEXT * 6 + LOW];
                        newData_source_for_powerkline_1[i + CLOSE] = newData_source_for_powerkline_5[i / NEXT * 6 + CLOSE];
                        newData_source_for_powerkline_1[i + DATE + AMOUNT] = newData_source_for_powerkline_5[i / NEXT * 6 + AMOUNT];
                        // ENERGY is zeroed explicitly. Any other slot of a NEXT-wide record keeps
                        // the 0 it received at allocation, because no step here writes it.
                        newData_source_for_powerkline_1[i + DATE + ENERGY] = 0;
                    }
                    // These working variables are shared by every bar-size block, and each block
                    // overwrites all of them before reading them, so no result leaks from one
                    // block into the next.
                    long[] data_1MIN = null;
                    int NDayAvgSlow_CONSTANT = 0;
                    int NDayAvgFast_CONSTANT = 0;
                    long[] NDayAvgSlow = null;
                    long[] NDayAvgFast = null;
                    double[] SAR = null;
                    if (MIN1_DATA) {
                        #region Show ME (1MIN)
                        // If no 1-minute series is loaded, all four label pairs of this region
                        // keep their old values, but the SQL reload after the region still runs
                        // whenever MIN1_DATA is set.
                        if (newData_source_for_showrecommand_for_1MIN != null) {
                            data_1MIN = newData_source_for_showrecommand_for_1MIN;
                            // These locals shadow the fields of the same name and are re-read from
                            // the fields in every block, so all bar sizes use the same two window
                            // lengths.
                            NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                            NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                            // computeAvgPrice is called separately for the slow and the fast
                            // series on the same input, so both averages start from identical
                            // per-bar prices and differ only in window length.
                            NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                            NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                            SAR = computeSAR(data_1MIN, SARDAYS);
                            // A null from either computeNDayAverage call skips both labels of this
                            // pair. Each series also needs at least two values, because the color
                            // check reads index Length - 2; with only one value that read throws
                            // and the catch ends the whole update.
                            if (NDayAvgSlow != null && NDayAvgFast != null) {
                        
                                // Fast at or above slow shows buyString in red, otherwise
                                // sellString in green. For example, fast 105 against slow 100
                                // shows buy, and fast 99 against slow 100 shows sell; an exact tie
                                // counts as buy.
                                if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                                    label129.Text = buyString;
                                    label129.ForeColor = System.Drawing.Color.Red;
                                    // With IF_SHOW_every_MIN_change_COLOR set, the lighter color
                                    // marks a gap that did not shrink since the previous value.
                                    // For example, a gap of 5 now against 3 before qualifies, and
                                    // in this region an unchanged gap of 5 against 5 also
                                    // qualifies because the test is >=.
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1]>= NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                        label129.ForeColor = color_for_powerkline_Red_multi_light;
                                    }
                                } else {
                                    label129.Text = sellString;
                                    label129.ForeColor = System.Drawing.Color.Green;
                                    // This is the mirror test for the sell side. For example, slow
                                    // minus fast of 4 now against 2 before switches to the lighter
                                    // green.
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1]>= NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                        label129.ForeColor = color_for_powerkline_Green_multi_light;
                                    }

                                }
                                // The SAR label uses the close of the last wide record, at Length
                                // - NEXT + CLOSE. A close of 98 under a SAR of 100 shows sell in
                                // green, while a close equal to SAR counts as buy.
                                if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                                    label132.Text = sellString;
                                    label132.ForeColor = System.Drawing.Color.Green;
                                } else {
                                    label132.Text = buyString;
                                    label132.ForeColor = System.Drawing.Color.Red;
                                }

                            }

                            //=====================================================
                            data_1MIN = translate5MINtoOtherMIN(newData_source_for_showrecommand_for_1MIN, 2);
                            NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                            NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                            NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                            NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                            SAR = computeSAR(data_1MIN, SARDAYS);
                            // As in the pair above, a null average leaves both label117 and
                            // label120 unchanged.
                            if (NDayAvgSlow != null && NDayAvgFast != null) {

                                if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                                    label117.Text = buyString;
                                    label117.ForeColor = System.Drawing.Color.Red;
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1]>= NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                        label117.ForeColor = color_for_powerkline_Red_multi_light;
                                    }
                                } else {
                                    label117.Text = sellString;
                                    label117.ForeColor = System.Drawing.Color.Green;
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1]>= NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                        label117.ForeColor = color_for_powerkline_Green_multi_light;
                                    }

                                }
                                if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                                    label120.Text = sellString;
                                    label120.ForeColor = System.Drawing.Color.Green;
                                } else {
                                    label120.Text = buyString;
                                    label120.ForeColor = System.Drawing.Color.Red;
                                }

                            }

                            //=====================================================
                            data_1MIN = translate5MINtoOtherMIN(newData_source_for_showrecommand_for_1MIN, 3);
                            NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                            NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                            NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                            NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                            SAR = computeSAR(data_1MIN, SARDAYS);
                            if (NDayAvgSlow != null && NDayAvgFast != null) {

                                if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                                    label110.Text = buyString;
                                    label110.ForeColor = System.Drawing.Color.Red;
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1]>= NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                        label110.ForeColor = color_for_powerkline_Red_multi_light;
                                    }
                                } else {
                                    label110.Text = sellString;
                                    label110.ForeColor = System.Drawing.Color.Green;
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1]>= NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                        label110.ForeColor = color_for_powerkline_Green_multi_light;
                                    }

                                }
                                if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                                    label114.Text = sellString;
                                    label114.ForeColor = System.Drawing.Color.Green;
                                } else {
                                    label114.Text = buyString;
                                    label114.ForeColor = System.Drawing.Color.Red;
                                }

                            }
                            //=====================================================
                            data_1MIN = translate5MINtoOtherMIN(newData_source_for_showrecommand_for_1MIN, 4);
                            NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                            NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                            NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                            NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                            SAR = computeSAR(data_1MIN, SARDAYS);
                            if (NDayAvgSlow != null && NDayAvgFast != null) {

                                if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                                    label125.Text = buyString;
                                    label125.ForeColor = System.Drawing.Color.Red;
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1]>= NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                        label125.ForeColor = color_for_powerkline_Red_multi_light;
                                    }
                                } else {
                                    label125.Text = sellString;
                                    label125.ForeColor = System.Drawing.Color.Green;
                                    if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1]>= NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                        label125.ForeColor = color_for_powerkline_Green_multi_light;
                                    }

                                }
                                if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                                    label128.Text = sellString;
                                    label128.ForeColor = System.Drawing.Color.Green;
                                } else {
                                    label128.Text = buyString;
                                    label128.ForeColor = System.Drawing.Color.Red;
                                }

                            }

                        }
                        #endregion
                        // This reload replaces the field that the conversion below reads, so under
                        // MIN1_DATA the appended series always comes from this SQL call for
                        // "WTXc1", whatever the current name.
                        newData_source_for_showrecommand = downloadDataFromSQL_1("WTXc1");

                    }

                    // recommendData is a separate array filled from the converted series, and it
                    // is the array that gets appended below.
                    long[] transferredData = transferOldEzdataToNewForm(this.newData_source_for_showrecommand);
                    long[] recommendData = new long[transferredData.Length];
                    transferredData.CopyTo(recommendData, 0);
                    long[] mergedData;
                    // The dates of the last record of each series are compared after integer
                    // division by 10000. For example, 5120317 / 10000 = 512 against 5110930 /
                    // 10000 = 511 merges because 512 > 511, and equality with newYEAR also merges.
                    if (recommendData[recommendData.Length - NEXT] / 10000 > newData_source_for_powerkline_1[newData_source_for_powerkline_1.Length - NEXT] / 10000
                    || recommendData[recommendData.Length - NEXT] / 10000 == newYEAR) {
                        // The file series comes first and recommendData follows, so the last
                        // record, which every block below reads, comes from recommendData after a
                        // merge.
                        mergedData = new long[newData_source_for_powerkline_1.Length + recommendData.Length];
                        newData_source_for_powerkline_1.CopyTo(mergedData, 0);
                        recommendData.CopyTo(mergedData, newData_source_for_powerkline_1.Length);
                        // newData_source_for_powerkline_1 now refers to the combined array. When
                        // the condition fails, recommendData is not used and the file series alone
                        // feeds the blocks below.
                        newData_source_for_powerkline_1 = new long[mergedData.Length];
                        mergedData.CopyTo(newData_source_for_powerkline_1, 0);
                    }

                    //============1MIN====================
                    data_1MIN = newData_source_for_powerkline_1;
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label50.Text = buyString;
                            label50.ForeColor = System.Drawing.Color.Red;
                            // From this block on, the lighter color needs a strictly wider gap
                            // (>), unlike the >= used in the 1-minute region. A gap of 5 against a
                            // previous 5 keeps plain red here.
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label50.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label50.Text = sellString;
                            label50.ForeColor = System.Drawing.Color.Green;
                            // This is the mirror strict test on the sell side; slow minus fast has
                            // to grow for label50 to turn light green.
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label50.ForeColor = color_for_powerkline_Green_multi_light;
                            }
                        }
                        // Same close-against-SAR rule as above, read from the last NEXT-wide
                        // record of the merged or unmerged series.
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label51.Text = sellString;
                            label51.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label51.Text = buyString;
                            label51.ForeColor = System.Drawing.Color.Red;
                        }
                    }

                    //============5MIN====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 2);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                            
                    // A null average skips both label47 and label48, and a series of fewer than
                    // two values throws into the catch at the Length - 2 reads.
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label47.Text = buyString;
                            label47.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label47.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label47.Text = sellString;
                            label47.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label47.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label48.Text = sellString;
                            label48.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label48.Text = buyString;
                            label48.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============15min====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 3);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label44.Text = buyString;
                            label44.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label44.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label44.Text = sellString;
                            label44.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label44.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label45.Text = sellString;
                            label45.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label45.Text = buyString;
                            label45.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============30MIN====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 4);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label57.Text = buyString;
                            label57.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label57.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label57.Text = sellString;
                            label57.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label57.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label53.Text = sellString;
                            label53.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label53.Text = buyString;
                            label53.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============60MIN====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 5);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label92.Text = buyString;
                            label92.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label92.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label92.Text = sellString;
                            label92.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label92.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label91.Text = sellString;
                            label91.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label91.Text = buyString;
                            label91.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============1d0m====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 6);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label94.Text = buyString;
                            label94.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label94.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label94.Text = sellString;
                            label94.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label94.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label93.Text = sellString;
                            label93.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label93.Text = buyString;
                            label93.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============1d3h====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 9);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label98.Text = buyString;
                            label98.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label98.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label98.Text = sellString;
                            label98.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label98.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label97.Text = sellString;
                            label97.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label97.Text = buyString;
                            label97.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============1d12h====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 12);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label101.Text = buyString;
                            label101.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label101.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label101.Text = sellString;
                            label101.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label101.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label100.Text = sellString;
                            label100.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label100.Text = buyString;
                            label100.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============1d18h====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 18);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label103.Text = buyString;
                            label103.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label103.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label103.Text = sellString;
                            label103.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label103.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label102.Text = sellString;
                            label102.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label102.Text = buyString;
                            label102.ForeColor = System.Drawing.Color.Red;
                        }

                    }

                    //============2d0h====================
                    data_1MIN = translate5MINtoOtherMIN(newData_source_for_powerkline_1, 24);
                    NDayAvgSlow_CONSTANT = this.NDayAvgSlow_CONSTANT;
                    NDayAvgFast_CONSTANT = this.NDayAvgFast_CONSTANT;
                    NDayAvgSlow = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgSlow_CONSTANT);
                    NDayAvgFast = computeNDayAverage(computeAvgPrice(data_1MIN), NDayAvgFast_CONSTANT);
                    SAR = computeSAR(data_1MIN, SARDAYS);
                        
                    if (NDayAvgSlow != null && NDayAvgFast != null) {

                        if (NDayAvgFast[NDayAvgFast.Length - 1] >= NDayAvgSlow[NDayAvgSlow.Length - 1]) {
                            label106.Text = buyString;
                            label106.ForeColor = System.Drawing.Color.Red;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgFast[NDayAvgFast.Length - 1] - NDayAvgSlow[NDayAvgSlow.Length - 1] > NDayAvgFast[NDayAvgFast.Length - 2] - NDayAvgSlow[NDayAvgSlow.Length - 2]) {
                                label106.ForeColor = color_for_powerkline_Red_multi_light;
                            }
                        } else {
                            label106.Text = sellString;
                            label106.ForeColor = System.Drawing.Color.Green;
                            if (IF_SHOW_every_MIN_change_COLOR && NDayAvgSlow[NDayAvgSlow.Length - 1] - NDayAvgFast[NDayAvgFast.Length - 1] > NDayAvgSlow[NDayAvgSlow.Length - 2] - NDayAvgFast[NDayAvgFast.Length - 2]) {
                                label106.ForeColor = color_for_powerkline_Green_multi_light;
                            }

                        }
                        if (data_1MIN[data_1MIN.Length - NEXT + CLOSE] < SAR[SAR.Length - 1]) {
                            label105.Text = sellString;
                            label105.ForeColor = System.Drawing.Color.Green;
                        } else {
                            label105.Text = buyString;
                            label105.ForeColor = System.Drawing.Color.Red;
                        }

                    }
                }
                // This runs on the normal path, including when the 5-minute file was missing. It
                // leaves the name at "WTXc11" for the WTXc family under MIN1_DATA.
                if (MIN1_DATA && currentStockNo.Contains("WTXc")) {
                    currentStockNo = "WTXc11";
                }
            } catch (Exception) {
                // An exception from the file read, the SQL reload, a helper or an index read lands
                // here. Labels already written keep their new values, later ones keep their old
                // values, and the name gets the same reset as on the normal path.
                if (MIN1_DATA && currentStockNo.Contains("WTXc")) {
                    currentStockNo = "WTXc11";
                }
            }
        }
    }
}
