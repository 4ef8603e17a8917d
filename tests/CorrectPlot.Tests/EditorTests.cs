/*
 * Drives the equalizer editors through the main window and checks the equalizer curve it plots.
 * xUnit builds this class once per test, so each test gets its own main window from the field
 * initializer and looks up the model combo box. Dispose closes the window. Combo indices follow
 * the model order used elsewhere: 0 DSP1124, 1 DSP8024, 2 Graphic13oct, 3 Graphic23oct, 4
 * Butterworth.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CorrectPlot.Tests
{
	public class EditorTests : IDisposable
	{
		CorrectPlot main = Ui.Start();
		ComboBox combo;

		public EditorTests()
		{
			combo = Ui.Field<ComboBox>(main, "comboBoxEqualizer");
		}

		public void Dispose()
		{
			main.Close();
		}

		[Fact]
		public void ParametricAndTwoThirdOctaveEditorsMoveTheEqualizerCurve()
		{
			// No model has been picked yet, so the DSP1124 editor is the one shown; a gain step of
			// 6 must show about 6 at 500.
			Ui.Scroll(Ui.Field<TrackBar>(Ui.Editor<DSP1124>(), "trackBarGain"), 6);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 500), 5.5, 6.5);

			combo.SelectedIndex = 1;
			Ui.Scroll(Ui.Field<TrackBar>(Ui.Editor<DSP8024>(), "trackBarGain"), -8);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 500), -8.5, -7.5);

			combo.SelectedIndex = 3;
			// The bar runs negative for boost at 8 steps per dB: -48 gives 6 dB, and -12 below
			// gives 1.5.
			Ui.Field<VScrollBar>(Ui.Editor<Graphic23oct>(), "vScrollBar15").Value = -48;
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 500), 5.5, 6.5);
			// A gain between two whole dB steps is shown and plotted as it is.
			Ui.Field<VScrollBar>(Ui.Editor<Graphic23oct>(), "vScrollBar15").Value = -12;
			Assert.Equal(1.5, double.Parse(Ui.Field<TextBox>(Ui.Editor<Graphic23oct>(), "textBoxdB").Text));
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 500), 1.25, 1.75);
		}

		[Fact]
		public void ThirdOctaveSlidersAndRangeButtonsSetTheirBand()
		{
			combo.SelectedIndex = 2;
			Graphic13oct editor = Ui.Editor<Graphic13oct>();
			// Band 17 is the 1000 Hz band; the flat reading at 100 below shows the boost stays
			// local to it.
			Ui.Field<VScrollBar[]>(editor, "Bars")[17].Value = -48;
			Assert.Equal("1000", Ui.Field<TextBox>(editor, "textBoxF").Text);
			Assert.Equal("6", Ui.Field<TextBox>(editor, "textBoxdB").Text);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 1000), 5.5, 6.5);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 100), -0.5, 0.5);

			// The bar keeps its position while the range button is switched, and the same position
			// now reads 24 instead of 6, four times as much.
			Ui.Field<RadioButton>(editor, "radioButton24db").Checked = true;
			Assert.Equal("24", Ui.Field<TextBox>(editor, "textBoxdB").Text);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 1000), 23, 25);

			// Another model and back keeps the bands; Reset makes them flat.
			combo.SelectedIndex = 0;
			// Switching to another model and back must not lose the band settings.
			combo.SelectedIndex = 2;
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 1000), 23, 25);
			Ui.Field<Button>(main, "buttonReset").PerformClick();
			Assert.All(main.ResponseWindow.Curves.GetMeasureList(CurveID.Equalizer), p => Assert.Equal(0, p.Y));
		}

		[Fact]
		public void ButterworthCutoffsBendTheCurveOutsideTheirBand()
		{
			combo.SelectedIndex = 4;
			Butterworth editor = Ui.Editor<Butterworth>();
			// A cutoff frequency alone leaves every point at exactly 0; the curve only bends once
			// the orders are set as well.
			Ui.Field<NumericUpDown>(editor, "numericLowPassFreq").Value = 5000;
			Assert.All(main.ResponseWindow.Curves.GetMeasureList(CurveID.Equalizer), p => Assert.Equal(0, p.Y));

			Ui.Field<NumericUpDown>(editor, "numericLowPassOrder").Value = 4;
			Ui.Field<NumericUpDown>(editor, "numericHighPassFreq").Value = 100;
			Ui.Field<NumericUpDown>(editor, "numericHighPassOrder").Value = 2;
			// A Butterworth filter is 3 dB down at its cutoff, so both 5000 and 100 must read
			// about -3.
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 5000), -3.2, -2.8);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 100), -3.2, -2.8);
			Assert.InRange(Ui.At(main, CurveID.Equalizer, 700), -0.1, 0);
			// With order 4, 15000 is three times the cutoff: 10·log10(1+3^8) ≈ 38 dB of loss.
			// Order 2 at 25 Hz is a quarter of 100: 10·log10(1+4^4) ≈ 24 dB.
			Assert.True(Ui.At(main, CurveID.Equalizer, 15000) < -30);
			Assert.True(Ui.At(main, CurveID.Equalizer, 25) < -20);
		}
	}
}
