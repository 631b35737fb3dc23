// Stand-in for the pocket device's hardware library (System.Hardware): the services the program
// calls, done with what a desktop has.
using System.Windows.Forms;

namespace System
{
	public class Hardware
	{
		/// <summary>The device would reset its idle timer; a desktop does not sleep on its own.</summary>
		public void KeepAlive() { }

		public void SetClipboardData(string text) { Clipboard.SetDataObject(text, true); }

		public string GetClipboardData() { return Clipboard.GetText(); }

		/// <summary>The device's home screen covers the program: its windows are hidden.</summary>
		public void ShowTodayScreen()
		{
			foreach (Form form in new System.Collections.ArrayList(Application.OpenForms)) form.Hide();
		}

		public string NetVersion { get { return Environment.Version.ToString(); } }

		public string GetDeviceID() { return Environment.MachineName; }
	}
}
