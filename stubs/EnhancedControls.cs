// Replacement for the form designer's runtime that the generated b4p*.cs files were compiled
// against: its delegates, streams and controls, written from their callers as plain Windows
// Forms controls. Every control raises its events by running "<name>_<event>" from b4p.htSubs.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);

	public interface IStream { void Close(); }

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, System.Text.Encoding encoding) : base(path, encoding) { }
	}
}

namespace Dbasic.EnhancedControls
{
	public interface IEnhancedControl { void AddRunTimeEvent(string eventName, string subName); }
	public interface IChecked { bool Checked { get; set; } }
	public interface IEnabled { bool Enabled { get; set; } }

	/// <summary>Orders numbers given as text by their value.</summary>
	public class CCompareNumbers : IComparer
	{
		public int Compare(object x, object y)
		{
			return Convert.ToDouble(x, b4p.cul).CompareTo(Convert.ToDouble(y, b4p.cul));
		}
	}

	/// <summary>Keeps the names of library objects and runs the subs of their events.</summary>
	public class CEnhancedObject
	{
		b4p b;
		public Hashtable htShemotAzamim = new Hashtable();
		/// <summary>How many subs are running; more than one when a sub's DoEvents ran another.</summary>
		public int running;
		public CEnhancedObject(b4p b) { this.b = b; }

		/// <summary>Runs the sub "<name>_<ev>" when the program has one. A close of the main form
		/// asked while a sub runs is done when the last one returns (see CEnhancedForm).</summary>
		public static void Raise(b4p b, string name, string ev, params string[] args)
		{
			object sub = b.htSubs[name + "_" + ev];
			b.sender = name;
			b.CEnhancedObject.running++;
			try
			{
				if (sub is del0) ((del0)sub)();
				else if (sub is del1) ((del1)sub)(args[0]);
				else if (sub is del2) ((del2)sub)(args[0], args[1]);
			}
			finally { b.CEnhancedObject.running--; }
			if (b.CEnhancedObject.running == 0 && b.mainForm != null && b.mainForm.closeLater)
			{
				b.mainForm.closeLater = false;
				b.mainForm.Close();
			}
		}

		/// <summary>The handler of library objects' events: a Door.Event runs _newevent, others _click.</summary>
		public void MetapelEruim(object sender, EventArgs e)
		{
			Raise(b, (string)htShemotAzamim[sender], sender is Door.Event ? "newevent" : "click");
		}

		/// <summary>"reminder.tblReminder" or "tblReminder" in the module "reminder" gives that control.</summary>
		public object GetControlStringOrRef(string module, string name)
		{
			return b.htControls["_" + Other.FixRuntimeControlName(name, module).ToLower(b4p.cul)];
		}

		public void AddEventsForUnknownControls(object obj, string name)
		{
			if (obj is Door.Event) ((Door.Event)obj).NewEvent += MetapelEruim;
		}

		public void AddRunTimeEvent(object obj, string name, string eventName, string subName)
		{
			Bind(b, name, eventName, subName);
			AddEventsForUnknownControls(obj, name);
		}

		/// <summary>Makes the event of the named object run the given sub.</summary>
		public static void Bind(b4p b, string name, string eventName, string subName)
		{
			b.htSubs[name + "_" + eventName.ToLower(b4p.cul)] = b.htSubs[subName.ToLower(b4p.cul)];
		}
	}

	public class CEnhancedForm : Form, IEnhancedControl
	{
		b4p b;
		public string name = "";
		public Graphics graphics;

		public CEnhancedForm(b4p b)
		{
			this.b = b;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.WorkingArea;
			Bitmap background = new Bitmap(Width, Height);
			BackgroundImage = background;
			graphics = Graphics.FromImage(background);
		}

		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }

		/// <summary>Set when the main form was closed while a sub ran: Mono's DoEvents would take the
		/// message that ends the program, so the close waits until no sub runs.</summary>
		public bool closeLater;

		public void AddEvents()
		{
			VisibleChanged += delegate { if (Visible) CEnhancedObject.Raise(b, name, "show"); };
			FormClosing += delegate(object s, FormClosingEventArgs e)
			{
				if (this == b.mainForm && b.CEnhancedObject.running > 0) { e.Cancel = closeLater = true; return; }
				if (this != b.mainForm && !b.quitFlag) { e.Cancel = true; Hide(); }
				if (!b.quitFlag || this == b.mainForm) CEnhancedObject.Raise(b, name, "close");
			};
			FormClosed += delegate { if (this == b.mainForm) b.CloseProgram(); };
		}

		/// <summary>The first form shown is the main form, shown by Application.Run.</summary>
		public void show()
		{
			if (b.mainForm == null) { b.mainForm = this; b.shownForm = this; return; }
			Show();
			BringToFront();
			Activate();
		}

		/// <summary>Closing the main form ends the program; another form is hidden.</summary>
		public void close() { Close(); }
	}

	public class CEnhancedLabel : Label
	{
		public string name = "";
		public CEnhancedLabel(b4p b) { }
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		b4p b;
		public string name = "";
		public CEnhancedTextBox(b4p b) { this.b = b; }
		public bool multiline { get { return Multiline; } set { Multiline = value; if (value) ScrollBars = ScrollBars.Vertical; } }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents()
		{
			KeyPress += delegate(object s, KeyPressEventArgs e) { CEnhancedObject.Raise(b, name, "keypress", e.KeyChar.ToString()); };
			GotFocus += delegate { CEnhancedObject.Raise(b, name, "gotfocus"); };
		}
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		b4p b;
		public string name = "";
		public CEnhancedButton(b4p b) { this.b = b; }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents() { Click += delegate { CEnhancedObject.Raise(b, name, "click"); }; }
	}

	/// <summary>A button that may carry an image, placed as imageMode says.</summary>
	public class CEnhancedImageButton : CEnhancedButton
	{
		public string imageMode = "";
		public bool Transparent;
		public CEnhancedImageButton(b4p b) : base(b) { }
	}

	public class CEnhancedRadioBtn : RadioButton, IEnhancedControl, IChecked
	{
		b4p b;
		public string name = "";
		public CEnhancedRadioBtn(b4p b) { this.b = b; }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents() { Click += delegate { CEnhancedObject.Raise(b, name, "click"); }; }
	}

	public class CEnhancedNumUpDown : NumericUpDown, IEnhancedControl
	{
		b4p b;
		public string name = "";
		public CEnhancedNumUpDown(b4p b) { this.b = b; }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents() { ValueChanged += delegate { CEnhancedObject.Raise(b, name, "valuechanged"); }; }
	}

	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		b4p b;
		public string name = "";
		public CEnhancedCombo(b4p b) { this.b = b; DropDownStyle = ComboBoxStyle.DropDownList; }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents()
		{
			SelectedIndexChanged += delegate { CEnhancedObject.Raise(b, name, "selectionchanged", SelectedIndex.ToString(b4p.cul), Convert.ToString(SelectedItem, b4p.cul)); };
		}
	}

	public class CEnhancedPanel : Panel
	{
		public string name = "";
		public CEnhancedPanel(b4p b) { }
		public void AddEvents() { }
	}

	public class CEnhancedTimer : Timer, IEnhancedControl, IEnabled
	{
		b4p b;
		public string name = "";
		public CEnhancedTimer(b4p b) { this.b = b; }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents() { Tick += delegate { CEnhancedObject.Raise(b, name, "tick"); }; }
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl, IChecked
	{
		b4p b;
		public string name = "";
		public CEnhancedMenu(b4p b) { this.b = b; }
		public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Bind(b, name, eventName, subName); }
		public void AddEvents() { Click += delegate { CEnhancedObject.Raise(b, name, "click"); }; }

		/// <summary>Puts the item on a form's main menu, or under another menu item.</summary>
		public void AddToObject(string parent)
		{
			object owner = b.htControls[parent];
			if (owner is Form)
			{
				Form form = (Form)owner;
				if (form.Menu == null) form.Menu = new MainMenu();
				form.Menu.MenuItems.Add(this);
			}
			else ((MenuItem)owner).MenuItems.Add(this);
		}
	}

	/// <summary>A read-only grid over dataTable, with a table style column for each AddCol.</summary>
	public class CEnhancedTable : DataGrid
	{
		public string name;
		public DataTable dataTable = new DataTable();
		b4p b;

		public CEnhancedTable(b4p b, string name)
		{
			this.b = b;
			this.name = name;
			dataTable.TableName = name;
			dataTable.Locale = b4p.cul;
			ReadOnly = true;
			CaptionVisible = false;
			TableStyles.Add(new DataGridTableStyle { MappingName = name });
			DataSource = dataTable.DefaultView;
			// The editor of the points table reads Controls[0] and [1] as the scroll bars.
			Controls.Add(HorizScrollBar);
			Controls.Add(VertScrollBar);
		}

		public Color propColor { get { return BackgroundColor; } set { BackgroundColor = value; TableStyles[0].BackColor = value; } }

		public void AddEvents() { }

		/// <summary>Mono's grid fails to start an edit on entering an empty table; a read-only one has none to start.</summary>
		protected override void OnEnter(EventArgs e)
		{
			if (dataTable.DefaultView.Count > 0) base.OnEnter(e);
		}

		public void AddCol(Type type, string colName, int width, bool primaryKey)
		{
			DataColumn column = dataTable.Columns.Add(colName, type);
			TableStyles[0].GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = colName, HeaderText = colName, Width = width, NullText = "" });
			if (primaryKey)
			{
				ArrayList keys = new ArrayList(dataTable.PrimaryKey);
				keys.Add(column);
				dataTable.PrimaryKey = (DataColumn[])keys.ToArray(typeof(DataColumn));
			}
		}

		/// <summary>The cell of a row of the view; as text in b4p.cul when asString.</summary>
		public object GetCell(string column, int row, bool asString)
		{
			object value = dataTable.DefaultView[row][column];
			return asString ? Convert.ToString(value, b4p.cul) : value;
		}

		public void SetCell(string column, int row, string text)
		{
			dataTable.DefaultView[row][column] = CellValue(column, text);
		}

		/// <summary>Adds a row with one value for each column, in their order.</summary>
		public void AddRow(params object[] values)
		{
			object[] row = new object[values.Length];
			for (int i = 0; i < values.Length; i++)
				row[i] = values[i] is string ? CellValue(dataTable.Columns[i].ColumnName, (string)values[i]) : values[i];
			dataTable.Rows.Add(row);
			// Mono's grid misses the first row added to an empty view; its currency manager shows it.
			if (Visible && IsHandleCreated) ((CurrencyManager)BindingContext[DataSource]).Refresh();
		}

		object CellValue(string column, string text)
		{
			if (text == "") return DBNull.Value;
			return Convert.ChangeType(text, dataTable.Columns[column].DataType, b4p.cul);
		}

		string FullPath(string file) { return Path.Combine(b.b4pdir, file); }

		public void LoadCSV(string file, char separator, bool headersExist, bool createColumns)
		{
			using (StreamReader reader = new StreamReader(FullPath(file), System.Text.Encoding.UTF8))
			{
				string line;
				bool first = true;
				while ((line = reader.ReadLine()) != null)
				{
					string[] fields = SplitCSV(line, separator);
					if (first && headersExist)
					{
						if (createColumns) foreach (string field in fields) AddCol(typeof(string), field, 100, false);
					}
					else if (line != "") AddRow(fields);
					first = false;
				}
			}
		}

		public void SaveCSV(string file, char separator, bool saveHeaders)
		{
			using (StreamWriter writer = new StreamWriter(FullPath(file), false, new System.Text.UTF8Encoding(false)))
			{
				string[] fields = new string[dataTable.Columns.Count];
				if (saveHeaders)
				{
					for (int i = 0; i < fields.Length; i++) fields[i] = QuoteCSV(dataTable.Columns[i].ColumnName, separator);
					writer.WriteLine(string.Join(separator.ToString(), fields));
				}
				foreach (DataRowView row in dataTable.DefaultView)
				{
					for (int i = 0; i < fields.Length; i++) fields[i] = QuoteCSV(Convert.ToString(row[i], b4p.cul), separator);
					writer.WriteLine(string.Join(separator.ToString(), fields));
				}
			}
		}

		static string QuoteCSV(string text, char separator)
		{
			if (text.IndexOf(separator) < 0 && text.IndexOf('"') < 0) return text;
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		static string[] SplitCSV(string line, char separator)
		{
			ArrayList fields = new ArrayList();
			System.Text.StringBuilder field = new System.Text.StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
				else if (c == '"') quoted = !quoted;
				else if (c == separator && !quoted) { fields.Add(field.ToString()); field.Length = 0; }
				else field.Append(c);
			}
			fields.Add(field.ToString());
			return (string[])fields.ToArray(typeof(string));
		}
	}
}
