/*
 * Editor window for three parametric equalizer filters whose array is shared with the Response
 * window. The first time the form becomes visible it builds the three filters, hands the array to
 * Response and asks it to recompute. Each later showing hands over the same array again. The radio
 * buttons choose which filter the sliders edit and load that filter's values into them. Each
 * slider drag writes one parameter into the chosen filter and asks Response to recompute and
 * redraw its curves. The slider handlers read the filter through Response.Filters, so they depend
 * on that array having been assigned first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Filtering;

namespace CorrectPlot
{
	/// <summary>
	/// DSP 8024 editor
	/// </summary>
	public class DSP8024 : System.Windows.Forms.Form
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
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Zero-based index of the filter the sliders edit. SetCurrentFilter sets it from the
		/// one-based radio number, so it runs from 0 to 2.
		/// </summary>
		public int currentfilter = 0;
		public Response ResponseWindow;
		/// <summary>
		/// Null until the form first becomes visible. It is then kept across hide and show, so the
		/// three filters keep their settings.
		/// </summary>
		private Filter[] Filters;

		/// <summary>
		/// Stores the Response window whose Filters array and RecomputeFilters this editor drives.
		/// No filters exist until the form is shown.
		/// </summary>
		public DSP8024(Response Window)
		{
			InitializeComponent();
			ResponseWindow = Window;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			// 
			// groupBox2
			// 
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
			this.trackBarGain.Maximum = 32;
			this.trackBarGain.Minimum = -96;
			this.trackBarGain.Name = "trackBarGain";
			this.trackBarGain.Size = new System.Drawing.Size(384, 45);
			this.trackBarGain.TabIndex = 16;
			this.trackBarGain.TickFrequency = 2;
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
			this.panelFilter.Controls.Add(this.radioButton3);
			this.panelFilter.Controls.Add(this.radioButton2);
			this.panelFilter.Controls.Add(this.radioButton1);
			this.panelFilter.Location = new System.Drawing.Point(152, 16);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(96, 24);
			this.panelFilter.TabIndex = 2;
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
			// DSP8024
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(344, 88);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DSP8024";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Behringer DSP8024";
			this.ClientSize = new System.Drawing.Size(546, 192);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBandwidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFreq)).EndInit();
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        private void trackBarFreq_Scroll(object sender, System.EventArgs e)
        {			
			// The slider position is used directly as an ISOFrequencyEnum index. The range 0 to 30
			// covers F20Hz to F20000Hz, so the initial value 14 gives F500Hz, matching the initial
			// "500" text.
			FilterParametric1124 CurrentFilter = (FilterParametric1124)ResponseWindow.Filters[currentfilter];

			// Write Filter Frequency
			CurrentFilter.ISOFrequency.ISOFrequencyValue = (CorrectPlotSettings.ISOFrequencyEnum)trackBarFreq.Value;
			// The text comes from the filter rather than the slider, so it shows a frequency
			// instead of the enum index.
			textBoxFreq.Text = CurrentFilter.ISOFrequency.ISOFrequencyDisplay;

			// Update EQ
			ResponseWindow.RecomputeFilters();
        }

        /// <summary>
        /// The Fine slider runs from -9 to the TrackBar default maximum of 10. Its value is shown
        /// raw and stored unchanged as Fine.intValue.
        /// </summary>
        private void trackBarFine_Scroll(object sender, System.EventArgs e)
        {
			textBoxFine.Text = trackBarFine.Value.ToString();
			((FilterParametric1124)ResponseWindow.Filters[currentfilter]).Fine.intValue = trackBarFine.Value;
			ResponseWindow.RecomputeFilters();
        }

        /// <summary>
        /// Gain is stored as the slider integer, from -96 to 32, with no scaling.
        /// </summary>
        private void trackBarGain_Scroll(object sender, System.EventArgs e)
        {
			textBoxGain.Text = trackBarGain.Value.ToString();
			((FilterParametric1124)ResponseWindow.Filters[currentfilter]).Gain.intValue = trackBarGain.Value;
			ResponseWindow.RecomputeFilters();
        }

        /// <summary>
        /// Bandwidth runs from 1 to 120 and starts at 60. Like the other sliders, it is stored
        /// unchanged.
        /// </summary>
        private void trackBarBandwidth_Scroll(object sender, System.EventArgs e)
        {
			textBoxBandwidth.Text = trackBarBandwidth.Value.ToString();
			((FilterParametric1124)ResponseWindow.Filters[currentfilter]).Bandwidth.intValue = trackBarBandwidth.Value;
			ResponseWindow.RecomputeFilters();
        }

		/// <summary>
		/// Takes the one-based number of the chosen radio button. Setting TrackBar.Value in code
		/// does not raise Scroll, so loading the sliders here neither writes back to the filter nor
		/// recomputes the curves. Each stored value must lie inside its slider's range, or the
		/// assignment throws ArgumentOutOfRangeException.
		/// </summary>
		private void SetCurrentFilter(int i)
		{
			currentfilter = i-1;
			FilterParametric1124 f = (FilterParametric1124)ResponseWindow.Filters[currentfilter];

			textBoxFilterNum.Text = i.ToString();

			trackBarFreq.Value = (int)f.ISOFrequency.ISOFrequencyValue;
			textBoxFreq.Text = f.ISOFrequency.ISOFrequencyDisplay;

			trackBarFine.Value = f.Fine.intValue;
			textBoxFine.Text = trackBarFine.Value.ToString();

			trackBarGain.Value = f.Gain.intValue;
			textBoxGain.Text = trackBarGain.Value.ToString();

			trackBarBandwidth.Value = f.Bandwidth.intValue;
			textBoxBandwidth.Text = trackBarBandwidth.Value.ToString();
		}

        /// <summary>
        /// Buttons 1 to 3 map through SetCurrentFilter to Filters[0] to Filters[2].
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
			SetCurrentFilter(1);
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
			SetCurrentFilter(2);
        }

        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
			SetCurrentFilter(3);
        }

		/// <summary>
		/// Runs on both showing and hiding; only a showing changes anything.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible == true)
			{
				// The filters are created only once, so later showings reuse the edited ones.
				if (Filters == null)
				{
					Filters = new Filter[3];
					for (int i=0; i<3; i++ )
					{
						Filters[i] = FilterFactory.createFilter(FilterMode.ParametricDSP8024);
					}
				}

				// Response now computes its curves from these three filters, replacing any array
				// it held before.
				ResponseWindow.Filters = Filters;
				ResponseWindow.RecomputeFilters();
			}
		}
	}
}
