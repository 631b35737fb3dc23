/*
 * Tests the main form from start to exit: the title, the start dialogs and log, the menu tree, the
 * option toggles, the About and registration forms, hiding, the tray icon, screen scaling and the
 * settings file. Several tests start the program twice, the second time with fresh: false, so the
 * second run finds the files the first one left.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Dbasic.Tests
{
	public class MainFormTests
	{
		static string Tree(Menu menu)
		{
			// Each item's text is followed by its submenu in brackets, depth first, and items are
			// joined by commas; separators appear as their '-' text.
			return string.Join(",", menu.MenuItems.Cast<MenuItem>().Select(m => m.Text + (m.MenuItems.Count > 0 ? "(" + Tree(m) + ")" : "")));
		}

		[Fact]
		public void StartShowsTheMainFormWithItsMenuAndLogsAMissingGpsDriver()
		{
			// gps: null clears GPS_NMEA_FILE, so the driver's Open throws and the program logs the
			// driver as missing.
			using (App app = new App(gps: null))
			{
				Assert.Equal("BeBack v.1", app.Text("__main_frmmain"));
				Assert.Equal(new[] { "Shareware: Не забудьте зарегистрироваться" }, app.Dialogs);
				Assert.Contains("GPS драйвер НЕ найден", app.Log[0]);
				Assert.EndsWith(" BeBack v.1", app.Log[1]);
				Assert.Equal("Меню(Выключить дисплей,Скрыть (вызов иконкой в трее),-,Опции(Связь с GPS(Эконом (2mins + screen off),Постоянная),Расстояния - в милях,Скрыть окно при старте,Подсветка - всегда),Таблицы(Точки возврата,Трек),-,Помощь и о программе...,Регистрация,-,Выход)", app.Get(() => Tree(app.Main.Menu)));
			}
		}

		[Fact]
		public void StartWithAReplayFindsTheGpsDriver()
		{
			using (App app = new App())
				Assert.Contains("GPS драйвер найден", app.Log[0]);
		}

		[Fact]
		public void OptionsFlipTheSpeedUnitAndTheHideAtStartCheck()
		{
			using (App app = new App())
			{
				app.Click("__main_mnumiles");
				Assert.Equal("миль/ч", app.Text("__main_lblmiles"));
				app.Click("__main_mnumiles");
				Assert.Equal("км/ч", app.Text("__main_lblmiles"));
				app.Click("__main_mnuhideatstart");
				Assert.True(app.Get(() => app.Control<MenuItem>("__main_mnuhideatstart").Checked));
				app.Click("__main_mnuhideatstart");
				Assert.False(app.Get(() => app.Control<MenuItem>("__main_mnuhideatstart").Checked));
			}
		}

		[Fact]
		public void AboutShowsTheVersionsAndHandsItsLinksToTheOpener()
		{
			using (App app = new App())
			{
				app.Click("__main_mnuabout");
				Assert.True(app.Get(() => app.Control<Form>("__bebackabout_frmabout").Visible));
				Assert.Equal(Environment.Version.ToString(), app.Text("__bebackabout_lblnet"));
				Assert.Equal("1", app.Text("__bebackabout_txtclientversionid"));
				app.Click("__bebackabout_btnmail");
				// Both links go through Other.Shell to xdg-open. App puts the stubs folder first
				// on PATH, so that is where xdg-open is looked for. The links open in separate
				// processes, so the test waits until the http one is recorded.
				app.Click("__bebackabout_button15");
				app.Until(() => app.Opened.Contains("http"));
				Assert.Equal("opened: mailto:contact@mail.example?subject=from_BeBack_v.1&body=.NET_version=" + Environment.Version + "; Bug reports, wishes: describe detailed with your device, operating system info ...\nopened: http://author.example\n", app.Opened);
			}
		}

		[Fact]
		public void RegistrationCopiesAndPastesTheNameButRegistersNothing()
		{
			using (App app = new App())
			{
				app.Click("__main_mnui");
				// The registration name is the device ID, which the Hardware stub takes from the
				// machine name.
				Assert.Equal(Environment.MachineName, app.Text("__r_label2"));
				app.Click("__r_imagebutton1");
				Assert.Equal(Environment.MachineName, app.Get(() => Clipboard.GetText()));
				app.Until(() => app.Opened != "");
				Assert.StartsWith("opened: mailto:contact@mail.example?subject=from_BeBack_v.1_registration&body=Желаю зарегистрировать программу для регистрационного имени:'" + Environment.MachineName + "'", app.Opened);
				app.Do(() => Clipboard.SetText("12345-SERIAL"));
				// Pasting fills the serial box but sets no serial number, so the next start still
				// shows the shareware reminder.
				app.Click("__r_ibpaste");
				Assert.Equal("12345-SERIAL", app.Text("__r_txtserial"));
				Assert.Equal("", app.Var("var__main_sn"));
			}
			using (App app = new App(fresh: false))
				Assert.Equal(new[] { "Shareware: Не забудьте зарегистрироваться" }, app.Dialogs);
		}

		[Fact]
		public void HideAndTheTrayIconBringTheWindowBackAndHideAtStartHidesIt()
		{
			using (App app = new App())
			{
				app.Click("__main_mnuhide");
				Assert.False(app.Get(() => app.Main.Visible));
				// MetapelEruim, called with the tray icon object, shows the main window again.
				app.Do(() => app.Program.CEnhancedObject.MetapelEruim(app.Program.htControls["__main_ni"], EventArgs.Empty));
				Assert.True(app.Get(() => app.Main.Visible));
				Assert.Equal("BeBack v.1", app.Text("__main_frmmain"));
				// Hide-at-start is saved on exit. App returns once the main form has been visible,
				// so the next run waits with Until for the program to hide it.
				app.Click("__main_mnuhideatstart");
			}
			using (App app = new App(fresh: false))
				app.Until(() => !app.Get(() => app.Main.Visible));
		}

		[Fact]
		public void TheMainModuleIsScaledToTheScreenOnce()
		{
			using (App app = new App())
			{
				// The layout is made for a width of 240. On a 1920-pixel screen the scale is 8, so
				// the 230-wide log box becomes 1840.
				double scale = Screen.PrimaryScreen.Bounds.Width / 240d;
				Assert.True(scale > 1);
				Assert.Equal((int)(230 * scale), app.Get(() => app.Control<Control>("__main_txtlog").Width));
				app.Click("__main_mnuhide");
				app.Do(() => app.Program.CEnhancedObject.MetapelEruim(app.Program.htControls["__main_ni"], EventArgs.Empty));
				// After hiding and showing, the width is unchanged, so showing the form again does
				// not scale it a second time.
				Assert.Equal((int)(230 * scale), app.Get(() => app.Control<Control>("__main_txtlog").Width));
			}
		}

		[Fact]
		public void ExitWritesTheSettingsAndTheNextStartReadsThem()
		{
			using (App app = new App())
			{
				app.Click("__main_mnumiles");
				app.Click("__main_mnusavetrack");
				app.Do(() => app.Control<NumericUpDown>("__main_num").Value = 7);
				app.Exit();
				string[] lines = File.ReadAllLines(App.Settings);
				// The settings file holds one value per line. The box's 7 is saved as 7000, and
				// the next start reads it back as the reminder timer's interval in milliseconds.
				Assert.Equal(new[] { "false", "false", app.Var("var__main_usagedate"), "", "7000", "0", "false", "true", Environment.MachineName }, lines);
			}
			using (App app = new App(fresh: false))
			{
				Assert.True(app.Get(() => app.Control<MenuItem>("__main_mnumiles").Checked));
				Assert.Equal("1", app.Var("var__main_miles"));
				Assert.Equal(7000, app.Get(() => app.Control<Timer>("__reminder_timgps").Interval));
				Assert.Equal(new[] { "Shareware: Не забудьте зарегистрироваться" }, app.Dialogs);
			}
		}

		[Fact]
		public void AMalformedSettingsFileGivesTheDefaultsAndIsRemoved()
		{
			// 'maybe' where a true/false value belongs makes the whole file invalid: the program
			// reports it, deletes the file and keeps its defaults, so miles stay off.
			File.WriteAllText(App.Settings, "maybe\nfalse\n0\n\n5000\n0\nfalse\nfalse\nname\n");
			using (App app = new App(fresh: false))
			{
				Assert.Contains("Ошибка: ''BeBack.settings'' неверный формат файла, настройки будут установлены по умолчанию, задайте их снова.", app.Dialogs);
				Assert.False(File.Exists(App.Settings));
				Assert.False(app.Get(() => app.Control<MenuItem>("__main_mnumiles").Checked));
			}
		}
	}
}
