/*
 * Event handlers: one saves the track table as a semicolon-separated CSV with a unique,
 * time-stamped name in a Tracks folder, one stores a start point through the reminder handlers and
 * logs it, and one runs the two GPS menu handlers in turn. Each returns an empty string and passes
 * any exception to ShowError with its own name.
 */
using System;

namespace Dbasic
{

public partial class b4p{
	private string __gpsexport_mnuexport_click(){
		string returnResult;
		string pathToFold;
		try {
			// With no rows in the view, nothing is created or written.
			if (__gpsexport_tbldb.dataTable.DefaultView.Count<=0) {
				returnResult = "";
				return returnResult;
			}

			pathToFold="Tracks";
			if (!System.IO.Directory.Exists(System.IO.Path.Combine(b4pdir, pathToFold))) {
				System.IO.Directory.CreateDirectory(System.IO.Path.Combine(b4pdir, pathToFold));
			}

			// The date and time come from one read of the clock. The '/' and ':' from the formats
			// are replaced because neither is allowed in a file name.
			System.DateTime exportTime = System.DateTime.Now;
			var__gpsexport_exportfilename="Track_"+exportTime.ToString(dateFormat, cul).Replace("/", "-")+"_"+exportTime.ToString(timeFormat, cul).Replace(":", "-")+".csv";
			// While the name is taken, "1" is added before ".csv".
			while (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, pathToFold+"\\"+var__gpsexport_exportfilename))) {
				// Each clash adds one more "1", so Track_X.csv becomes Track_X1.csv, then
				// Track_X11.csv.
				var__gpsexport_exportfilename=var__gpsexport_exportfilename.Replace(".csv", "1.csv");
			}
			 
			// ";"[0] gives the char ';' and the bool.Parse call always yields true.
			__gpsexport_tbldb.SaveCSV(pathToFold+"\\"+var__gpsexport_exportfilename, ";"[0], /* TRUE/FALSE */bool.Parse("true".ToLower(cul)));
			returnResult = "";
		}
		catch(Exception exc) {
			ShowError(exc, "__gpsexport_mnuexport_click");
			returnResult = "";
		}
		return returnResult;
	}
	private string __main_rbstart_click(){
		string returnResult;
		try {
			__reminder_mnuinterval0_click();
			System.Windows.Forms.Application.DoEvents();
			__reminder_txtdesc.Text="AutoPoint";
			// The parts are not zero-padded, so five past nine reads "9:5", not "09:05".
			__reminder_txtremindtext.Text=System.DateTime.Now.Day.ToString(cul)+"/"+System.DateTime.Now.Month.ToString(cul)+"/"+System.DateTime.Now.Year.ToString(cul)+"_"+System.DateTime.Now.Hour.ToString(cul)+":"+System.DateTime.Now.Minute.ToString(cul)+":"+System.DateTime.Now.Second.ToString(cul);
			__reminder_btnadd_click();
			// The saved name comes from the first column of the view's last row, and the new line
			// is put before the old log text, so the newest entry is on top.
			__main_txtlog.Text=System.DateTime.Now.ToString(timeFormat, cul)+": Начальная точка '"+__reminder_tblreminder.GetCell(__reminder_tblreminder.TableStyles[0].GridColumnStyles[0].MappingName, __reminder_tblreminder.dataTable.DefaultView.Count-1, true)+"' сохранена.\r\n"+__main_txtlog.Text;
			System.Windows.Forms.Application.DoEvents();
			__main_lblbackdist.Text="-";
			__main_lblbackcourse.Text="-";
			__main_showtarget();
			__main_txtlog.Focus();
			returnResult = "";
		}
		catch(Exception exc) {
			ShowError(exc, "__main_rbstart_click");
			returnResult = "";
		}
		return returnResult;
	}
	private string __r_label2_gotfocus(){
		try {
			return "";
		}
		catch(Exception exc) {
			ShowError(exc, "__r_label2_gotfocus");
			return "";
		}
	}
	private string __main_mnuscroff_click(){
		string returnResult;
		try {
			// When mnugps1 is checked, mnugps2's handler runs, queued messages are pumped six
			// times, then mnugps1's handler runs; otherwise only mnugps2's handler runs.
			if (__main_mnugps1.Checked) {
				__main_mnugps2_click();
				System.Windows.Forms.Application.DoEvents();
				System.Windows.Forms.Application.DoEvents();
				System.Windows.Forms.Application.DoEvents();
				System.Windows.Forms.Application.DoEvents();
				System.Windows.Forms.Application.DoEvents();
				System.Windows.Forms.Application.DoEvents();
				__main_mnugps1_click();
			}
			else {
				__main_mnugps2_click();
			}

			returnResult = "";
		}
		catch(Exception exc) {
			ShowError(exc, "__main_mnuscroff_click");
			returnResult = "";
		}
		return returnResult;
	}
}
}
