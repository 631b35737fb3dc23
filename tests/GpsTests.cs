/*
 * Tests the GPS side of the program through App. Each test writes NMEA fixes to the replay log and
 * waits with FixRead until the program's last-fix fields hold them. It then checks the labels, the
 * buttons, the track table, the exported CSV and whether the driver is open. Where nothing should
 * change, a test sleeps for a fixed time instead of waiting for a condition.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Dbasic.EnhancedControls;
using Xunit;

namespace Dbasic.Tests
{
	public class GpsTests
	{
		[Fact]
		public void TheFirstFixEnablesTheButtonsAndTheSpeedIsShownInTheChosenUnit()
		{
			using (App app = new App())
			{
				// Before any fix the start, back and add-reminder buttons are disabled; the first
				// fix read enables all three.
				app.Until(() => !app.Get(() => app.Control<Control>("__main_rbstart").Enabled));
				Assert.False(app.Get(() => app.Control<Control>("__main_rbback").Enabled || app.Control<Control>("__reminder_btnadd").Enabled));
				app.FixRead(App.Lat0, App.Lon0, 10);
				app.Until(() => app.Get(() => app.Control<Control>("__main_rbstart").Enabled && app.Control<Control>("__main_rbback").Enabled && app.Control<Control>("__reminder_btnadd").Enabled));
				Assert.Contains("GPS: первые координаты получены", app.Log[0]);
				// A speed of 10 knots shows as 19 km/h: 10 × 1.852 = 18.52, rounded.
				Assert.Equal("19", app.Text("__main_lblspeed"));
				app.Click("__main_mnumiles");
				// The point moves by 0.001° because FixRead waits until the last-fix fields equal
				// the given coordinates, and a repeat of the same point would pass before the new
				// fix is read. In miles the same 10 knots reads as 10.
				app.FixRead(App.Lat0 + 0.001, App.Lon0 + 0.001, 10);
				Assert.Equal("10", app.Text("__main_lblspeed"));
			}
		}

		[Fact]
		public void EachNewPositionIsATrackRowAndExportWritesThem()
		{
			using (App app = new App())
			{
				app.Click("__gpsexport_mnuexport");
				Assert.False(Directory.Exists(App.Tracks));
				// Every fix is 2.6 knots on heading 45, and Fix also writes a $GPGGA with altitude
				// 45.0, so each row ends with 45 as DIRECTION and 45 as Altitude, with DESC and
				// ProximityDistance empty.
				app.FixRead(App.Lat0, App.Lon0, 2.6, 45);
				app.FixRead(App.Lat0, App.Lon0 + 0.001, 2.6, 45);
				app.FixRead(App.Lat0 + 0.001, App.Lon0 + 0.002, 2.6, 45);
				app.Click("__main_mnusavetrack");
				string[] rows = app.Get(() => app.Control<CEnhancedTable>("__gpsexport_tbldb").dataTable.Rows.Cast<System.Data.DataRow>()
					.Select(r => string.Join(";", r.ItemArray.Select(v => System.Convert.ToString(v, b4p.cul)))).ToArray());
				Assert.Equal(3, rows.Length);
				// Rows are numbered from 1, named TP plus six digits, and carry each fix's
				// latitude, longitude and speed as given.
				Assert.StartsWith("1;TP000001;53.2619;50.2371166666667;2.6;", rows[0]);
				Assert.EndsWith(";;45;;45", rows[0]);
				Assert.StartsWith("2;TP000002;53.2619;50.2381166666667;2.6;", rows[1]);
				Assert.StartsWith("3;TP000003;53.2629;50.2391166666667;2.6;", rows[2]);
				app.Click("__gpsexport_mnuexport");
				string[] lines = File.ReadAllLines(Directory.GetFiles(App.Tracks, "Track_*.csv").Single());
				Assert.Equal(new[] { "ID;NAME;LAT;LONG;SPEED;DATE;DESC;DIRECTION;ProximityDistance;Altitude" }.Concat(rows), lines);
			}
		}

		[Fact]
		public void ExitExportsTheTrack()
		{
			using (App app = new App())
			{
				app.FixRead(App.Lat0 + 0.001, App.Lon0 + 0.001);
				app.Exit();
				Assert.Equal(2, File.ReadAllLines(Directory.GetFiles(App.Tracks, "Track_*.csv").Single()).Length);
			}
		}

		[Fact]
		public void EconomyModeClosesTheDriverAndItsTimerReopensIt()
		{
			using (App app = new App())
			{
				app.FixRead(App.Lat0, App.Lon0);
				// Economy mode closes the driver and sets the box to 120. GetGpsData reads only
				// while Opened, so a fix written now stays unread, and 1.5 s later the last fix is
				// still the first.
				app.Click("__main_mnugps2");
				Assert.False(app.Get(() => app.Control<GPS.GPSDriver>("__main_gps").Opened));
				Assert.Equal(120m, app.Get(() => app.Control<NumericUpDown>("__main_num").Value));
				app.Fix(App.Lat0 + 0.001, App.Lon0 + 0.001);
				Thread.Sleep(1500);
				Assert.Equal(App.Lat0.ToString(b4p.cul), app.Var("var__main_lastgpsx"));
				// The economy tick reopens the driver. The stub keeps its reader, so FixRead then
				// gets the line written while the driver was closed.
				app.Run("__main_timeconom_tick");
				Assert.Contains("GPS включен", app.Log[0]);
				app.FixRead(App.Lat0 + 0.001, App.Lon0 + 0.001);
				app.Run("__main_timeconom_tick");
				Assert.False(app.Get(() => app.Control<GPS.GPSDriver>("__main_gps").Opened || app.Control<Timer>("__main_timergetgps").Enabled));
				app.Click("__main_mnugps1");
				Assert.Equal(15m, app.Get(() => app.Control<NumericUpDown>("__main_num").Value));
				Assert.False(app.Get(() => app.Control<Timer>("__main_timeconom").Enabled));
				app.FixRead(App.Lat0 + 0.002, App.Lon0 + 0.002);
				app.Click("__main_mnuscroff");
				Assert.True(app.Get(() => app.Control<MenuItem>("__main_mnugps1").Checked && app.Control<Timer>("__main_timergps").Enabled));
			}
		}

		[Fact]
		public void InvalidFixesAndTheEndOfTheReplayGiveNoNewFix()
		{
			using (App app = new App())
			{
				app.FixRead(App.Lat0 + 0.001, App.Lon0 + 0.001);
				// A 'V' fix makes GetGpsData return false, and after it the log is at its end, so
				// ReadLine's null also gives false. The last fix stays the valid one.
				app.Fix(App.Lat0 + 0.002, App.Lon0 + 0.002, status: "V");
				Thread.Sleep(2500);
				Assert.Equal((App.Lat0 + 0.001).ToString(b4p.cul), app.Var("var__main_lastgpsx"));
			}
		}

		[Fact]
		public void AMissingReplayFileIsAMissingDriver()
		{
			using (App app = new App(gps: "/nonexistent/walk.nmea"))
				Assert.Contains("GPS драйвер НЕ найден", app.Log[0]);
		}
	}
}
