/*
 * Handles menu, button and timer events for the main, reminder, bebackabout, gpsexport and r
 * forms, and computes the distance and course between two points. Every handler returns an empty
 * string and passes any exception to ShowError. Some handlers add a second chance: they set
 * err__internal to 1 before the risky step, and on an exception they store that value in a
 * per-method err__ field, save their locals into localVars and call themselves again, and the
 * re-entered call then takes a fallback path instead. Handlers share state through htControls, the
 * string var__ fields and CEnhancedObject.htShemotAzamim. __reminder_setedit stores the table name
 * and the margin in var__reminder_edittable[6], and __reminder_timer1_tick reads both.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using Door;
using WavFileGen;
using Dbasic.EnhancedControls;
using System.IO.Ports;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Clears the main form's caption, then calls ShowTodayScreen and pumps pending messages so
		/// the change takes effect before the handler returns.
		/// </summary>
		private string __main_mnuhide_click()
		{
			try
			{
				this.__main_frmmain.Text = "";
				this.__main_hw.ShowTodayScreen();
				Application.DoEvents();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnuhide_click");
				return "";
			}
		}


		/// <summary>
		/// Checks the speed menu item and then runs the same path as choosing the first GPS menu
		/// item.
		/// </summary>
		private string __main_mnuspeed_click()
		{
			int err__internal = 0;
			try
			{
				// A value of 1 here means the earlier attempt threw after err__internal was set.
				// The flag is reset and the call returns quietly, so a failure in
				// __main_mnugps1_click is swallowed instead of shown.
				if (err__main_mnuspeed_click > 0)
				{
					if (err__main_mnuspeed_click == 1)
					{
						err__main_mnuspeed_click = 0;
						return "";
					}
				}

				err__internal = 1;
				((IChecked)htControls["__main_mnuspeed"]).Checked = bool.Parse(("true").ToLower(cul));
				__main_mnugps1_click();
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__main_mnuspeed_click = err__internal;
					this.localVars = new String[0];
					// Re-entering with err__main_mnuspeed_click set to 1 sends the call down the
					// early-return branch above, so the recursion stops after one level.
					return __main_mnuspeed_click();
				}
				ShowError(__ex__, "__main_mnuspeed_click");
				return "";
			}
		}


		/// <summary>
		/// Starts guidance toward the selected target. If __main_showtarget returns "0", it warns
		/// the user and unchecks the back radio button, which undoes the check set by
		/// __main_rbback_click.
		/// </summary>
		private string __reminder_mnuinterval1_click()
		{
			try
			{
				if (__main_showtarget() == "0")
				{
					MessageBox.Show("Выберите точку куда идти.", "ВНИМАНИЕ:", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					__main_rbback.Checked = bool.Parse(("false").ToLower(cul));
					return "";
				}

				// The new log line is prepended, so the newest entry sits at the top. The point
				// name is taken from the first column style's mapping name at row
				// var__reminder_tabrow, and an empty row string maps to row 0.
				__main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul) + ": Идем к точке '" + __reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[0].MappingName, (int)((var__reminder_tabrow == "") ? 0 : Double.Parse(var__reminder_tabrow, cul)), true) + "'" + "\r\n" + __main_txtlog.Text;
				Application.DoEvents();
				// __main_num holds seconds and the timer takes milliseconds, so a value of 5 gives
				// an interval of 5000.
				__reminder_timgps.Interval = (int)((Double)__main_num.Value * 1000);
				__reminder_timgps.Enabled = bool.Parse(("true").ToLower(cul));
				// Runs one tick at once so the first update does not wait a full interval.
				__reminder_timgps_tick();
				Application.DoEvents();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_mnuinterval1_click");
				return "";
			}
		}


		private string __main_mnuopenreminder_click()
		{
			try
			{
				this.__reminder_frmreminder.show();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnuopenreminder_click");
				return "";
			}
		}


		/// <summary>
		/// Checks the back radio button before starting guidance. Focus then moves to the log box.
		/// </summary>
		private string __main_rbback_click()
		{
			try
			{
				__main_rbback.Checked = bool.Parse(("true").ToLower(cul));
				__reminder_mnuinterval1_click();
				this.__main_txtlog.Focus();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_rbback_click");
				return "";
			}
		}


		/// <summary>
		/// Rescales every control of the listed types on the main form by the factors in
		/// var__main_resx and var__main_resy. For example, with resx "2", a Left of 10 becomes 20
		/// and a Width of 50 becomes 100.
		/// </summary>
		private string __main_changetovga()
		{
			string var_name = "";
			string var_index = "";
			double var_counter;
			double var_ubound;

			try
			{
				var__main_controls = Other.GetControls("main", "");
				var_index = "0";
				// The loop index is kept as a string in var_index and as a double in var_counter.
				// The two are updated together in the increment clause.
				for (var_ubound = ((Array)var__main_controls).GetLength(0) - 1, var_counter = Double.Parse(var_index, cul); var_counter <= var_ubound; var_index = (var_counter = var_counter + 1).ToString(cul))
				{
					var_name = ((String[])var__main_controls)[(int)((var_index == "") ? 0 : Double.Parse(var_index, cul))];
					switch (Other.ControlType("main", var_name == null ? "" : var_name))
					{
						case "ListBox":
						case "NumUpDown":
						case "Button":
						case "TextBox":
						case "Label":
						case "ComboBox":
						case "Panel":
						case "RadioBtn":
						case "Table":
						case "ImageButton":
						case "CheckBox":
						case "Image":
							// Controls are looked up in htControls under an underscore followed by
							// the lower-cased name from FixRuntimeControlName.
							Control control = (Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var_name == null ? "" : var_name, "main").ToLower(cul)];
							// An empty scale string counts as 0, which collapses the control's
							// position and size to zero.
							control.Left = (int)((var__main_resx == "" ? 0 : Double.Parse(var__main_resx, cul)) * control.Left);
							control.Top = (int)((var__main_resy == "" ? 0 : Double.Parse(var__main_resy, cul)) * control.Top);
							control.Height = (int)((var__main_resy == "" ? 0 : Double.Parse(var__main_resy, cul)) * control.Height);
							control.Width = (int)((var__main_resx == "" ? 0 : Double.Parse(var__main_resx, cul)) * control.Width);
							break;

						// Control types not listed above keep their size and position.
						default:
							break;
					}
				}

				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_changetovga");
				return "";
			}
		}


		/// <summary>
		/// Runs when the reminder form is shown. It selects the first point-of-interest filter
		/// entry and sets the caption label.
		/// </summary>
		private string __reminder_frmreminder_show()
		{
			try
			{
				__reminder_cboshowpoi.SelectedIndex = 0;
				__reminder_label1.Text = "Исходные точки маршрутов, к которым можно возвращаться с голосовыми подсказками:";
				// The old htControls entry is removed before the new generator is added, so the
				// Add never meets an existing key. htShemotAzamim is only appended to when this
				// object is not already in it.
				htControls.Remove("__reminder_wav");
				__reminder_wav = new WavFileGen.WavFileGen();
				htControls.Add("__reminder_wav", __reminder_wav);
				if (!CEnhancedObject.htShemotAzamim.Contains(__reminder_wav))
				{
					CEnhancedObject.htShemotAzamim.Add(__reminder_wav, "__reminder_wav");
				}

				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_frmreminder_show");
				return "";
			}
		}


		/// <summary>
		/// Passes the button's own caption text to Other.Shell.
		/// </summary>
		private string __bebackabout_button15_click()
		{
			try
			{
				Other.Shell(__bebackabout_button15.Text, "");
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__bebackabout_button15_click");
				return "";
			}
		}


		/// <summary>
		/// Flips the check state of the menu item. It runs no other action.
		/// </summary>
		private string __main_mnuonlymax_click()
		{
			try
			{
				((IChecked)htControls["__main_mnuonlymax"]).Checked = !((IChecked)htControls["__main_mnuonlymax"]).Checked;
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnuonlymax_click");
				return "";
			}
		}


		/// <summary>
		/// Computes the great-circle distance and course from var__reminder_poi1 to
		/// var__reminder_poi2, each given as latitude and longitude in degrees at indices 0 and 1.
		/// It writes the results to var__reminder_res: [0] distance, [1] course in degrees, [2] and
		/// [3] the distance split along the course.
		/// </summary>
		private string __reminder_distancecourse()
		{
			string var_sinlondiff = "";
			string var_lat1 = "";
			string var_angle = "";
			string var_lat2 = "";
			string var_lon1 = "";
			string var_lon2 = "";
			string var_course = "";

			int err__internal = 0;
			try
			{
				// On re-entry after a failure, the saved locals are restored from localVars. The
				// saved order is sinlondiff, lat1, angle, lat2, lon1, lon2, course, which matches
				// indices 0 to 6.
				if (err__reminder_distancecourse > 0)
				{
					var_course = this.localVars[6];
					var_lon2 = this.localVars[5];
					var_lon1 = this.localVars[4];
					var_lat2 = this.localVars[3];
					var_angle = this.localVars[2];
					var_lat1 = this.localVars[1];
					var_sinlondiff = this.localVars[0];
					if (err__reminder_distancecourse == 1)
					{
						// The fallback sets all four results to "0", so callers read a zero
						// distance and course instead of values left over from an earlier call.
						err__reminder_distancecourse = 0;
						((String[])var__reminder_res)[0] = "0";
						((String[])var__reminder_res)[1] = "0";
						((String[])var__reminder_res)[2] = "0";
						((String[])var__reminder_res)[3] = "0";
						return "";
					}
				}

				// Empty or null coordinates are treated as 0 degrees by the parsing below.
				var_lat1 = ((String[])var__reminder_poi1)[0] ?? "";
				var_lon1 = ((String[])var__reminder_poi1)[1] ?? "";
				var_lat2 = ((String[])var__reminder_poi2)[0] ?? "";
				var_lon2 = ((String[])var__reminder_poi2)[1] ?? "";
				err__internal = 1;
				// Longitudes are negated here, so west is positive from this point on; the sign
				// tests on var_sinlondiff below rely on that convention when choosing between the
				// two course branches.
				var_lat1 = ((var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) * Math.PI / 180).ToString(cul);
				var_lon1 = (0 - (var_lon1 == "" ? 0 : Double.Parse(var_lon1, cul)) * Math.PI / 180).ToString(cul);
				var_lat2 = ((var_lat2 == "" ? 0 : Double.Parse(var_lat2, cul)) * Math.PI / 180).ToString(cul);
				var_lon2 = (0 - (var_lon2 == "" ? 0 : Double.Parse(var_lon2, cul)) * Math.PI / 180).ToString(cul);
				// Produces the central angle between the points in radians, as 2·asin of a square
				// root built from half-differences of latitude and longitude.
				var_angle = (2 * Math.Asin(Math.Sqrt(Math.Sin(((var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) - (var_lat2 == "" ? 0 : Double.Parse(var_lat2, cul))) / 2) * new DDouble(2) + Math.Cos(var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) * Math.Cos(var_lat2 == "" ? 0 : Double.Parse(var_lat2, cul)) * (Math.Sin(((var_lon1 == "" ? 0 : Double.Parse(var_lon1, cul)) - (var_lon2 == "" ? 0 : Double.Parse(var_lon2, cul))) / 2) * new DDouble(2))))).ToString(cul);
				((String[])var__reminder_res)[0] = ((var_angle == "" ? 0 : Double.Parse(var_angle, cul)) * 180 * 60 * 1852 / Math.PI).ToString(cul);
				// When the start point is at a pole, the course is fixed directly: due south (π)
				// from the north pole and 2π otherwise. Skipping the formula here avoids dividing
				// by cos(lat1), which is near zero.
				if (Math.Cos(var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) < 0.0000001)
				{
					if ((var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) > 0)
					{
						var_course = Math.PI.ToString(cul);
					}
					else
					{
						var_course = (2 * Math.PI).ToString(cul);
					}
				}
				else
				{
					// var_sinlondiff is the sine of the longitude difference. When it is near zero
					// both points lie on one meridian and acos would be unstable, so the course is
					// set to due south (π) or due north (2π) by comparing latitudes.
					var_sinlondiff = Math.Sin((var_lon2 == "" ? 0 : Double.Parse(var_lon2, cul)) - (var_lon1 == "" ? 0 : Double.Parse(var_lon1, cul))).ToString(cul);
					if (Math.Abs(var_sinlondiff == "" ? 0 : Double.Parse(var_sinlondiff, cul)) < 0.0000001)
					{
						if ((var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) > (var_lat2 == "" ? 0 : Double.Parse(var_lat2, cul)))
						{
							var_course = Math.PI.ToString(cul);
						}
						else
						{
							var_course = (2 * Math.PI).ToString(cul);
						}
					}
					else if ((var_sinlondiff == "" ? 0 : Double.Parse(var_sinlondiff, cul)) < 0)
					{
						// The acos argument can drift just outside [-1, 1] through rounding, so it
						// is held inside that range in both branches.
						var_course = Math.Acos(Math.Max(-1, Math.Min(1, (Math.Sin(var_lat2 == "" ? 0 : Double.Parse(var_lat2, cul)) - Math.Sin(var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) * Math.Cos(var_angle == "" ? 0 : Double.Parse(var_angle, cul))) / (Math.Sin(var_angle == "" ? 0 : Double.Parse(var_angle, cul)) * Math.Cos(var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)))))).ToString(cul);
					}
					else
					{
						// When var_sinlondiff is zero or positive, the course is reflected as 2π
						// minus the acos result. Because longitudes were negated, this covers the
						// case where the target lies to the west.
						var_course = (2 * Math.PI - Math.Acos(Math.Max(-1, Math.Min(1, (Math.Sin(var_lat2 == "" ? 0 : Double.Parse(var_lat2, cul)) - Math.Sin(var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul)) * Math.Cos(var_angle == "" ? 0 : Double.Parse(var_angle, cul))) / (Math.Sin(var_angle == "" ? 0 : Double.Parse(var_angle, cul)) * Math.Cos(var_lat1 == "" ? 0 : Double.Parse(var_lat1, cul))))))).ToString(cul);
					}
				}

				((String[])var__reminder_res)[1] = ((var_course == "" ? 0 : Double.Parse(var_course, cul)) * 180 / Math.PI).ToString(cul);
				((String[])var__reminder_res)[2] = (Double.Parse(((String[])var__reminder_res)[0], cul) * Math.Cos((var_course == "" ? 0 : Double.Parse(var_course, cul)) - Math.PI / 2)).ToString(cul);
				((String[])var__reminder_res)[3] = (Double.Parse(((String[])var__reminder_res)[0], cul) * Math.Sin((var_course == "" ? 0 : Double.Parse(var_course, cul)) - Math.PI / 2)).ToString(cul);
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__reminder_distancecourse = err__internal;
					this.localVars = new String[] { var_sinlondiff, var_lat1, var_angle, var_lat2, var_lon1, var_lon2, var_course };
					// The re-entered call restores these locals and takes the zeroing branch
					// above.
					return __reminder_distancecourse();
				}
				ShowError(__ex__, "__reminder_distancecourse");
				return "";
			}
		}


		/// <summary>
		/// Opens a mail message addressed to var__main_email. The client version and the .NET
		/// version are placed in the subject and body.
		/// </summary>
		private string __bebackabout_btnmail_click()
		{
			int err__internal = 0;
			try
			{
				if (err__bebackabout_btnmail_click > 0)
				{
					// A failure during Other.Shell ends up here on re-entry and shows a short
					// message instead of the general error dialog.
					if (err__bebackabout_btnmail_click == 1)
					{
						err__bebackabout_btnmail_click = 0;
						MessageBox.Show("of email creation", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						return "";
					}
				}

				err__internal = 1;
				Other.Shell("mailto:" + var__main_email + "?subject=from_BeBack_v." + var__main_client_version_id + "&body=.NET_version=" + __main_hw.NetVersion + "; Bug reports, wishes: describe detailed with your device, operating system info ...", "");
				return "";
			}
			catch (Exception __ex__)
			{
				if (err__internal > 0)
				{
					lastError = __ex__;
					err__bebackabout_btnmail_click = err__internal;
					this.localVars = new String[0];
					return __bebackabout_btnmail_click();
				}
				ShowError(__ex__, "__bebackabout_btnmail_click");
				return "";
			}
		}


		/// <summary>
		/// Prepares in-place editing for the named reminder table. It wraps the table in
		/// __reminder_obj, routes its MouseDown to CEnhancedObject.MetapelEruim, and hooks the
		/// ValueChanged events of the table's first two child controls.
		/// </summary>
		private string __reminder_setedit(string var__reminder_table)
		{
			string var_scrollhevent = "";
			string var_scrollvevent = "";

			try
			{
				// The two wrappers are recreated on every call. Removing the old key first keeps
				// each htControls.Add from meeting a duplicate.
				htControls.Remove("__reminder_obj");
				__reminder_obj = new Door.Object(bool.Parse(("true").ToLower(cul)));
				htControls.Add("__reminder_obj", __reminder_obj);
				if (!CEnhancedObject.htShemotAzamim.Contains(__reminder_obj))
				{
					CEnhancedObject.htShemotAzamim.Add(__reminder_obj, "__reminder_obj");
				}

				htControls.Remove("__reminder_o");
				__reminder_o = new Door.Object(bool.Parse(("false").ToLower(cul)));
				htControls.Add("__reminder_o", __reminder_o);
				if (!CEnhancedObject.htShemotAzamim.Contains(__reminder_o))
				{
					CEnhancedObject.htShemotAzamim.Add(__reminder_o, "__reminder_o");
				}

				// Stores the table name that __reminder_timer1_tick later uses to find the table
				// in htControls.
				var__reminder_tablename = var__reminder_table;
				__reminder_obj.FromControl(CEnhancedObject.GetControlStringOrRef("reminder", var__reminder_tablename));
				htControls.Remove("__reminder_eventmousedown");
				__reminder_eventmousedown = new Door.Event(__reminder_obj.Value, "MouseDown");
				htControls.Add("__reminder_eventmousedown", __reminder_eventmousedown);
				if (!CEnhancedObject.htShemotAzamim.Contains(__reminder_eventmousedown))
				{
					CEnhancedObject.htShemotAzamim.Add(__reminder_eventmousedown, "__reminder_eventmousedown");
				}

				__reminder_eventmousedown.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);
				// A 10 ms interval makes the timer fire almost at once after it is enabled, so
				// editor placement runs from the timer tick and not inside the event that enabled
				// it.
				__reminder_timer1.Interval = 10;
				// Index 6 of var__reminder_edittable is the margin that __reminder_timer1_tick
				// compares with the click offset inside a row. It is 5 when cPPC is "true" and 1
				// otherwise.
				if ((cPPC).ToLower(cul) == "true")
				{
					((String[])var__reminder_edittable)[6] = "5";
				}
				else
				{
					((String[])var__reminder_edittable)[6] = "1";
				}

				// The edit panel and text box take the table's propColor so the editor matches the
				// table's colour.
				__reminder_pnledit.BackColor = Color.FromArgb(((CEnhancedTable)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__reminder_tablename, "reminder").ToLower(cul)]).propColor.ToArgb());
				__reminder_txtedit.BackColor = Color.FromArgb(((CEnhancedTable)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__reminder_tablename, "reminder").ToLower(cul)]).propColor.ToArgb());
				// __reminder_o holds the table's Controls collection. Items 0 and 1 of it get the
				// ValueChanged events stored under __reminder_eventscrollh and
				// __reminder_eventscrollv.
				__reminder_o.Value = __reminder_obj.GetProperty("Controls");
				var_scrollhevent = "__reminder_eventscrollh";
				htControls.Remove(var_scrollhevent);
				htControls.Add(var_scrollhevent, new Door.Event(__reminder_o.GetProperty("Item", 0), "ValueChanged"));
				if (!CEnhancedObject.htShemotAzamim.Contains(htControls[var_scrollhevent]))
				{
					CEnhancedObject.htShemotAzamim.Add(htControls[var_scrollhevent], var_scrollhevent);
				}

				CEnhancedObject.AddEventsForUnknownControls(htControls[var_scrollhevent], var_scrollhevent);
				var_scrollvevent = "__reminder_eventscrollv";
				htControls.Remove(var_scrollvevent);
				htControls.Add(var_scrollvevent, new Door.Event(__reminder_o.GetProperty("Item", 1), "ValueChanged"));
				if (!CEnhancedObject.htShemotAzamim.Contains(htControls[var_scrollvevent]))
				{
					CEnhancedObject.htShemotAzamim.Add(htControls[var_scrollvevent], var_scrollvevent);
				}

				CEnhancedObject.AddEventsForUnknownControls(htControls[var_scrollvevent], var_scrollvevent);
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_setedit");
				return "";
			}
		}


		/// <summary>
		/// Places and fills the edit panel over the clicked cell. It reads var__reminder_edittable:
		/// [0] column name, [1] row, [2] row height, [3] header height, [5] click y, [6] margin.
		/// </summary>
		private string __reminder_timer1_tick()
		{
			string var_rowheight = "";
			string var_column = "";
			string var_y = "";
			string var_header = "";
			string var_margin = "";
			string var_row = "";
			string var_rowoffset = "";

			try
			{
				// The timer is disabled first, so each enable produces exactly one placement.
				__reminder_timer1.Enabled = bool.Parse(("false").ToLower(cul));
				var_rowheight = ((String[])var__reminder_edittable)[2];
				if (LCompareEqual(var_rowheight == null ? "" : var_rowheight, "0"))
				{
					__reminder_calcrowsize();
				}

				// The panel's left edge comes from __reminder_calccolumnposition, which is given
				// the column's ordinal in the table's DataTable.
				__reminder_pnledit.Left = (int)Double.Parse(__reminder_calccolumnposition(((CEnhancedTable)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__reminder_tablename, "reminder").ToLower(cul)]).dataTable.Columns[(var_column = ((String[])var__reminder_edittable)[0]) == null ? "" : var_column].Ordinal.ToString(cul)), cul);
				// var_rowoffset is the click offset within its row, (y − header) mod rowHeight; e.g.
				// (95 − 20) % 16 = 11. A row height of 0 yields NaN, so row size is computed first
				// whenever index 2 is "0".
				var_rowoffset = ((((var_y = ((String[])var__reminder_edittable)[5]) == null ? 0 : Double.Parse(var_y == "" ? "0" : var_y, cul)) - ((var_header = ((String[])var__reminder_edittable)[3]) == null ? 0 : Double.Parse(var_header == "" ? "0" : var_header, cul))) % ((var_rowheight = ((String[])var__reminder_edittable)[2]) == null ? 0 : Double.Parse(var_rowheight == "" ? "0" : var_rowheight, cul))).ToString(cul);
				// A click within the margin of a row's top edge moves y up by one row. For
				// example, with y 84, header 20, row height 16 and margin 5, the offset is 0, so y
				// becomes 68.
				if ((var_rowoffset == "" ? 0 : Double.Parse(var_rowoffset, cul)) < ((var_margin = ((String[])var__reminder_edittable)[6]) == null ? 0 : Double.Parse(var_margin == "" ? "0" : var_margin, cul)))
				{
					((String[])var__reminder_edittable)[5] = (((var_y = ((String[])var__reminder_edittable)[5]) == null ? 0 : Double.Parse(var_y == "" ? "0" : var_y, cul)) - ((var_rowheight = ((String[])var__reminder_edittable)[2]) == null ? 0 : Double.Parse(var_rowheight == "" ? "0" : var_rowheight, cul))).ToString(cul);
				}

				// Subtracting the offset aligns the panel's top with the start of the row,
				// measured from the table's Top.
				__reminder_pnledit.Top = (int)(((var_y = ((String[])var__reminder_edittable)[5]) == null ? 0 : Double.Parse(var_y == "" ? "0" : var_y, cul)) + ((CEnhancedTable)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__reminder_tablename, "reminder").ToLower(cul)]).Top - (var_rowoffset == "" ? 0 : Double.Parse(var_rowoffset, cul)));
				// The panel is 20 px wider than the column. The text box is 27 px narrower than
				// the panel, and the accept button sits 25 px from the panel's right edge.
				__reminder_pnledit.Width = ((CEnhancedTable)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__reminder_tablename, "reminder").ToLower(cul)]).TableStyles[0].GridColumnStyles[(var_column = ((String[])var__reminder_edittable)[0]) == null ? "" : var_column].Width + 20;
				__reminder_txtedit.Width = __reminder_pnledit.Width - 27;
				__reminder_btnaccept.Left = __reminder_pnledit.Width - 25;
				__reminder_pnledit.Visible = bool.Parse(("true").ToLower(cul));
				// Loads the current cell text into the editor. Setting SelectionLength to the text
				// length then covers the whole text when the selection starts at 0.
				__reminder_txtedit.Text = (String)(((CEnhancedTable)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__reminder_tablename, "reminder").ToLower(cul)]).GetCell(((var_column = ((String[])var__reminder_edittable)[0]) != null) ? var_column : "", (int)(((var_row = ((String[])var__reminder_edittable)[1]) == null ? 0 : Double.Parse(var_row == "" ? "0" : var_row, cul))), true));
				__reminder_txtedit.SelectionLength = __reminder_txtedit.Text.Length;
				__reminder_txtedit.Focus();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__reminder_timer1_tick");
				return "";
			}
		}


		/// <summary>
		/// Opens the reminder form, just as __main_mnuopenreminder_click does.
		/// </summary>
		private string __main_mnureminder_click()
		{
			try
			{
				this.__reminder_frmreminder.show();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnureminder_click");
				return "";
			}
		}


		/// <summary>
		/// Switches to the second GPS mode. It swaps the menu checks, stops both GPS timers and
		/// closes __main_gps.
		/// </summary>
		private string __main_mnugps2_click()
		{
			try
			{
				__main_mnugps2.Checked = bool.Parse(("true").ToLower(cul));
				__main_mnugps1.Checked = bool.Parse(("false").ToLower(cul));
				__main_timergps.Enabled = bool.Parse(("false").ToLower(cul));
				__main_timergetgps.Enabled = bool.Parse(("false").ToLower(cul));
				Application.DoEvents();
				__main_gps.Close();
				// Saves the current interval in var__main_prevint before the interval is forced to
				// 120. __main_num_valuechanged is called directly so the new value is applied.
				var__main_prevint = __main_num.Value.ToString(cul);
				__main_num.Value = new decimal(120);
				__main_num_valuechanged();
				Application.DoEvents();
				Application.DoEvents();
				Application.DoEvents();
				Application.DoEvents();
				// Other.Shell("SCROFF.EXE") runs only when cPPC is "true". __main_timeconom is
				// enabled afterwards in both cases.
				if ((cPPC).ToLower(cul) == "true")
				{
					Other.Shell("SCROFF.EXE", "");
				}

				__main_timeconom.Enabled = bool.Parse(("true").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnugps2_click");
				return "";
			}
		}


		/// <summary>
		/// Hides the warning label and disables its own timer, so the timer acts as a one-shot
		/// delay.
		/// </summary>
		private string __main_timer1_tick()
		{
			try
			{
				((Control)htControls["__main_lblwarn"]).Visible = bool.Parse(("false").ToLower(cul));
				((IEnabled)htControls["__main_timer1"]).Enabled = bool.Parse(("false").ToLower(cul));
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_timer1_tick");
				return "";
			}
		}


		/// <summary>
		/// Opens the GPS export form.
		/// </summary>
		private string __main_mnusavetrack_click()
		{
			try
			{
				this.__gpsexport_frmexport.show();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__main_mnusavetrack_click");
				return "";
			}
		}


		/// <summary>
		/// Replaces the serial text box's contents with the value returned by
		/// __main_hw.GetClipboardData.
		/// </summary>
		private string __r_ibpaste_click()
		{
			try
			{
				__r_txtserial.Text = __main_hw.GetClipboardData();
				return "";
			}
			catch (Exception __ex__)
			{
				ShowError(__ex__, "__r_ibpaste_click");
				return "";
			}
		}
	}
}
