/*
 * Paints one full frame of a candlestick chart from right to left, starting at the newest bar and
 * stepping back through the arrays y, currentData and the per-bar averages until it runs out of
 * bars or panel width. Each bar's colour comes either from fast and slow average tests or from a
 * close-versus-SAR test. Per-bar overlays are then drawn in a fixed order: buy and sell markers
 * with sounds, helper lines, average, bias and high/low lines, the Wednesday separator, volume
 * bars on gAmount and date labels on gMonth. The shared yCount field is the cursor, and
 * canDrawLine stays false while the frame is painted.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;


namespace stockChartUser
{
	public partial class FormNew950212 : System.Windows.Forms.Form
	{
		private void drawRedAndGreenKLine(Graphics g)
		{

			try
			{
				if (y == null)
				{
					return;
				}
				// These two flags are set true here and cleared at the end of every loop pass, so
				// they are true only while the first (newest) bar is handled.
				ifFirstPlaySound_stop_earn_LINE =
					true;
				ifFirstPlaySound_stop_earn_LINE_FAST =
					true;


				// Set true once per repaint and cleared after the first bar's signal step, so a
				// buy or sell sound can start only for the newest bar.
				ifFirstPlaySound = true;

				bool ifDrawAvg = false;
				// The average lines near the end of the loop are drawn only when this permission
				// check returns true.
				ifDrawAvg =
					check_this_user_can_change_parameter_and_can_draw_avg();

				// Held false for the whole repaint and set back to true on both normal exit and
				// exception, so it reports whether a frame is being painted.
				canDrawLine = false;



				// y and currentData store seven values per bar: date, open, high, low, close,
				// amount, and one more. yCount is the offset of the newest bar drawn. The last
				// DAYSHIFT bars and one extra block of seven are skipped. For example, with
				// y.Length 700 and DAYSHIFT 2, yCount = 693 - 14 = 679.
				yCount = (y.Length - NEXT) -
					(DAYSHIFT * NEXT);


				// A gradient with the same colour at both ends is a solid brush; every brush in
				// this method is built this way.
				LinearGradientBrush br = new LinearGradientBrush
						(new System.Drawing.Rectangle
						(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60);
				// The chart title is placed 40 pixels above the bottom of the background image.
				g.DrawString("領先紅綠K線", new Font("新細明體", 16f), br,
						 5f, backImg_redAndGreenKline.Height - 40);

				// The yesterday-period overlay is drawn here, under the bars, and again after the
				// loop so it also appears above them.
				if (IF_CAN_DRAW_YESTERDAY_PERIOD)
				{
					draw_yesterday_period(g);
				}

				// The price/earnings line and the period label are drawn only when one of these
				// two menu items is checked.
				if (menuItem34.Checked || //加權指數的 紅綠
					menuItem32.Checked)
				{
					//大盤加權指數的本益比
					br = new LinearGradientBrush
						(new System.Drawing.Rectangle
						(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60);

					long twstockper = getStockPer(currentStockNo);
					// getStockPer returns the ratio scaled by 100. The fraction is printed with
					// two digits, so 1205 shows as "12.05".
					g.DrawString("本益比 " + twstockper / 100 + "." +
							   (twstockper % 100).ToString("00"), new Font("新細明體", 14f),
							   br, 32f, 30f);

					// Daily-type data is labelled with menuItem26's text; 1-minute or 5-minute
					// data uses menuItem35's text.
					if (!MIN1_DATA && !MIN5_DATA)
					{
						br = new LinearGradientBrush
							(new System.Drawing.Rectangle
							(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60);
						g.DrawString(this.menuItem26.Text, new Font("新細明體", 14f),
								   br, 32f, 5f);
					}
					else
					{
						br = new LinearGradientBrush
							(new System.Drawing.Rectangle
							(0, 0, 10, 10), Color.Aqua, Color.Aqua, 60);
						g.DrawString(this.menuItem35.Text, new Font("新細明體", 14f),
								   br, 32f, 5f);
					}
				}


				// These key-line coordinates are zeroed before the loop, ahead of any
				// draw_KEY_K_LINE call made inside it.
				old_K_KEY_LINE_x0 = 0;
				old_K_KEY_LINE_x1 = 0;
				old_K_KEY_LINE_y0 = 0;
				old_K_KEY_LINE_y1 = 0;

				// 紅綠K線從右到左開始畫
				for (int s = panel1.Width - 1 - kLineWidth - SHIFT_LEFT_GAP;
					 s >= 0; )
				{
					// Stops once the oldest bar (yCount 0) has been drawn or the next bar would
					// start left of the panel edge.
					if (yCount < 0 || s < 0) break;

					// In this mode the colour is red when the fast average is at or above the slow
					// one and the bar's low stays at or above the fast average. It is green when
					// the fast average is below and the bar's high stays at or below it. It is
					// yellow in every other case.
					if (drawRedGreenYellowLine)
					{
						// Per-bar series are indexed by yCount / NEXT, that is, the bar number.
						// currentData holds raw prices and is scaled by 100 to compare against the
						// averages.
						if (currentDataNDayAvgFast[yCount / NEXT] >= currentDataNDayAvgSlow[yCount / NEXT])
						{
							//偏多格局即AVG_FAST慢線>=AVG_SLOW快線
							if (currentData[yCount + LOW] * 100 >= currentDataNDayAvgFast[
								yCount / NEXT])
							{
								//偏多格局中的KBar要畫紅色
								if (y[yCount + OPEN] < y[yCount + CLOSE])
								{
									// Screen y grows downward, so the body rectangle starts at the
									// smaller pixel value. For example, open at pixel 120 and
									// close at 100 give a rectangle from 100 with height 20.
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + OPEN], kLineWidth,
										 y[yCount + CLOSE] - y[yCount + OPEN]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Red, Color.Red, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] > y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + CLOSE], kLineWidth,
										 y[yCount + OPEN] - y[yCount + CLOSE]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Red, Color.Red, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] == y[yCount + CLOSE])
								{
									// When open equals close the body would have zero height, so a
									// horizontal tick of width kLineWidth stands in for it.
									g.DrawLine(new Pen(Color.Red, 1f),
										s,
										y[yCount + CLOSE],
										s + kLineWidth,
										y[yCount + CLOSE]);
								}

								// The wick runs from the high pixel to the low pixel through the
								// bar's horizontal centre.
								g.DrawLine(new Pen(Color.Red, 1f),
									s + kLineWidth / 2,
									y[yCount + HIGH],
									s + kLineWidth / 2,
									y[yCount + LOW]);

							}
							else
							{
								//偏多格局中的KBar要畫黃色
								if (y[yCount + OPEN] < y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + OPEN], kLineWidth,
										 y[yCount + CLOSE] - y[yCount + OPEN]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Yellow, Color.Yellow, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] > y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + CLOSE], kLineWidth,
										 y[yCount + OPEN] - y[yCount + CLOSE]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Yellow, Color.Yellow, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] == y[yCount + CLOSE])
								{
									g.DrawLine(new Pen(Color.Yellow, 1f),
										s,
										y[yCount + CLOSE],
										s + kLineWidth,
										y[yCount + CLOSE]);
								}

								g.DrawLine(new Pen(Color.Yellow, 1f),
									s + kLineWidth / 2,
									y[yCount + HIGH],
									s + kLineWidth / 2,
									y[yCount + LOW]);

							}

						}
						else
						{	//偏空格局即AVG_FAST慢線<AVG_SLOW快線
							// This mirrors the bullish test: in the bearish state a bar is green
							// only when its whole range, the high scaled by 100, lies at or below
							// the fast average.
							if (currentData[yCount + HIGH] * 100 <= currentDataNDayAvgFast[
								yCount / NEXT])
							{
								if (y[yCount + OPEN] < y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + OPEN], kLineWidth,
										 y[yCount + CLOSE] - y[yCount + OPEN]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Green, Color.Green, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] > y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + CLOSE], kLineWidth,
										 y[yCount + OPEN] - y[yCount + CLOSE]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Green, Color.Green, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] == y[yCount + CLOSE])
								{
									g.DrawLine(new Pen(Color.Green, 1f),
										s,
										y[yCount + CLOSE],
										s + kLineWidth,
										y[yCount + CLOSE]);
								}

								g.DrawLine(new Pen(Color.Green, 1f),
									s + kLineWidth / 2,
									y[yCount + HIGH],
									s + kLineWidth / 2,
									y[yCount + LOW]);
							}
							else
							{
								if (y[yCount + OPEN] < y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + OPEN], kLineWidth,
										 y[yCount + CLOSE] - y[yCount + OPEN]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Yellow, Color.Yellow, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] > y[yCount + CLOSE])
								{
									System.Drawing.Rectangle rect = new System.Drawing.Rectangle
										(s, y[yCount + CLOSE], kLineWidth,
										 y[yCount + OPEN] - y[yCount + CLOSE]);
									LinearGradientBrush rgb = new LinearGradientBrush
										(rect, Color.Yellow, Color.Yellow, 60);
									g.FillRectangle(rgb, rect);
								}
								else if (y[yCount + OPEN] == y[yCount + CLOSE])
								{
									g.DrawLine(new Pen(Color.Yellow, 1f),
										s,
										y[yCount + CLOSE],
										s + kLineWidth,
										y[yCount + CLOSE]);
								}

								g.DrawLine(new Pen(Color.Yellow, 1f),
									s + kLineWidth / 2,
									y[yCount + HIGH],
									s + kLineWidth / 2,
									y[yCount + LOW]);

							}
						}
					}
					else
					{
											// In this mode only the close is compared with the SAR
											// value for the bar. A close below SAR takes the
											// configurable green colour, and anything else,
											// including equality, takes the configurable red
											// colour.
											if (currentData[yCount + CLOSE] < currentData_SAR[yCount / NEXT])
											{
														if (y[yCount + OPEN] < y[yCount + CLOSE])
														{
															System.Drawing.Rectangle rect = new System.Drawing.Rectangle
																(s, y[yCount + OPEN], kLineWidth,
																 y[yCount + CLOSE] - y[yCount + OPEN]);
															LinearGradientBrush rgb = new LinearGradientBrush
																(rect, color_for_red_and_green_line_Green, color_for_red_and_green_line_Green, 60);
															g.FillRectangle(rgb, rect);
														}
														else if (y[yCount + OPEN] > y[yCount + CLOSE])
														{
															System.Drawing.Rectangle rect = new System.Drawing.Rectangle
																(s, y[yCount + CLOSE], kLineWidth,
																 y[yCount + OPEN] - y[yCount + CLOSE]);
															LinearGradientBrush rgb = new LinearGradientBrush
															 (rect, color_for_red_and_green_line_Green, color_for_red_and_green_line_Green, 60);
															g.FillRectangle(rgb, rect);
														}
														else if (y[yCount + OPEN] == y[yCount + CLOSE])
														{
															g.DrawLine(new Pen(color_for_red_and_green_line_Green, 1f),
																s,
																y[yCount + CLOSE],
																s + kLineWidth,
																y[yCount + CLOSE]);
														}

														g.DrawLine(new Pen(color_for_red_and_green_line_Green, 1f),
															s + kLineWidth / 2,
															y[yCount + HIGH],
															s + kLineWidth / 2,
															y[yCount + LOW]);

											}
											else
											{
												if (y[yCount + OPEN] < y[yCount + CLOSE])
												{
													System.Drawing.Rectangle rect = new System.Drawing.Rectangle
														(s, y[yCount + OPEN], kLineWidth,
														 y[yCount + CLOSE] - y[yCount + OPEN]);
													LinearGradientBrush rgb = new LinearGradientBrush
														(rect, color_for_red_and_green_line_Red, color_for_red_and_green_line_Red, 60);
													g.FillRectangle(rgb, rect);
												}
												else if (y[yCount + OPEN] > y[yCount + CLOSE])
												{
													System.Drawing.Rectangle rect = new System.Drawing.Rectangle
														(s, y[yCount + CLOSE], kLineWidth,
														 y[yCount + OPEN] - y[yCount + CLOSE]);
													LinearGradientBrush rgb = new LinearGradientBrush
													 (rect, color_for_red_and_green_line_Red, color_for_red_and_green_line_Red, 60);
													g.FillRectangle(rgb, rect);
												}
												else if (y[yCount + OPEN] == y[yCount + CLOSE])
												{
													g.DrawLine(new Pen(color_for_red_and_green_line_Red, 1f),
														s,
														y[yCount + CLOSE],
														s + kLineWidth,
														y[yCount + CLOSE]);
												}

												g.DrawLine(new Pen(color_for_red_and_green_line_Red, 1f),
													s + kLineWidth / 2,
													y[yCount + HIGH],
													s + kLineWidth / 2,
													y[yCount + LOW]);

											}  // if (currentData[yCount + CLOSE] < currentData_SAR[yCount / NEXT])

					}

					// draw buy sell signal
					if (draw_Buy_Sell_Signal_for_RedGreen_LINE && yCount >= NEXT)
					{
						// Buy and sell markers are skipped entirely when userName contains this
						// text.
						if (userName.IndexOf("user0000001") < 0)
						{
							// A sell is marked where the close falls below SAR and the previous
							// bar closed above its SAR. For 1-minute data, a bar whose previous
							// bar's time part is 846 is also marked when the close is below SAR.
							// This reads the previous bar through yCount - NEXT, so the oldest bar
							// gets no marker.
							if (
								(currentData[yCount + CLOSE] < currentData_SAR[yCount / NEXT]
					   && currentData[yCount - NEXT + CLOSE] > currentData_SAR[yCount / NEXT - 1])
								|| (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentData[yCount + CLOSE] < currentData_SAR[yCount / NEXT])
								)
							{
								// The sell marker is a downward-pointing triangle with its tip at
								// the bar's high and its base 10 pixels higher. It spans from 5
								// pixels left of the bar to 5 pixels right of it.
								PointF[] pf = new
									PointF[3];
								pf[0].X = s + kLineWidth / 2;
								pf[0].Y = y[yCount + HIGH];
								pf[1].X = s - 5;
								pf[1].Y = y[yCount + HIGH] - 10;
								pf[2].X = s + kLineWidth + 5;
								pf[2].Y = y[yCount + HIGH] - 10;

								// When the base would be above the top edge, all three points move
								// down 20 pixels. For example, a high of 5 gives a base at -5,
								// which becomes 15, and a tip at 25.
								if (pf[2].Y < 0)
								{
									pf[2].Y = pf[2].Y + 20;
									pf[1].Y = pf[1].Y + 20;
									pf[0].Y = pf[0].Y + 20;
								}
								LinearGradientBrush lgb = new LinearGradientBrush
									(pf[0], pf[1], Color.White, Color.White);
								g.FillPolygon(lgb, pf);

								// If the base is still at or above the top edge, the label is
								// drawn only when buyAndSellSignal is set. Otherwise it goes 20
								// pixels above the base.
								if (pf[2].Y <= 0)
								{
									if (buyAndSellSignal)
									{
										LinearGradientBrush br2 = new LinearGradientBrush
											(new System.Drawing.Rectangle
												(0, 0, 10, 10), Color.White,
											  Color.White, 60);
										g.DrawString("賣", new Font("新細明體", 12f), br2,
										(float)pf[1].X, (float)pf[0].Y + 2);
									}
								}
								else
								{
									LinearGradientBrush br2 = new LinearGradientBrush
										(new System.Drawing.Rectangle
											(0, 0, 10, 10), Color.White,
										  Color.White, 60);
									g.DrawString("賣", new Font("新細明體", 12f), br2,
									(float)pf[1].X - 3, (float)pf[1].Y - 20);
								}

								// 新增紅綠領線賣出警告聲
								if (menuItem355.Checked && ifFirstPlaySound)
								{
									// The sound plays on a background thread so the paint does not
									// wait for it, and the thread does not keep the process alive
									// on exit.
									Thread myThreadSound = new
										Thread(new ThreadStart(playSellSound));
									myThreadSound.IsBackground = true;
									myThreadSound.Start();
								}
							}
							else if (
								(currentData[yCount + CLOSE] > currentData_SAR[yCount / NEXT]
						 && currentData[yCount - NEXT + CLOSE] < currentData_SAR[yCount / NEXT - 1])
								 || (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA && currentData[yCount + CLOSE] > currentData_SAR[yCount / NEXT])
								 )
							{
								// The array returned by setBuyImagePoing is replaced right away by
								// a freshly built triangle.
								Point[] pf = null;
								pf = setBuyImagePoing(s);

								pf = new
										Point[3];
								// The buy marker mirrors the sell marker: tip at the bar's low,
								// base 10 pixels lower. All points move up 20 pixels when the base
								// would pass panelHeight.
								pf[0].X = s + kLineWidth / 2;
								pf[0].Y = y[yCount + LOW];
								pf[1].X = s - 5;
								pf[1].Y = y[yCount + LOW] + 10;
								pf[2].X = s + kLineWidth + 5;
								pf[2].Y = y[yCount + LOW] + 10;
								if (pf[2].Y > panelHeight)
								{
									pf[2].Y = pf[2].Y - 20;
									pf[1].Y = pf[1].Y - 20;
									pf[0].Y = pf[0].Y - 20;
								}
								LinearGradientBrush lgb = new LinearGradientBrush
									(pf[0], pf[1], Color.Yellow, Color.Yellow);
								g.FillPolygon(lgb, pf);

								LinearGradientBrush br2 = new LinearGradientBrush
									(new System.Drawing.Rectangle
										(0, 0, 10, 10), Color.Yellow,
									  Color.Yellow, 60);
								g.DrawString("買", new Font("新細明體", 12f), br2,
								(float)pf[1].X - 3, (float)pf[1].Y + 2);

								// 新增紅綠領線買進警告聲
								if (menuItem355.Checked && ifFirstPlaySound)
								{
									Thread myThreadSound = new
										Thread(new ThreadStart(playBuySound));
									myThreadSound.IsBackground = true;
									myThreadSound.Start();
								}
							}
						}
					} // draw_Buy_Sell_Signal_for_RedGreen_LINE
					// Cleared after the first bar's signal step, so the checks on menuItem355
					// above can start a sound only for the newest bar.
					ifFirstPlaySound = false;


					if (draw_SMALL_AV_Signal_for_RedGreen_LINE_FOR_RG_K)
					{
						// The overlay helpers called from here on receive only the Graphics and
						// the bar's x position. The current bar is whatever yCount holds at the
						// time of the call.
						draw_small_AV(g, s);
					}


					//新增專屬線
					if (menuItem340.Checked)
					{
						if (IF_CAN_DRAW_KEY_K_LINE || IF_CAN_DRAW_KEY_K_LINE_PRICE)
						{
							// Key lines are drawn only when menuItem340 is checked and at least
							// one of the two key-line switches is on.
							draw_KEY_K_LINE(g, s);
						}
					}




					// For 1-minute data, these overlays are skipped for the first 16 bars (yCount
					// up to 105). When menuItem70 is unchecked, only the first 15 (yCount up to 98).
					if (yCount > NEXT * 14 ||
						!MIN1_DATA)
					{
						// The inner test lets menuItem70 being unchecked bypass the sixteenth-bar
						// limit, leaving only the outer fifteen-bar limit.
						if (yCount > NEXT * 15 ||
							!MIN1_DATA ||
							menuItem70.Checked == false)
						{
							if (if_show_OP_SP_SC_FOR_RG_K)
							{
								draw_OP_SP_SC_LINE(g, s);
							}
							if (if_show_OP_SP_SC_NEXT_K_FOR_RG_K)
							{
								draw_OP_STAR_LINE_FOR_NEXT_K(g, s);
							}
							if (if_show_OP_BC_BP_FOR_RG_K)
							{
								draw_OP_BC_BP_LINE(g, s);
							}
							if (if_show_OP_WEEK_3_FOR_RG_K)
							{
								draw_OP_WEEK_3(g, s);
							}
						}
					}

					if (if_show_STOP_EARN_LINE_FOR_RG_K)
					{
						// The stop-earn and Bollinger helpers run for every bar, with no 1-minute
						// warm-up skip.
						draw_STOP_EARN_LINE(g, s);
					}
					if (if_show_STOP_EARN_LINE_FOR_RG_K_FAST)
					{
						draw_STOP_EARN_LINE_NEW_FAST(g, s);
					}
					if (if_show_BBBand_FOR_RG_K)
					{
						draw_BBBaned_LINE(g, s);
					}


					if (drawBIAS_BALL)
					{
						//单日乖离率=(当日收盘价 - 当日平均成本.Avg_A)/当日平均成本.Avg_A
						double close = currentData[yCount + CLOSE] * 100;
						double average = currentDataNDayAvgFast[yCount / NEXT];
						double bias = (close - average) / average;
						if (bias > 0.03)
						{
							// The bias marker hangs from the slow average line rather than the
							// bar. It is wider than the signal triangles, reaching 10 pixels past
							// each side, and its base sits 20 pixels above the line.
							PointF[] pf = new PointF[3];
							pf[0].X = s + kLineWidth / 2;
							pf[0].Y = yAvgSlow[yCount / NEXT];//forYieldH
							pf[1].X = s - 10;
							pf[1].Y = yAvgSlow[yCount / NEXT] - 20;//forYieldH
							pf[2].X = s + kLineWidth + 10;
							pf[2].Y = yAvgSlow[yCount / NEXT] - 20;//forYieldH
							if (pf[2].Y < 0)
							{
								pf[2].Y = pf[2].Y + 20;
								pf[1].Y = pf[1].Y + 20;
								pf[0].Y = pf[0].Y + 20;
							}
							LinearGradientBrush lgb = new LinearGradientBrush
								(pf[0], pf[1], Color.White, Color.White);
							g.FillPolygon(lgb, pf);

							if (pf[2].Y <= 0)
							{
								if (buyAndSellSignal)
								{
									LinearGradientBrush br2 = new LinearGradientBrush
										(new System.Drawing.Rectangle
											(0, 0, 10, 10), Color.White,
									  Color.White, 60);
									g.DrawString("賣出訊號", new Font("新細明體", 12f), br2,
									(float)pf[1].X, (float)pf[0].Y + 2);
								}
							}
							else
							{
								LinearGradientBrush br2 = new LinearGradientBrush
									(new System.Drawing.Rectangle
										(0, 0, 10, 10), Color.White,
										  Color.White, 60);
								//下面訊息要顯示時避免超過螢幕範圍
								if (pf[1].Y - 20 <= 0)
								{
									g.DrawString("賣出訊號", new Font("新細明體", 12f), br2,
									(float)pf[1].X + 22, (float)pf[1].Y);

								}
								else
								{
									g.DrawString("賣出訊號", new Font("新細明體", 12f), br2,
									(float)pf[1].X, (float)pf[1].Y - 20);

								}
							}

						}
					}

					//drawAVG AVG AVG AVG AVG AVG AVG AVG AVG AVG AVG AVG AVG
					if (ifDrawAvg == true && yCount / NEXT >= 1)
					{
						// Each segment joins this bar's centre to the previous bar's centre, one
						// step of kLineWidth + gapWidth to the left. The oldest bar, yCount / NEXT ==
						// 0, has no previous bar and gets no segment.
						g.DrawLine(new Pen(Color.White, 2f),
							s + kLineWidth / 2,
						   yAvgSlow[yCount / NEXT],//forYieldH
							s - kLineWidth / 2 - gapWidth,
						   yAvgSlow[yCount / NEXT - 1]);//forYieldH

						g.DrawLine(new Pen(Color.Yellow, 2f),
							s + kLineWidth / 2,
						   yAvgFast[yCount / NEXT],//forYieldH
							s - kLineWidth / 2 - gapWidth,
						   yAvgFast[yCount / NEXT - 1]);//forYieldH
					}

					// An exception from the date split or getWeek is swallowed here, so the
					// remaining steps for this bar still run.
					try
					{
						///////畫週三的分隔線//////////////////////////////////
						if (menuItem27.Checked)
						{
							// The date is split as year, month and day, with 1911 added to the
							// year part before getWeek is called. For example, 1050309 becomes
							// 2016, 3, 9.
							int tmpIntyear = (int)(currentData[yCount] / 10000) + 1911;
							int tmpIntmonth = (int)((currentData[yCount] % 10000) / 100);
							int tmpIntday = (int)(currentData[yCount] % 100);

							string week = getWeek(tmpIntyear, tmpIntmonth, tmpIntday);

							if (week.Equals("三"))
							{
								// With menuItem242 checked, separators are drawn only when
								// currentStockNo contains "WT" or "ID"; otherwise they are drawn
								// for any symbol.
								if (menuItem216.Checked)
								{
									if (menuItem242.Checked)
									{
										if (currentStockNo.IndexOf("WT") >= 0 ||
											currentStockNo.IndexOf("ID") >= 0)
										{
											g.DrawLine(new Pen(Color.LightBlue, 1f), s + kLineWidth / 2,
														 0, s + kLineWidth / 2, panelHeight);
										}
									}
									else
									{
										g.DrawLine(new Pen(Color.LightBlue, 1f), s + kLineWidth / 2,
										 0, s + kLineWidth / 2, panelHeight);
									}
								}
								// A Wednesday falling on day 15 to 21 is the month's third
								// Wednesday, and it gets an orange line when menuItem241 is
								// checked.
								if (menuItem241.Checked &&
									tmpIntday >= 15 && tmpIntday <= 21)
								{
									if (menuItem242.Checked)
									{
										if (currentStockNo.IndexOf("WT") >= 0 ||
											currentStockNo.IndexOf("ID") >= 0)
										{
											g.DrawLine(new Pen(Color.Orange, 1f), s + kLineWidth / 2,
														 0, s + kLineWidth / 2, panelHeight);
										}
									}
									else
									{
										g.DrawLine(new Pen(Color.Orange, 1f), s + kLineWidth / 2,
										 0, s + kLineWidth / 2, panelHeight);
									}
								}
							}
						}
					}
					catch (Exception exp)
					{

					}

					// Like the average lines, these segments join to the previous bar's centre, so
					// bar 0 gets none.
					if (IF_CAN_DRAW_HIGH_LOW && yCount / NEXT >= 1)
					{
						g.DrawLine(new Pen(Color.White, 1f),
							s + kLineWidth / 2,
						   y_HIGH[yCount / NEXT],//forYieldH
							s - kLineWidth / 2 - gapWidth,
						   y_HIGH[yCount / NEXT - 1]);//forYieldH
						g.DrawLine(new Pen(Color.Yellow, 1f),
							s + kLineWidth / 2,
						   y_LOW[yCount / NEXT],//forYieldH
							s - kLineWidth / 2 - gapWidth,
						   y_LOW[yCount / NEXT - 1]);//forYieldH
					}

					if (IF_CAN_DRAW_HIGH_LOW_FOR_RED_GREEN_LINE && yCount / NEXT >= 1)
					{
						g.DrawLine(new Pen(Color.White, 1f),
							s + kLineWidth / 2,
						   y_HIGH_RED_GREEN_LINE[yCount / NEXT],//forYieldH
							s - kLineWidth / 2 - gapWidth,
						   y_HIGH_RED_GREEN_LINE[yCount / NEXT - 1]);//forYieldH
						g.DrawLine(new Pen(Color.Yellow, 1f),
							s + kLineWidth / 2,
						   y_LOW_RED_GREEN_LINE[yCount / NEXT],//forYieldH
							s - kLineWidth / 2 - gapWidth,
						   y_LOW_RED_GREEN_LINE[yCount / NEXT - 1]);//forYieldH
					}
					///////畫輛//////////////////////////////////
					if (backImgAmount.Height - y[yCount + AMOUNT] + 2 > 0)
					{
						if (currentData[yCount + CLOSE] < currentData_SAR[yCount / NEXT])
						{
							System.Drawing.Rectangle rect = new System.Drawing.Rectangle
								(s, y[yCount + AMOUNT] - 2, kLineWidth,
							  backImgAmount.Height -
							  y[yCount + AMOUNT] + 2);
							LinearGradientBrush rgb = new LinearGradientBrush
								(rect, Color.Green, Color.Green, 60);
							gAmount.FillRectangle(rgb, rect);
						}
						else
						{
							System.Drawing.Rectangle rect = new System.Drawing.Rectangle
								(s, y[yCount + AMOUNT] - 2, kLineWidth,
							  backImgAmount.Height -
							  y[yCount + AMOUNT] + 2);
							LinearGradientBrush rgb = new LinearGradientBrush
								(rect, Color.Red, Color.Red, 60);
							gAmount.FillRectangle(rgb, rect);
						}
					}

					// With the first combo entry selected the sound flag is cleared again; it is
					// already false by this point.
					if (comboBox1.SelectedIndex == 0)
					{
						ifFirstPlaySound = false;
					}

					if (yCount > NEXT * 14 ||
						!MIN1_DATA)
					{
						// Unlike the overlays above, this block has no menuItem70 bypass. With
						// 1-minute data the inverse markers start only after the first 16 bars,
						// that is, when yCount is above 105.
						if (yCount > NEXT * 15 ||
							!MIN1_DATA)
						{
							if (INVERSE_DRAW == true && RG_INVERSE_ADD != null)
							{
								// A value of -1 means a buy triangle is drawn under the slow
								// average line and 1 means a sell triangle is drawn above it. Any
								// other value, or a null array, draws nothing.
								if (RG_INVERSE_ADD[yCount / NEXT] == -1) //畫買在線下方
								{
									PointF[] pf = new PointF[3];
									pf[0].X = s + kLineWidth / 2;
									pf[0].Y = yAvgSlow[yCount / NEXT];//forYieldH
									pf[1].X = s - 10;
									pf[1].Y = yAvgSlow[yCount / NEXT] + 20;//forYieldH
									pf[2].X = s + kLineWidth + 10;
									pf[2].Y = yAvgSlow[yCount / NEXT] + 20;//forYieldH
									if (pf[2].Y > panelHeight)
									{
										pf[2].Y = pf[2].Y - 20;
										pf[1].Y = pf[1].Y - 20;
										pf[0].Y = pf[0].Y - 20;
									}

									LinearGradientBrush lgb = new LinearGradientBrush
										(pf[0], pf[1], Color.Yellow, Color.Yellow);
									g.FillPolygon(lgb, pf);

									// Label placement near the bottom edge depends on where the
									// shifted triangle ended up. When the previous bar's time part
									// is 846 on 1-minute data, the label goes to the right at the
									// tip's height; otherwise it goes right of the base and 20
									// pixels up.
									if (pf[2].Y >= panelHeight)
									{
										LinearGradientBrush br2 = new LinearGradientBrush
												(new System.Drawing.Rectangle
													(0, 0, 10, 10), Color.Yellow,
												  Color.Yellow, 60);

										if (currentData[yCount - NEXT] % 10000 == 846 && MIN1_DATA)
										{
											g.DrawString("買進訊號", new Font("新細明體", 12f), br2,
											(float)pf[1].X + 22, (float)pf[0].Y);
										}
										else
										{
											g.DrawString("買進訊號", new Font("新細明體", 12f), br2,
											(float)pf[2].X + 2, (float)pf[1].Y - 20);
										}
									}
									else if ((pf[1].Y + 20) >= panelHeight)
									{
										LinearGradientBrush br2 = new LinearGradientBrush
											(new System.Drawing.Rectangle
												(0, 0, 10, 10), Color.Yellow,
											  Color.Yellow, 60);
										g.DrawString("買進訊號", new Font("新細明體", 12f), br2,
										(float)pf[2].X + 2, (float)pf[1].Y - 20);
									}
									else
									{
										LinearGradientBrush br2 = new LinearGradientBrush
											(new System.Drawing.Rectangle
												(0, 0, 10, 10), Color.Yellow,
											  Color.Yellow, 60);
										g.DrawString("買進訊號", new Font("新細明體", 12f), br2,
										   (float)pf[1].X, (float)pf[1].Y + 2);
									}
								}
								else if (RG_INVERSE_ADD[yCount / NEXT] == 1) //畫賣在線上方
								{
									PointF[] pf = new PointF[3];
									pf[0].X = s + kLineWidth / 2;
									pf[0].Y = yAvgSlow[yCount / NEXT];//forYieldH
									pf[1].X = s - 10;
									pf[1].Y = yAvgSlow[yCount / NEXT] - 20;//forYieldH
									pf[2].X = s + kLineWidth + 10;
									pf[2].Y = yAvgSlow[yCount / NEXT] - 20;//forYieldH
									if (pf[2].Y < 0)
									{
										pf[2].Y = pf[2].Y + 20;
										pf[1].Y = pf[1].Y + 20;
										pf[0].Y = pf[0].Y + 20;
									}
									LinearGradientBrush lgb = new LinearGradientBrush
										(pf[0], pf[1], Color.White, Color.White);
									g.FillPolygon(lgb, pf);

									if (pf[2].Y <= 0)
									{
										if (buyAndSellSignal)
										{
											LinearGradientBrush br2 = new LinearGradientBrush
												(new System.Drawing.Rectangle
													(0, 0, 10, 10), Color.White,
											  Color.White, 60);
											g.DrawString("賣出訊號", new Font("新細明體", 12f), br2,
											(float)pf[1].X, (float)pf[0].Y + 2);
										}
									}
									else
									{
										LinearGradientBrush br2 = new LinearGradientBrush
											(new System.Drawing.Rectangle
												(0, 0, 10, 10), Color.White,
										  Color.White, 60);
										if ((pf[1].Y - 20) <= 0)
										{
											g.DrawString("賣出訊號", new Font("新細明體", 12f), br2,
											(float)pf[1].X + 22, (float)pf[1].Y);
										}
										else
										{
											g.DrawString("賣出訊號", new Font("新細明體", 12f), br2,
											(float)pf[1].X, (float)pf[1].Y - 20);
										}
									}
								}
							}
						}
					}
					//秀出月分
					if (menuItem27.Checked)
					{
						// A label is written only where this bar's month or year differs from the
						// previous bar's, which needs yCount >= NEXT so that a previous bar exists.
						if (yCount >= NEXT)
						{
							long nowYear = currentData[yCount + DATE] / 10000;//年
							long nowYearMonthMonth = currentData[yCount + DATE] / 100 % 100;//月
							long nowYearMonthToComoare = currentData[yCount - NEXT + DATE] / 100 % 100;//月

							if (nowYearMonthMonth != nowYearMonthToComoare)
							{
								LinearGradientBrush br2 = new LinearGradientBrush
										(new System.Drawing.Rectangle
											(0, 0, 10, 10), Color.Aqua,
										  Color.Aqua, 60);
								gMonth.DrawString(nowYear.ToString() + "/" +
												 nowYearMonthMonth.ToString(),
												 new Font("Arial", 10), br2,
												 s - 14, 0f);
							}
						}
					}
					else if (menuItem28.Checked)
					{
						if (yCount >= NEXT)
						{
							long nowYear = currentData[yCount + DATE] / 10000;//年
							long nowYearMonthMonth = currentData[yCount + DATE] / 100 % 100;//月
							long nowYearMonthToComoare = currentData[yCount - NEXT + DATE] / 100 % 100;//月

							if (nowYearMonthMonth != nowYearMonthToComoare)
							{
								LinearGradientBrush br2 = new LinearGradientBrush
										(new System.Drawing.Rectangle
											(0, 0, 10, 10), Color.Aqua,
										  Color.Aqua, 60);
								gMonth.DrawString(nowYearMonthMonth.ToString(),
												 new Font("Arial", 10), br2,
												 s, 0f);
							}
						}
					}
					else if (menuItem29.Checked)
					{
						if (yCount >= NEXT)
						{
							long nowYearMonthYearOld = currentData[yCount - NEXT + DATE] / 10000;//年
							long nowYearMonthYear = currentData[yCount + DATE] / 10000;//年

							if (nowYearMonthYearOld != nowYearMonthYear)
							{
								LinearGradientBrush br2 = new LinearGradientBrush
										(new System.Drawing.Rectangle
											(0, 0, 10, 10), Color.Aqua,
										  Color.Aqua, 60);
								gMonth.DrawString(nowYearMonthYear.ToString(),
												 new Font("Arial", 10), br2,
												 s, 0f);
							}
						}
					}
					else
					{
						if (yCount >= NEXT)
						{
							// Here the date divided by 10000 is printed split by /100 and %100
							// around a slash, again only where it changes from the previous bar.
							long nowYearMonthYearMonth = currentData[yCount + DATE] / 10000;//年
							long nowYearMonthYearMonthOld = currentData[yCount - NEXT + DATE] / 10000;//年

							if (nowYearMonthYearMonth != nowYearMonthYearMonthOld)
							{
								LinearGradientBrush br2 = new LinearGradientBrush
										(new System.Drawing.Rectangle
											(0, 0, 10, 10), Color.Aqua,
										  Color.Aqua, 60);

								gMonth.DrawString(
												 nowYearMonthYearMonth / 100 +
												 "/" +
												 nowYearMonthYearMonth % 100,
												 new Font("Arial", 10), br2,
												 s - 14, 0f);
							}
						}
					}

					//這一段為1分表用來換下一根線的時候1分表清掉觸發聲音的變數
					ifFirstPlaySound_stop_earn_LINE = false;
					// Cleared at the end of each pass, so the stop-earn flags are true only for
					// the newest bar.
					ifFirstPlaySound_stop_earn_LINE_FAST = false;

					// Moves the cursor to the previous bar and the x position one bar width plus
					// gap to the left. For example, with kLineWidth 6 and gapWidth 2, x goes from
					// 783 to 775.
					yCount = yCount - NEXT;
					s = s - kLineWidth - gapWidth;
				}

				if (IF_CAN_DRAW_YESTERDAY_PERIOD)
				{
					// Drawn a second time so the yesterday-period overlay sits on top of
					// everything painted in the loop.
					draw_yesterday_period(g);
				}

				canDrawLine = true;
			}
			catch (Exception exp)
			{
				// Any exception ends the frame early, but the flag is still restored so later
				// repaints are not left blocked.
				canDrawLine = true;
			}
		}
	}
}
