/*
 * A fixed-size equalizer window edits a block of twelve consecutive entries in the Response
 * window's Filters array, beginning at the offset passed to the constructor. On load, each of
 * those twelve entries is replaced with a new Filter in DSP8024 mode. Checking a radio button
 * calls SetCurrentFilter, which copies the chosen filter's stored values into the sliders and text
 * boxes. Moving a slider writes its value back to the selected filter and asks the Response window
 * to recompute.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FreqResPlot
{
	public class DSP8024 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Thirty-one centre frequencies from 20 Hz to 20 kHz. trackBarFreq runs from 0 to 30 and
		/// indexes this table directly, so its starting value of 14 gives 500 Hz, matching
		/// textBoxFreq's starting text.
		/// </summary>
		public float[] ISOFreq = new float[] {20,25,31.5F,40,50,63,80,100,125,160,200,250,315,400,500,630,800,1000,1250,1600,2000,2500,3150,4000,5000,6300,8000,10000,12500,16000,20000};
		/// <summary>
		/// Zero-based position of the selected filter within this window's block; SetCurrentFilter
		/// stores the radio number minus one.
		/// </summary>
		public int currentfilter=0;
		/// <summary>
		/// Index in ResponseWindow.Filters of the first of the twelve filters this window owns.
		/// </summary>
		public int startfilter;
		public Response ResponseWindow=null;
		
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

		private System.ComponentModel.Container	components = null;
		
		public DSP8024(Response Window,int offset)
		{
			startfilter=offset;
			InitializeComponent();
			ResponseWindow=Window;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null) components.Dispose();
			base.Dispose(disposing);
		}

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
			this.textBoxGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 24);
			this.label5.TabIndex = 14;
			this.label5.Text = "Gain (dB):";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.textBoxBandwidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 24);
			this.label4.TabIndex = 11;
			this.label4.Text = "Bandwidth (1/60 oct):";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.textBoxFine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 24);
			this.label3.TabIndex = 8;
			this.label3.Text = "Fine  (1/60 oct):";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.textBoxFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "Frequency (Hz):";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxFilterNum
			// 
			this.textBoxFilterNum.Location = new System.Drawing.Point(88, 16);
			this.textBoxFilterNum.Name = "textBoxFilterNum";
			this.textBoxFilterNum.ReadOnly = true;
			this.textBoxFilterNum.Size = new System.Drawing.Size(40, 20);
			this.textBoxFilterNum.TabIndex = 4;
			this.textBoxFilterNum.Text = "1";
			this.textBoxFilterNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 24);
			this.label1.TabIndex = 3;
			this.label1.Text = "Filter:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.ClientSize = new System.Drawing.Size(546, 192);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = new System.Drawing.Point(192, 64);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DSP8024";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Behringer DSP8024";
			this.Load += new System.EventHandler(this.DSP8024_Load);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBandwidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFreq)).EndInit();
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// The filter keeps both the table index, which SetCurrentFilter uses to restore the
		/// slider, and the frequency in Hz taken from ISOFreq.
		/// </summary>
		private void trackBarFreq_Scroll(object sender, System.EventArgs e)
		{
			textBoxFreq.Text=ISOFreq[trackBarFreq.Value].ToString();
			ResponseWindow.Filters[startfilter+currentfilter].ISOFreq=trackBarFreq.Value;
			ResponseWindow.Filters[startfilter+currentfilter].Frequency=ISOFreq[trackBarFreq.Value];
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// The fine offset is kept as the raw slider value, from -9 up to the TrackBar default
		/// maximum of 10.
		/// </summary>
		private void trackBarFine_Scroll(object sender, System.EventArgs e)
		{
			textBoxFine.Text=trackBarFine.Value.ToString();
			ResponseWindow.Filters[startfilter+currentfilter].Fine=trackBarFine.Value;
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// The slider counts half-decibel steps, so -96 to 32 spans -48 dB to +16 dB; for example,
		/// -7 gives -3.5.
		/// </summary>
		private void trackBarGain_Scroll(object sender, System.EventArgs e)
		{
			textBoxGain.Text=((float)trackBarGain.Value/2).ToString();
			ResponseWindow.Filters[startfilter+currentfilter].Gain=(double)trackBarGain.Value/2;
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// The bandwidth is kept in the slider's units of 1/60 octave, from 1 to 120; 60 is one
		/// octave.
		/// </summary>
		private void trackBarBandwidth_Scroll(object sender, System.EventArgs e)
		{
			textBoxBandwidth.Text=trackBarBandwidth.Value.ToString();
			ResponseWindow.Filters[startfilter+currentfilter].Bandwidth=trackBarBandwidth.Value;
			ResponseWindow.RecomputeFilters();
		}

		/// <summary>
		/// The argument i is one-based. Setting a slider's Value from code does not raise Scroll,
		/// so nothing is recomputed here. The Gain is doubled and truncated to an int, and a stored
		/// value outside a slider's range makes the Value setter throw.
		/// </summary>
		private void SetCurrentFilter(int i)
		{
			currentfilter=i-1;
			textBoxFilterNum.Text=i.ToString();
			trackBarFreq.Value=ResponseWindow.Filters[startfilter+currentfilter].ISOFreq;
			textBoxFreq.Text=ISOFreq[trackBarFreq.Value].ToString();
			ResponseWindow.Filters[startfilter+currentfilter].Frequency=ISOFreq[trackBarFreq.Value];
			trackBarFine.Value=(int)ResponseWindow.Filters[startfilter+currentfilter].Fine;
			textBoxFine.Text=trackBarFine.Value.ToString();
			trackBarGain.Value=(int)(ResponseWindow.Filters[startfilter+currentfilter].Gain*2);
			textBoxGain.Text=((float)trackBarGain.Value/2).ToString();
			trackBarBandwidth.Value=(int)ResponseWindow.Filters[startfilter+currentfilter].Bandwidth;
			textBoxBandwidth.Text=trackBarBandwidth.Value.ToString();
		}

		/// <summary>
		/// CheckedChanged fires when this button is cleared as well as when it is checked.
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

		/// <summary>
		/// Filters must hold at least startfilter plus 12 entries, and any settings earlier in
		/// those slots are discarded.
		/// </summary>
		private void DSP8024_Load(object sender, System.EventArgs e)
		{
			for (int c=0;c<12;c++)
			{
				ResponseWindow.Filters[startfilter+c]=new Filter();
				ResponseWindow.Filters[startfilter+c].Mode=Filter.FilterMode.DSP8024;
			}
		}
	}
}
