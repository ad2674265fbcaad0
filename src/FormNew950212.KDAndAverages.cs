/*
 * Draws a candlestick chart, with its volume bars, crossover markers and month labels, onto three
 * off-screen bitmaps, and supplies the averaging and lookup helpers around it. Price records sit
 * in flat long arrays with NEXT slots per record, and OPEN, CLOSE, HIGH, LOW, AMOUNT and DATE are
 * offsets into each slot; y holds pixel rows and currentData holds raw values in the same layout.
 * drawPowerKLineKD walks those records from newest to oldest while stepping leftward across
 * panel1, and reads J, yAvgFast and yAvgSlow by record index (yCount/NEXT). computeAvgPrice and
 * the two N-day averages turn records into per-record series, and getStockPer looks up a number by
 * code in perLine.
 */
#region 引用必要的 Namespace
using System;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
#endregion

namespace stockChartUser
{
    public partial class FormNew950212 : System.Windows.Forms.Form
    {
        #region 付功能區
            #region 法,畫PowerKLineKD圖
            private void drawPowerKLineKD()
            {
                // With no pixel data nothing is drawn and the three bitmaps are left untouched.
                if(y==null) return;
                // currentData supplies the dates for month labels, while y holds the matching
                // pixel coordinates.
                Graphics graphc = Graphics.FromImage(backImg_powerKLine);

                // Volume bars go to a separate bitmap, so backImgAmount.Height sets how far each
                // bar extends.
                Graphics graphc_amount = Graphics.FromImage(backImgAmount);

                // Month labels are drawn on their own strip, always at its top row.
                Graphics graphc_month = Graphics.FromImage(backImgMonth);

                int WIDTH = 1;

                // Start at the first slot of the record DAYSHIFT places before the last one; for
                // example, with y.Length=600, NEXT=6 and DAYSHIFT=0, yCount=594, which is the last
                // record.
                yCount = y.Length - NEXT -DAYSHIFT*NEXT;

                // The rightmost candle is placed so that its right edge lands on pixel Width-1.
                int count_x = panel1.Width -1 -kLineWidth ;
                // The loop ends as soon as either the records or the horizontal space run out,
                // whichever comes first.
                while(count_x >= 0){
                    if(yCount<0 || count_x<0) {
                        break;
                    }

                    // The sign of J for this record picks the colour of the whole candle: a
                    // negative value gives green and zero or above gives red.
                    if(J[yCount/NEXT]<0)
                    {
                        // Rectangles need a positive height, so the body runs from whichever of
                        // OPEN and CLOSE has the smaller pixel row. When they are equal, no body
                        // is drawn and only the wick shows.
                        if(y[yCount+CLOSE] - y[yCount+OPEN] >0)
                        {
                            Rectangle rect = new Rectangle(count_x,y[yCount+OPEN],kLineWidth,y[yCount+CLOSE]-y[yCount+OPEN]);
                            LinearGradientBrush brush = new LinearGradientBrush(rect,Color.Green,Color.Green,60);
                            graphc.FillRectangle(brush,rect);
                        }
                        else if(y[yCount+CLOSE] - y[yCount+OPEN] < 0)
                        {
                            Rectangle rect = new Rectangle(count_x,y[yCount+CLOSE],kLineWidth,y[yCount+OPEN]-y[yCount+CLOSE]);
                            LinearGradientBrush brush = new LinearGradientBrush(rect,Color.Green,Color.Green,60);
                            graphc.FillRectangle(brush,rect);
                        }
                        // The wick is a vertical line through the middle of the body, from the
                        // HIGH row to the LOW row.
                        graphc.DrawLine(new Pen(System.Drawing.Color.Green,WIDTH),count_x+kLineWidth/2,y[yCount+HIGH],count_x+kLineWidth/2,y[yCount+LOW]);//HIGH+LOW

                    }
                    else  if(J[yCount/NEXT]>=0)
                    {
                        if(y[yCount+CLOSE] - y[yCount+OPEN] >0)
                        {
                            Rectangle rect = new Rectangle(count_x,y[yCount+OPEN],kLineWidth,y[yCount+CLOSE]-y[yCount+OPEN]);
                            LinearGradientBrush brush = new LinearGradientBrush(rect,Color.Red,Color.Red,60);
                            graphc.FillRectangle(brush,rect);
                        }
                        else if(y[yCount+CLOSE] - y[yCount+OPEN] < 0)
                        {
                            Rectangle rect = new Rectangle(count_x,y[yCount+CLOSE],kLineWidth,y[yCount+OPEN]-y[yCount+CLOSE]);
                            LinearGradientBrush brush = new LinearGradientBrush(rect,Color.Red,Color.Red,60);
                            graphc.FillRectangle(brush,rect);
                        }
                        graphc.DrawLine(new Pen(System.Drawing.Color.Red,WIDTH),count_x+kLineWidth/2,y[yCount+HIGH],count_x+kLineWidth/2,y[yCount+LOW]);//HIGH+LOW


                    }
                    // The bar starts 2 pixels above the AMOUNT row, so even a zero-height value
                    // leaves a visible sliver, and it runs down to the bottom of the volume
                    // bitmap.
                    Rectangle rectAmount = new Rectangle(count_x,y[yCount+AMOUNT]-2,kLineWidth,backImgAmount.Height-y[yCount+AMOUNT]+2);
                    // The bar colour comes from comparing pixel rows, not J, so it can differ from
                    // the candle colour. Equal rows fall to red.
                    if(y[yCount+OPEN] < y[yCount+CLOSE])
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(rectAmount,Color.Green,Color.Green,60);
                        graphc_amount.FillRectangle(brush,rectAmount);
                    }
                    else
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(rectAmount,Color.Red,Color.Red,60);
                        graphc_amount.FillRectangle(brush,rectAmount);
                    }


                    //draw the BUY and SELL signal
                    if(buyAndSellSignal==true && yCount>=NEXT)
                    {
                        // A buy marker appears where the fast series drops below the slow one on
                        // this record after being at or above it on the previous record. The
                        // yCount>=NEXT guard keeps index yCount/NEXT-1 from going negative.
                        if(yAvgFast[yCount/NEXT]<yAvgSlow[yCount/NEXT] && yAvgFast[yCount/NEXT-1]>=yAvgSlow[yCount/NEXT-1])
                        {
                            //draw a triangle to represent buy signal
                            System.Drawing.Point[] p_head = {
                                                                new System.Drawing.Point(),
                                                                new System.Drawing.Point(),
                                                                new System.Drawing.Point()
                                                            };
                            // The triangle points up at the LOW row and widens to 10 pixels beyond
                            // each side of the candle, 20 pixels lower.
                            p_head[0].X = count_x+kLineWidth/2;
                            p_head[0].Y = y[yCount+LOW];
                            p_head[1].X = count_x-10;
                            p_head[1].Y = y[yCount+LOW]+20;
                            p_head[2].X = count_x+kLineWidth+10;
                            p_head[2].Y = y[yCount+LOW]+20;
                            // If the base would fall below the panel, the whole triangle is lifted
                            // by 20 pixels.
                            if(p_head[2].Y > panel1.Height) {p_head[2].Y=p_head[2].Y-20;p_head[1].Y=p_head[1].Y-20;p_head[0].Y=p_head[0].Y-20; }
                            LinearGradientBrush brush = new LinearGradientBrush(p_head[0],p_head[1],Color.Yellow,Color.Yellow);
                            graphc.FillPolygon(brush,p_head);
                            // The label goes under the triangle normally, or above its tip when
                            // the triangle was lifted.
                            if(y[yCount+LOW]+20 > panel1.Height) { LinearGradientBrush brush3 = new LinearGradientBrush(new Rectangle(0,0,10,10),Color.Yellow,Color.Yellow,60); graphc.DrawString("買進訊號",new Font("新細明體",12),brush3,p_head[1].X,p_head[0].Y-20); } else{ LinearGradientBrush brush2 = new LinearGradientBrush(new Rectangle(0,0,10,10),Color.Yellow,Color.Yellow,60); graphc.DrawString("買進訊號",new Font("新細明體",12),brush2,p_head[1].X,p_head[1].Y+2); }
                        }
                        else if(yAvgFast[yCount/NEXT]>yAvgSlow[yCount/NEXT] && yAvgFast[yCount/NEXT-1]<=yAvgSlow[yCount/NEXT-1])
                        {
                            //draw a triangle to represent sell signal
                            System.Drawing.Point[] p_head = {
                                                                new System.Drawing.Point(),
                                                                new System.Drawing.Point(),
                                                                new System.Drawing.Point()
                                                            };
                            // The sell triangle mirrors the buy one: its tip sits on the HIGH row
                            // and its base is 20 pixels higher.
                            p_head[0].X = count_x+kLineWidth/2;
                            p_head[0].Y = y[yCount+HIGH];
                            p_head[1].X = count_x-10;
                            p_head[1].Y = y[yCount+HIGH]-20;
                            p_head[2].X = count_x+kLineWidth+10;
                            p_head[2].Y = y[yCount+HIGH]-20;
                            // A base above the top edge (negative row) pushes the whole triangle
                            // down by 20 pixels.
                            if(p_head[2].Y < 0) {p_head[2].Y=p_head[2].Y+20;p_head[1].Y=p_head[1].Y+20;p_head[0].Y=p_head[0].Y+20; }
                            LinearGradientBrush brush = new LinearGradientBrush(p_head[0],p_head[1],Color.White,Color.White);
                            graphc.FillPolygon(brush,p_head);
                            // The label goes above the base normally, or below the tip when the
                            // triangle was pushed down.
                            if(y[yCount+HIGH]-20 < 0) { LinearGradientBrush brush3 = new LinearGradientBrush(new Rectangle(0,0,10,10),Color.White,Color.White,60); graphc.DrawString("賣出訊號",new Font("新細明體",12),brush3,p_head[1].X,p_head[0].Y+2); } else{ LinearGradientBrush brush2 = new LinearGradientBrush(new Rectangle(0,0,10,10),Color.White,Color.White,60); graphc.DrawString("賣出訊號",new Font("新細明體",12),brush2,p_head[1].X,p_head[1].Y-20); }
                        }
                    }

                    //繪出月份
                    if(yCount>=NEXT)
                    {
                        long big;
                        long small;
                        long smallb;

                        // DATE is read as a number whose value/10000 gives the leading part and
                        // whose value/100%100 gives the month; a label is drawn only where this
                        // changes from the previous record.
                        big = currentData[yCount+DATE]/10000;
                        small = currentData[yCount+DATE]/100%100;
                        // This is the month of the previous (older) record, which the code needs
                        // to detect a boundary.
                        smallb = currentData[yCount-NEXT+DATE]/100%100; //前一日
                        if(small!=smallb)
                        {
                            LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0,0,10,10),Color.Aqua,Color.Aqua,60);
                            // The label is shifted 14 pixels left of the candle's left edge.
                            graphc_month.DrawString(big.ToString()+"/"+small.ToString(),new Font("Arial",10),brush,count_x-14,0); //Font之count_x處減去font width
                        }
                    }
                    // Move one record back in time and one candle slot (body plus gap) to the
                    // left.
                    yCount = yCount - NEXT;
                    count_x = count_x - (kLineWidth+gapWidth);
                }
                // Only the Graphics objects are released here; the bitmaps stay with the form.
                graphc.Dispose();
                graphc_amount.Dispose();
                graphc_month.Dispose();
            }
            #endregion

            #region 法,移動加權平均線
            //ex:    x = (h + l + c*2)/4

            private long[] computeAvgPrice(long[] input){

                // Each record yields one output value, so input.Length must be a multiple of NEXT.
                long[] output = new long[input.Length/NEXT];
                for(int input_y = 0; input_y<input.Length; input_y+=NEXT){
                    // Close is counted twice and the sum is divided as an integer; for example,
                    // H=105, L=95 and C=100 give (105+95+200)/4=100.
                    output[input_y/NEXT]=(input[input_y+HIGH]+input[input_y+LOW]+input[input_y+CLOSE]*2 )/4;
                }

                return output;
            }

            private long[] computeNDayAverage(long[] inputSource,int days){

                // Returns null when there are fewer values than days.
                if(inputSource.Length<days)
                {
                    return null;
                }
                long[] output = new long[inputSource.Length];
                long[] input = new long[inputSource.Length];
                // The work is done on a copy, so the caller's array is not scaled.
                System.Array.Copy(inputSource,input,inputSource.Length);
                for(int input_y = 0; input_y<input.Length; input_y++){
                    // Scaling by 100 keeps two decimal digits through the integer divisions below,
                    // so every result is 100 times the input scale.
                    input[input_y]= input[input_y]*100;
                }

                for(int outputY = 0; outputY<output.Length; outputY++){
                    output[outputY]=input[outputY];
                }
                // For the first days entries, output[k] is the running mean of values 0..k. For
                // example, with days=3, inputs 10, 20, 30 give 1000, 1500, 2000.
                for(int outputY = 1; outputY<days; outputY++)
                {
                    //加權平均=前一筆資料的平均值*(n/(n+1))+現值/(n+1)
                    output[outputY] = output[outputY-1]*outputY/(outputY+1)+ input[outputY]/(outputY+1);
                }
                // After the first days entries, each step keeps (days-1)/days of the previous
                // result and adds 1/days of the new value. Continuing the example, an input of 40
                // gives 2000*2/3+4000/3 = 1333+1333 = 2666. With days=1 the output is just the
                // scaled input.
                for(int outputY = days; outputY<input.Length; outputY++)
                {
                    //加權平均=前一筆資料的平均值*(n-1/n)+現值/n
                    output[outputY] = output[outputY-1]*(days-1)/days + input[outputY]/days;
                }
                return output; //回傳陣列的長度與原來的一樣

            }

            private long[] computeNDayAverage_for_BB_BAND(long[] inputSource,int days){

                if(inputSource.Length<days)
                {
                    // Unlike computeNDayAverage, a short input is passed through this conversion
                    // instead of producing null.
                    inputSource = transferOldEzdataToNewFormForFutureOneMinute_for_BB_BAND(inputSource);
                }
                long[] output = new long[inputSource.Length];
                long[] input = new long[inputSource.Length];
                System.Array.Copy(inputSource,input,inputSource.Length);
                for(int input_y = 0; input_y<input.Length; input_y++){
                    input[input_y]= input[input_y]*100;
                }

                for(int outputY = 0; outputY<output.Length; outputY++){
                    output[outputY]=input[outputY];
                }
                for(int outputY = 1; outputY<days; outputY++)
                {
                    //加權平均=前一筆資料的平均值*(n/(n+1))+現值/(n+1)
                    output[outputY] = output[outputY-1]*outputY/(outputY+1)+ input[outputY]/(outputY+1);
                }
                for(int outputY = days; outputY<input.Length; outputY++)
                {
                    //加權平均=前一筆資料的平均值*(n-1/n)+現值/n
                    output[outputY] = output[outputY-1]*(days-1)/days + input[outputY]/days;
                }
                return output;//回傳陣列的長度與原來的一樣

            }

            #endregion

            #region 法,取得個股PER
            private long getStockPer(string num)
            {
                // Each line is split on spaces; the first token is matched against num and the
                // second is converted. The final element of perLine is never examined.
                if(perLine!=null)
                    for(int count=0;count<perLine.Length-1;count++)
                        if(num.Equals(perLine[count].Split(' ')[0]))
                            return System.Convert.ToInt32(perLine[count].Split(' ')[1]);
                // The method returns 0 both when perLine is null and when no line matches.
                return 0;
            }
            #endregion

        #endregion 付功能區
    }
}
