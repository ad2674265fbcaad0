namespace stockChartUser
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        private long[] readLongFile(string path) { return null; } // TODO issue 3
        private void deleteFile(string path) { } // TODO issue 3
        private long[] back_NDay_6(long[] data, int nDay) { return null; } // TODO issue 3
        private void combineLongAndShortData(long[] oneDay, long[] history) { } // TODO issue 3
        private long[] transferOldEzdataToNewForm(long[] source) { return null; } // TODO issue 3
        private long[] transferOldEzdataToNewFormForDataTooShort(long[] source) { return null; } // TODO issue 3
        private long[] transferOldEzdataToNewFormForFutureOneMinute(long[] source) { return null; } // TODO issue 3
        private long[] transferOldEzdataToNewFormForFutureOneMinute_for_BB_BAND(long[] source) { return null; } // TODO issue 3
        private long[] translate5MINtoOtherMIN(long[] data, int factor) { return null; } // TODO issue 3
        private long[] translate5MinDataToDayData(long[] data) { return null; } // TODO issue 3
        private void renewStock() { } // TODO issue 3
        private double[] computeSAR(long[] data, int days) { return null; } // TODO issue 3
        private void computeKD(long[] data, int days) { } // TODO issue 3
        private int[] compute_invese_add_signal(long[] data, double[] sar, long[] slow, long[] fast) { return null; } // TODO issue 3
        private long getMaxValue(long[] input) { return 0; } // TODO issue 3
        private long getMinValue(long[] input) { return 0; } // TODO issue 3
        private long getMaxValueFromMixData(long[] input, int slot, int stride, int dayBefore) { return 0; } // TODO issue 3
        private long getMinValueFromMixData(long[] input, int slot, int stride, int dayBefore) { return 0; } // TODO issue 3
        private long getMaxValueFromMixDataAndDayMove(long[] input, int slot, int stride, int dayBefore, int dayMove) { return 0; } // TODO issue 3
        private long getMinValueFromMixDataAndDayMove(long[] input, int slot, int stride, int dayBefore, int dayMove) { return 0; } // TODO issue 3
        private long[] getMAXandMINbeforeNDays_fot_newFUN_tomorroe(long[] input) { return null; } // TODO issue 3
        private void calculateScoreForPowerKLineAll() { } // TODO issue 3
        private void loadPer() { } // TODO issue 3
        private string findStockName(string[] names, string code) { return null; } // TODO issue 3
        private string getWeek(int year, int month, int day) { return null; } // TODO issue 3
    }
}
