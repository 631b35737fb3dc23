/*
 * Tests guidance to a point and the reminders. Fixes are placed at set distances and bearings from
 * App.Lat0/Lon0 with From. The test works out the expected distance and course itself and compares
 * them with the program's labels and with the sound files recorded in PLAYSOUND_LOG. The last test
 * runs ToneExample.exe as a separate mono process and checks the WAV file it writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Dbasic.Tests
{
	public class GuidanceTests
	{
		/// <summary>Metres in a radian of arc, as __reminder_distancecourse counts them.</summary>
		const double R = 180 * 60 * 1852 / Math.PI;

		static double Rad(double degrees) { return degrees * Math.PI / 180; }

		/// <summary>The point that lies that many metres from the start point in that direction.</summary>
		static double[] From(double metres, double bearing)
		{
			// The north part, metres × cos(bearing), divided by R gives radians of latitude. The
			// east part is also divided by cos(latitude), since degrees of longitude shrink away
			// from the equator. R = 20,001,600 / π ≈ 6,366,707, so 350 m at 225° moves the
			// latitude by −247.5 / 6,366,707 rad ≈ −0.00223°.
			return new[] { App.Lat0 + metres * Math.Cos(Rad(bearing)) / R * 180 / Math.PI, App.Lon0 + metres * Math.Sin(Rad(bearing)) / (R * Math.Cos(Rad(App.Lat0))) * 180 / Math.PI };
		}

		static double Distance(double[] a, double[] b)
		{
			// Haversine: h = sin²(Δlat/2) + cos lat1 · cos lat2 · sin²(Δlon/2), the arc is
			// 2·asin(√h) radians, and R turns that into metres.
			double h = Math.Pow(Math.Sin(Rad(b[0] - a[0]) / 2), 2) + Math.Cos(Rad(a[0])) * Math.Cos(Rad(b[0])) * Math.Pow(Math.Sin(Rad(b[1] - a[1]) / 2), 2);
			return 2 * Math.Asin(Math.Sqrt(h)) * R;
		}

		static double Bearing(double[] a, double[] b)
		{
			double y = Math.Sin(Rad(b[1] - a[1])) * Math.Cos(Rad(b[0]));
			double x = Math.Cos(Rad(a[0])) * Math.Sin(Rad(b[0])) - Math.Sin(Rad(a[0])) * Math.Cos(Rad(b[0])) * Math.Cos(Rad(b[1] - a[1]));
			// Atan2 gives −180..180; adding 360 and taking the remainder maps it to 0..360, so
			// −135 becomes 225.
			return (Math.Atan2(y, x) * 180 / Math.PI + 360) % 360;
		}

		static void Fix(App app, double[] at) { app.FixRead(at[0], at[1]); }

		static bool Shown(App app, string form) { return app.Get(() => app.Control<Form>(form).Visible); }

		[Fact]
		public void BackGivesTheDistanceAndCourseToTheTargetAndSpeaksTheDistance()
		{
			using (App app = new App())
			{
				double[] start = { App.Lat0, App.Lon0 }, near = From(350, 225), far = From(3500, 225);
				Fix(app, start);
				app.Click("__main_rbstart");
				app.Do(() => app.Control<NumericUpDown>("__main_num").Value = 1);
				Fix(app, near);
				app.Click("__main_rbback");
				Assert.EndsWith(": Идем к точке 'AutoPoint'", app.Log[0]);
				// The labels must equal the test's own distance and bearing from near back to
				// start, rounded to whole numbers.
				Assert.Equal(Math.Round(Distance(near, start)).ToString(b4p.cul), app.Text("__main_lblbackdist"));
				Assert.Equal(Math.Round(Bearing(near, start)).ToString(b4p.cul), app.Text("__main_lblbackcourse"));
				string dir = App.Dir + "/";
				// For about 350 m the phrase is Follow, 300, Meters; for about 3500 m it is
				// Follow, 3, kilometers.
				string said = "PlaySound: " + dir + "Follow.wav valid WAV flags=0x20000\nPlaySound: " + dir + "300.wav valid WAV flags=0x20000\nPlaySound: " + dir + "Meters.wav valid WAV flags=0x20000\n";
				Assert.StartsWith(said, app.Sounds);
				// The program speaks the phrase again without further input.
				app.Until(() => app.Sounds.StartsWith(said + said));
				Fix(app, far);
				app.Until(() => app.Text("__main_lblbackdist") == Math.Round(Distance(far, start)).ToString(b4p.cul));
				app.Until(() => app.Sounds.Contains("Follow.wav valid WAV flags=0x20000\nPlaySound: " + dir + "3.wav valid WAV flags=0x20000\nPlaySound: " + dir + "kilometers.wav valid WAV flags=0x20000\n"));
			}
		}

		[Fact]
		public void ExitWhileTheDistanceIsSpokenEndsTheProgramAndSavesThePoints()
		{
			using (App app = new App())
			{
				Fix(app, new[] { App.Lat0, App.Lon0 });
				app.Click("__main_rbstart");
				Fix(app, From(350, 225));
				app.Do(() =>
				{
					// Both steps run in one Invoke on the program's thread. The exit click is only
					// queued, so the raised tick, which speaks the distance, starts first.
					app.QueueExit();
					Dbasic.EnhancedControls.CEnhancedObject.Raise(app.Program, "__reminder_timgps", "tick");
				});
				app.Exit();
				Assert.StartsWith("AutoPoint;", File.ReadAllText(App.Points));
			}
		}

		[Fact]
		public void AReminderShowsOnEnteringItsCircleOnlyAndItsFormCountsDownFromTheSecondsBox()
		{
			File.Delete(App.Settings);
			double[] inside = From(50, 90), outside = From(300, 90);
			// The fields are name, text, 100, go!, latitude and longitude of the start, then 0.
			// The 100 lies between the 50 m inside point and the 300 m outside point.
			File.WriteAllText(App.Points, string.Format(b4p.cul, "Дом;Купить хлеб;100;go!;{0};{1};0\n", App.Lat0, App.Lon0));
			using (App app = new App(fresh: false))
			{
				Fix(app, outside);
				// With 2 in the seconds box, the reminder form shows 'Закрыть через 1 секунд' and
				// then closes itself.
				app.Do(() => { app.Control<NumericUpDown>("__main_num").Value = 1; app.Control<NumericUpDown>("__main_nummsg").Value = 2; });
				app.Click("__main_rbback");
				Fix(app, inside);
				app.Until(() => Shown(app, "__main_frmmsg"));
				Assert.Equal("Дом", app.Text("__main_lblmsg"));
				Assert.Equal("Купить хлеб", app.Text("__main_txtmsg"));
				Assert.Contains("PlaySound: " + App.Dir + "/alert.wav valid WAV", app.Sounds);
				app.Until(() => app.Text("__main_btnmsg") == "Закрыть через 1 секунд");
				app.Until(() => !Shown(app, "__main_frmmsg"));
				// A tick while still inside does not show the reminder again; it shows again only
				// after leaving the circle and entering it once more.
				app.Run("__reminder_timgps_tick");
				Assert.False(Shown(app, "__main_frmmsg"));
				Fix(app, outside);
				app.Run("__reminder_timgps_tick");
				Fix(app, inside);
				app.Until(() => Shown(app, "__main_frmmsg"));
				// The stop button freezes the countdown: after 1.5 s the text is the same and the
				// form still shows, until its own button closes it.
				app.Click("__main_btnstopmsg");
				string count = app.Text("__main_btnmsg");
				Thread.Sleep(1500);
				Assert.True(Shown(app, "__main_frmmsg"));
				Assert.Equal(count, app.Text("__main_btnmsg"));
				app.Click("__main_btnmsg");
				Assert.False(Shown(app, "__main_frmmsg"));
			}
		}

		[Fact]
		public void WithoutATargetOrAFixNothingIsGuidedAndTheCheckCanBeStopped()
		{
			using (App app = new App())
			{
				Fix(app, From(10, 0));
				app.Click("__main_rbback");
				Assert.Contains("ВНИМАНИЕ: Выберите точку куда идти.", app.Dialogs);
				Assert.False(app.Get(() => app.Control<RadioButton>("__main_rbback").Checked));
			}
			File.WriteAllText(App.Points, "Дом;;0;go!;53.2619;50.2371166666667;0\n");
			using (App app = new App(fresh: false))
			{
				app.Click("__main_mnureminder");
				app.Click("__reminder_btngo");
				Assert.Equal("GPS пока не готов", app.Text("__reminder_lblstatus"));
				Assert.Equal("", app.Sounds);
				app.Click("__reminder_mnuinterval0");
				Assert.False(app.Get(() => app.Control<System.Windows.Forms.Timer>("__reminder_timgps").Enabled));
				app.Click("__reminder_mnuinterval1");
				Assert.True(app.Get(() => app.Control<System.Windows.Forms.Timer>("__reminder_timgps").Enabled));
			}
		}

		[Fact]
		public void TheToneExampleWritesTheToneItIsAskedForAndPlaysIt()
		{
			string file = Path.GetTempFileName(), log = Path.GetTempFileName();
			ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(App.Dir, "ToneExample.exe") + " " + file + " 440 500 50 8000") { UseShellExecute = false };
			start.EnvironmentVariables["PLAYSOUND_LOG"] = log;
			Process.Start(start).WaitForExit();
			byte[] wav = File.ReadAllBytes(file);
			// The file is a 44-byte header plus one byte per sample: 0.5 s × 8000 = 4000 data
			// bytes.
			Assert.Equal(44 + 4000, wav.Length);
			Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
			// The RIFF size at offset 4 counts all but the first 8 bytes; offset 24 holds the
			// sample rate and offset 40 the data size.
			Assert.Equal(wav.Length - 8, BitConverter.ToInt32(wav, 4));
			Assert.Equal("WAVEfmt ", System.Text.Encoding.ASCII.GetString(wav, 8, 8));
			Assert.Equal(8000, BitConverter.ToInt32(wav, 24));
			Assert.Equal(4000, BitConverter.ToInt32(wav, 40));
			Assert.Equal(new[] { "0x20000", "0x20001", "0x20011", "0x20009" }.Select(f => "PlaySound: " + file + " valid WAV flags=" + f).Concat(new[] { "PlaySound: stop flags=0x40" }), File.ReadAllLines(log));
			start.Arguments = start.Arguments.Replace(" 440 500 50 8000", " 440 60000 50 44100");
			Process.Start(start).WaitForExit();
			// 60 s at 44100 gives 2,646,000 data bytes, plus the header.
			Assert.Equal(44 + 2646000, new FileInfo(file).Length);
		}
	}
}
