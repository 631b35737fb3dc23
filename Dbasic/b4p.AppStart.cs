/*
 * Runs the GPS program's startup and handles its timers, menus, spoken distances and trace points.
 * All the methods share the instance's fields: the var__main_* settings, the GPS, wav and hardware
 * objects, the timers and the two tables. __main_app_start must run first, because it creates
 * those objects and the table columns that the later handlers use. It runs in stages numbered by
 * `step`. When a stage fails, it saves its locals in localVars, records the stage in
 * err__main_app_start and calls itself to resume. __main_mnugps1_click uses the same resume
 * pattern.
 */
using System;
namespace Dbasic {
	public partial class b4p {

    /// <summary>
    /// Stage 0 sets defaults and creates objects, 1 sets up the scale and tables, 2 reads the
    /// settings file, 3 reports a malformed settings file, and the rest shows the window and opens
    /// the GPS. A failure at step 1 resumes at the scale check, step 2 at the settings file, step 3
    /// at the malformed-file report, and step 4 at the log line saying the GPS driver was not
    /// found.
    /// </summary>
    string __main_app_start()
    {
        string result;
        string regPath = "";
        string gpsModeLine = "";
        string usageDateLine = "";
        string serialLine = "";
        string tmpStr = "";
        string regNameLine = "";
        string backlightLine = "";
        string milesLine = "";
        string pixelsValue = "";
        string saveTrackLine = "";
        string hideAtStartLine = "";
        int resumeAt = 0;
        int step = 0;
        try
        {
        // The locals are restored using the slot layout written in the catch block; slot 2 is
        // always written as "" and never read back. The counter is cleared so the recorded stage
        // is used only once, and the next call with the counter at 0 starts again from stage 0.
        if (err__main_app_start > 0) {
            hideAtStartLine = localVars[11];
            saveTrackLine = localVars[10];
            pixelsValue = localVars[9];
            milesLine = localVars[8];
            backlightLine = localVars[7];
            regNameLine = localVars[6];
            tmpStr = localVars[5];
            serialLine = localVars[4];
            usageDateLine = localVars[3];
            gpsModeLine = localVars[1];
            regPath = localVars[0];
            if (err__main_app_start <= 4) {
                resumeAt = err__main_app_start;
                err__main_app_start = 0;
            }
        }
        // Each object is removed from htControls by name before it is added, so that table holds
        // only the newest instance under the name. The object is also registered in htShemotAzamim
        // once. A failure before step becomes 1 is shown with ShowError and is not retried.
        if (resumeAt == 0) {
        var__main_usagedate = DateTime.Now.Ticks.ToString(cul);
        var__main_lastgpsx = "53.2619";
        var__main_lastgpsy = "50.2371166666667";
        var__main_miles = "1.852";
        var__main_corr = "1";
        var__main_regname = "";
        var__main_netid = "false";
        htControls.Remove("__main_ni");
        __main_ni = new NotifyIconNS.NotifyIcon();
        htControls.Add("__main_ni", __main_ni);
        if (!CEnhancedObject.htShemotAzamim.Contains(__main_ni)) {
        	 CEnhancedObject.htShemotAzamim.Add(__main_ni, "__main_ni");
        }
        __main_ni.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
        __main_ni.IconText = "BeBack";
        __main_ni.Add();
        htControls.Remove("__main_hw");
        __main_hw = new System.Hardware();
        htControls.Add("__main_hw", __main_hw);
        if (!CEnhancedObject.htShemotAzamim.Contains(__main_hw)) {
        	 CEnhancedObject.htShemotAzamim.Add(__main_hw, "__main_hw");
        }
        htControls.Remove("__main_gps");
        __main_gps = new GPS.GPSDriver();
        htControls.Add("__main_gps", __main_gps);
        if (!CEnhancedObject.htShemotAzamim.Contains(__main_gps)) {
        	 CEnhancedObject.htShemotAzamim.Add(__main_gps, "__main_gps");
        }
        htControls.Remove("__main_wav");
        __main_wav = new WavFileGen.WavFileGen();
        htControls.Add("__main_wav", __main_wav);
        if (!CEnhancedObject.htShemotAzamim.Contains(__main_wav)) {
        	 CEnhancedObject.htShemotAzamim.Add(__main_wav, "__main_wav");
        }
        var__main_coldstarted = "false";
        var__main_reminderfile = "BeBack.dat";
        var__main_email = "contact@mail.example";
        var__main_client_version_id = "1";
        timeFormat = "HH:mm:ss";
        dateFormat = "dd/MM/yyyy";
        __main_frmmain.Text = "BeBack v."+var__main_client_version_id;
        var__main_resx = "1";
        var__main_resy = "1";
        // From here a failure in the registry or pixel reads resumes at stage 1, which runs the
        // zero check below instead of this block.
        step = 1;
        htControls.Remove("__main_reg");
        __main_reg = new Registry.Registry();
        htControls.Add("__main_reg", __main_reg);
        if (!CEnhancedObject.htShemotAzamim.Contains(__main_reg)) {
        	 CEnhancedObject.htShemotAzamim.Add(__main_reg, "__main_reg");
        }
        __main_reg.RootKey(2147483650u);
        // On the device, when cPPC reads "true" in any letter case, the scale comes from the
        // registry's logical pixel values, with 96 meaning a scale of 1.
        if ((cPPC.ToLower(cul)==("true".ToLower(cul)))) {
            regPath = "drivers\\display\\gpe";
            pixelsValue = "0";
            pixelsValue = this.Other.GetStringFromObject(__main_reg.GetValue(regPath, "logicalpixelsX"));
            var__main_logicalpixelsx = pixelsValue;
            if ((LCompareEqual(var__main_logicalpixelsx, "96")||LCompareEqual(var__main_logicalpixelsx, "0"))) {
                var__main_logicalpixelsx = "96";
                var__main_logicalpixelsy = "96";
                var__main_resx = "1";
                var__main_resy = "1";
            }
            else {
                // Y still holds its value from before the Y read here, so resy can briefly be 0 or
                // stale; the second block recomputes both scales once Y is known.
                var__main_resx = (((var__main_logicalpixelsx == "" ? 0 : double.Parse(var__main_logicalpixelsx, cul))/96).ToString(cul)).ToString(cul);
                var__main_resy = (((var__main_logicalpixelsy == "" ? 0 : double.Parse(var__main_logicalpixelsy, cul))/96).ToString(cul)).ToString(cul);
            };
            pixelsValue = this.Other.GetStringFromObject(__main_reg.GetValue(regPath, "logicalpixelsY"));
            var__main_logicalpixelsy = pixelsValue;
            // X 192 and Y 192 give resx = resy = 2. X 192 with Y 96 resets both values to 96 and
            // both scales to 1. X 96 with Y 192 gives resx 1 and resy 2.
            if ((LCompareEqual(var__main_logicalpixelsy, "96")||LCompareEqual(var__main_logicalpixelsy, "0"))) {
                var__main_logicalpixelsx = "96";
                var__main_logicalpixelsy = "96";
                var__main_resx = "1";
                var__main_resy = "1";
            }
            else {
                var__main_resx = (((var__main_logicalpixelsx == "" ? 0 : double.Parse(var__main_logicalpixelsx, cul))/96).ToString(cul)).ToString(cul);
                var__main_resy = (((var__main_logicalpixelsy == "" ? 0 : double.Parse(var__main_logicalpixelsy, cul))/96).ToString(cul)).ToString(cul);
            };
        }
        else {
            // For a 480x640 screen, (640−52)×480 = 282240 > 76800, so resx = 480/240 = 2 and resy
            // = 588/270 ≈ 2.178. A 240x320 screen gives 268×240 = 64320 and keeps a scale of 1.
            if ((((double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52)*((double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) > 76800)) {
                var__main_resx = ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 240d).ToString(cul)).ToString(cul);
                var__main_resy = (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52) / 270d).ToString(cul)).ToString(cul);
            }
            else {
                var__main_resx = "1";
                var__main_resy = "1";
            };
        }
        }
        // In a fresh run step is 1 here. In a resumed run step starts at 0 again, so a failure in
        // this block is shown with ShowError rather than resumed.
        if (resumeAt <= 1) {
        // This repeats the device's zero check so a stage-1 resume also ends with a usable scale.
        // Off the device the pixel values are never read, and the screen's scale stays.
        if ((cPPC.ToLower(cul)==("true".ToLower(cul))) && (LCompareEqual(var__main_logicalpixelsx, "0")||LCompareEqual(var__main_logicalpixelsy, "0"))) {
            var__main_logicalpixelsx = "96";
            var__main_logicalpixelsy = "96";
            var__main_resx = "1";
            var__main_resy = "1";
        };
        // A stage-1 resume after a malformed reminder file finds the columns made: it neither adds
        // them again nor reloads the file, and keeps the rows read before the bad line.
        if (__reminder_tblreminder.dataTable.Columns.Count == 0) {
        __reminder_tblreminder.AddCol(typeof(string), "Описание", 100, false);
        __reminder_tblreminder.AddCol(typeof(string), "Описание2", 100, false);
        __reminder_tblreminder.AddCol(typeof(double), "Расстояние ... метров", 170, false);
        __reminder_tblreminder.AddCol(typeof(string), "Вести на точку = 1", 170, false);
        __reminder_tblreminder.AddCol(typeof(double), "X", 100, false);
        __reminder_tblreminder.AddCol(typeof(double), "Y", 100, false);
        __reminder_tblreminder.AddCol(typeof(double), "Курс", 100, false);
        // A reminder file of 5 bytes or fewer is ignored. The file is read as CSV with ';' as the
        // separator.
        if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_reminderfile)) && (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir,var__main_reminderfile)).Length > 5))) {
            __reminder_tblreminder.LoadCSV(var__main_reminderfile, ";"[0], bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
        }
        }
        __reminder_setedit("reminder.tblReminder");
        // __gpsexport_savetracepoint reads the ID, LAT and LONG columns by these names.
        __gpsexport_tbldb.AddCol(typeof(double), "ID", 30, bool.Parse("true".ToLower(cul)));
        __gpsexport_tbldb.AddCol(typeof(string), "NAME", 50, bool.Parse("true".ToLower(cul)));
        __gpsexport_tbldb.AddCol(typeof(double), "LAT", 80, false);
        __gpsexport_tbldb.AddCol(typeof(double), "LONG", 80, false);
        __gpsexport_tbldb.AddCol(typeof(string), "SPEED", 80, false);
        __gpsexport_tbldb.AddCol(typeof(string), "DATE", 80, false);
        __gpsexport_tbldb.AddCol(typeof(string), "DESC", 150, false);
        __gpsexport_tbldb.AddCol(typeof(string), "DIRECTION", 50, false);
        __gpsexport_tbldb.AddCol(typeof(string), "ProximityDistance", 80, false);
        __gpsexport_tbldb.AddCol(typeof(string), "Altitude", 60, false);
        // A non-empty device ID sets netid to "true", which later stops the settings file's last
        // line from replacing regname.
        step = 2;
        var__main_netid = "false";
        var__main_regname = __main_hw.GetDeviceID().ToString(cul);
        if ((!LCompareEqual(var__main_regname, ""))) {
            var__main_netid = "true";
        }
        }
        // The settings file needs at least 5 bytes. Its lines are read in this order: save-track
        // flag, hide-at-start flag, usage date, serial, GPS timer interval, GPS mode, backlight
        // flag, miles flag and registration name.
        if (resumeAt <= 2) {
            step = 3;
            if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_mainsetupfile)) && !(new System.IO.FileInfo(System.IO.Path.Combine(b4pdir,var__main_mainsetupfile)).Length < 5))) {
                htStreams.Add(("_main_ms5"), new CStreamReader(System.IO.Path.Combine(b4pdir,var__main_mainsetupfile), System.Text.Encoding.UTF8));
                // A missing line becomes "@eof@", which bool.Parse rejects. Like any malformed
                // flag, this throws at step 3 and resumes in the report stage; values already read
                // and applied stay in place.
                __main_mnusavetrack.Checked = bool.Parse((((saveTrackLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : saveTrackLine)).ToLower(cul));
                __main_mnuhideatstart.Checked = bool.Parse((((hideAtStartLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : hideAtStartLine)).ToLower(cul));
                // A missing usage date or serial is stored as the text "@eof@". The serial is then
                // not empty, so the register prompt does not show.
                var__main_usagedate = (usageDateLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : usageDateLine;
                var__main_sn = (serialLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : serialLine;
                // The interval is parsed as a double and truncated. A missing line passes null to
                // double.Parse, which throws. The number box shows the interval in whole units of
                // 1000: 5000 gives 5, and 2500 gives Math.Round(2.5) = 2, because midpoints round
                // to even.
                __reminder_timgps.Interval = (int)double.Parse(((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine(), cul);
                __main_num.Value = (decimal)((int)System.Math.Round((((double)__reminder_timgps.Interval) / 1000), 0));
                tmpStr = (gpsModeLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : gpsModeLine;
                // "0" selects mnugps1; any other text, including "@eof@", selects mnugps2.
                // mnugps1_click catches its own exceptions, so a failure inside it does not reach
                // this stage's resume.
                if ((LCompareEqual(tmpStr, "0"))) {
                    __main_mnugps1_click();
                }
                else {
                    __main_mnugps2_click();
                }
                __main_mnubacklight.Checked = bool.Parse((((backlightLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : backlightLine)).ToLower(cul));
                __main_mnumiles.Checked = bool.Parse((((milesLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : milesLine)).ToLower(cul));
                tmpStr = (regNameLine = ((System.IO.StreamReader)htStreams["_main_ms5"]).ReadLine()) == null ? "@eof@" : regNameLine;
                // The registration name from the file is used only when the device gave no ID.
                if ((LCompareEqual(var__main_netid, "false"))) {
                    var__main_regname = tmpStr.ToString(cul);
                }
                // Closing and removing the reader frees the "_main_ms5" key for the next open.
                if (htStreams.Contains("_main_ms5")) {
                    ((IStream)htStreams["_main_ms5"]).Close();
                    htStreams.Remove("_main_ms5");
                    System.GC.Collect();
                }
            }
        }
        // This runs only on a resume after a failed settings read. The reader left open by that
        // read is closed before the file is deleted, and with the file gone the next start keeps
        // the defaults.
        if (resumeAt == 3) {
        if (htStreams.Contains("_main_ms5")) {
            ((IStream)htStreams["_main_ms5"]).Close();
            htStreams.Remove("_main_ms5");
            System.GC.Collect();
        }
        System.Windows.Forms.Application.DoEvents();
        System.Windows.Forms.MessageBox.Show("''"+var__main_mainsetupfile+"'' неверный формат файла, настройки будут установлены по умолчанию, задайте их снова.", "Ошибка:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        System.IO.File.Delete(System.IO.Path.Combine(b4pdir,var__main_mainsetupfile));
        }
        // The same code runs after a normal stage 2 and after the stage 3 report.
        if (resumeAt <= 3) {
        // An empty serial resets the usage date to now and shows the registration reminder.
        if ((LCompareEqual(var__main_sn, ""))) {
            var__main_usagedate = DateTime.Now.Ticks.ToString(cul);
            System.Windows.Forms.MessageBox.Show("Не забудьте зарегистрироваться".ToString(cul), "Shareware:".ToString(cul), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        // The distance factor is 1 when the miles item is checked and 1.852 otherwise.
        if (__main_mnumiles.Checked) {
            var__main_miles = "1";
        }
        else {
            var__main_miles = "1.852";
        }
        __main_systimer.Enabled = bool.Parse("true".ToLower(cul));
        __main_frmmain.show();
        __main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul)+" BeBack v."+var__main_client_version_id;
        // A failure while opening the GPS or starting the timer resumes at the else branch, which
        // logs that the driver was not found. If Open returns without error but Opened is false,
        // no message is logged.
        step = 4;
        __main_gps.Open();
        if (__main_gps.Opened) {
        	 __main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul)+": GPS драйвер найден, ждем данных...\r\n"+__main_txtlog.Text;
        }
        System.Windows.Forms.Application.DoEvents();
        __main_timergps.Enabled = bool.Parse("true".ToLower(cul));
        result = "";
        }
        else {
        __main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul)+": GPS драйвер НЕ найден, видимо, GPS-модуль отсутствует или операционная система не поддерживает этот драйвер. Сообщите автору программы через меню 'О программе' \r\n"+__main_txtlog.Text;
        System.Windows.Forms.Application.DoEvents();
        result = "";
        }
        }
        catch(System.Exception e)
        {
        // The locals are saved in the slot order read back at the top, and the resumed call's
        // result is returned as this call's result.
        if (step > 0) {
            lastError = e;
            err__main_app_start = step;
            localVars = new string[]{(regPath), (gpsModeLine), (""), (usageDateLine), (serialLine), (tmpStr), (regNameLine), (backlightLine), (milesLine), (pixelsValue), (saveTrackLine), (hideAtStartLine)};
            result = __main_app_start();
        }
        else {
        ShowError(e, "__main_app_start");
        result = "";
        }
        }
        return result;
        }

    string __r_txtserial_keypress(string var__r_key)
    {
        string result;
        try
        {
        // The expected text joins the day, the month and the year without padding, followed by day
        // + month + year as a number. For day 5 and month 3, that is "5", "3", the year's digits,
        // and then the year plus 8.
        if ((((System.Windows.Forms.Control)__r_txtserial).Text==(System.DateTime.Now.Day.ToString(cul)+System.DateTime.Now.Month.ToString(cul)+System.DateTime.Now.Year.ToString(cul)+((System.Double)System.DateTime.Now.Day+System.Double.Parse(System.DateTime.Now.Month.ToString(cul),cul)+System.Double.Parse(System.DateTime.Now.Year.ToString(cul),cul)).ToString(cul)))) {
            // Enter with matching text shows __r_txt and puts regname on the clipboard. Another
            // key with matching text leaves __r_txt as it is. Non-matching text hides it on every
            // key.
            if ((LCompareEqual(var__r_key, '\r'.ToString(cul)))) {
                ((System.Windows.Forms.Control)__r_txt).Visible = bool.Parse("true".ToLower(cul));
                __main_hw.SetClipboardData(var__main_regname);
            }
        }
        else {
            ((System.Windows.Forms.Control)__r_txt).Visible = bool.Parse("false".ToLower(cul));
        };
        result = "".ToString(cul);
        }
        catch(System.Exception e)
        {
        ShowError(e, "__r_txtserial_keypress");
        result = "".ToString(cul);
        }
        return result;
        }

    /// <summary>
    /// After Follow.wav, the method speaks only the first unit whose floored value is 1..9, going
    /// from tens of thousands down to tens. It plays that digit's wav followed by the unit's wav.
    /// </summary>
    string __reminder_playdistance(string var__reminder_dist)
    {
        string result;
        string var__reminder_wavname;
        string var__reminder_tenkm;
        string var__reminder_tenm;
        string var__reminder_hundredm;
        string var__reminder_km;
        try
        {
        // A new WavFileGen is created on each call and replaces the __reminder_wav entry.
        htControls.Remove("__reminder_wav");
        __reminder_wav = new WavFileGen.WavFileGen();
        htControls.Add("__reminder_wav", __reminder_wav);
        if (!CEnhancedObject.htShemotAzamim.Contains(__reminder_wav)) {
        	 CEnhancedObject.htShemotAzamim.Add(__reminder_wav, "__reminder_wav");
        }
        // These values are floors, so 12999 gives tenkm 1, km 12, hundredm 129 and tenm 1299. A
        // unit is used only when its value falls in 1..9.
        var__reminder_tenkm = System.Math.Floor((var__reminder_dist == "" ? 0 : double.Parse(var__reminder_dist, cul))/10000).ToString(cul);
        var__reminder_km = System.Math.Floor((var__reminder_dist == "" ? 0 : double.Parse(var__reminder_dist, cul))/1000).ToString(cul);
        var__reminder_hundredm = System.Math.Floor((var__reminder_dist == "" ? 0 : double.Parse(var__reminder_dist, cul))/100).ToString(cul);
        var__reminder_tenm = System.Math.Floor((var__reminder_dist == "" ? 0 : double.Parse(var__reminder_dist, cul))/10).ToString(cul);
        __reminder_wav.PlaySync(b4pdir+"\\Follow.wav");
        System.Windows.Forms.Application.DoEvents();
        // Only distances under 100000 reach the chain. Larger distances, and those under 10 or
        // empty, play only Follow.wav. For example, 25000 plays "20.wav" and kilometers, 1999
        // gives km 1 and plays "1.wav" and kilometers, 450 plays "400.wav" and Meters, and 75
        // plays "70.wav" and Meters.
        if ((var__reminder_tenkm == "" ? 0 : double.Parse(var__reminder_tenkm, cul)) < 10) {
            if ((var__reminder_tenkm == "" ? 0 : double.Parse(var__reminder_tenkm, cul)) > 0) {
                var__reminder_wavname = "\\"+var__reminder_tenkm+"0.wav";
                __reminder_wav.PlaySync(b4pdir+var__reminder_wavname);
                __reminder_wav.PlaySync(b4pdir+"\\kilometers.wav");
                return "";
            }
            System.Windows.Forms.Application.DoEvents();
            if ((var__reminder_km == "" ? 0 : double.Parse(var__reminder_km, cul)) < 10) {
                if ((var__reminder_km == "" ? 0 : double.Parse(var__reminder_km, cul)) > 0) {
                    var__reminder_wavname = "\\"+var__reminder_km+".wav";
                    __reminder_wav.PlaySync(b4pdir+var__reminder_wavname);
                    __reminder_wav.PlaySync(b4pdir+"\\kilometers.wav");
                    return "";
                }
            }
            System.Windows.Forms.Application.DoEvents();
            if ((var__reminder_hundredm == "" ? 0 : double.Parse(var__reminder_hundredm, cul)) < 10) {
                if ((var__reminder_hundredm == "" ? 0 : double.Parse(var__reminder_hundredm, cul)) > 0) {
                    var__reminder_wavname = "\\"+var__reminder_hundredm+"00.wav";
                    __reminder_wav.PlaySync(b4pdir+var__reminder_wavname);
                    __reminder_wav.PlaySync(b4pdir+"\\Meters.wav");
                    return "";
                }
            }
            System.Windows.Forms.Application.DoEvents();
            if ((var__reminder_tenm == "" ? 0 : double.Parse(var__reminder_tenm, cul)) < 10) {
                if ((var__reminder_tenm == "" ? 0 : double.Parse(var__reminder_tenm, cul)) > 0) {
                    var__reminder_wavname = "\\"+var__reminder_tenm+"0.wav";
                    __reminder_wav.PlaySync(b4pdir+var__reminder_wavname);
                    __reminder_wav.PlaySync(b4pdir+"\\Meters.wav");
                }
            }
        }
        result = "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__reminder_playdistance");
        result = "";
        }
        return result;
        }

    string __main_timeconom_tick()
    {
        string result;
        try
        {
        // The timer is disabled at the start and re-enabled at the end, so the DoEvents calls in
        // between cannot run this handler again midway.
        __main_timeconom.Enabled = bool.Parse("false".ToLower(cul));
        // In continuous mode, the tick only keeps both GPS timers on.
        if (__main_mnugps1.Checked) {
            __main_timergps.Enabled = bool.Parse("true".ToLower(cul));
            __main_timergetgps.Enabled = bool.Parse("true".ToLower(cul));
        }
        else {
            // Economy mode alternates phases. When both timers are off, they are switched on for
            // the next period: 20000 if coldstarted is "true", otherwise 100000. In any other
            // case, including when only one timer is on, both are switched off, the GPS is closed
            // and the next period is 100000. SCROFF.EXE runs on the device in both phases.
            if (!__main_timergps.Enabled && !__main_timergetgps.Enabled) {
                System.Windows.Forms.Application.DoEvents();
                if ((cPPC.ToLower(cul)==("true".ToLower(cul)))) {
                    this.Other.Shell("SCROFF.EXE", "");
                }
                if ((LCompareEqual(var__main_coldstarted, "true"))) {
                    __main_timeconom.Interval = 20000;
                }
                else {
                    __main_timeconom.Interval = 100000;
                }
                __main_timergps.Enabled = bool.Parse("true".ToLower(cul));
                __main_timergetgps.Enabled = bool.Parse("true".ToLower(cul));
                __main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul)+": GPS включен\r\n"+__main_txtlog.Text;
                System.Windows.Forms.Application.DoEvents();
            }
            else {
            __main_timeconom.Interval = 100000;
            __main_timergps.Enabled = bool.Parse("false".ToLower(cul));
            __main_timergetgps.Enabled = bool.Parse("false".ToLower(cul));
            __main_gps.Close();
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();
            if ((cPPC.ToLower(cul)==("true".ToLower(cul)))) {
                this.Other.Shell("SCROFF.EXE", "");
            }
            }
        }
        System.Windows.Forms.Application.DoEvents();
        __main_timeconom.Enabled = bool.Parse("true".ToLower(cul));
        result = "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__main_timeconom_tick");
        result = "";
        }
        return result;
        }

    string __main_mnuhideatstart_click()
    {
        string result;
        try
        {
        // This flag is read back as the settings file's second line at startup.
        __main_mnuhideatstart.Checked = !__main_mnuhideatstart.Checked;
        result = "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__main_mnuhideatstart_click");
        result = "";
        }
        return result;
        }

    string __reminder_eventscrollv_newevent()
    {
        try
        {
        __reminder_pnledit.Visible = bool.Parse("false".ToLower(cul));
        return "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__reminder_eventscrollv_newevent");
        return "";
        }
        }

    /// <summary>
    /// Step is set before any work, so an exception records lastError and err 1. The re-call then
    /// clears the counter and returns "" without showing the error, and any steps done before the
    /// failure stay done.
    /// </summary>
    string __main_mnugps1_click()
    {
        int step = 0;
        try
        {
        if ((err__main_mnugps1_click > 0 && err__main_mnugps1_click==1)) {
            err__main_mnugps1_click = 0;
        }
        else {
            step = 1;
        __main_mnugps1.Checked = bool.Parse("true".ToLower(cul));
        __main_mnugps2.Checked = bool.Parse("false".ToLower(cul));
        // With no previous interval, as at start, the period read from the settings stays.
        __main_num.Value = (decimal)((int)(var__main_prevint == "" ? (double)__main_num.Value : double.Parse(var__main_prevint, cul)));
        __main_num_valuechanged();
        // Turning the economy timer off stops the on/off cycle in __main_timeconom_tick.
        __main_timeconom.Enabled = bool.Parse("false".ToLower(cul));
        __main_timergps.Enabled = bool.Parse("true".ToLower(cul));
        __main_timergetgps.Enabled = bool.Parse("true".ToLower(cul));
        System.Windows.Forms.Application.DoEvents();
        return "";
        }
        return "";
        }
        catch(System.Exception e)
        {
        if (step > 0) {
            lastError = e;
            err__main_mnugps1_click = step;
            localVars = new string[]{};
            return __main_mnugps1_click();
        }
        ShowError(e, "__main_mnugps1_click");
        return "";
        }
        }

    string __reminder_mnuinterval0_click()
    {
        try
        {
        __reminder_timgps.Enabled = bool.Parse("false".ToLower(cul));
        System.Windows.Forms.Application.DoEvents();
        // The second assignment leaves the timer disabled, whatever the handlers run during
        // DoEvents did to it.
        __reminder_timgps.Enabled = bool.Parse("false".ToLower(cul));
        return "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__reminder_mnuinterval0_click");
        return "";
        }
        }

    string __gpsexport_savetracepoint()
    {
        string result;
        try
        {
        // The ID is the last row of DefaultView plus 1: 41 gives 42 and the name "TP000042", and
        // an empty table gives 1 and "TP000001". The ID is computed even when no point is added.
        if (__gpsexport_tbldb.dataTable.DefaultView.Count > 0) {
            var__gpsexport_id = ((double)__gpsexport_tbldb.GetCell("ID", __gpsexport_tbldb.dataTable.DefaultView.Count - 1, false) + 1).ToString(cul);
        }
        else {
            var__gpsexport_id = "1";
        };
        var__gpsexport_name = "TP"+((int)(var__gpsexport_id == "" ? 0 : double.Parse(var__gpsexport_id, cul))).ToString("d6", cul);
        // A heading or altitude equal to InvalidData, compared as text, is stored as empty text.
        if ((__main_gps.Heading.ToString(cul)!=__main_gps.InvalidData.ToString(cul))) {
            var__gpsexport_heading = __main_gps.Heading.ToString(cul);
        }
        else {
            var__gpsexport_heading = "";
        };
        if ((__main_gps.SeaLevelAltitude.ToString(cul)!=__main_gps.InvalidData.ToString(cul))) {
            var__gpsexport_sealevelaltitude = __main_gps.SeaLevelAltitude.ToString(cul);
        }
        else {
            var__gpsexport_sealevelaltitude = "";
        };
        // An empty table always gets the current point. The ID, name, heading and altitude fields
        // are set above before __gpsexport_addtrackpoint runs.
        if ((__gpsexport_tbldb.dataTable.DefaultView.Count < 1)) {
            __gpsexport_addtrackpoint();
        }
        else {
            // A point is added when latitude or longitude differs from the last row, compared as
            // text.
            if (((string)__gpsexport_tbldb.GetCell("LAT", __gpsexport_tbldb.dataTable.DefaultView.Count - 1, true)!=(__main_gps.Latitude.ToString(cul)) || (string)__gpsexport_tbldb.GetCell("LONG", __gpsexport_tbldb.dataTable.DefaultView.Count - 1, true)!=(__main_gps.Longitude.ToString(cul)))) {
                __gpsexport_addtrackpoint();
            }
        };
        result = "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__gpsexport_savetracepoint");
        result = "";
        }
        return result;
        }

    string __main_mnui_click()
    {
        try
        {
        __r_frmi.show();
        return "";
        }
        catch(System.Exception e)
        {
        ShowError(e, "__main_mnui_click");
        return "";
        }
        }
	}
}
