/*
 * Holds the constructor and the state shared by the chart form's drawing and data code: record
 * layout constants, loaded bar arrays and their derived averages, screen coordinates, canvases,
 * colours, display flags and permissions. The constructor stores its six arguments, builds the
 * controls, then calls loadPer and restoreSettings, so those calls run with controls and arguments
 * in place. Bar data is one flat long array indexed as record start plus field offset, and the
 * coordinate array y uses the same layout. Four static members are shared by every instance.
 */
namespace stockChartUser
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormNew950212 : Form
    {
        public FormNew950212(string userName, string endDate, int YEAR, int MONTH, int DAY, string dataPath)
        {
            this.userName = userName;
            this.endDate = endDate;
            this.YEAR = YEAR;
            this.MONTH = MONTH;
            this.DAY = DAY;
            this.dataPath = dataPath;
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist.
            loadPer();
            restoreSettings();
        }

        // 記錄格式：記憶體中每筆 NEXT 個 long，檔案中每筆 6 個 long
        const int DATE = 0, OPEN = 1, HIGH = 2, LOW = 3, CLOSE = 4, AMOUNT = 5, ENERGY = 6, NEXT = 7;
        /// <summary>
        /// Values for status_panel1, status_panel7 and status_panel8.
        /// </summary>
        const int status_RandG = 0, status_POWER = 1, status_KLINE = 2;

        /// <summary>
        /// Static, so it is shared across instances. It is the number of bars skipped back from the
        /// newest in resetCoordinate, setPriceText and drawKLine.
        /// </summary>
        public static int DAYSHIFT = 0;
        public static string user_comnpany_check = "company";
        /// <summary>
        /// Gate the high/low coordinate conversions in resetCoordinate.
        /// </summary>
        public static bool IF_CAN_DRAW_HIGH_LOW = false;
        public static bool IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE = false;

        // 建構時傳入的六個值
        string userName, endDate, dataPath;
        int YEAR, MONTH, DAY;

        // 資料
        string currentStockNo;
        /// <summary>
        /// Relative paths resolve against the working directory. The daily file is this directory
        /// plus getDataCode(currentStockNo) plus ".dat".
        /// </summary>
        string localStockDataDirForPowerKLine = "data/DAY/";
        string localStockDataDirForPowerKLine_5MIN = "data/MIN5/LONG/";
        /// <summary>
        /// When currentDataOriginal is set, setRightHandStockPrice uses it in place of currentData.
        /// </summary>
        long[] currentData, currentDataOld, currentDataOriginal;
        long[] currentDataNDayAvgFast, currentDataNDayAvgSlow;
        double[] currentData_SAR;
        long[] J;
        int[] RG_INVERSE_ADD;
        long currentData_NOW_DATE_FOR_SAME_TIME;
        /// <summary>
        /// When currentdata_HIGH_FOR_RED_GREEN_LINE is null, resetCoordinate computes both of the
        /// last two arrays.
        /// </summary>
        long[] currentdata_HIGH, currentdata_LOW, currentdata_HIGH_FOR_RED_GREEN_LINE, currentdata_LOW_FOR_RED_GREEN_LINE;
        long[] newData_source_for_showrecommand, newData_source_for_showrecommand_for_1MIN;
        string[] perLine, stockNameData;
        int newYEAR = 101; // 分線日期鍵為 MMDDhhmm：新年第一天的 MMDD
        /// <summary>
        /// MAX and MIN are the price-axis bounds in hundredths. Row 0 maps to MAX and panelHeight
        /// maps to MIN.
        /// </summary>
        long MAX, MIN, MAX_HIGH_LOW, MIN_HIGH_LOW;

        // 均線、SAR、KD 參數
        int NDayAvgFast_CONSTANT = 6, NDayAvgSlow_CONSTANT = 13;
        /// <summary>
        /// The averaging windows used by resetCoordinateKD. The _CONSTANT pair holds the same
        /// defaults.
        /// </summary>
        int NDayAvgFast = 6, NDayAvgSlow = 13;
        int avg1 = 13, avg2 = 6;
        int SARDAYS = 10;
        int KDparameter = 9;
        int shift_Nday = 0;

        // 座標
        int[] y, yAvgFast, yAvgSlow, y_HIGH, y_LOW, y_HIGH_RED_GREEN_LINE, y_LOW_RED_GREEN_LINE;
        int yCount;
        /// <summary>
        /// One bar takes kLineWidth+gapWidth = 5 px, and SHIFT_LEFT_GAP leaves 10 px empty at the
        /// right edge.
        /// </summary>
        int kLineWidth = 3, gapWidth = 2, SHIFT_LEFT_GAP = 10;
        int panelWidth, panelHeight, PANEL1_WIDTH, PANEL1_HEIGHT;
        int AMOUNT_IF_SHOW = 1;
        int DAYSHIFT_MIN1_OLD, DAYSHIFT_MIN2_OLD, DAYSHIFT_MIN3_OLD, DAYSHIFT_MIN4_OLD;
        int buyOrSellIndex;
        int old_K_KEY_LINE_x0, old_K_KEY_LINE_x1, old_K_KEY_LINE_y0, old_K_KEY_LINE_y1;
        int mouseX_panel1, mouseY_panel1;
        int[] mouseLINE;
        /// <summary>
        /// Non-generic queues, so items come out as object and need a cast.
        /// </summary>
        Queue mouseLineQueue_panel1 = new Queue(), mouseLineQueue_panel4 = new Queue(), mouseLineQueue_panel7 = new Queue(), mouseLineQueue_panel8 = new Queue();
        double discuzWindowSIZE = 0.0;

        // 畫布
        Bitmap backImg_powerKLine, backImg_KLine, backImg_redAndGreenKline, backImgAmount, backImgMonth;
        Graphics g_backImg_powerKLine, g_backImg_KLine, g_backImg_redAndGreenKline, gAmount, gMonth;
        /// <summary>
        /// Initial chart per panel: panel1 red-green, panel7 power, panel8 K line.
        /// </summary>
        int status_panel1 = status_RandG, status_panel7 = status_POWER, status_panel8 = status_KLINE;

        // 顏色
        Color color_for_powerkline_Red = Color.Red, color_for_powerkline_Green = Color.Green;
        Color color_for_powerkline_Red_multi_dark = Color.DarkRed, color_for_powerkline_Red_multi_light = Color.LightPink;
        Color color_for_powerkline_Green_multi_dark = Color.DarkGreen, color_for_powerkline_Green_multi_light = Color.LightGreen;
        Color color_for_red_and_green_line_Red = Color.Red, color_for_red_and_green_line_Green = Color.Green;
        int powerKlineNormal = 0;

        // 文字
        string pubString = "";
        string buyString = "買", sellString = "賣";

        // 模式與顯示旗標
        bool MIN1_DATA = false, MIN5_DATA = false;
        bool KLineSignal = false, redAndGreenKLineSignal = true, powerKLineSignal = false;
        bool changePosition = true, multiPIC = false, multiPIC_for_KLine_And_PowerKline = false, multiPIC_for_RedGreenLine_And_PowerKline = false;
        bool multiColor = true, multiColorLightorDark = true;
        bool INVERSE_DRAW = true, CHAT_IF_OPEN = false, CHECK_PREDICT_MY = false, IF_SHOW_every_MIN_change_COLOR = true;
        /// <summary>
        /// mouseEnable controls whether setPriceText shows the crosshair lines on panels 4, 7 and
        /// 8.
        /// </summary>
        bool canMouseMove = true, canDrawLine = true, mouseEnable = false, lastSignal = true;
        bool ifFirstPlaySound = false, ifFirstPlaySound_stop_earn_LINE = false, ifFirstPlaySound_stop_earn_LINE_FAST = false;
        bool buyAndSellSignal = true, ifBuyAndSellCorrect = true, if_change_software = false;
        bool drawRedGreenYellowLine = false, drawBIAS_BALL = false, draw_Buy_Sell_Signal_for_RedGreen_LINE = true, draw_SMALL_AV_Signal_for_RedGreen_LINE_FOR_RG_K = true;
        bool if_show_OP_SP_SC_FOR_RG_K = false, if_show_OP_SP_SC_NEXT_K_FOR_RG_K = false, if_show_OP_BC_BP_FOR_RG_K = false, if_show_OP_WEEK_3_FOR_RG_K = false;
        bool if_show_STOP_EARN_LINE_FOR_RG_K = false, if_show_STOP_EARN_LINE_FOR_RG_K_FAST = false, if_show_BBBand_FOR_RG_K = false;
        bool if_SHOW_1min_red_and_green = false, if_SHOW_3_gate_price = false, if_SHOW_similar_to_predict_tommorrow = false;
        bool if_SEE_CHAT_only = false, noCheckUserName_login = false;

        // 使用者權限
        bool IF_CAN_CHANGE_PARAMETER = false, IF_CAN_DRAW_LINE_USER = true, IF_CAN_DRAW_YESTERDAY_PERIOD = false;
        bool IF_CAN_DRAW_KEY_K_LINE = false, IF_CAN_DRAW_KEY_K_LINE_PRICE = false;

        // 即時刷盤
        bool RealTimeThreadAlife = false;
        Thread trd_getRealTimePriceSQL, trd_getRealTimePriceSQL_HOTELS, trd_getRealTimePriceSQL_IDXWT;

        // 自選股群組
        int userStock_INDEX = 0;
        /// <summary>
        /// Twenty keys, "userStock0" to "userStock19".
        /// </summary>
        string[] userStockStirng_registkey = Enumerable.Range(0, 20).Select(i => "userStock" + i).ToArray();
    }
}
