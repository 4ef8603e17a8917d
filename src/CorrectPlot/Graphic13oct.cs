/*
 * Edits 31 graphic equalizer bands, one vertical scroll bar per band, and plots them in the shared
 * Response window. Bar i drives band i: moving or entering a bar stores its negated value as that
 * band's gain, shows the band in the Current Filter box and recomputes the plot. The Amplitude
 * buttons set one attenuation for every band. This changes how many dB a bar step is worth but
 * leaves the stored gains unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Filtering;
using CorrectPlotSettings;

namespace CorrectPlot
{
	/// <summary>
	/// 31 band 1/3 octave graphic equalizer editor, one slider per ISO frequency.
	/// </summary>
	public class Graphic13oct : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bars[i] belongs to Filters[i]; vScrollBar_Changed finds a band by its bar's position in
		/// this array.
		/// </summary>
		private VScrollBar[] Bars = new VScrollBar[31];
		private System.Windows.Forms.Label labelMaxdb;
		private System.Windows.Forms.Label labelMindb;
		private System.Windows.Forms.Label label0db;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton6db;
		private System.Windows.Forms.RadioButton radioButton12db;
		private System.Windows.Forms.RadioButton radioButton24db;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxdB;
		private System.Windows.Forms.TextBox textBoxF;
		public int currentfilter;
		public Response ResponseWindow;
		/// <summary>
		/// Static like Graphic23oct.Filters: the last editor constructed owns the array.
		/// </summary>
		public static Filter[] Filters;

		/// <summary>
		/// Builds 31 graphic filters, one per ISO frequency, at attenuation 8 to match the +/-6 dB
		/// button checked at start, and hands them to the response window.
		/// </summary>
		public Graphic13oct(Response Window)
		{
			InitializeComponent();
			ResponseWindow = Window;
			Filters = new Filter[31];
			for (int i = 0; i < 31; ++i)
			{
				FilterGraphic13 NewFilter = FilterFactory.createFilter(FilterMode.Graphic13) as FilterGraphic13;
				// The same index i picks the label frequency from AllSettings.ISOFrequencyValues,
				// so the enum order must match that table for labels to sit under their bands.
				NewFilter.ISOFrequency.ISOFrequencyValue = (ISOFrequencyEnum)i;
				NewFilter.Attenuation.intValue = 8;
				Filters[i] = NewFilter;
			}
			ResponseWindow.Filters = Filters;
		}

		/// <summary>
		/// LargeChange 1 lets the user reach Maximum 48, since a scroll bar's top reachable value
		/// is Maximum minus LargeChange plus one. Labels alternate between two rows by i % 2; a
		/// frequency of 1250 would read "1.25k". The +/-6 dB button is checked before its handler
		/// is attached, so no handler runs before Filters exists.
		/// </summary>
		private void InitializeComponent()
		{
			Font small = new System.Drawing.Font("Arial", 6.75F);
			for (int i = 0; i < 31; ++i)
			{
				VScrollBar bar = new VScrollBar();
				bar.LargeChange = 1;
				bar.Location = new System.Drawing.Point(24 + i * 20, 8);
				bar.Maximum = 48;
				bar.Minimum = -48;
				bar.Size = new System.Drawing.Size(20, 168);
				bar.ValueChanged += new System.EventHandler(this.vScrollBar_Changed);
				bar.Enter += new System.EventHandler(this.vScrollBar_Changed);
				Bars[i] = bar;
				float f = AllSettings.ISOFrequencyValues[i];
				Label label = new Label();
				label.Font = small;
				label.Location = new System.Drawing.Point(22 + i * 20, 180 + (i % 2) * 12);
				label.Size = new System.Drawing.Size(28, 12);
				label.Text = f >= 1000 ? (f / 1000) + "k" : f.ToString();
				this.Controls.Add(bar);
				this.Controls.Add(label);
			}
			this.labelMaxdb = NewLabel("+6 dB", 16);
			this.label0db = NewLabel("0 dB", 88);
			this.labelMindb = NewLabel("-6 dB", 152);
			this.radioButton6db = NewRadioButton("+/-  6dB", 24);
			this.radioButton6db.Checked = true;
			this.radioButton12db = NewRadioButton("+/- 12dB", 56);
			this.radioButton24db = NewRadioButton("+/- 24dB", 88);
			this.radioButton6db.CheckedChanged += new System.EventHandler(this.radioButtondb_CheckedChanged);
			this.radioButton12db.CheckedChanged += new System.EventHandler(this.radioButtondb_CheckedChanged);
			this.radioButton24db.CheckedChanged += new System.EventHandler(this.radioButtondb_CheckedChanged);
			this.groupBox1 = new GroupBox();
			this.groupBox1.Controls.AddRange(new Control[] { this.radioButton6db, this.radioButton12db, this.radioButton24db });
			this.groupBox1.Location = new System.Drawing.Point(652, 8);
			this.groupBox1.Size = new System.Drawing.Size(88, 120);
			this.groupBox1.Text = "Amplitude";
			this.textBoxF = NewTextBox("20", 16);
			this.textBoxdB = NewTextBox("0", 40);
			this.groupBox2 = new GroupBox();
			this.groupBox2.Controls.AddRange(new Control[] { this.textBoxF, this.textBoxdB, NewLabel("Hz", 56, 19), NewLabel("dB", 56, 43) });
			this.groupBox2.Location = new System.Drawing.Point(652, 136);
			this.groupBox2.Size = new System.Drawing.Size(88, 72);
			this.groupBox2.Text = "Current Filter";
			this.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox2, this.labelMaxdb, this.label0db, this.labelMindb });
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(344, 72);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Graphic13oct";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "31 band 1/3 Octave Graphic Equalizer";
			this.ClientSize = new System.Drawing.Size(742, 212);
		}

		private Label NewLabel(string text, int y)
		{
			Label label = NewLabel(text, 0, y);
			label.Size = new System.Drawing.Size(24, 24);
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			return label;
		}

		private Label NewLabel(string text, int x, int y)
		{
			Label label = new Label();
			label.Location = new System.Drawing.Point(x, y);
			label.Size = new System.Drawing.Size(24, 16);
			label.Text = text;
			return label;
		}

		private RadioButton NewRadioButton(string text, int y)
		{
			RadioButton radio = new RadioButton();
			radio.Location = new System.Drawing.Point(8, y);
			radio.Size = new System.Drawing.Size(72, 24);
			radio.Text = text;
			return radio;
		}

		private TextBox NewTextBox(string text, int y)
		{
			TextBox box = new TextBox();
			box.Location = new System.Drawing.Point(8, y);
			box.ReadOnly = true;
			box.Size = new System.Drawing.Size(48, 20);
			box.Text = text;
			box.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			return box;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible)
			{
				ResponseWindow.Filters = Filters;
				ResponseWindow.RecomputeFilters();
			}
		}

		/// <summary>
		/// i is one-based, from 1 to 31.
		/// </summary>
		public void SetCurrentFilter(int i)
		{
			currentfilter = i - 1;
			FilterGraphic13 FilterDisplayed = Filters[currentfilter] as FilterGraphic13;
			// Setting Value raises ValueChanged, which runs UpdateFilter.
			Bars[currentfilter].Value = -FilterDisplayed.Gain.intValue;
		}

		/// <summary>
		/// All bands share one attenuation: 8, 4 or 2 for +/-6, 12 or 24 dB.
		/// </summary>
		private void radioButtondb_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			// The button losing its check raises CheckedChanged too, and returning there keeps the
			// loop to one run per switch.
			if (!radio.Checked)
				return;
			int attenuation = radio == radioButton6db ? 8 : radio == radioButton12db ? 4 : 2;
			for (int i = 0; i < 31; ++i)
			{
				((FilterGraphic13)Filters[i]).Attenuation.intValue = attenuation;
			}
			// Integer division turns the attenuation back into the label range: 48 / 8 = 6, 48 / 4
			// = 12, 48 / 2 = 24.
			labelMaxdb.Text = "+" + 48 / attenuation + " dB";
			labelMindb.Text = "-" + 48 / attenuation + " dB";
			// Stored gains are kept and only the dB per step changes, so the current band's text
			// and the plot are refreshed.
			UpdateFilter(currentfilter, Bars[currentfilter].Value);
		}

		/// <summary>
		/// val is the raw scroll bar value, from -48 to 48; a vertical bar is smallest at the top,
		/// so val is negated into the band's Gain.
		/// </summary>
		private void UpdateFilter(int filter, int val)
		{
			currentfilter = filter;
			FilterGraphic13 CurrentFilter = (FilterGraphic13)Filters[currentfilter];
			CurrentFilter.Gain.intValue = -val;
			textBoxF.Text = CurrentFilter.ISOFrequency.ISOFrequencyDisplay;
			// Example: a bar at -24 gives gain 24, shown as 24 / 8 = 3 dB at +/-6 dB, or 24 / 2 =
			// 12 dB at +/-24 dB.
			textBoxdB.Text = (CurrentFilter.Gain.intValue / (double)CurrentFilter.Attenuation.intValue).ToString();
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// Moving or focusing a slider makes its band current.
		/// </summary>
		private void vScrollBar_Changed(object sender, System.EventArgs e)
		{
			// Only the 31 bars are wired to this handler, so the index is always found.
			int i = Array.IndexOf(Bars, sender);
			UpdateFilter(i, Bars[i].Value);
		}
	}
}
