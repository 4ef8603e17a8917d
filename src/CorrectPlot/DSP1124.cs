/*
 * Edits a bank of twelve parametric filters and plots them in the shared Response window. The
 * constructor creates the filters and gives the same array to the window. A radio button picks one
 * filter, SetCurrentFilter loads its stored values into the track bars, and each Scroll handler
 * writes one value back into that filter and recomputes the plot. All reads and writes go through
 * ResponseWindow.Filters, so they reach this editor's filters only while the window holds this
 * array, which showing the form restores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Filtering;
using CorrectPlotSettings;

namespace CorrectPlot
{
	/// <summary>
	/// Parametric equalizer window.
	/// </summary>
	public class DSP1124 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TrackBar trackBarGain;
		private System.Windows.Forms.TextBox textBoxGain;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TrackBar trackBarBandwidth;
		private System.Windows.Forms.TextBox textBoxBandwidth;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar trackBarFine;
		private System.Windows.Forms.TextBox textBoxFine;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar trackBarFreq;
		private System.Windows.Forms.TextBox textBoxFreq;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxFilterNum;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelFilter;
		private System.Windows.Forms.RadioButton radioButton12;
		private System.Windows.Forms.RadioButton radioButton11;
		private System.Windows.Forms.RadioButton radioButton10;
		private System.Windows.Forms.RadioButton radioButton9;
		private System.Windows.Forms.RadioButton radioButton8;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// Zero-based index into Filters of the filter being edited; it starts at 0, matching
		/// radioButton1 being checked at start.
		/// </summary>
		public int currentfilter;
		public Response ResponseWindow;
		/// <summary>
		/// Static, so each new editor replaces the array for the whole class, while a window given
		/// the earlier array keeps it until reassigned.
		/// </summary>
		public static Filter[] Filters;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DSP1124(Response Window)
		{
			// Nothing wired here fires during this call. radioButton1 is checked before its
			// CheckedChanged handler is attached, and track bar values set in code do not raise
			// Scroll, so no handler reads ResponseWindow before it is assigned below.
			InitializeComponent();

			this.ResponseWindow = Window;
			Filters = new Filter[12];
			for (int i=0;i<12;i++) 
			{
				// Each slot gets its own instance, so editing one filter never alters the other
				// eleven.
				Filters[i] = FilterFactory.createFilter(FilterMode.ParametricDSP1124);
			}
			// The response window holds this same array, so scroll edits made through
			// ResponseWindow.Filters change these filters and the plot reads them directly.
			ResponseWindow.Filters = Filters;
		}

		/// <summary>
		/// Redraws response window on form visible.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) 
		{
			base.OnVisibleChanged(e);
			// The plot is refreshed only when the form is shown, not when it is hidden.
			if (this.Visible) 
			{
				// Reassigned on every show because another editor may have replaced the window's
				// filter set while this form was hidden.
				ResponseWindow.Filters = Filters;
				ResponseWindow.RecomputeFilters();
			}			
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when called through Dispose() and false from a finalizer; only in
			// the first case are managed components released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This function generates form code.
		/// </summary>
		private void InitializeComponent() 
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.trackBarGain = new System.Windows.Forms.TrackBar();
			this.textBoxGain = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.trackBarBandwidth = new System.Windows.Forms.TrackBar();
			this.textBoxBandwidth = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.trackBarFine = new System.Windows.Forms.TrackBar();
			this.textBoxFine = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBarFreq = new System.Windows.Forms.TrackBar();
			this.textBoxFreq = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxFilterNum = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.radioButton12 = new System.Windows.Forms.RadioButton();
			this.radioButton11 = new System.Windows.Forms.RadioButton();
			this.radioButton10 = new System.Windows.Forms.RadioButton();
			this.radioButton9 = new System.Windows.Forms.RadioButton();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBandwidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFreq)).BeginInit();
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();

			this.groupBox2.Controls.Add(this.trackBarGain);
			this.groupBox2.Controls.Add(this.textBoxGain);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.trackBarBandwidth);
			this.groupBox2.Controls.Add(this.textBoxBandwidth);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.trackBarFine);
			this.groupBox2.Controls.Add(this.textBoxFine);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.trackBarFreq);
			this.groupBox2.Controls.Add(this.textBoxFreq);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.textBoxFilterNum);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.panelFilter);
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(544, 192);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Equalizer";
			// 
			// trackBarGain
			// 
			this.trackBarGain.Location = new System.Drawing.Point(152, 144);
			this.trackBarGain.Maximum = 16;
			this.trackBarGain.Minimum = -48;
			this.trackBarGain.Name = "trackBarGain";
			this.trackBarGain.Size = new System.Drawing.Size(384, 45);
			this.trackBarGain.TabIndex = 16;
			this.trackBarGain.Scroll += new System.EventHandler(this.trackBarGain_Scroll);
			// 
			// textBoxGain
			// 
			this.textBoxGain.Location = new System.Drawing.Point(80, 144);
			this.textBoxGain.Name = "textBoxGain";
			this.textBoxGain.ReadOnly = true;
			this.textBoxGain.Size = new System.Drawing.Size(56, 20);
			this.textBoxGain.TabIndex = 15;
			this.textBoxGain.Text = "0";
			this.textBoxGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 24);
			this.label5.TabIndex = 14;
			this.label5.Text = "Gain (dB):";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// trackBarBandwidth
			// 
			this.trackBarBandwidth.Location = new System.Drawing.Point(152, 112);
			this.trackBarBandwidth.Maximum = 120;
			this.trackBarBandwidth.Minimum = 1;
			this.trackBarBandwidth.Name = "trackBarBandwidth";
			this.trackBarBandwidth.Size = new System.Drawing.Size(384, 45);
			this.trackBarBandwidth.TabIndex = 13;
			this.trackBarBandwidth.Value = 60;
			this.trackBarBandwidth.Scroll += new System.EventHandler(this.trackBarBandwidth_Scroll);
			// 
			// textBoxBandwidth
			// 
			this.textBoxBandwidth.Location = new System.Drawing.Point(80, 112);
			this.textBoxBandwidth.Name = "textBoxBandwidth";
			this.textBoxBandwidth.ReadOnly = true;
			this.textBoxBandwidth.Size = new System.Drawing.Size(56, 20);
			this.textBoxBandwidth.TabIndex = 12;
			this.textBoxBandwidth.Text = "60";
			this.textBoxBandwidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 24);
			this.label4.TabIndex = 11;
			this.label4.Text = "Bandwidth (1/60 oct):";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// trackBarFine
			// 
			this.trackBarFine.Location = new System.Drawing.Point(152, 80);
			this.trackBarFine.Minimum = -9;
			this.trackBarFine.Name = "trackBarFine";
			this.trackBarFine.Size = new System.Drawing.Size(384, 45);
			this.trackBarFine.TabIndex = 10;
			this.trackBarFine.Scroll += new System.EventHandler(this.trackBarFine_Scroll);
			// 
			// textBoxFine
			// 
			this.textBoxFine.Location = new System.Drawing.Point(80, 80);
			this.textBoxFine.Name = "textBoxFine";
			this.textBoxFine.ReadOnly = true;
			this.textBoxFine.Size = new System.Drawing.Size(56, 20);
			this.textBoxFine.TabIndex = 9;
			this.textBoxFine.Text = "0";
			this.textBoxFine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 24);
			this.label3.TabIndex = 8;
			this.label3.Text = "Fine  (1/60 oct):";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// trackBarFreq
			// 
			this.trackBarFreq.Location = new System.Drawing.Point(152, 48);
			this.trackBarFreq.Maximum = 30;
			this.trackBarFreq.Name = "trackBarFreq";
			this.trackBarFreq.Size = new System.Drawing.Size(384, 45);
			this.trackBarFreq.TabIndex = 7;
			this.trackBarFreq.Value = 14;
			this.trackBarFreq.Scroll += new System.EventHandler(this.trackBarFreq_Scroll);
			// 
			// textBoxFreq
			// 
			this.textBoxFreq.Location = new System.Drawing.Point(80, 48);
			this.textBoxFreq.Name = "textBoxFreq";
			this.textBoxFreq.ReadOnly = true;
			this.textBoxFreq.Size = new System.Drawing.Size(56, 20);
			this.textBoxFreq.TabIndex = 6;
			this.textBoxFreq.Text = "500";
			this.textBoxFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "Frequency (Hz):";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxFilterNum
			// 
			this.textBoxFilterNum.Location = new System.Drawing.Point(88, 16);
			this.textBoxFilterNum.Name = "textBoxFilterNum";
			this.textBoxFilterNum.ReadOnly = true;
			this.textBoxFilterNum.Size = new System.Drawing.Size(40, 20);
			this.textBoxFilterNum.TabIndex = 4;
			this.textBoxFilterNum.Text = "1";
			this.textBoxFilterNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 24);
			this.label1.TabIndex = 3;
			this.label1.Text = "Filter:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.radioButton12);
			this.panelFilter.Controls.Add(this.radioButton11);
			this.panelFilter.Controls.Add(this.radioButton10);
			this.panelFilter.Controls.Add(this.radioButton9);
			this.panelFilter.Controls.Add(this.radioButton8);
			this.panelFilter.Controls.Add(this.radioButton7);
			this.panelFilter.Controls.Add(this.radioButton6);
			this.panelFilter.Controls.Add(this.radioButton5);
			this.panelFilter.Controls.Add(this.radioButton4);
			this.panelFilter.Controls.Add(this.radioButton3);
			this.panelFilter.Controls.Add(this.radioButton2);
			this.panelFilter.Controls.Add(this.radioButton1);
			this.panelFilter.Location = new System.Drawing.Point(152, 16);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(376, 24);
			this.panelFilter.TabIndex = 2;
			// 
			// radioButton12
			// 
			this.radioButton12.Location = new System.Drawing.Point(360, 0);
			this.radioButton12.Name = "radioButton12";
			this.radioButton12.Size = new System.Drawing.Size(16, 24);
			this.radioButton12.TabIndex = 11;
			this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
			// 
			// radioButton11
			// 
			this.radioButton11.Location = new System.Drawing.Point(328, 0);
			this.radioButton11.Name = "radioButton11";
			this.radioButton11.Size = new System.Drawing.Size(16, 24);
			this.radioButton11.TabIndex = 10;
			this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
			// 
			// radioButton10
			// 
			this.radioButton10.Location = new System.Drawing.Point(296, 0);
			this.radioButton10.Name = "radioButton10";
			this.radioButton10.Size = new System.Drawing.Size(16, 24);
			this.radioButton10.TabIndex = 9;
			this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
			// 
			// radioButton9
			// 
			this.radioButton9.Location = new System.Drawing.Point(264, 0);
			this.radioButton9.Name = "radioButton9";
			this.radioButton9.Size = new System.Drawing.Size(16, 24);
			this.radioButton9.TabIndex = 8;
			this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
			// 
			// radioButton8
			// 
			this.radioButton8.Location = new System.Drawing.Point(232, 0);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(16, 24);
			this.radioButton8.TabIndex = 7;
			this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
			// 
			// radioButton7
			// 
			this.radioButton7.Location = new System.Drawing.Point(200, 0);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(16, 24);
			this.radioButton7.TabIndex = 6;
			this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// radioButton6
			// 
			this.radioButton6.Location = new System.Drawing.Point(168, 0);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(16, 24);
			this.radioButton6.TabIndex = 5;
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(136, 0);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(16, 24);
			this.radioButton5.TabIndex = 4;
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(104, 0);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(16, 24);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(72, 0);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(16, 24);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(40, 0);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(16, 24);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 0);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(16, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// DSP1124
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(344, 88);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DSP1124";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Behringer DSP1124";
			this.ClientSize = new System.Drawing.Size(546, 192);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBandwidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFreq)).EndInit();
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Filter ISO frequency has changed.
		/// </summary>
		private void trackBarFreq_Scroll(object sender, System.EventArgs e)
		{
			// Indexed through the response window's array, which is the same array the constructor
			// created.
			FilterParametric1124 CurrentFilter = (FilterParametric1124) ResponseWindow.Filters[currentfilter];
			// The track bar position is cast straight to the enum, so track bar positions 0..30
			// must match enum values one for one.
			CurrentFilter.ISOFrequency.ISOFrequencyValue = (ISOFrequencyEnum) trackBarFreq.Value;
			// Read after the enum is stored, so the box shows the text belonging to the new value.
			this.textBoxFreq.Text = CurrentFilter.ISOFrequency.ISOFrequencyDisplay;
			// Every user edit redraws the whole plot; the other handlers follow the same order:
			// store the value, then recompute.
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// Filter fine offset has changed.
		/// </summary>
		private void trackBarFine_Scroll(object sender, System.EventArgs e)
		{
			// The box shows the raw track bar step, from -9 to 10.
			this.textBoxFine.Text = trackBarFine.Value.ToString();
			((FilterParametric1124) ResponseWindow.Filters[currentfilter]).Fine.intValue = trackBarFine.Value;
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// Filter gain has changed.
		/// </summary>
		private void trackBarGain_Scroll(object sender, System.EventArgs e)
		{
			// Gain is stored as the raw track bar integer, from -48 to 16, with no scaling here.
			this.textBoxGain.Text = trackBarGain.Value.ToString();
			((FilterParametric1124) ResponseWindow.Filters[currentfilter]).Gain.intValue = trackBarGain.Value;
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// Filter bandwidth has changed.
		/// </summary>
		private void trackBarBandwidth_Scroll(object sender, System.EventArgs e)
		{
			// Bandwidth runs from 1 to 120 and defaults to 60, the value the box shows at start.
			this.textBoxBandwidth.Text = trackBarBandwidth.Value.ToString();
			((FilterParametric1124) ResponseWindow.Filters[currentfilter]).Bandwidth.intValue = trackBarBandwidth.Value;
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// Sets current filter.
		/// </summary>
		public void SetCurrentFilter(int i)
		{
			// The argument is 1-based, as shown to the user and used by the radio buttons; the
			// array index is 0-based.
			currentfilter = i-1;
			// Needs ResponseWindow.Filters to hold this editor's twelve parametric filters, which
			// OnVisibleChanged sets on every show.
			FilterParametric1124 CurrentFilter = (FilterParametric1124) ResponseWindow.Filters[currentfilter];
			this.textBoxFilterNum.Text = i.ToString();
			// Setting Value from code does not raise Scroll, so loading a filter never writes back
			// or redraws. A stored value outside a track bar's Minimum..Maximum throws here.
			trackBarFreq.Value = (int) CurrentFilter.ISOFrequency.ISOFrequencyValue;
			this.textBoxFreq.Text = CurrentFilter.ISOFrequency.ISOFrequencyDisplay;
			// The Fine track bar keeps the default Maximum of 10 and Minimum -9, matching the Fine
			// parameter's range.
			trackBarFine.Value = CurrentFilter.Fine.intValue;
			this.textBoxFine.Text = trackBarFine.Value.ToString();
			trackBarGain.Value = CurrentFilter.Gain.intValue;
			// Each box is filled from its track bar after the assignment, so box and bar show the
			// same value.
			this.textBoxGain.Text = trackBarGain.Value.ToString();
			trackBarBandwidth.Value = CurrentFilter.Bandwidth.intValue;
			this.textBoxBandwidth.Text = trackBarBandwidth.Value.ToString();
		}

		/// <summary>
		/// Gets current filter.
		/// </summary>
		public int GetCurrentFilter()
		{
			// Converts back to the 1-based number used by SetCurrentFilter.
			return currentfilter+1;
		}

		/// <summary>
		/// CheckedChanged fires on both check and uncheck; either way the handler selects its own
		/// filter.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(1);
		}

		/// <summary>
		/// As with radioButton1, both the check and the uncheck call here. Switching from filter 1
		/// to filter 2 therefore runs SetCurrentFilter for both numbers, each reloading the track
		/// bars.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(2);
		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(3);
		}

		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(4);
		}

		private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(5);
		}

		private void radioButton6_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(6);
		}

		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(7);
		}

		private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(8);
		}

		private void radioButton9_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(9);
		}

		private void radioButton10_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(10);
		}

		private void radioButton11_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(11);
		}

		private void radioButton12_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCurrentFilter(12);
		}
	}

}
