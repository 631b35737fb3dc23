/*
 * Runs a Windows Forms GPS program whose working state lives mostly in string fields. The
 * constructor sets the date and time formats and the program folder, then calls initialize,
 * _globals and __main_app_start in that order, and runs a message loop only if shownForm was set.
 * Controls and streams are kept in hashtables keyed by name: ShowError scans them to pause timers
 * while it asks the user, and CloseProgram closes, disables and disposes them. Most handlers do
 * their work inside try, return an empty string, and pass any exception with their own name to
 * ShowError. Numbers are stored as invariant-culture strings, parsed for arithmetic and written
 * back, and most parses read an empty string as zero.
 */
namespace Dbasic{
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using Dbasic.EnhancedControls;

using System.Threading;
using System.Xml.XPath;
public partial class b4p {

/// <summary>
/// Once set, ShowError returns at once without a dialog, so no further error prompts appear while
/// the program is shutting down.
/// </summary>
public bool quitFlag;
public Color transColor = Color.Violet;
public SolidBrush foreBrush = new SolidBrush(Color.Violet);
public CEnhancedForm shownForm = null;
public CEnhancedForm mainForm = null;
public CEnhancedObject CEnhancedObject;
public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
/// <summary>
/// Maps control names to control objects; AddRuntimeEvent looks controls up here, and ShowError and
/// CloseProgram walk every entry.
/// </summary>
public System.Collections.Hashtable htControls = new System.Collections.Hashtable();
public System.Collections.CaseInsensitiveComparer caseNotCompare = System.Collections.CaseInsensitiveComparer.DefaultInvariant;
public System.Collections.Comparer caseCompare = System.Collections.Comparer.DefaultInvariant;
public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
public string sender = "";
/// <summary>
/// Every value is cast to IStream and closed by CloseProgram, so only IStream objects may be stored
/// here.
/// </summary>
public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();

public CCompareNumbers numbersCompare = new CCompareNumbers();
private Random rnd = new Random();
Other Other;
/// <summary>
/// Emptied just before __r_imagebutton1_click calls itself again after an exception.
/// </summary>
string[] localVars;
/// <summary>
/// CEnhancedObject and Other are created first because the startup subs called below can use them.
/// Any exception during startup ends in a single error box, and the program does not run.
/// </summary>
public b4p(string[] args) {
try {
CEnhancedObject = new CEnhancedObject(this);
Other = new Other(this);
dateFormat = "MM/dd/yyyy";
timeFormat = "HH:mm";
tdRunning = Thread.CurrentThread;
b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
cPPC = "true";
// CodeBase comes back as a "file:\" URI on Windows and as "file:/dir" under Mono. Removing the
// prefix leaves a plain path. The non-CE check runs only inside this branch.
if(b4pdir.StartsWith("file:")){ b4pdir = b4pdir.Remove(0,b4pdir.StartsWith(@"file:\") ? 6 : 5);
if(Environment.OSVersion.Platform != System.PlatformID.WinCE){ cPPC = "false";
 }
}
// _globals must run after initialize and before __main_app_start, because it resets every global
// to its starting value.
var__main_args = args;initialize();_globals();__main_app_start();
// Application.Run blocks until that form closes. With no form shown, the constructor returns and
// Main ends.
if(shownForm != null) { Application.Run(shownForm);}
}
catch(Exception __ex) { MessageBox.Show("Error loading program.\n" + __ex.Message, "Basic4ppc" , MessageBoxButtons.OK , MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);  }
}
/// <summary>
/// Used for every number parse and format, so values such as "1.852" read the same on any system
/// locale.
/// </summary>
public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture; 
static void Main(string[] args) {
 new b4p( args);
}

/// <summary>
/// Controls that implement IEnhancedControl attach the event themselves. Any other object,
/// including a name not found, which gives null, goes to CEnhancedObject with its name.
/// </summary>
void AddRuntimeEvent(string name , string eventName , string subName) {
 if(htControls[name] is IEnhancedControl)
 ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName ,subName);
 else
 CEnhancedObject.AddRunTimeEvent(htControls[name] , name , eventName , subName);
}

/// <summary>
/// Treats an empty string and "0" as equal in either order, so an unset numeric string matches
/// zero. Any other pair is compared exactly, for example "1.0" against "1" gives false.
/// </summary>
public bool CompareEqual(string lSide , string rSide) {
 if((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) return true;
 return lSide == rSide;
}
/// <summary>
/// One-sided form: only an empty left side matches a right side of "0". LCompareEqual("0", "") is
/// false.
/// </summary>
public bool LCompareEqual(string lSide , string rSide) {
 if((lSide == "" && rSide == "0")) return true;
 return lSide == rSide;
}
/// <summary>
/// Mirror of LCompareEqual: only a left side of "0" matches an empty right side.
/// </summary>
public bool RCompareEqual(string lSide , string rSide) {
 if((lSide == "0" && rSide == "")) return true;
 return lSide == rSide;
}
/// <summary>
/// Returns true when the program is quitting, either already or because the user answers No.
/// Returns false when the user chooses to continue.
/// </summary>
public bool ShowError(System.Exception ex , string subName) {
Cursor.Current = Cursors.Default;
if(quitFlag) return true;
System.Collections.ArrayList timersAct = new System.Collections.ArrayList();
object tmr;

// Only timers that are running are switched off and remembered, so after the dialog the code
// restarts those timers and leaves stopped ones off.
foreach(System.Collections.DictionaryEntry d in htControls) {
    tmr = d.Value;
    if (tmr is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer) tmr).Enabled){
        ((System.Windows.Forms.Timer) tmr).Enabled = false;
        timersAct.Add(tmr);
    }
}
if(MessageBox.Show("An error occurred on sub " +subName +".\r\n\r\n" + ex.Message + "\r\nContinue?" , "Basic4ppc"  ,
MessageBoxButtons.YesNo, MessageBoxIcon.Error , MessageBoxDefaultButton.Button1)== DialogResult.No) {
// The flag is set before mainForm is closed, so an error raised during closing returns at once
// instead of showing another dialog.
quitFlag = true;
if(mainForm != null) mainForm.Close();
return true;
}
else {
    // On Yes, timers stopped above run again and the caller carries on after its catch block.
    foreach(System.Windows.Forms.Timer ts in timersAct){
        ts.Enabled = true;
    }
    return false;
}
}
 /// <summary>
 /// Holds the exception caught by __r_imagebutton1_click before that handler retries itself.
 /// </summary>
 public System.Exception lastError;  
/// <summary>
/// Marks the program as quitting, clears shownForm and empties the stream and control tables. The
/// main form is left open here.
/// </summary>
public void CloseProgram() {
quitFlag = true;
shownForm = null;


if(CEnhancedObject.htShemotAzamim != null) { CEnhancedObject.htShemotAzamim.Clear();}

// Closes every stored stream before the table is cleared, because the references are gone after
// Clear.
foreach(System.Collections.DictionaryEntry d in htStreams) {
((IStream) d.Value).Close();
}

htStreams.Clear();
object ctl;
foreach(System.Collections.DictionaryEntry d in htControls) {
ctl = d.Value;
// Forms other than mainForm are closed and timers are disabled first. Then every entry that is
// IDisposable is disposed, and any exception from Dispose is ignored so one failing control does
// not stop the rest.
if(ctl is CEnhancedForm && ctl != this.mainForm) {
((CEnhancedForm) ctl).Close();
}
else if(ctl is System.Windows.Forms.Timer) {
    ((System.Windows.Forms.Timer) ctl).Enabled = false;
}
try {
  if(ctl != null && ctl is IDisposable)((IDisposable) ctl).Dispose();
 }
catch {}  
}
// Cleared after the loop, because changing a Hashtable while enumerating it throws.
htControls.Clear();
GC.Collect();
Cursor.Current = Cursors.Default;
}

public System.Threading.Thread tdRunning;  
/// <summary>
/// Pattern strings for DateTime.ToString. The constructor sets "MM/dd/yyyy" and "HH:mm", and
/// timeFormat stamps log lines in __reminder_btndel_click.
/// </summary>
public string dateFormat; 
public string timeFormat;  
public string b4pdir;  
string cPPC;
string[] var__main_args;

CEnhancedForm __r_frmi;
CEnhancedLabel __r_lblregname;
CEnhancedTextBox __r_label2;
CEnhancedImageButton __r_ibpaste;
CEnhancedTextBox __r_txt;
CEnhancedLabel __r_label1;
CEnhancedImageButton __r_imagebutton1;
CEnhancedTextBox __r_textbox2;
CEnhancedTextBox __r_txtserial;

CEnhancedForm __gpsexport_frmexport;
CEnhancedTable __gpsexport_tbldb;
CEnhancedTextBox __gpsexport_txtexportfile;
CEnhancedLabel __gpsexport_label1;
CEnhancedMenu __gpsexport_menu2;
CEnhancedMenu __gpsexport_mnuexport;
CEnhancedMenu __gpsexport_menu3;
CEnhancedMenu __gpsexport_mnuexportonexit;
CEnhancedForm __bebackabout_frmabout;
CEnhancedTextBox __bebackabout_txtmem;
CEnhancedTextBox __bebackabout_txtclientversionid;
CEnhancedTextBox __bebackabout_textbox1;
CEnhancedButton __bebackabout_btnmail;
CEnhancedLabel __bebackabout_lblmem;
CEnhancedLabel __bebackabout_label44;
CEnhancedLabel __bebackabout_lblnet;
CEnhancedLabel __bebackabout_label33;
CEnhancedButton __bebackabout_button15;
CEnhancedForm __main_frmmsg;
CEnhancedButton __main_btnstopmsg;
CEnhancedNumUpDown __main_nummsg;
CEnhancedLabel __main_label66;
CEnhancedTimer __main_timmsg;
CEnhancedLabel __main_label54;
CEnhancedButton __main_btnmsg;
CEnhancedTextBox __main_txtmsg;
CEnhancedLabel __main_lblmsg;
CEnhancedForm __main_frmmain;
CEnhancedImageButton __main_ibto;
CEnhancedLabel __main_label6;
CEnhancedLabel __main_label7;
CEnhancedLabel __main_lblbackdist;
CEnhancedLabel __main_label5;
CEnhancedLabel __main_lblbackcourse;
CEnhancedLabel __main_label4;
CEnhancedLabel __main_label3;
CEnhancedNumUpDown __main_num;
CEnhancedLabel __main_label2;
CEnhancedRadioBtn __main_rbback;
CEnhancedRadioBtn __main_rbstart;
CEnhancedLabel __main_lblmiles;
CEnhancedLabel __main_label1;
CEnhancedTimer __main_systimer;
CEnhancedTimer __main_timergetgps;
CEnhancedTimer __main_timeconom;
CEnhancedLabel __main_lblspeed;
CEnhancedTextBox __main_txtlog;
CEnhancedTimer __main_timergps;
CEnhancedMenu __main_mnumain;
CEnhancedMenu __main_mnuscroff;
CEnhancedMenu __main_mnuhide;
CEnhancedMenu __main_menu5;
CEnhancedMenu __main_mnuoptions;
CEnhancedMenu __main_menu3;
CEnhancedMenu __main_mnugps2;
CEnhancedMenu __main_mnugps1;
CEnhancedMenu __main_mnumiles;
CEnhancedMenu __main_mnuhideatstart;
CEnhancedMenu __main_mnubacklight;
CEnhancedMenu __main_menu4;
CEnhancedMenu __main_mnureminder;
CEnhancedMenu __main_mnusavetrack;
CEnhancedMenu __main_menu2;
CEnhancedMenu __main_mnuabout;
CEnhancedMenu __main_mnui;
CEnhancedMenu __main_menu1;
CEnhancedMenu __main_mnuexit;

CEnhancedLabel __reminder_label3;
CEnhancedLabel __reminder_label2;
CEnhancedPanel __reminder_pnledit;
CEnhancedTextBox __reminder_label1;
CEnhancedImageButton __reminder_btnaccept;
CEnhancedLabel __reminder_lblstatus;
CEnhancedTable __reminder_tblreminder;
CEnhancedMenu __reminder_mnuinterval;
CEnhancedMenu __reminder_mnuinterval0;
CEnhancedMenu __reminder_mnuinterval1;
CEnhancedTimer __reminder_timgps;
CEnhancedTimer __reminder_timer1;
CEnhancedTimer __reminder_timer2;
CEnhancedButton __reminder_btnsavepoints;
CEnhancedButton __reminder_btnadd;
CEnhancedButton __reminder_btngo;
CEnhancedButton __reminder_btndel;
CEnhancedTextBox __reminder_txtremindtext;
CEnhancedTextBox __reminder_txtdesc;
CEnhancedTextBox __reminder_txtedit;
CEnhancedCombo __reminder_cboshowpoi;

CEnhancedForm __reminder_frmreminder;

System.Hardware __main_hw;
NotifyIconNS.NotifyIcon __main_ni;
GPS.GPSDriver __main_gps;
FormLib.FormLib __main_fl;
WavFileGen.WavFileGen __main_wav;
Registry.Registry __main_reg;
FormLib.ContextMenu __main_cm;
Door.Object __reminder_o;
Door.Object __reminder_e;
WavFileGen.WavFileGen __reminder_wav;
Door.Event __reminder_eventmousedown;
Door.Object __reminder_ob;
Door.Event __reminder_eventpaint;
Door.Object __reminder_obj;

int err__main_app_start;
int err__main_mnugps1_click;
int err__main_timergetgps_tick;
int err__main_frmmain_show;
int err__main_timergps_tick;
int err__main_frmmain_close;
int err__reminder_btnaccept_click;
int err__main_mnuspeed_click;
int err__reminder_distancecourse;
int err__bebackabout_btnmail_click;

string var__gpsexport_sealevelaltitude = "";
string var__gpsexport_name = "";
string var__gpsexport_exportfilename = "";
string var__gpsexport_heading = "";
string var__gpsexport_id = "";
string var__main_mainsetupfile = "";
string var__main_coldstarted = "";
string var__main_resy = "";
string var__main_moving = "";
string var__main_logicalpixelsx = "";
string var__main_device_id = "";
string var__main_mode = "";
string var__main_miles = "";
string var__main_lastgpsy = "";
string var__main_sn = "";
string var__main_usagedate = "";
string var__main_logfile = "";
string var__main_corr = "";
string var__main_regname = "";
string var__main_resx = "";
string var__main_logicalpixelsy = "";
string var__main_counter60sec = "";
string var__main_lastcourse = "";
string var__main_netid = "";
string var__main_alerted = "";
string var__main_email = "";
string var__main_lastgpsx = "";
string var__main_reminderfile = "";
string var__main_s1 = "";
string var__main_juststarted = "";
string var__main_msgbody = "";
string var__main_prevint = "";
string var__main_s0 = "";
string var__main_msgsubj = "";
string var__main_satelliteusedcount = "";
string var__main_client_version_id = "";
string var__main_msgtimeout = "";
string var__reminder_firstcheckpoint = "";
string var__reminder_tablename = "";
string var__reminder_prevdist = "";
string var__reminder_tabcol = "";
string var__reminder_prevcourse = "";
string var__reminder_alarmed = "";
string var__reminder_tabrow = "";
string var__reminder_usagetime = "";
string var__r_incou = "";

object var__reminder_edittable;
object var__reminder_res;
object var__reminder_poi1;
object var__reminder_poi2;
object var__main_controls;
object var__main_subkeys;
object var__main_values;
object var__main_regn0;
object var__main_regn1;
object var__main_regn2;


/// <summary>
/// Gives every global its starting value and returns an empty string. Arrays are created with bound
/// + 1 elements, so a bound of 6 gives 7 slots.
/// </summary>
string _globals() {
var__gpsexport_id =  "1";var__gpsexport_name =  "";var__gpsexport_exportfilename =  "";var__gpsexport_heading =  "";var__gpsexport_sealevelaltitude =  "";
var__reminder_usagetime =  "3";
var__reminder_edittable = new string[/*UBound*/6 + 1] ;var__reminder_res = new string[/*UBound*/3 + 1] ;var__reminder_poi1 = new string[/*UBound*/1 + 1] ;var__reminder_poi2 = new string[/*UBound*/1 + 1] ;
var__reminder_prevdist =  "0";
var__reminder_prevcourse =  "0";
var__reminder_firstcheckpoint =  "true";
var__r_incou =  "0";
var__main_mode =  "0";
var__main_device_id =  "";
var__main_alerted =  "0";
var__main_logicalpixelsx =  "0";
var__main_logicalpixelsy =  "0";
var__main_resx =  "0";
var__main_resy =  "0";
// A bound of -1 gives -1 + 1 = 0, so these start as empty string arrays rather than null.
var__main_controls = new string[/*UBound*/-1 + 1] ;var__main_subkeys = new string[/*UBound*/-1 + 1] ;var__main_values = new string[/*UBound*/-1 + 1] ;
var__main_juststarted =  "true";
var__main_msgsubj =  "";
var__main_msgbody =  "";
var__main_msgtimeout =  "0";
var__main_mainsetupfile =  "BeBack.settings";
var__main_logfile =  "BeBack.log";
var__main_s0 =  "0";
var__main_s1 =  "0";
var__main_counter60sec =  "300";
var__main_satelliteusedcount =  "0";
var__main_regn0 = new string[/*UBound*/-1 + 1] ;var__main_regn1 = new string[/*UBound*/-1 + 1] ;var__main_regn2 = new string[/*UBound*/-1 + 1] ;
return "";
}
/// <summary>
/// Index "1" opens a map page centred on the X and Y cells of the current table row. Index "2"
/// opens one on the last GPS fix. Any other index does nothing.
/// </summary>
string __reminder_cboshowpoi_selectionchanged(string var__reminder_index , string var__reminder_value) {
string var_url = "" , var_x = "" , var_y = "";
try {
// Coordinates are rounded to 6 decimals and formatted with the invariant culture, so the URL
// always uses a dot. This URL puts Y before X, while the index "2" URL puts X first.
if(LCompareEqual(var__reminder_index , "1")){ var_x = System.Math.Round(Convert.ToDouble(__reminder_tblreminder.GetCell( "X" 
, __reminder_tblreminder.CurrentCell.RowNumber , false)) , 6).ToString(cul);
var_y = System.Math.Round(Convert.ToDouble(__reminder_tblreminder.GetCell( "Y" 
, __reminder_tblreminder.CurrentCell.RowNumber , false)) , 6).ToString(cul);
var_url = "http://maps.yandex.ru/?ll=" + var_y + "," + var_x;
Other.Shell( var_url, "");
}
// If no fix is stored yet, the empty string is read as 0, so the page opens at 0,0 at zoom 18.
if( LCompareEqual(var__reminder_index ,  "2")){ var_x = System.Math.Round(var__main_lastgpsx == "" ? 0D : double.Parse(var__main_lastgpsx, cul) , 6).ToString(cul);
var_y = System.Math.Round(var__main_lastgpsy == "" ? 0D : double.Parse(var__main_lastgpsy, cul) , 6).ToString(cul);
Other.Shell( "http://maps.google.com/?om=1&ie=UTF8&ll=" + var_x + "," + var_y + "&z=18", "");
}
return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__reminder_cboshowpoi_selectionchanged");
return "";
}
}
/// <summary>
/// Toggles the menu check and sets the speed multiplier and its label. Checked stores "1" and
/// unchecked stores "1.852", the number of kilometres in a nautical mile.
/// </summary>
string __main_mnumiles_click() {
try {
__main_mnumiles.Checked = !__main_mnumiles.Checked;
if(__main_mnumiles.Checked) {
var__main_miles =  "1";
__main_lblmiles.Text =  "миль/ч";
}
else {
var__main_miles =  "1.852";
__main_lblmiles.Text =  "км/ч";
}
return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__main_mnumiles_click");
return "";
}
}
/// <summary>
/// Keeps the UI responsive, runs the start-up hide once, and enables the start/back radio buttons
/// and the add button unless var__main_coldstarted is exactly "false".
/// </summary>
string __main_systimer_tick() {
try {
System.Windows.Forms.Application.DoEvents();
// var__main_juststarted is set to "false" before hiding, so the hide happens only on the first
// tick after start.
if(__main_mnuhideatstart.Checked && LCompareEqual(var__main_juststarted ,  "true")) {
var__main_juststarted =  "false";
__main_mnuhide_click();
}
__main_hw.KeepAlive();
// LCompareEqual treats "" as unequal to "false", so an empty coldstarted value leaves the controls
// enabled.
if( LCompareEqual(var__main_coldstarted , "false")){ __main_rbstart.Enabled = Convert.ToBoolean("false".ToLower(cul));
__main_rbback.Enabled = Convert.ToBoolean("false".ToLower(cul));
__reminder_btnadd.Enabled = Convert.ToBoolean("false".ToLower(cul));
}
else { __main_rbstart.Enabled = Convert.ToBoolean("true".ToLower(cul));
__main_rbback.Enabled = Convert.ToBoolean("true".ToLower(cul));
__reminder_btnadd.Enabled = Convert.ToBoolean("true".ToLower(cul));
}
// Counts down by one per tick from 300; at "0" it resets to "300", so one cycle spans 301 ticks.
if( LCompareEqual(var__main_counter60sec , "0")){ var__main_counter60sec =  "300";
}
else {var__main_counter60sec = Convert.ToString((var__main_counter60sec == "" ? 0D : double.Parse(var__main_counter60sec, cul)) 
-  1D , cul);
}
return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__main_systimer_tick");
return "";
}
}
/// <summary>
/// Finds the target row and shows its name on __main_ibto. Returns "1" if a row has a non-empty
/// fourth column, "0" if none does, and "" after an error.
/// </summary>
string __main_showtarget() {
string var__main_index = "" , var__main_counter = "" , var_step = "" , var__main_ubound = "";
try {
var__main_index =  "0";
// Starts at the last row of the current view and steps by -1 down to row 0. With an empty view the
// counter is -1, the loop never runs, and the result is "0".
var__main_counter =  Convert.ToString(this.__reminder_tblreminder.dataTable.DefaultView.Count - 1D, cul);
var__main_ubound = "0";
var_step =  "-1";
// The step's sign chooses the test: a positive step would loop while counter <= bound, but step is
// -1, so it loops while counter >= 0.
for( ;Convert.ToDouble(var_step, cul) > 0 ? Convert.ToDouble(var__main_counter, cul) <= Convert.ToDouble(var__main_ubound, cul) : 	Convert.ToDouble(var__main_counter, cul) >= Convert.ToDouble(var__main_ubound, cul); var__main_counter = Convert.ToString((var__main_counter == "" ? 0D : double.Parse(var__main_counter, cul)) + double.Parse(var_step, cul) , cul)) {
// Column 3 holds the "go!" mark set by __reminder_btngo_click. The first marked row found from the
// bottom wins, and its column 0 text becomes the button text.
if( Convert.ToString(__reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[3].MappingName 
, (int)(var__main_counter == "" ? 0D : double.Parse(var__main_counter, cul)) , true)) != "")
{var__main_index =  "1";
__main_ibto.Text =  Convert.ToString(__reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[0].MappingName 
, (int)(var__main_counter == "" ? 0D : double.Parse(var__main_counter, cul)) , true))
;
break ;
}
}
// With no marked row, the button shows a prompt text.
if(LCompareEqual(var__main_index ,  "0")){ __main_ibto.Text =  "ВЫБЕРИТЕ !";
}
return var__main_index;
}
catch(System.Exception __ex) { ShowError(__ex , "__main_showtarget");
return "";
}
}
int err__r_imagebutton1_click = 0;
/// <summary>
/// Copies var__main_regname to the clipboard and opens a mailto link. The body depends on whether
/// var__main_netid is "true".
/// </summary>
string __r_imagebutton1_click() {
int var_err = 0;
try {
// Entered this way only on the retry made from the catch block: the flag is reset and control
// drops to the error message box instead of trying the mail again.
if(err__r_imagebutton1_click > 0 && err__r_imagebutton1_click == 1) {
 err__r_imagebutton1_click = 0;
} 
else {
// From here on, an exception is routed to the retry path rather than to ShowError.
var_err =  1;
__main_hw.SetClipboardData(var__main_regname);
System.Windows.Forms.Application.DoEvents();
if(var__main_netid.ToLower(cul)== "true"){
Other.Shell("mailto:"+var__main_email+"?subject=from_BeBack_v."+var__main_client_version_id+"_registration&body=Желаю зарегистрировать программу для регистрационного имени:'"+var__main_regname+"'. Оплачено DD.MM.YYYY: сумма\\валюта (или просьба предложить другой метод оплаты, кроме Webmoney).", "");
}
else {
Other.Shell("mailto:"+var__main_email+"?subject=from_BeBack_v."+var__main_client_version_id+"_registration&body=Желаю зарегистрировать программу для имени (введите ФИО). Оплачено DD.MM.YYYY через Webmoney: сумма\\валюта (или просьба предложить другой метод оплаты, кроме Webmoney).", "");
}
return "";
}
// Reached only on the retry after the mail link failed. Returns normally, so the failure is not
// reported through ShowError.
MessageBox.Show("создания письма. Какой-нибудь почтовый экаунт существует ?", "Ошибка:", MessageBoxButtons.OK, 
MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
return "";
}
catch(System.Exception __ex) {
// Stores the exception, sets the flag to 1, and calls this handler again, which then takes the
// message box branch once and clears the flag.
if(var_err > 0) { lastError = __ex; err__r_imagebutton1_click = var_err;
localVars = new string[/*UBound*/-1 + 1] ;return __r_imagebutton1_click();

}
else {ShowError(__ex , "__r_imagebutton1_click");return "";   }
}
}
/// <summary>
/// Deletes the row at var__reminder_tabrow after a Yes/No confirmation. An index at or past the row
/// count does nothing, and an empty index means row 0.
/// </summary>
string __reminder_btndel_click() {
try {
if( (var__reminder_tabrow == "" ? 0D : double.Parse(var__reminder_tabrow, cul)) < this.__reminder_tblreminder.dataTable.DefaultView.Count)
{DialogResult var__reminder_answer = MessageBox.Show("Точно удалять ?", "Уверены ?", 
MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
if(var__reminder_answer == DialogResult.No)
 return "";
__reminder_pnledit.Visible = Convert.ToBoolean("false".ToLower(cul));
var__reminder_firstcheckpoint =  "true";
// The log line reads the row's name before the row is deleted, and new lines are added at the top
// of the log text.
__main_txtlog.Text = DateTime.Now.ToString(timeFormat, cul) + ": Точка '" + __reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[0].MappingName 
, (int)(var__reminder_tabrow == "" ? 0D : double.Parse(var__reminder_tabrow, cul)) , true) + "' удалена.\r\n" + __main_txtlog.Text;
System.Windows.Forms.Application.DoEvents();
// The row is deleted through the view at the same index used for the bounds check. AcceptChanges
// then commits the deletion so the row leaves the table.
__reminder_tblreminder.dataTable.DefaultView[(int)(var__reminder_tabrow == "" ? 0D : double.Parse(var__reminder_tabrow, cul))].Delete();
this.__reminder_tblreminder.dataTable.AcceptChanges();
}
 return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__reminder_btndel_click");
return "";
}
}
/// <summary>
/// Does no work and returns an empty string.
/// </summary>
string __reminder_timer_tick() {
try {
return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__reminder_timer_tick");
return "";
}
}
/// <summary>
/// Counts down once per tick and shows the remaining seconds on __main_btnmsg. When the count is
/// "0", it stops the timer and closes the message form.
/// </summary>
string __main_timmsg_tick() {
try {
if( LCompareEqual(var__main_msgtimeout , "0")){ __main_timmsg.Enabled = Convert.ToBoolean("false".ToLower(cul));
__main_frmmsg.close();
}
// Example: "3" becomes "2" and the button reads "Закрыть через 2 секунд".
var__main_msgtimeout = Convert.ToString((var__main_msgtimeout == "" ? 0D : double.Parse(var__main_msgtimeout, cul)) 
- Convert.ToDouble("1" , cul) , cul);
__main_btnmsg.Text =  "Закрыть через " + var__main_msgtimeout + " секунд";
System.Windows.Forms.Application.DoEvents();
return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__main_timmsg_tick");
return "";
}
}
/// <summary>
/// Makes the selected row the only target: clears column 3 on every row, writes "go!" into the
/// chosen row, switches to the back mode and closes the reminder form.
/// </summary>
string __reminder_btngo_click() {
string var__reminder_index = "";
try {
if( (var__reminder_tabrow == "" ? 0 : double.Parse(var__reminder_tabrow, cul)) < this.__reminder_tblreminder.dataTable.DefaultView.Count)
{
__reminder_pnledit.Visible = Convert.ToBoolean("false".ToLower(cul));
var__reminder_index = "0";
// Column 3 is cleared on every row first, so at most one row carries "go!" and __main_showtarget
// finds exactly that row.
for(;Convert.ToDouble(var__reminder_index, cul) <= this.__reminder_tblreminder.dataTable.DefaultView.Count - 1D 
;var__reminder_index = Convert.ToString((var__reminder_index == "" ? 0D : double.Parse(var__reminder_index, cul)) 
+ 1D, cul)) {
__reminder_tblreminder.SetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[3].MappingName 
, (int)(var__reminder_index == "" ? 0D : double.Parse(var__reminder_index, cul)) , "")
;
}
__reminder_tblreminder.SetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[3].MappingName 
, (int)(var__reminder_tabrow == "" ? 0D : double.Parse(var__reminder_tabrow, cul)) , "go!")
;
// The back-mode handler runs before the radio button is checked. var__reminder_firstcheckpoint is
// then reset so checking starts again for the new target.
__main_rbback_click();
__main_rbback.Checked = Convert.ToBoolean("true".ToLower(cul));
var__reminder_firstcheckpoint =  "true";
__reminder_frmreminder.close();
}
return "";
}
catch(System.Exception __ex) { ShowError(__ex , "__reminder_btngo_click");
return "";
}
}
}
}
