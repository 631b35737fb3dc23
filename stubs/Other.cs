// Replacement for the form designer runtime's helpers (Dbasic.Other, DDouble), written from
// their callers in the b4p*.cs files.
using System;
using System.Collections;
using System.Diagnostics;

namespace Dbasic
{
	public class Other
	{
		b4p b;
		public Other(b4p b) { this.b = b; }

		/// <summary>Runs a program; a link (web or mailto:) goes to the desktop opener.</summary>
		public void Shell(string file, string args)
		{
			if (file.StartsWith("mailto:") || file.StartsWith("http:") || file.StartsWith("https:"))
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false });
			else
				Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
		}

		/// <summary>The names of a module's controls, or of those on one of its forms.</summary>
		public string[] GetControls(string module, string form)
		{
			string prefix = "__" + module.ToLower(b4p.cul) + "_";
			object owner = form == "" ? null : b.htControls["_" + FixRuntimeControlName(form, module).ToLower(b4p.cul)];
			ArrayList names = new ArrayList();
			foreach (DictionaryEntry d in b.htControls)
			{
				string key = (string)d.Key;
				if (!key.StartsWith(prefix)) continue;
				if (owner != null && !(d.Value is System.Windows.Forms.Control && ((System.Windows.Forms.Control)d.Value).FindForm() == owner)) continue;
				names.Add(key.Substring(prefix.Length));
			}
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>"Label", "Button", "TextBox", ... for a control of the module.</summary>
		public string ControlType(string module, string name)
		{
			object control = b.htControls["_" + FixRuntimeControlName(name, module).ToLower(b4p.cul)];
			if (control == null) return "";
			string type = control.GetType().Name.Replace("CEnhanced", "");
			return type == "Combo" ? "ComboBox" : type;
		}

		/// <summary>("lblSpeed", "main") and "main.lblSpeed" both give "_main_lblSpeed".</summary>
		public static string FixRuntimeControlName(string name, string module)
		{
			int dot = name.IndexOf('.');
			if (dot >= 0) { module = name.Substring(0, dot); name = name.Substring(dot + 1); }
			return "_" + module + "_" + name;
		}

		public string GetStringFromObject(object obj)
		{
			return Convert.ToString(obj, b4p.cul);
		}
	}

	/// <summary>"x * new DDouble(n)" stands for x to the power n.</summary>
	public class DDouble
	{
		double power;
		public DDouble(double power) { this.power = power; }
		public static double operator *(double x, DDouble d) { return Math.Pow(x, d.power); }
	}
}
