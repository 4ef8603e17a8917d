/*
 * A fixed tool window that edits twelve consecutive entries of ResponseWindow.Filters, starting at
 * index startfilter. Choosing a radio button loads that entry's stored values into the sliders
 * through SetCurrentFilter, and moving a slider writes its value back into the same entry and
 * calls RecomputeFilters. Frequency is chosen as an index into the ISOFreq table, and a fine
 * offset shifts it in steps of 1/96. On load the twelve entries are replaced with new Filter
 * objects, so the Filters array must have at least startfilter+12 slots.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FreqResPlot
{
	public class DSP1124 : System.Windows.Forms.Form
	{
	
	/// <summary>
	/// Index in ResponseWindow.Filters of this form's filter 1; the form reads and writes entries
	/// startfilter through startfilter+11.
	/// </summary>
	public int startfilter;
	    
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
	
	    
	/// <summary>
	/// trackBarFreq.Value (0 to 30) indexes these 31 entries; the initial value 14 gives 500, which
	/// matches textBoxFreq's initial text.
	/// </summary>
	public float[] ISOFreq = {20, 25, 31.5F, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400,500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000,12500,16000,20000};	    	    	    	    
	
	/// <summary>
	/// Zero-based index of the selected filter among the twelve; SetCurrentFilter sets it to the
	/// radio button number minus one.
	/// </summary>
	public int currentfilter = 0;
	
	public Response ResponseWindow = null;
	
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
	
	private System.ComponentModel.Container components = null;

	public DSP1124(Response Window, int offset)
	{
		startfilter = offset;	    
	    
		// ResponseWindow is still null here, but radioButton1.Checked is set before its handler is
		// attached, so no handler reaches Filters during construction.
		InitializeComponent();
		ResponseWindow = Window;
	}
		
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
		this.trackBarGain.Maximum = 16;
		this.trackBarGain.Minimum = -48;
		this.trackBarGain.Name = "trackBarGain";
		this.trackBarGain.Size = new System.Drawing.Size(384, 45);
		this.trackBarGain.TabIndex = 16;
		this.trackBarGain.Scroll += new System.EventHandler(this.trackBarGain_Scroll);
		// 
		// textBoxGain
		// 
		this.textBoxGain.Location = new System.Drawing.Point(72, 144);
		this.textBoxGain.Name = "textBoxGain";
		this.textBoxGain.ReadOnly = true;
		this.textBoxGain.Size = new System.Drawing.Size(80, 20);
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
		this.textBoxBandwidth.Location = new System.Drawing.Point(72, 112);
		this.textBoxBandwidth.Name = "textBoxBandwidth";
		this.textBoxBandwidth.ReadOnly = true;
		this.textBoxBandwidth.Size = new System.Drawing.Size(80, 20);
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
		this.textBoxFine.Location = new System.Drawing.Point(72, 80);
		this.textBoxFine.Name = "textBoxFine";
		this.textBoxFine.ReadOnly = true;
		this.textBoxFine.Size = new System.Drawing.Size(80, 20);
		this.textBoxFine.TabIndex = 9;
		this.textBoxFine.Text = "0/500Hz";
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
		this.textBoxFreq.Location = new System.Drawing.Point(72, 48);
		this.textBoxFreq.Name = "textBoxFreq";
		this.textBoxFreq.ReadOnly = true;
		this.textBoxFreq.Size = new System.Drawing.Size(80, 20);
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
		this.textBoxFilterNum.Location = new System.Drawing.Point(80, 16);
		this.textBoxFilterNum.Name = "textBoxFilterNum";
		this.textBoxFilterNum.ReadOnly = true;
		this.textBoxFilterNum.Size = new System.Drawing.Size(64, 20);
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
		this.ClientSize = new System.Drawing.Size(546, 192);
		this.ControlBox = false;
		this.Controls.Add(this.groupBox2);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Location = new System.Drawing.Point(192, 64);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DSP1124";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "Behringer DSP1124";

		this.Load += new System.EventHandler(this.DSP1124_Load);

		this.groupBox2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.trackBarBandwidth)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.trackBarFine)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.trackBarFreq)).EndInit();
		this.panelFilter.ResumeLayout(false);
		this.ResumeLayout(false);

	}
		
	/// <summary>
	/// Stores both the table index and its frequency. The fine range is then narrowed at the ends:
	/// index 0 allows only 0 to 10 and index 30 only -9 to 0, so the shifted frequency never drops
	/// below 20 or rises above 20000.
	/// </summary>
	private void trackBarFreq_Scroll( object sender, EventArgs e ) {
	    textBoxFreq.Text = ISOFreq[trackBarFreq.Value].ToString();
	    ResponseWindow.Filters[startfilter+currentfilter].ISOFreq = trackBarFreq.Value;
	    ResponseWindow.Filters[startfilter+currentfilter].Frequency = ISOFreq[trackBarFreq.Value];	    
	    
	    switch(trackBarFreq.Value)
	    {
	    case 0:
		trackBarFine.Minimum = 0;
		trackBarFine.Maximum = 10;
		break;
	    case 30:
		trackBarFine.Minimum = -9;
		trackBarFine.Maximum = 0;
		break;
	    default:
		trackBarFine.Minimum = -9;
		trackBarFine.Maximum = 10;
		break;	    
	    }	
	    // Read after the range change, because TrackBar pulls Value back inside a new Minimum or
	    // Maximum.
	    ResponseWindow.Filters[startfilter+currentfilter].Fine = trackBarFine.Value;
	    // Example: 1000 Hz with fine 6 gives 1000 × (1 + 6/96) = 1062.5, shown as "6/1062.5Hz".
	    double Fr = ResponseWindow.Filters[startfilter+currentfilter].Frequency * (1+(double)trackBarFine.Value / 96.0);
	    textBoxFine.Text =  trackBarFine.Value.ToString()+"/"+Math.Round(Fr, 1).ToString()+"Hz";	    
	    	    
	    ResponseWindow.RecomputeFilters();
	}

	/// <summary>
	/// Only Fine is stored; Frequency stays the table value, and the shifted value is computed for
	/// display alone.
	/// </summary>
	private void trackBarFine_Scroll( object sender, EventArgs e ) {
	    ResponseWindow.Filters[startfilter+currentfilter].Fine = trackBarFine.Value;
	    double Fr = ResponseWindow.Filters[startfilter+currentfilter].Frequency * (1+(double)trackBarFine.Value / 96.0);
	    textBoxFine.Text =  trackBarFine.Value.ToString()+"/"+Math.Round(Fr, 1).ToString()+"Hz";
	    
	    ResponseWindow.RecomputeFilters();
	}
	
	/// <summary>
	/// Gain is stored as a whole number of dB between -48 and 16.
	/// </summary>
	private void trackBarGain_Scroll( object sender, EventArgs e ) {
	    textBoxGain.Text = trackBarGain.Value.ToString();
	    ResponseWindow.Filters[startfilter+currentfilter].Gain = trackBarGain.Value;
	    
	    ResponseWindow.RecomputeFilters();
	}
	
	/// <summary>
	/// Bandwidth is stored as the raw slider value, 1 to 120.
	/// </summary>
	private void trackBarBandwidth_Scroll( object sender, EventArgs e ) {
	    textBoxBandwidth.Text = trackBarBandwidth.Value.ToString();
	    ResponseWindow.Filters[startfilter+currentfilter].Bandwidth = trackBarBandwidth.Value;
	    
	    ResponseWindow.RecomputeFilters();  
	}

	/// <summary>
	/// i is 1-based. Assigning Value in code does not raise Scroll, so loading the controls writes
	/// nothing back except Frequency, which is rebuilt from the stored index. The fine range must
	/// be set before the fine Value, because TrackBar throws when Value falls outside its range.
	/// </summary>
	private void SetCurrentFilter(int i)
	{
	    currentfilter = i - 1;
	    textBoxFilterNum.Text = i.ToString();
	    trackBarFreq.Value = ResponseWindow.Filters[startfilter+currentfilter].ISOFreq;
	    textBoxFreq.Text = ISOFreq[trackBarFreq.Value].ToString();
	    ResponseWindow.Filters[startfilter+currentfilter].Frequency = ISOFreq[trackBarFreq.Value];
	    trackBarGain.Value = (int)ResponseWindow.Filters[startfilter+currentfilter].Gain;
	    textBoxGain.Text = trackBarGain.Value.ToString();
	    trackBarBandwidth.Value = (int)ResponseWindow.Filters[startfilter+currentfilter].Bandwidth;	    
	    textBoxBandwidth.Text = trackBarBandwidth.Value.ToString();
    
	    switch(trackBarFreq.Value)
	    {
	    case 0:
		trackBarFine.Minimum = 0;
		trackBarFine.Maximum = 10;
		break;
	    case 30:
		trackBarFine.Minimum = -9;
		trackBarFine.Maximum = 0;
		break;
	    default:
		trackBarFine.Minimum = -9;
		trackBarFine.Maximum = 10;
		break;	    
	    }	    
	    trackBarFine.Value = (int)ResponseWindow.Filters[startfilter+currentfilter].Fine;
	    double Fr = ResponseWindow.Filters[startfilter+currentfilter].Frequency * (1+(double)trackBarFine.Value / 96.0);
	    textBoxFine.Text =  trackBarFine.Value.ToString()+"/"+Math.Round(Fr, 1).ToString()+"Hz";
	    
	}

	/// <summary>
	/// CheckedChanged fires both for the button that loses its check and for the one that gains it,
	/// so switching filters calls SetCurrentFilter for both.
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
	/// Replaces any existing entries in the form's twelve slots; the sliders are not refreshed here
	/// and keep their designer values.
	/// </summary>
	private void DSP1124_Load(object sender, System.EventArgs e)
	{
	    for (int i = 0; (i < 12); i++) {					
				ResponseWindow.Filters[startfilter+i] = new Filter();
			}
	}
	
	
	}
}
