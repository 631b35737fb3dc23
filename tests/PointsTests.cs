/*
 * UI tests that drive the points form of the app and check its table, its dialogs, its log, the
 * main window's target and the saved points file. Each test starts an App, works its controls
 * through the App's Do, Get, Click and Until calls, and disposes it. The static helpers add a
 * point at a new GPS fix, fake mouse presses on the grid, read the table back as strings and check
 * that controls are not hidden under others. Points are added at App.Lat0 and App.Lon0 or small
 * offsets from them, so expected coordinates follow from those two values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Dbasic.Tests
{
	public class PointsTests
	{
		/// <summary>The rows of the points table, each as its cells joined by ';'.</summary>
		static string[] Rows(App app)
		{
			// Reads DefaultView rather than the raw rows, so the strings follow the view's order
			// and filter. Each value is formatted with b4p.cul, so numbers read as "53.2629" and
			// not in the machine's culture.
			return app.Get(() => app.Control<CEnhancedTable>("__reminder_tblreminder").dataTable.DefaultView.Cast<System.Data.DataRowView>()
				.Select(r => string.Join(";", r.Row.ItemArray.Select(v => Convert.ToString(v, b4p.cul)))).ToArray());
		}

		/// <summary>Adds a point at a new fix from the points form's text boxes.</summary>
		static void Add(App app, string name, string text, double lat, double lon)
		{
			app.FixRead(lat, lon);
			// The add button is only waited on here, after a new fix, so the test never clicks it
			// while it is still disabled.
			app.Until(() => app.Get(() => app.Control<Control>("__reminder_btnadd").Enabled));
			app.Do(() => { app.Control<Control>("__reminder_txtdesc").Text = name; app.Control<Control>("__reminder_txtremindtext").Text = text; });
			app.Click("__reminder_btnadd");
		}

		/// <summary>Presses the mouse on the table, at the middle of a cell or at a point of its own.</summary>
		static void Press(App app, int row, int col, Point? at = null)
		{
			app.Do(() =>
			{
				DataGrid grid = app.Control<DataGrid>("__reminder_tblreminder");
				// For an explicit point the rectangle has zero size, so the middle worked out
				// below is the point itself. For example, (60,3) gives p=(60,3).
				Rectangle cell = at.HasValue ? new Rectangle(at.Value, Size.Empty) : grid.GetCellBounds(row, col);
				Point p = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
				// OnMouseDown is protected, so reflection raises the grid's own mouse-down
				// handling with a left button and one click at p.
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
			});
		}

		/// <summary>Each control is the one that a press at its middle reaches on its form.</summary>
		static void Uncovered(App app, params string[] names)
		{
			foreach (string name in names)
				Assert.True(app.Get(() =>
				{
					Control control = app.Control<Control>(name);
					// Left and Top are in the parent's coordinates, as GetChildAtPoint expects.
					// The check fails when another control at that middle point is returned
					// instead.
					return control.Parent.GetChildAtPoint(new Point(control.Left + control.Width / 2, control.Top + control.Height / 2)) == control;
				}), name + " is covered");
		}

		/// <summary>
		/// The visibility of the edit panel is used as the sign that an in-place edit is open.
		/// </summary>
		static bool Editing(App app) { return app.Get(() => app.Control<Control>("__reminder_pnledit").Visible); }

		[Fact]
		public void APressChoosesTheRowToDeleteAndToGoTo()
		{
			using (App app = new App())
			{
				app.Click("__main_mnureminder");
				Add(app, "Дом", "", App.Lat0, App.Lon0);
				Add(app, "Магазин", "", App.Lat0 + 0.001, App.Lon0 + 0.001);
				Add(app, "Лес", "", App.Lat0 + 0.002, App.Lon0 + 0.002);
				Press(app, 0, 0);
				app.Click("__reminder_btndel");
				// Deleting must have raised this confirmation. The next line checks that the
				// deletion was logged.
				Assert.Contains("Уверены ? Точно удалять ?", app.Dialogs);
				Assert.EndsWith(": Точка 'Дом' удалена.", app.Log[0]);
				Press(app, 0, 1);
				app.Click("__reminder_btngo");
				// Only the first four fields are compared, so the coordinates and later fields are
				// ignored. The go! mark sits in the fourth field of the chosen row only.
				Assert.Equal(new[] { "Магазин;;0;go!", "Лес;;0;" }, Rows(app).Select(r => string.Join(";", r.Split(';').Take(4))));
				Assert.Equal("Магазин", app.Text("__main_ibto"));
				// Going to a point must start the GPS timer and hide the points form.
				Assert.True(app.Get(() => app.Control<Timer>("__reminder_timgps").Enabled && !app.Control<Form>("__reminder_frmreminder").Visible));
			}
		}

		[Fact]
		public void APressOnACellEditsItInPlace()
		{
			using (App app = new App())
			{
				app.Click("__main_mnureminder");
				Add(app, "Дом", "", App.Lat0, App.Lon0);
				Press(app, 0, 0);
				app.Until(() => Editing(app));
				Assert.Equal("Дом", app.Text("__reminder_txtedit"));
				Rectangle cell = app.Get(() => app.Control<DataGrid>("__reminder_tblreminder").GetCellBounds(0, 0));
				Point table = app.Get(() => app.Control<Control>("__reminder_tblreminder").Location);
				// The editor must cover the cell exactly, so the cell bounds are offset by the
				// table's position on the form.
				Assert.Equal(new Point(table.X + cell.X, table.Y + cell.Y), app.Get(() => app.Control<Control>("__reminder_pnledit").Location));
				app.Do(() => app.Control<Control>("__reminder_txtedit").Text = "Дача");
				// Raising OnKeyPress with '\r' stands for pressing Enter, which must commit the
				// text and close the editor.
				app.Do(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Control<Control>("__reminder_txtedit"), new object[] { new KeyPressEventArgs('\r') }));
				Assert.StartsWith("Дача;", Rows(app)[0]);
				Assert.False(Editing(app));

				Press(app, 0, 0);
				app.Until(() => Editing(app));
				app.Do(() =>
				{
					DataGrid grid = app.Control<DataGrid>("__reminder_tblreminder");
					ScrollBar bar = (ScrollBar)typeof(DataGrid).GetProperty("HorizScrollBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
					bar.Value = 300;
					// Scrolls the grid horizontally through its private scroll handler. The
					// assertion after it requires scrolling to close an open editor.
					typeof(DataGrid).GetMethod("GridHScrolled", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { bar, new ScrollEventArgs(ScrollEventType.ThumbPosition, 300) });
				});
				Assert.False(Editing(app));
				Press(app, 0, 4);
				app.Until(() => Editing(app));
				cell = app.Get(() => app.Control<DataGrid>("__reminder_tblreminder").GetCellBounds(0, 4));
				// After the scroll the editor still lines up with the cell's current, shifted
				// bounds.
				Assert.Equal(new Point(table.X + cell.X, table.Y + cell.Y), app.Get(() => app.Control<Control>("__reminder_pnledit").Location));
				app.Do(() => app.Control<Control>("__reminder_txtedit").Text = "север");
				app.Click("__reminder_btnaccept");
				Assert.Contains("Ошибка: Неверное значение: 'север'", app.Dialogs);
				// Column 4 holds the latitude, which must stay unchanged after "север" is
				// rejected.
				Assert.Equal(App.Lat0.ToString(b4p.cul), Rows(app)[0].Split(';')[4]);

				Press(app, 0, 0, new Point(60, 3));
				// The wait gives a delayed editor time to appear, so the assertion after it is not
				// passing only because of timing.
				Thread.Sleep(300);
				Assert.False(Editing(app));
			}
		}

		[Fact]
		public void GoingFromHereAndAddingAPointMakeTheTarget()
		{
			using (App app = new App())
			{
				app.FixRead(App.Lat0, App.Lon0, 0, 90);
				app.Click("__main_rbstart");
				// The fourth FixRead argument, 90, shows up as the last field. The second field is
				// a timestamp, so it is matched by pattern only.
				Assert.Matches(@"^AutoPoint;\d+/\d+/\d+_\d+:\d+:\d+;0;go!;53\.2619;50\.2371166666667;90$", Rows(app)[0]);
				Assert.EndsWith(": Начальная точка 'AutoPoint' сохранена.", app.Log[0]);
				Assert.Equal("AutoPoint", app.Text("__main_ibto"));
				app.Click("__main_ibto");
				Uncovered(app, "__reminder_txtdesc", "__reminder_txtremindtext");
				Add(app, "Родник", "вода", App.Lat0 + 0.001, App.Lon0 + 0.001);
				// Once the new point takes the go! mark, the AutoPoint row must show an empty
				// field where the mark was.
				Assert.EndsWith(";0;", Rows(app)[0].Substring(0, Rows(app)[0].IndexOf(";53")));
				Assert.StartsWith("Родник;вода;0;go!;53.2629;50.2381166666667;", Rows(app)[1]);
				app.Do(() => app.Control<Form>("__reminder_frmreminder").Close());
				Assert.Equal("Родник", app.Text("__main_ibto"));
			}
		}

		[Fact]
		public void SavedPointsAreLoadedAtTheNextStartAndExitSavesThem()
		{
			string[] rows;
			using (App app = new App())
			{
				app.Click("__main_mnureminder");
				Add(app, "Дом", "ключи; под ковриком", App.Lat0, App.Lon0);
				app.Click("__reminder_btnsavepoints");
				// The ';' inside the text must not split the saved point into more than one line.
				Assert.Single(File.ReadAllLines(App.Points));
				Add(app, "Лес", "", App.Lat0 + 0.001, App.Lon0 + 0.001);
				rows = Rows(app);
			}
			using (App app = new App(fresh: false))
				Assert.Equal(rows, Rows(app));
			// The appended line has "сто" in a numeric field, so the next load must skip it and
			// keep the other rows unchanged.
			File.AppendAllText(App.Points, "Поле;;сто;;53.2;50.2;0\n");
			using (App app = new App(fresh: false))
				Assert.Equal(rows, Rows(app));
		}

		[Fact]
		public void TheComboHandsMapLinksToTheOpener()
		{
			using (App app = new App())
			{
				app.Click("__main_mnureminder");
				Uncovered(app, "__reminder_cboshowpoi", "__reminder_btndel");
				Add(app, "Дом", "", App.Lat0, App.Lon0);
				Add(app, "Лес", "", 55.75, 37.6166666);
				Press(app, 0, 0);
				app.Do(() => app.Control<ComboBox>("__reminder_cboshowpoi").SelectedIndex = 1);
				app.Until(() => app.Opened.Contains("yandex"));
				app.Do(() => app.Control<ComboBox>("__reminder_cboshowpoi").SelectedIndex = 2);
				app.Until(() => app.Opened.Contains("google"));
				// Fixes the exact link formats: coordinates rounded to six decimals, with
				// longitude first in the first link.
				Assert.Equal("opened: http://maps.yandex.ru/?ll=50.237117,53.2619\nopened: http://maps.google.com/?om=1&ie=UTF8&ll=55.75,37.616667&z=18\n", app.Opened);
			}
		}
	}
}
