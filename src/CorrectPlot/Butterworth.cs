/*
 * Lets the user set one Butterworth low pass and one high pass filter, and plots their combined
 * response in the shared Response window. The two filters are created once as field initializers
 * and kept in a two-element array. Any change in one of the four numeric boxes copies all four
 * values into the filters and asks the window to recompute. Showing the form points the window at
 * this array, replacing whatever filter set it plotted before.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Filtering;

namespace CorrectPlot
{
	/// <summary>
	/// Butterworth low and high cutoff editor: a cutoff frequency and an order for each filter,
	/// order 0 being off.
	/// </summary>
	public class Butterworth : System.Windows.Forms.Form
	{
		private System.Windows.Forms.NumericUpDown numericLowPassFreq;
		private System.Windows.Forms.NumericUpDown numericLowPassOrder;
		private System.Windows.Forms.NumericUpDown numericHighPassFreq;
		private System.Windows.Forms.NumericUpDown numericHighPassOrder;
		public Response ResponseWindow;
		/// <summary>
		/// Field initializers run before the constructor body, so both filters exist when the
		/// constructor puts them in Filters. They take the control values only on the first
		/// ValueChanged; until then they keep what createFilter gave them.
		/// </summary>
		private FilterLowPassButterworth LowPass = (FilterLowPassButterworth)FilterFactory.createFilter(FilterMode.LowPassButterworth);
		private FilterHighPassButterworth HighPass = (FilterHighPassButterworth)FilterFactory.createFilter(FilterMode.HighPassButterworth);
		private Filter[] Filters;

		public Butterworth(Response Window)
		{
			// No ValueChanged fires during this call, because NewNumeric sets Value before
			// attaching the handler. So the handler does not run while ResponseWindow is still
			// null.
			InitializeComponent();
			ResponseWindow = Window;
			Filters = new Filter[] { LowPass, HighPass };
		}

		private void InitializeComponent()
		{
			this.numericLowPassFreq = NewNumeric(20, 20000, 500, 16);
			this.numericLowPassOrder = NewNumeric(0, 24, 0, 40);
			this.numericHighPassFreq = NewNumeric(20, 20000, 500, 16);
			this.numericHighPassOrder = NewNumeric(0, 24, 0, 40);
			this.Controls.Add(NewGroupBox("Low pass", 0, this.numericLowPassFreq, this.numericLowPassOrder));
			this.Controls.Add(NewGroupBox("High pass", 168, this.numericHighPassFreq, this.numericHighPassOrder));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(344, 88);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Butterworth";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Butterworth Low/High cutoff";
			this.ClientSize = new System.Drawing.Size(336, 72);
		}

		private NumericUpDown NewNumeric(int min, int max, int value, int y)
		{
			NumericUpDown numeric = new NumericUpDown();
			numeric.Location = new System.Drawing.Point(88, y);
			// Maximum must be set before Value, because a Value of 500 is above the default
			// maximum of 100 and NumericUpDown rejects it.
			numeric.Minimum = min;
			numeric.Maximum = max;
			numeric.Value = value;
			numeric.Size = new System.Drawing.Size(72, 20);
			numeric.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			return numeric;
		}

		private GroupBox NewGroupBox(string text, int x, NumericUpDown freq, NumericUpDown order)
		{
			GroupBox box = new GroupBox();
			box.Location = new System.Drawing.Point(x, 0);
			box.Size = new System.Drawing.Size(168, 72);
			box.Text = text;
			Label labelFreq = new Label();
			labelFreq.Location = new System.Drawing.Point(8, 18);
			labelFreq.Size = new System.Drawing.Size(80, 16);
			labelFreq.Text = "Frequency (Hz):";
			Label labelOrder = new Label();
			labelOrder.Location = new System.Drawing.Point(8, 42);
			labelOrder.Size = new System.Drawing.Size(80, 16);
			labelOrder.Text = "Order (0 = off):";
			box.Controls.AddRange(new Control[] { labelFreq, freq, labelOrder, order });
			return box;
		}

		private void numeric_ValueChanged(object sender, System.EventArgs e)
		{
			// All four values are copied whichever box changed, so after any edit both filters
			// match the controls.
			LowPass.Frequency.doubleValue = (double)numericLowPassFreq.Value;
			LowPass.Order.intValue = (int)numericLowPassOrder.Value;
			HighPass.Frequency.doubleValue = (double)numericHighPassFreq.Value;
			HighPass.Order.intValue = (int)numericHighPassOrder.Value;
			ResponseWindow.RecomputeFilters();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// While this editor is visible, the response window plots only its two filters.
			if (this.Visible)
			{
				ResponseWindow.Filters = Filters;
				ResponseWindow.RecomputeFilters();
			}
		}
	}
}
