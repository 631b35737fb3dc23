/*
 * Runs the GPS tracker's main form, its points list and its reminder messages, sharing all state
 * through string fields of b4p. Timers drive the main flow: __main_timergps_tick opens the driver
 * and enables __main_timergetgps, whose ticks pass each new fix to __main_displaygps, which stores
 * it in var__main_lastgpsx and var__main_lastgpsy. On each tick of __reminder_timgps,
 * __reminder_checkpoint measures from that fix to the table's points, guides back to the target
 * and opens frmmsg for circles entered. Some methods guard their body with an err__ field: an
 * exception stores 1 in it and the method calls itself once, and that call clears the field and
 * returns.
 */
using System;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// The first show scales the main module to the screen, once: the factors become 1 after it.
		/// </summary>
		private string __main_frmmain_show()
		{
			// err__internal stays 0 until the re-entry check has passed, so an exception before
			// that point goes to ShowError instead of the retry.
			int err__internal = 0;
			try
			{
				// A nonzero err__main_frmmain_show means this call is the retry made by the catch
				// below; with 1 it clears the field and returns "", so a failure ends after one
				// retry instead of recursing.
				if (err__main_frmmain_show > 0)
				{
					if (err__main_frmmain_show == 1)
					{
						err__main_frmmain_show = 0;
						return "";
					}
				}

				err__internal = 1;
				// The factors become "1" only after __main_changetovga returns; if it throws, they
				// keep their values and the retry returns without reaching __main_showtarget.
				if (!LCompareEqual(var__main_resx, "1") || !LCompareEqual(var__main_resy, "1"))
				{
					__main_changetovga();
					var__main_resx = "1";
					var__main_resy = "1";
				}

				__main_showtarget();
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					// Stores 1 so that the recursive call below stops at its first check;
					// lastError keeps the exception.
					err__main_frmmain_show = err__internal;
					this.localVars = new String[0];
					return __main_frmmain_show();
				}
				ShowError(__ex__, "__main_frmmain_show");
				return "";
			}
		}


		/// <summary>
		/// Writes the nine lines that app_start reads back, in its order, then saves the points and
		/// the track and lets go of the GPS and the tray icon.
		/// </summary>
		private string __main_frmmain_close()
		{
			int err__internal = 0;
			try
			{
				if (err__main_frmmain_close > 0)
				{
					if (err__main_frmmain_close == 1)
					{
						err__main_frmmain_close = 0;
						return "";
					}
				}

				err__internal = 1;
				// Booleans are written as lower-case "true" or "false", the interval in
				// milliseconds, and the sixth line is "0" when mnugps1 is checked, else "1".
				System.IO.File.WriteAllLines(System.IO.Path.Combine(b4pdir, var__main_mainsetupfile), new string[] {
					__main_mnusavetrack.Checked.ToString(cul).ToLower(cul),
					__main_mnuhideatstart.Checked.ToString(cul).ToLower(cul),
					var__main_usagedate,
					var__main_sn,
					__reminder_timgps.Interval.ToString(cul),
					__main_mnugps1.Checked ? "0" : "1",
					__main_mnubacklight.Checked.ToString(cul).ToLower(cul),
					__main_mnumiles.Checked.ToString(cul).ToLower(cul),
					var__main_regname }, System.Text.Encoding.UTF8);
				// An exception in WriteAllLines skips everything from here on, points, export and
				// releasing the driver and icon, because the retry only returns.
				// __reminder_btnsavepoints_click catches its own errors, so a failed save doesn't
				// stop the rest.
				__reminder_btnsavepoints_click();
				if (__gpsexport_mnuexportonexit.Checked)
				{
					__gpsexport_mnuexport_click();
				}

				__main_gps.Close();
				__main_ni.Remove();
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__main_frmmain_close = err__internal;
					this.localVars = new String[0];
					return __main_frmmain_close();
				}
				ShowError(__ex__, "__main_frmmain_close");
				return "";
			}
		}


		private string __main_mnuexit_click()
		{
			try
			{
				// This handler runs inside CEnhancedObject.Raise, so running is above 0 and
				// FormClosing sets closeLater. The close and __main_frmmain_close are then done
				// when this handler has returned.
				__main_frmmain.close();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnuexit_click");
				return "";
			}
		}


		private string __main_mnuabout_click()
		{
			try
			{
				// CEnhancedForm.show raises the form's show event once the form turns visible,
				// which fills the version fields.
				__bebackabout_frmabout.show();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnuabout_click");
				return "";
			}
		}


		private string __bebackabout_frmabout_show()
		{
			try
			{
				__bebackabout_lblnet.Text = __main_hw.NetVersion;
				__bebackabout_txtclientversionid.Text = var__main_client_version_id;
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__bebackabout_frmabout_show");
				return "";
			}
		}


		private string __main_mnubacklight_click()
		{
			try
			{
				// Only the check changes here; frmmain_close saves it as the seventh setup line.
				__main_mnubacklight.Checked = !__main_mnubacklight.Checked;
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnubacklight_click");
				return "";
			}
		}


		/// <summary>The tray icon brings the hidden main form back, with the title app_start gives it.</summary>
		private string __main_ni_click()
		{
			try
			{
				// The main form already exists, so show() takes the Show, BringToFront and
				// Activate path.
				this.__main_frmmain.Text = "BeBack v." + var__main_client_version_id;
				__main_frmmain.show();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_ni_click");
				return "";
			}
		}


		/// <summary>
		/// The period box is in seconds, the reminder timer in milliseconds. A 0, as set from an empty
		/// previous period, leaves the timer as it is.
		/// </summary>
		private string __main_num_valuechanged()
		{
			try
			{
				// Timer.Interval rejects values below 1, so 0 or less is skipped. 2.5 seconds
				// gives 2500 ms, and fractions of a millisecond are cut off by the int cast.
				if ((Double)__main_num.Value > 0)
				{
					__reminder_timgps.Interval = (int)((Double)((Double)__main_num.Value * 1000));
				}

				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_num_valuechanged");
				return "";
			}
		}


		private string __r_frmi_show()
		{
			try
			{
				__r_label2.Text = var__main_regname;
				__r_txtserial.Text = var__main_sn;
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__r_frmi_show");
				return "";
			}
		}


		private string __r_frmi_close()
		{
			try
			{
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__r_frmi_close");
				return "";
			}
		}


		private string __r_txt_keypress(string var__r_key)
		{
			try
			{
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__r_txt_keypress");
				return "";
			}
		}


		private string __gpsexport_frmexport_show()
		{
			try
			{
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__gpsexport_frmexport_show");
				return "";
			}
		}


		/// <summary>Opens the driver again when economy mode closed it, and keeps the reading timer on.</summary>
		private string __main_timergps_tick()
		{
			int err__internal = 0;
			try
			{
				if (err__main_timergps_tick > 0)
				{
					if (err__main_timergps_tick == 1)
					{
						err__main_timergps_tick = 0;
						return "";
					}
				}

				err__internal = 1;
				if (!__main_gps.Opened)
				{
					__main_gps.Open();
				}

				// Reading starts only after the driver is open; the timer is enabled again on
				// every tick of this timer.
				__main_timergetgps.Enabled = bool.Parse(("true").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__main_timergps_tick = err__internal;
					this.localVars = new String[0];
					return __main_timergps_tick();
				}
				ShowError(__ex__, "__main_timergps_tick");
				return "";
			}
		}


		private string __main_timergetgps_tick()
		{
			int err__internal = 0;
			try
			{
				if (err__main_timergetgps_tick > 0)
				{
					if (err__main_timergetgps_tick == 1)
					{
						err__main_timergetgps_tick = 0;
						return "";
					}
				}

				err__internal = 1;
				// __main_displaygps runs only when GetGpsData returns true, so the fix, the speed
				// and coldstarted change only with new data.
				if (__main_gps.GetGpsData(500))
				{
					__main_displaygps();
				}

				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__main_timergetgps_tick = err__internal;
					this.localVars = new String[0];
					return __main_timergetgps_tick();
				}
				ShowError(__ex__, "__main_timergetgps_tick");
				return "";
			}
		}


		/// <summary>
		/// Shows the speed (knots times the unit factor) and keeps the fix. The first fix ends the cold
		/// start, which lets the system timer enable the buttons that need a position.
		/// </summary>
		private string __main_displaygps()
		{
			try
			{
				// An empty factor shows 0. Math.Round rounds halves to the even number: Speed 12.5
				// with factor "1" shows 12, and 13.5 shows 14.
				__main_lblspeed.Text = Math.Round(__main_gps.Speed * (var__main_miles == "" ? 0 : Double.Parse(var__main_miles, cul))).ToString(cul);
				// Latitude goes into lastgpsx and Longitude into lastgpsy; new points take X and Y
				// from these two, so both sides of a distance use the same order.
				var__main_lastgpsx = __main_gps.Latitude.ToString(cul);
				var__main_lastgpsy = __main_gps.Longitude.ToString(cul);
				if (LCompareEqual(var__main_coldstarted, "false"))
				{
					var__main_coldstarted = "true";
					// The log is prepended, so the newest line is on top.
					__main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul) + ": GPS: первые координаты получены\r\n" + __main_txtlog.Text;
				}

				__reminder_lblstatus.Text = "GPS готов";
				__gpsexport_savetracepoint();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_displaygps");
				return "";
			}
		}


		private string __gpsexport_addtrackpoint()
		{
			try
			{
				// The values must follow tbldb's column order; string values are converted to each
				// column's type, "" becomes DBNull, and an empty or non-numeric var__gpsexport_id
				// throws into the catch.
				__gpsexport_tbldb.AddRow(Double.Parse(var__gpsexport_id, cul), var__gpsexport_name, __main_gps.Latitude, __main_gps.Longitude, __main_gps.Speed.ToString(cul), DateTime.Now.ToString(dateFormat + " " + timeFormat, cul), "", var__gpsexport_heading, "", var__gpsexport_sealevelaltitude);
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__gpsexport_addtrackpoint");
				return "";
			}
		}


		private string __main_ibto_click()
		{
			try
			{
				this.__reminder_frmreminder.show();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_ibto_click");
				return "";
			}
		}


		private string __reminder_frmreminder_close()
		{
			try
			{
				// Closing hides the editor, so text left in an open edit box is dropped without
				// being written.
				__reminder_pnledit.Visible = bool.Parse(("false").ToLower(cul));
				__main_showtarget();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_frmreminder_close");
				return "";
			}
		}


		/// <summary>
		/// Adds a point at the last fix from the two text boxes and makes it the only target.
		/// </summary>
		private string __reminder_btnadd_click()
		{
			string var__reminder_index = "";
			try
			{
				// The new row's radius is 0, so __reminder_checkpoint raises no alarm for it until
				// a radius is entered. Heading is compared as text with InvalidData and stored as
				// 0 when they match.
				__reminder_tblreminder.AddRow(__reminder_txtdesc.Text, __reminder_txtremindtext.Text, 0D, "", var__main_lastgpsx, var__main_lastgpsy, (__main_gps.Heading.ToString(cul) != __main_gps.InvalidData.ToString(cul)) ? __main_gps.Heading : 0D);
				// Clears the mark in the fourth column of every row but the last one of the view,
				// so the new row is the only target.
				for (var__reminder_index = "0"; Double.Parse(var__reminder_index, cul) < this.__reminder_tblreminder.dataTable.DefaultView.Count - 1; var__reminder_index = (Double.Parse(var__reminder_index, cul) + 1).ToString(cul))
				{
					__reminder_tblreminder.SetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[3].MappingName, (int)Double.Parse(var__reminder_index, cul), "");
				}

				__reminder_tblreminder.SetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[3].MappingName, this.__reminder_tblreminder.dataTable.DefaultView.Count - 1, "go!");
				// Makes the next __reminder_checkpoint forget the circles it had alarmed.
				var__reminder_firstcheckpoint = "true";
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_btnadd_click");
				return "";
			}
		}


		private string __reminder_btnsavepoints_click()
		{
			try
			{
				// Written with ';' as separator and no header line, into b4pdir; a field holding
				// ';' or '"' is quoted.
				__reminder_tblreminder.SaveCSV(var__main_reminderfile, ";"[0], bool.Parse(("false").ToLower(cul)));
				__reminder_lblstatus.Text = "Точки сохранены в " + var__main_reminderfile;
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_btnsavepoints_click");
				return "";
			}
		}


		/// <summary>
		/// A press on a cell of the points table chooses its row and opens the editor over the cell
		/// (timer1 lays it out). A press on the header or below the last row opens none.
		/// </summary>
		private string __reminder_eventmousedown_newevent()
		{
			string var_x = "";
			string var_y = "";
			DataGrid.HitTestInfo var_hit;
			try
			{
				// The object is recreated on each press under the same key, and Hashtable.Add
				// throws on a key that is present, so the old entry is removed first.
				htControls.Remove("__reminder_e");
				__reminder_e = new Door.Object(bool.Parse(("false").ToLower(cul)));
				htControls.Add("__reminder_e", __reminder_e);
				if (!CEnhancedObject.htShemotAzamim.Contains(__reminder_e))
				{
					CEnhancedObject.htShemotAzamim.Add(__reminder_e, "__reminder_e");
				}

				// Data holds the EventArgs of the press; X and Y are read from it by reflection.
				__reminder_e.Value = __reminder_eventmousedown.Data;
				var_x = Convert.ToString(__reminder_e.GetProperty("X"), cul);
				var_y = Convert.ToString(__reminder_e.GetProperty("Y"), cul);
				// Hiding comes before the hit test, so a press outside any cell closes an open
				// editor without writing it.
				__reminder_pnledit.Visible = bool.Parse(("false").ToLower(cul));
				// The grid's hit test takes the scroll position into account.
				var_hit = __reminder_tblreminder.HitTest((int)Double.Parse(var_x, cul), (int)Double.Parse(var_y, cul));
				if (var_hit.Type != DataGrid.HitTestType.Cell)
				{
					return "";
				}

				// edittable slots: [0] the column's mapping name, [1] the row, [2] and [3] the
				// sizes, [4] and [5] the press point. __reminder_btnaccept_click reads [0] and
				// [1].
				__reminder_calcrowsize();
				var__reminder_tabrow = var_hit.Row.ToString(cul);
				var__reminder_tabcol = var_hit.Column.ToString(cul);
				((String[])var__reminder_edittable)[0] = __reminder_tblreminder.TableStyles[0].GridColumnStyles[var_hit.Column].MappingName;
				((String[])var__reminder_edittable)[1] = var__reminder_tabrow;
				((String[])var__reminder_edittable)[4] = var_x;
				((String[])var__reminder_edittable)[5] = var_y;
				__reminder_timer1.Enabled = bool.Parse(("true").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_eventmousedown_newevent");
				return "";
			}
		}


		/// <summary>
		/// edittable[2] = the height of a row, [3] = the height above the first row (less what is
		/// scrolled away).
		/// </summary>
		private string __reminder_calcrowsize()
		{
			System.Drawing.Rectangle var_cell;
			try
			{
				// Reached only after a hit on a cell, so row 0 exists; its Top moves as the grid
				// scrolls vertically.
				var_cell = __reminder_tblreminder.GetCellBounds(0, 0);
				((String[])var__reminder_edittable)[2] = var_cell.Height.ToString(cul);
				((String[])var__reminder_edittable)[3] = var_cell.Top.ToString(cul);
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_calcrowsize");
				return "";
			}
		}


		/// <summary>The left edge, in form coordinates, of the column with that ordinal, as scrolled.</summary>
		private string __reminder_calccolumnposition(string var__reminder_ordinal)
		{
			try
			{
				// The grid's Left plus the cell's Left inside the grid: a grid at 10 with the
				// column at 60 gives "70". On error the result is "".
				return (__reminder_tblreminder.Left + __reminder_tblreminder.GetCellBounds(0, (int)Double.Parse(var__reminder_ordinal, cul)).Left).ToString(cul);
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_calccolumnposition");
				return "";
			}
		}


		/// <summary>
		/// Writes the edit box into its cell. Text that the column can't take is reported, and the cell
		/// keeps its value.
		/// </summary>
		private string __reminder_btnaccept_click()
		{
			int err__internal = 0;
			try
			{
				if (err__reminder_btnaccept_click > 0)
				{
					if (err__reminder_btnaccept_click == 1)
					{
						// Reached only as the retry after SetCell threw, such as "abc" given to a
						// numeric column; the panel stays visible so the text can be corrected.
						err__reminder_btnaccept_click = 0;
						((int)MessageBox.Show("Неверное значение: '" + __reminder_txtedit.Text + "'", "Ошибка:", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1)).ToString(cul);
						return "";
					}
				}

				err__internal = 1;
				__reminder_tblreminder.SetCell(((String[])var__reminder_edittable)[0], (int)Double.Parse(((String[])var__reminder_edittable)[1], cul), __reminder_txtedit.Text);
				__reminder_pnledit.Visible = bool.Parse(("false").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__reminder_btnaccept_click = err__internal;
					this.localVars = new String[0];
					return __reminder_btnaccept_click();
				}
				ShowError(__ex__, "__reminder_btnaccept_click");
				return "";
			}
		}


		private string __reminder_txtedit_keypress(string var__reminder_key)
		{
			try
			{
				// Keys come as one-character strings; Enter accepts the edit as the button does.
				if (LCompareEqual(var__reminder_key, '\r'.ToString(cul)))
				{
					__reminder_btnaccept_click();
				}

				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_txtedit_keypress");
				return "";
			}
		}


		private string __reminder_eventscrollh_newevent()
		{
			try
			{
				// The editor's place was worked out for the old scroll position, so scrolling
				// hides it.
				__reminder_pnledit.Visible = bool.Parse(("false").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_eventscrollh_newevent");
				return "";
			}
		}


		private string __reminder_timgps_tick()
		{
			try
			{
				// Runs once per reminder period, which __main_num_valuechanged sets.
				__reminder_checkpoint();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_timgps_tick");
				return "";
			}
		}


		/// <summary>
		/// Guides back to the target from the last fix, and shows the reminder of each point whose
		/// circle (Расстояние, metres) the fix has entered, once until it leaves the circle again.
		/// </summary>
		private string __reminder_checkpoint()
		{
			string var_i = "";
			string var_target = "";
			try
			{
				// Nothing is measured before the first fix, since lastgpsx and lastgpsy are not
				// filled until then.
				if (!LCompareEqual(var__main_coldstarted, "true"))
				{
					__reminder_lblstatus.Text = "GPS пока не готов";
					return "";
				}

				// A guidance start or a deleted point forgets which circles the fix was in.
				if (LCompareEqual(var__reminder_firstcheckpoint, "true"))
				{
					var__reminder_firstcheckpoint = "false";
					// alarmed lists row indexes between ';' marks, for example ";2;5;"; ";" alone
					// means none.
					var__reminder_alarmed = ";";
				}

				// The target is the last row marked in the fourth column, as __main_showtarget finds it.
				for (var_i = (this.__reminder_tblreminder.dataTable.DefaultView.Count - 1).ToString(cul); Double.Parse(var_i, cul) >= 0 && var_target == ""; var_i = (Double.Parse(var_i, cul) - 1).ToString(cul))
				{
					if (Convert.ToString(__reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[3].MappingName, (int)Double.Parse(var_i, cul), true)) != "")
					{
						var_target = var_i;
					}
				}

				// With no marked row, the distance and course labels keep their last values and no
				// distance is played.
				if (var_target != "")
				{
					__reminder_setpoints(var_target);
					// var__reminder_res holds [0] the distance and [1] the course as text, both
					// rounded for display.
					__main_lblbackdist.Text = Math.Round(Double.Parse(((String[])var__reminder_res)[0], cul)).ToString(cul);
					__main_lblbackcourse.Text = Math.Round(Double.Parse(((String[])var__reminder_res)[1], cul)).ToString(cul);
					__reminder_playdistance(Math.Round(Double.Parse(((String[])var__reminder_res)[0], cul)).ToString(cul));
				}

				for (var_i = "0"; Double.Parse(var_i, cul) < this.__reminder_tblreminder.dataTable.DefaultView.Count; var_i = (Double.Parse(var_i, cul) + 1).ToString(cul))
				{
					// Column 2 is the radius; an empty or non-positive radius skips the row.
					string var_radius = __reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[2].MappingName, (int)Double.Parse(var_i, cul), true).ToString();
					if ((var_radius == "" ? 0 : Double.Parse(var_radius, cul)) <= 0)
					{
						continue;
					}

					__reminder_setpoints(var_i);
					// With a radius of 50: at 60 the row leaves the list, at 40 it is added and
					// shown, and at 45 on the next tick it is already listed, so nothing shows.
					if (Double.Parse(((String[])var__reminder_res)[0], cul) > Double.Parse(var_radius, cul))
					{
						// Replacing ";3;" with ";" turns ";3;7;" into ";7;"; the marks on both
						// sides keep row 1 from matching row 11.
						var__reminder_alarmed = var__reminder_alarmed.Replace(";" + var_i + ";", ";");
					}
					else if (!var__reminder_alarmed.Contains(";" + var_i + ";"))
					{
						var__reminder_alarmed = var__reminder_alarmed + var_i + ";";
						// Subject and body come from columns 0 and 1; frmmsg's show handler copies
						// them into the message form.
						var__main_msgsubj = Convert.ToString(__reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[0].MappingName, (int)Double.Parse(var_i, cul), true));
						var__main_msgbody = Convert.ToString(__reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[1].MappingName, (int)Double.Parse(var_i, cul), true));
						__main_frmmsg.show();
					}
				}

				__reminder_lblstatus.Text = "GPS готов";
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_checkpoint");
				return "";
			}
		}


		/// <summary>poi1 = the last fix, poi2 = X and Y of the row; then distance and course between them.</summary>
		private string __reminder_setpoints(string var__reminder_row)
		{
			((String[])var__reminder_poi1)[0] = var__main_lastgpsx;
			((String[])var__reminder_poi1)[1] = var__main_lastgpsy;
			((String[])var__reminder_poi2)[0] = Convert.ToString(__reminder_tblreminder.GetCell("X", (int)Double.Parse(var__reminder_row, cul), true));
			((String[])var__reminder_poi2)[1] = Convert.ToString(__reminder_tblreminder.GetCell("Y", (int)Double.Parse(var__reminder_row, cul), true));
			// The caller reads var__reminder_res right after this call, so the result travels in
			// that shared array. With no try here, a bad X, Y or row throws into the caller's
			// catch.
			return __reminder_distancecourse();
		}


		/// <summary>Shows the reminder, counts down from the seconds box and sounds an alert tone.</summary>
		private string __main_frmmsg_show()
		{
			try
			{
				__main_lblmsg.Text = var__main_msgsubj;
				__main_txtmsg.Text = var__main_msgbody;
				var__main_msgtimeout = __main_nummsg.Value.ToString(cul);
				__main_timmsg.Enabled = bool.Parse(("true").ToLower(cul));
				// As in the WavFileGen calls, 880 is the frequency in Hz and 500 the length in ms;
				// the file is written again on every show before it plays.
				__main_wav.Generate(b4pdir + "\\alert.wav", 880, 500);
				__main_wav.PlayAsync(b4pdir + "\\alert.wav");
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_frmmsg_show");
				return "";
			}
		}


		private string __main_btnmsg_click()
		{
			try
			{
				// The countdown stops before the close; frmmsg isn't the main form, so closing it
				// hides it.
				__main_timmsg.Enabled = bool.Parse(("false").ToLower(cul));
				__main_frmmsg.close();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_btnmsg_click");
				return "";
			}
		}


		private string __main_btnstopmsg_click()
		{
			try
			{
				// Only the countdown stops; the message stays open until its button closes it.
				__main_timmsg.Enabled = bool.Parse(("false").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_btnstopmsg_click");
				return "";
			}
		}
	}
}
