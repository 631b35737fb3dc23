// The test helper: runs the program as Main does, on a thread of its own, acts on it through its
// controls' events, answers its message boxes as a user would, and fails the test on an error
// dialog. It gives the program a GPS log to replay and reads what the stand-ins report.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Dbasic.Tests
{
	public sealed class App : IDisposable
	{
		public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		public static readonly string Settings = Path.Combine(Dir, "BeBack.settings"), Points = Path.Combine(Dir, "BeBack.dat"), Tracks = Path.Combine(Dir, "Tracks");
		public const double Lat0 = 53.2619, Lon0 = 50.2371166666667;

		public b4p Program;
		public CEnhancedForm Main;
		public readonly List<string> Dialogs = new List<string>();
		public readonly string Nmea = Path.GetTempFileName(), SoundLog = Path.GetTempFileName(), OpenedLog = Path.GetTempFileName();
		/// <summary>The button pressed in a message box that has it: "Yes" or "No".</summary>
		public string Reply = "Yes";
		readonly List<string> errors = new List<string>();
		readonly Thread ui, watcher;
		readonly ManualResetEvent started = new ManualResetEvent(false);
		volatile bool ended;

		/// <summary>
		/// Starts the program; fresh removes the files that an earlier run left. gps names the replay:
		/// "" a log that the test writes with Fix, null none.
		/// </summary>
		public App(bool fresh = true, string gps = "")
		{
			if (fresh)
			{
				File.Delete(Settings);
				File.Delete(Points);
				if (Directory.Exists(Tracks)) Directory.Delete(Tracks, true);
			}
			Environment.SetEnvironmentVariable("GPS_NMEA_FILE", gps == "" ? Nmea : gps);
			Environment.SetEnvironmentVariable("PLAYSOUND_LOG", SoundLog);
			Environment.SetEnvironmentVariable("OPENED_LOG", OpenedLog);
			string stubs = Path.GetFullPath(Path.Combine(Dir, "../../../../stubs"));
			if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs)) Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
			watcher = new Thread(Watch) { IsBackground = true };
			watcher.Start();
			ui = new Thread(() => { Application.Idle += Started; new b4p(new string[0]); ended = true; started.Set(); }) { IsBackground = true };
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(started.WaitOne(20000) && !ended, "the program did not start: " + string.Join("; ", Dialogs));
			Program = (b4p)typeof(CEnhancedForm).GetField("b", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
		}

		/// <summary>The program's message loop is running with the main form shown.</summary>
		void Started(object sender, EventArgs e)
		{
			Main = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && !f.IsDisposed);
			if (Main == null) return;
			Application.Idle -= Started;
			started.Set();
		}

		/// <summary>Answers each message box: OK, or Reply where it asks; an error dialog fails the test.</summary>
		void Watch()
		{
			HashSet<Form> answered = new HashSet<Form>();
			while (!ended)
			{
				Thread.Sleep(50);
				foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (box.GetType().Name != "MessageBoxForm" || !box.Visible || !answered.Add(box)) continue;
					string text = box.Text + " " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					lock (Dialogs) Dialogs.Add(text);
					if (box.Text == "Basic4ppc") errors.Add(text);
					Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Reply) ?? box.Controls.OfType<Button>().First();
					box.BeginInvoke((Action)button.PerformClick);
				}
			}
		}

		public void Do(Action action) { Main.Invoke(action); }
		public T Get<T>(Func<T> value) { return ended ? value() : (T)Main.Invoke(value); }
		public T Control<T>(string name) { return (T)Program.htControls[name]; }
		public string Var(string name) { return Get(() => Convert.ToString(typeof(b4p).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program))); }
		public string Text(string name) { return Get(() => Control<Control>(name).Text); }
		public string[] Log { get { return Text("__main_txtlog").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries); } }
		public string Sounds { get { return File.ReadAllText(SoundLog); } }
		public string Opened { get { return File.ReadAllText(OpenedLog); } }

		/// <summary>Clicks a menu item, button or radio button, as the user does once it is enabled.</summary>
		public void Click(string name)
		{
			object control = Program.htControls[name];
			Until(() => Get(() => control is MenuItem ? ((MenuItem)control).Enabled : ((Control)control).Enabled));
			Do(() =>
			{
				if (control is MenuItem) ((MenuItem)control).PerformClick();
				else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
			});
		}

		/// <summary>Runs a sub as the runtime runs a timer's tick or a library object's event.</summary>
		public void Run(string sub) { Do(() => ((del0)Program.htSubs[sub])()); }

		/// <summary>The GPS receiver reports a valid ('A') or invalid ('V') fix at these degrees.</summary>
		public void Fix(double lat, double lon, double knots = 0, double heading = 0, string status = "A")
		{
			string rmc = string.Format(b4p.cul, "GPRMC,120000.00,{0},{1:00}{2:00.000000},N,{3:000}{4:00.000000},E,{5:0.0},{6:0.0},131226,,,A", status, Math.Floor(lat), (lat % 1) * 60, Math.Floor(lon), (lon % 1) * 60, knots, heading);
			File.AppendAllText(Nmea, "$GPGGA,120000.00,,,,,1,08,0.9,45.0,M,0.0,M,,*00\n$" + rmc + "*00\n");
		}

		/// <summary>Gives a fix and waits until the program has read it.</summary>
		public void FixRead(double lat, double lon, double knots = 0, double heading = 0)
		{
			Fix(lat, lon, knots, heading);
			Until(() => Var("var__main_coldstarted") == "true" && Math.Abs(double.Parse(Var("var__main_lastgpsx"), b4p.cul) - lat) < 1e-6 && Math.Abs(double.Parse(Var("var__main_lastgpsy"), b4p.cul) - lon) < 1e-6);
		}

		public void Until(Func<bool> condition, bool fail = true)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition())
			{
				if (DateTime.Now > end) { Assert.False(fail, "timed out"); return; }
				Thread.Sleep(50);
			}
		}

		/// <summary>Queues a click on Меню > Выход, to run when the program next takes its messages.</summary>
		public void QueueExit() { Main.BeginInvoke((Action)(() => ((MenuItem)Program.htControls["__main_mnuexit"]).PerformClick())); }

		/// <summary>Ends the program with Меню > Выход and waits for it to stop.</summary>
		public void Exit()
		{
			if (!ended && !Program.quitFlag) QueueExit();
			Assert.True(ui.Join(20000) && watcher.Join(20000), "the program did not end");
		}

		public void Dispose()
		{
			Exit();
			Assert.True(errors.Count == 0, "error dialog: " + string.Join("; ", errors));
		}
	}
}
