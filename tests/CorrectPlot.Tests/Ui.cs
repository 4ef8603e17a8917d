using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CorrectPlot.Tests
{
	/// <summary>
	/// Drives the program's own forms through the events a user raises.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static CorrectPlot Start()
		{
			CorrectPlot main = new CorrectPlot();
			main.Show();
			Application.DoEvents();
			return main;
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		/// <summary>
		/// Calls a control's protected On... method, which raises the event as a user would.
		/// </summary>
		public static void Raise(object control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public static void Scroll(ScrollBar bar, int value)
		{
			bar.Value = value;
			Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, value));
		}

		public static void Scroll(TrackBar bar, int value)
		{
			bar.Value = value;
			Raise(bar, "OnScroll", EventArgs.Empty);
		}

		/// <summary>
		/// Picks a curve file in the main window's dialog, as its Open button does.
		/// </summary>
		public static void Load(CorrectPlot main, params string[] lines)
		{
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, lines);
			OpenFileDialog dialog = Field<OpenFileDialog>(main, "openFileDialogCurve");
			dialog.FileName = file;
			Raise(dialog, "OnFileOk", new CancelEventArgs());
			File.Delete(file);
		}

		/// <summary>
		/// "F,dB" lines from 20 Hz to 20 kHz, a third of an octave apart.
		/// </summary>
		public static string[] Curve(Func<double, double> dB)
		{
			List<string> lines = new List<string>();
			for (double f = 20; f <= 20000; f *= 1.26)
				lines.Add(f.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "," + dB(f).ToString(System.Globalization.CultureInfo.InvariantCulture));
			return lines.ToArray();
		}

		/// <summary>
		/// Runs action and closes the message box it shows; returns the box's text.
		/// </summary>
		public static string Message(Action action)
		{
			string text = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box == null) return;
				timer.Stop();
				text = Field<string>(box, "msgbox_text");
				box.Close();
			};
			timer.Start();
			action();
			timer.Dispose();
			return text;
		}

		public static T Editor<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Single(f => f.Visible);
		}

		/// <summary>
		/// The curve's dB at the stored point nearest to hz.
		/// </summary>
		public static double At(CorrectPlot main, CurveID id, double hz)
		{
			return main.ResponseWindow.Curves.GetMeasureList(id).OrderBy(p => Math.Abs(Math.Log(p.X / hz))).First().Y;
		}

		/// <summary>
		/// Root mean square of the corrected curve's distance from the target.
		/// </summary>
		public static double Distance(CorrectPlot main)
		{
			List<PointF> corrected = main.ResponseWindow.Curves.GetMeasureList(CurveID.Corrected);
			List<PointF> target = main.ResponseWindow.Curves.GetMeasureList(CurveID.Target);
			return Math.Sqrt(corrected.Select((p, i) => Math.Pow(p.Y - target[i].Y, 2)).Average());
		}

		/// <summary>
		/// Colour of the plot's pixel at hz and dB, on the 800x300 bitmap (20 Hz..20 kHz, +20..-40 dB).
		/// </summary>
		public static Color Pixel(CorrectPlot main, double hz, double dB)
		{
			Bitmap image = Field<Bitmap>(main.ResponseWindow, "image");
			return image.GetPixel((int)(Math.Log(hz / 20) / Math.Log(1000) * 800), (int)Math.Round((20 - dB) * 5));
		}
	}
}
