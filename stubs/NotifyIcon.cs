// Stand-in for the device's tray icon library: a Windows Forms NotifyIcon.
using System;
using System.Drawing;

namespace NotifyIconNS
{
	public class NotifyIcon : IDisposable
	{
		System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();
		public event EventHandler Click;

		public NotifyIcon()
		{
			icon.Icon = SystemIcons.Application;
			icon.Click += delegate { if (Click != null) Click(this, EventArgs.Empty); };
		}

		public string IconText { get { return icon.Text; } set { icon.Text = value; } }

		public void Add() { icon.Visible = true; }

		public void Remove() { icon.Visible = false; }

		public void Dispose() { icon.Dispose(); }
	}
}
