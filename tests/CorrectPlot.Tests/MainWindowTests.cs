/*
 * Checks the main window end to end: start-up, loading a response file, model switching, display
 * checkboxes and offsets, target copying, the settings grid, mouse readout and closing. xUnit
 * makes a new instance per test, so every test starts from its own window and Dispose closes it.
 * Tests that touch shared state, the thread culture or the static AllSettings fields, restore it
 * in a finally block so later tests see the defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CorrectPlotSettings;
using Xunit;

namespace CorrectPlot.Tests
{
	public class MainWindowTests : IDisposable
	{
		CorrectPlot main = Ui.Start();

		public void Dispose()
		{
			main.Close();
		}

		[Fact]
		public void StartOpensResponseWindowAndDSP1124Editor()
		{
			Assert.True(main.Visible);
			Assert.True(main.ResponseWindow.Visible);
			Assert.Same(main.EqualizerWindow, Ui.Editor<DSP1124>());
		}

		[Fact]
		public void LoadKeepsAudioBandReadsDotDecimalsAndDrawsTheCurves()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// French culture writes decimals with a comma, so loading must still read "1000.5"
			// with a dot and split each line on its comma.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
			try
			{
				// The 10 Hz and 25000 Hz lines fall outside 20 to 20000 and must be dropped,
				// leaving three points.
				Ui.Load(main, "10,3", "20,12", "1000.5,12", "20000,12", "25000,3");
			}
			finally
			{
				// Restored in finally so a failing load cannot leave the thread in French culture
				// for other tests.
				Thread.CurrentThread.CurrentCulture = culture;
			}
			Assert.Equal(new[] { new PointF(20, 12), new PointF(1000.5F, 12), new PointF(20000, 12) },
			             main.ResponseWindow.Curves.GetMeasureList(CurveID.Response));
			// The target is created flat at 0 on the same three frequencies as the response.
			Assert.Equal(new float[] { 0, 0, 0 }, main.ResponseWindow.Curves.GetMeasureList(CurveID.Target).Select(p => p.Y));
			// Red is expected where the response sits at 12 and teal where the flat target sits at
			// 0.
			Assert.Equal(Color.Red.ToArgb(), Ui.Pixel(main, 150, 12).ToArgb());
			Assert.Equal(Color.Teal.ToArgb(), Ui.Pixel(main, 150, 0).ToArgb());
			Assert.True(Ui.Field<Button>(main, "buttonStartGenesis").Enabled);
			Assert.True(Ui.Field<HScrollBar>(main, "hScrollBarAdjustTarget").Enabled);
		}

		[Fact]
		public void LoadOfABadLineShowsItsMessageAndErasesTheCurve()
		{
			// The second line uses a semicolon and must be rejected even though the first line was
			// valid.
			string message = Ui.Message(() => Ui.Load(main, "100,1", "200;2"));

			Assert.Equal("Invalid file format, need one couple 'F,DB' per line, but found: '200;2'", message);
			// The valid first point is not kept either: a bad line erases the whole response
			// curve.
			Assert.Empty(main.ResponseWindow.Curves.GetMeasureList(CurveID.Response));
			Assert.False(Ui.Field<CheckBox>(main, "checkBoxShowOriginal").Enabled);
		}

		[Fact]
		public void EachModelShowsItsEditorAndPlotsItsFilters()
		{
			ComboBox combo = Ui.Field<ComboBox>(main, "comboBoxEqualizer");
			Type[] editors = { typeof(DSP1124), typeof(DSP8024), typeof(Graphic13oct), typeof(Graphic23oct), typeof(Butterworth) };
			// Filter counts per model, in combo order.
			int[] filters = { 12, 3, 31, 10, 2 };
			for (int i = 0; i < editors.Length; i++)
			{
				combo.SelectedIndex = i;
				// Lets pending show and hide messages run before visibility is checked.
				Application.DoEvents();
				// Exactly one editor of the listed types may be visible after a switch.
				Assert.IsType(editors[i], Application.OpenForms.Cast<Form>().Single(f => f.Visible && editors.Contains(f.GetType())));
				Assert.Equal(filters[i], main.ResponseWindow.Filters.Length);
			}
		}

		[Fact]
		public void CheckBoxesOffsetsAndAdjustMoveTheCurves()
		{
			Ui.Load(main, Ui.Curve(f => 12));
			Ui.Field<CheckBox>(main, "checkBoxShowCorrectedCurve").Checked = false;
			// With the corrected curve hidden, the original response drawn at 12 shows in black.
			Assert.Equal(Color.Black.ToArgb(), Ui.Pixel(main, 150, 12).ToArgb());
			Ui.Field<CheckBox>(main, "checkBoxShowOriginal").Checked = false;
			Assert.Equal(Color.White.ToArgb(), Ui.Pixel(main, 150, 12).ToArgb());

			// The target follows the response's offset; the adjust moves it further.
			Ui.Scroll(Ui.Field<HScrollBar>(main, "hScrollBarOffsetOriginal"), -10);
			// Moving the response by -10 drags the target with it, from 0 to -10; the adjust of 6
			// then lifts it to -4.
			Assert.Equal(Color.Teal.ToArgb(), Ui.Pixel(main, 150, -10).ToArgb());
			Ui.Scroll(Ui.Field<HScrollBar>(main, "hScrollBarAdjustTarget"), 6);
			Assert.Equal(Color.Teal.ToArgb(), Ui.Pixel(main, 150, -4).ToArgb());
			Ui.Field<CheckBox>(main, "checkBoxShowTargetCurve").Checked = false;
			// With the target hidden, the flat equalizer curve shows at 0 in blue.
			Assert.Equal(Color.Blue.ToArgb(), Ui.Pixel(main, 150, 0).ToArgb());

			Ui.Scroll(Ui.Field<HScrollBar>(main, "hScrollBarOffsetEqualizer"), -16);
			Assert.Equal(Color.Blue.ToArgb(), Ui.Pixel(main, 150, -16).ToArgb());
			Ui.Field<CheckBox>(main, "checkBoxShowEqualizer").Checked = false;
			Assert.Equal(Color.White.ToArgb(), Ui.Pixel(main, 150, -16).ToArgb());

			Ui.Field<CheckBox>(main, "checkBoxShowCorrectedCurve").Checked = true;
			Ui.Scroll(Ui.Field<HScrollBar>(main, "hScrollBarOffsetCorrected"), -28);
			// The red corrected curve at -16 equals the response's 12 plus a flat equalizer plus
			// its own -28 offset, so the original and equalizer offsets do not feed into it.
			Assert.Equal(Color.Red.ToArgb(), Ui.Pixel(main, 150, -16).ToArgb());
		}

		[Fact]
		public void SetEQAsTargetCopiesTheCurveAndResetMakesTheEditorFlat()
		{
			Ui.Load(main, Ui.Curve(f => 0));
			Ui.Scroll(Ui.Field<TrackBar>(Ui.Editor<DSP1124>(), "trackBarGain"), -10);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 500), -10.5, -9.5);

			Ui.Field<Button>(main, "buttonSetEQAsTarget").PerformClick();
			// The target becomes an exact copy of the corrected curve.
			Assert.Equal(main.ResponseWindow.Curves.GetMeasureList(CurveID.Corrected), main.ResponseWindow.Curves.GetMeasureList(CurveID.Target));

			Ui.Field<Button>(main, "buttonReset").PerformClick();
			Assert.All(main.ResponseWindow.Curves.GetMeasureList(CurveID.Equalizer), p => Assert.Equal(0, p.Y));
			Assert.Equal("0", Ui.Field<TextBox>(Ui.Editor<DSP1124>(), "textBoxGain").Text);
			// Reset flattens the editor but leaves the copied target at about -10.
			Assert.InRange(Ui.At(main, CurveID.Target, 500), -10.5, -9.5);
		}

		[Fact]
		public void SettingsGridStoresValuesInRangeAndRejectsOthers()
		{
			Ui.Field<Button>(main, "buttonSettings").PerformClick();
			PropertyGrid grid = main.SettingsWindow.Controls.OfType<PropertyGrid>().Single();
			PropertyDescriptor population = TypeDescriptor.GetProperties(grid.SelectedObject)["Population"];
			try
			{
				// A value below the minimum is refused with a message and leaves the stored 16
				// untouched.
				Assert.Equal("Minimal value: 4", Ui.Message(() => population.SetValue(grid.SelectedObject, 3)));
				Assert.Equal(16, AllSettings.population);
				population.SetValue(grid.SelectedObject, 4);
				Assert.Equal(4, AllSettings.population);
			}
			finally
			{
				// The population is a static field, so it is put back for the other tests.
				AllSettings.population = 16;
			}
		}

		[Fact]
		public void MouseOverThePlotShowsFrequencyAndLevel()
		{
			PictureBox picture = Ui.Field<PictureBox>(main.ResponseWindow, "picture");
			// A point just left of and above the plot's centre.
			Ui.Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, picture.Width / 2 - 2, picture.Height / 2 - 2, 0));

			// The first status panel splits on spaces into "F", a second token, and the frequency
			// as the third token.
			string[] hz = main.ResponseWindow.statusPanel1.Text.Split(' ');
			Assert.Equal("F", hz[0]);
			Assert.InRange(double.Parse(hz[2]), 600, 660);
			Assert.InRange(double.Parse(main.ResponseWindow.statusPanel2.Text.Split(' ')[0]), -11, -9);
		}

		[Fact]
		public void ClosingTheMainWindowClosesTheOthers()
		{
			Form editor = main.EqualizerWindow;
			main.Close();
			// Closing the main window must hide the response window and the editor too.
			Assert.False(main.ResponseWindow.Visible);
			Assert.False(editor.Visible);
		}
	}
}
