/*
 * Builds a window with a top button and a web map filling the rest, loaded from map.html in the
 * program directory; the button opens frmSpaceScan on that map as a modal dialog owned by the
 * window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GoogleMap.Controls;

namespace SpaceScanExample
{
	/// <summary>
	/// Hosts the web map and opens frmSpaceScan on it.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Form form = new Form();
			form.Text = "Map";
			WebBrowser map = new WebBrowser();
			map.Dock = DockStyle.Fill;
			Button scan = new Button();
			scan.Text = "空間位置查詢";
			scan.Dock = DockStyle.Top;
			scan.Click += delegate { new frmSpaceScan(map).ShowDialog(form); };
			form.Controls.Add(map);
			form.Controls.Add(scan);
			map.Navigate(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "map.html")));
			Application.Run(form);
		}
	}
}
