/*
 * A ten-band equalizer window that drives a block of ten Filter objects inside the Response
 * window's Filters array, starting at index startfilter. On Load it creates each filter in
 * Graphic23 mode with a gain of 6, at every third ISO frequency from 31.5 Hz to 16 kHz. Moving a
 * scrollbar routes through UpdateFilter, which turns the bar position into the filter's Level,
 * shows the band's frequency and dB in the read-only boxes, and asks the Response window to
 * recompute. The range radio buttons rewrite Gain on all ten filters, and the Constant-Q box
 * rewrites ConstantQ on all ten. Filters must have slots up to startfilter+9 before Load runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FreqResPlot
{
	public class Graphic23oct : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.VScrollBar vScrollBar3;
        private System.Windows.Forms.VScrollBar vScrollBar6;
        private System.Windows.Forms.VScrollBar vScrollBar9;
        private System.Windows.Forms.VScrollBar vScrollBar12;
        private System.Windows.Forms.VScrollBar vScrollBar15;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.VScrollBar vScrollBar18;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.VScrollBar vScrollBar21;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.VScrollBar vScrollBar24;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.VScrollBar vScrollBar27;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.VScrollBar vScrollBar30;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton6db;
        private System.Windows.Forms.RadioButton radioButton12db;
        private System.Windows.Forms.RadioButton radioButton24db;
		private System.Windows.Forms.Label labelMaxdb;
		private System.Windows.Forms.Label labelMindb;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxdB;
		private System.Windows.Forms.TextBox textBoxF;
		private System.Windows.Forms.Label labeldB;
		private System.Windows.Forms.Label labelF;
		private System.Windows.Forms.CheckBox checkBoxConstantQ;


        /// <summary>
        /// Band c reads index 2 + c*3, so only every third entry is used: c=0 gives index 2 (31.5
        /// Hz) and c=9 gives index 29 (16000 Hz), which matches the labels under the bars.
        /// </summary>
        public float[] ISOFreq = {  	20.0f, 25.0f, 31.5f,
										40.0f, 50.0f, 63.0f,
										80.0f, 100.0f, 125.0f,
										160.0f, 200.0f, 250.0f,
										315.0f, 400.0f, 500.0f,
										630.0f, 800.0f, 1000.0f,
										1250.0f, 1600.0f, 2000.0f,
										2500.0f, 3150.0f, 4000.0f,
										5000.0f, 6300.0f, 8000.0f,
										10000.0f, 12500.0f, 16000.0f,
										20000.0f
										};


        /// <summary>
        /// Index of this window's first filter in ResponseWindow.Filters; all ten bands add their
        /// 0..9 band number to it.
        /// </summary>
        public int startfilter;
        /// <summary>
        /// Band number 0..9 of the last bar moved; the range handlers use it to refresh the two
        /// read-only boxes.
        /// </summary>
        public int currentfilter = 0;

		public Response ResponseWindow = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Load later dereferences ResponseWindow, so Window must not be null by the time the form
		/// is shown.
		/// </summary>
		public Graphic23oct(Response Window, int offset)
		{
			startfilter = offset;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ResponseWindow = Window;	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the Filter objects belong to the
			// Response window and are left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelMaxdb = new System.Windows.Forms.Label();
			this.labelMindb = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.vScrollBar3 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar6 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar9 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar12 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar15 = new System.Windows.Forms.VScrollBar();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.vScrollBar18 = new System.Windows.Forms.VScrollBar();
			this.label24 = new System.Windows.Forms.Label();
			this.vScrollBar21 = new System.Windows.Forms.VScrollBar();
			this.label27 = new System.Windows.Forms.Label();
			this.vScrollBar24 = new System.Windows.Forms.VScrollBar();
			this.label30 = new System.Windows.Forms.Label();
			this.vScrollBar27 = new System.Windows.Forms.VScrollBar();
			this.label33 = new System.Windows.Forms.Label();
			this.vScrollBar30 = new System.Windows.Forms.VScrollBar();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxConstantQ = new System.Windows.Forms.CheckBox();
			this.radioButton6db = new System.Windows.Forms.RadioButton();
			this.radioButton12db = new System.Windows.Forms.RadioButton();
			this.radioButton24db = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxdB = new System.Windows.Forms.TextBox();
			this.textBoxF = new System.Windows.Forms.TextBox();
			this.labeldB = new System.Windows.Forms.Label();
			this.labelF = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMaxdb
			// 
			this.labelMaxdb.Location = new System.Drawing.Point(0, 16);
			this.labelMaxdb.Name = "labelMaxdb";
			this.labelMaxdb.Size = new System.Drawing.Size(24, 24);
			this.labelMaxdb.TabIndex = 2;
			this.labelMaxdb.Text = "+6 dB";
			this.labelMaxdb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelMindb
			// 
			this.labelMindb.Location = new System.Drawing.Point(0, 152);
			this.labelMindb.Name = "labelMindb";
			this.labelMindb.Size = new System.Drawing.Size(24, 24);
			this.labelMindb.TabIndex = 3;
			this.labelMindb.Text = "-6 dB";
			this.labelMindb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 24);
			this.label4.TabIndex = 4;
			this.label4.Text = "0 dB";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// vScrollBar3
			// 
			this.vScrollBar3.LargeChange = 1;
			this.vScrollBar3.Location = new System.Drawing.Point(24, 8);
			this.vScrollBar3.Maximum = 48;
			this.vScrollBar3.Minimum = -48;
			this.vScrollBar3.Name = "vScrollBar3";
			this.vScrollBar3.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar3.TabIndex = 6;
			this.vScrollBar3.TabStop = true;
			this.vScrollBar3.ValueChanged += new System.EventHandler(this.vScrollBar3_Changed);
			// 
			// vScrollBar6
			// 
			this.vScrollBar6.LargeChange = 1;
			this.vScrollBar6.Location = new System.Drawing.Point(72, 8);
			this.vScrollBar6.Maximum = 48;
			this.vScrollBar6.Minimum = -48;
			this.vScrollBar6.Name = "vScrollBar6";
			this.vScrollBar6.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar6.TabIndex = 9;
			this.vScrollBar6.TabStop = true;
			this.vScrollBar6.ValueChanged += new System.EventHandler(this.vScrollBar6_Changed);
			// 
			// vScrollBar9
			// 
			this.vScrollBar9.LargeChange = 1;
			this.vScrollBar9.Location = new System.Drawing.Point(120, 8);
			this.vScrollBar9.Maximum = 48;
			this.vScrollBar9.Minimum = -48;
			this.vScrollBar9.Name = "vScrollBar9";
			this.vScrollBar9.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar9.TabIndex = 12;
			this.vScrollBar9.TabStop = true;
			this.vScrollBar9.ValueChanged += new System.EventHandler(this.vScrollBar9_Changed);
			// 
			// vScrollBar12
			// 
			this.vScrollBar12.LargeChange = 1;
			this.vScrollBar12.Location = new System.Drawing.Point(168, 8);
			this.vScrollBar12.Maximum = 48;
			this.vScrollBar12.Minimum = -48;
			this.vScrollBar12.Name = "vScrollBar12";
			this.vScrollBar12.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar12.TabIndex = 15;
			this.vScrollBar12.TabStop = true;
			this.vScrollBar12.ValueChanged += new System.EventHandler(this.vScrollBar12_Changed);
			// 
			// vScrollBar15
			// 
			this.vScrollBar15.LargeChange = 1;
			this.vScrollBar15.Location = new System.Drawing.Point(216, 8);
			this.vScrollBar15.Maximum = 48;
			this.vScrollBar15.Minimum = -48;
			this.vScrollBar15.Name = "vScrollBar15";
			this.vScrollBar15.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar15.TabIndex = 18;
			this.vScrollBar15.TabStop = true;
			this.vScrollBar15.ValueChanged += new System.EventHandler(this.vScrollBar15_Changed);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(40, 184);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 16);
			this.label6.TabIndex = 21;
			this.label6.Text = "31.5";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(88, 184);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 16);
			this.label9.TabIndex = 24;
			this.label9.Text = "63";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(136, 184);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(24, 16);
			this.label12.TabIndex = 27;
			this.label12.Text = "125";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(184, 184);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 16);
			this.label15.TabIndex = 30;
			this.label15.Text = "250";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(232, 184);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 16);
			this.label18.TabIndex = 33;
			this.label18.Text = "500";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(280, 184);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(24, 16);
			this.label21.TabIndex = 38;
			this.label21.Text = "1k";
			// 
			// vScrollBar18
			// 
			this.vScrollBar18.LargeChange = 1;
			this.vScrollBar18.Location = new System.Drawing.Point(264, 8);
			this.vScrollBar18.Maximum = 48;
			this.vScrollBar18.Minimum = -48;
			this.vScrollBar18.Name = "vScrollBar18";
			this.vScrollBar18.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar18.TabIndex = 37;
			this.vScrollBar18.TabStop = true;
			this.vScrollBar18.ValueChanged += new System.EventHandler(this.vScrollBar18_Changed);
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(328, 184);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(24, 16);
			this.label24.TabIndex = 44;
			this.label24.Text = "2k";
			// 
			// vScrollBar21
			// 
			this.vScrollBar21.LargeChange = 1;
			this.vScrollBar21.Location = new System.Drawing.Point(312, 8);
			this.vScrollBar21.Maximum = 48;
			this.vScrollBar21.Minimum = -48;
			this.vScrollBar21.Name = "vScrollBar21";
			this.vScrollBar21.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar21.TabIndex = 43;
			this.vScrollBar21.TabStop = true;
			this.vScrollBar21.ValueChanged += new System.EventHandler(this.vScrollBar21_Changed);
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label27.Location = new System.Drawing.Point(376, 184);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(24, 16);
			this.label27.TabIndex = 50;
			this.label27.Text = "4k";
			// 
			// vScrollBar24
			// 
			this.vScrollBar24.LargeChange = 1;
			this.vScrollBar24.Location = new System.Drawing.Point(360, 8);
			this.vScrollBar24.Maximum = 48;
			this.vScrollBar24.Minimum = -48;
			this.vScrollBar24.Name = "vScrollBar24";
			this.vScrollBar24.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar24.TabIndex = 49;
			this.vScrollBar24.TabStop = true;
			this.vScrollBar24.ValueChanged += new System.EventHandler(this.vScrollBar24_Changed);
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label30.Location = new System.Drawing.Point(424, 184);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(24, 16);
			this.label30.TabIndex = 56;
			this.label30.Text = "8k";
			// 
			// vScrollBar27
			// 
			this.vScrollBar27.LargeChange = 1;
			this.vScrollBar27.Location = new System.Drawing.Point(408, 8);
			this.vScrollBar27.Maximum = 48;
			this.vScrollBar27.Minimum = -48;
			this.vScrollBar27.Name = "vScrollBar27";
			this.vScrollBar27.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar27.TabIndex = 55;
			this.vScrollBar27.TabStop = true;
			this.vScrollBar27.ValueChanged += new System.EventHandler(this.vScrollBar27_Changed);
			// 
			// label33
			// 
			this.label33.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label33.Location = new System.Drawing.Point(472, 184);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(24, 16);
			this.label33.TabIndex = 62;
			this.label33.Text = "16k";
			// 
			// vScrollBar30
			// 
			this.vScrollBar30.LargeChange = 1;
			this.vScrollBar30.Location = new System.Drawing.Point(456, 8);
			this.vScrollBar30.Maximum = 48;
			this.vScrollBar30.Minimum = -48;
			this.vScrollBar30.Name = "vScrollBar30";
			this.vScrollBar30.Size = new System.Drawing.Size(48, 168);
			this.vScrollBar30.TabIndex = 61;
			this.vScrollBar30.TabStop = true;
			this.vScrollBar30.ValueChanged += new System.EventHandler(this.vScrollBar30_Changed);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxConstantQ);
			this.groupBox1.Controls.Add(this.radioButton6db);
			this.groupBox1.Controls.Add(this.radioButton12db);
			this.groupBox1.Controls.Add(this.radioButton24db);
			this.groupBox1.Location = new System.Drawing.Point(512, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(88, 120);
			this.groupBox1.TabIndex = 65;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Amplitude";
			// 
			// checkBoxConstantQ
			// 
			this.checkBoxConstantQ.Checked = true;
			this.checkBoxConstantQ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxConstantQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.checkBoxConstantQ.Location = new System.Drawing.Point(8, 88);
			this.checkBoxConstantQ.Name = "checkBoxConstantQ";
			this.checkBoxConstantQ.Size = new System.Drawing.Size(72, 24);
			this.checkBoxConstantQ.TabIndex = 4;
			this.checkBoxConstantQ.Text = "Constant-Q";
			this.checkBoxConstantQ.CheckedChanged += new System.EventHandler(this.checkBoxConstantQ_CheckedChanged);
			// 
			// radioButton6db
			// 
			this.radioButton6db.Checked = true;
			this.radioButton6db.Location = new System.Drawing.Point(8, 16);
			this.radioButton6db.Name = "radioButton6db";
			this.radioButton6db.Size = new System.Drawing.Size(72, 24);
			this.radioButton6db.TabIndex = 0;
			this.radioButton6db.TabStop = true;
			this.radioButton6db.Text = "+/-  6dB";
			this.radioButton6db.CheckedChanged += new System.EventHandler(this.radioButton6db_CheckedChanged);
			// 
			// radioButton12db
			// 
			this.radioButton12db.Location = new System.Drawing.Point(8, 40);
			this.radioButton12db.Name = "radioButton12db";
			this.radioButton12db.Size = new System.Drawing.Size(72, 24);
			this.radioButton12db.TabIndex = 1;
			this.radioButton12db.Text = "+/- 12dB";
			this.radioButton12db.CheckedChanged += new System.EventHandler(this.radioButton12db_CheckedChanged);
			// 
			// radioButton24db
			// 
			this.radioButton24db.Location = new System.Drawing.Point(8, 64);
			this.radioButton24db.Name = "radioButton24db";
			this.radioButton24db.Size = new System.Drawing.Size(72, 24);
			this.radioButton24db.TabIndex = 2;
			this.radioButton24db.Text = "+/- 24dB";
			this.radioButton24db.CheckedChanged += new System.EventHandler(this.radioButton24db_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxdB);
			this.groupBox2.Controls.Add(this.textBoxF);
			this.groupBox2.Controls.Add(this.labeldB);
			this.groupBox2.Controls.Add(this.labelF);
			this.groupBox2.Location = new System.Drawing.Point(512, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(88, 72);
			this.groupBox2.TabIndex = 67;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Current Filter";
			// 
			// textBoxdB
			// 
			this.textBoxdB.Location = new System.Drawing.Point(8, 40);
			this.textBoxdB.Name = "textBoxdB";
			this.textBoxdB.ReadOnly = true;
			this.textBoxdB.Size = new System.Drawing.Size(48, 20);
			this.textBoxdB.TabIndex = 3;
			this.textBoxdB.Text = "0";
			this.textBoxdB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxF
			// 
			this.textBoxF.Location = new System.Drawing.Point(8, 16);
			this.textBoxF.Name = "textBoxF";
			this.textBoxF.ReadOnly = true;
			this.textBoxF.Size = new System.Drawing.Size(48, 20);
			this.textBoxF.TabIndex = 2;
			this.textBoxF.Text = "20";
			this.textBoxF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labeldB
			// 
			this.labeldB.Location = new System.Drawing.Point(56, 43);
			this.labeldB.Name = "labeldB";
			this.labeldB.Size = new System.Drawing.Size(24, 16);
			this.labeldB.TabIndex = 1;
			this.labeldB.Text = "dB";
			// 
			// labelF
			// 
			this.labelF.Location = new System.Drawing.Point(56, 19);
			this.labelF.Name = "labelF";
			this.labelF.Size = new System.Drawing.Size(24, 16);
			this.labelF.TabIndex = 0;
			this.labelF.Text = "Hz";
			// 
			// Graphic23oct
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(602, 208);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.vScrollBar30);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.vScrollBar27);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.vScrollBar24);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.vScrollBar21);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.vScrollBar18);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.vScrollBar15);
			this.Controls.Add(this.vScrollBar12);
			this.Controls.Add(this.vScrollBar9);
			this.Controls.Add(this.vScrollBar6);
			this.Controls.Add(this.vScrollBar3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelMindb);
			this.Controls.Add(this.labelMaxdb);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(192, 48);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Graphic23oct";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "10 band 2/3 Octave Graphic Equalizer";
			this.Load += new System.EventHandler(this.Graphic23oct_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fresh Filter objects replace whatever occupied these ten slots, so settings from earlier
		/// filters there are lost. Gain 6 matches the +/- 6dB button, which starts checked.
		/// </summary>
		private void Graphic23oct_Load(object sender, System.EventArgs e)
		{
            for (int c=0; c<10; c++)
			{
				ResponseWindow.Filters[startfilter+c] = new Filter();
				ResponseWindow.Filters[startfilter+c].Frequency = ISOFreq[2 + (c*3)];
				ResponseWindow.Filters[startfilter+c].Mode = Filter.FilterMode.Graphic23;
				ResponseWindow.Filters[startfilter+c].Gain = 6.0;
			}
		}

		/// <summary>
		/// Gain is the full-scale dB of a band, and Level scales it. Changing the range keeps each
		/// bar's Level, so the same bar position now means a different dB.
		/// </summary>
		private void radioButton6db_CheckedChanged(object sender, System.EventArgs e)
		{

            for (int c=0; c<10; c++)
			{
				ResponseWindow.Filters[startfilter+c].Gain = 6.0;
			}


			ResponseWindow.RecomputeFilters();

			this.labelMaxdb.Text = "+6 dB";
			this.labelMindb.Text = "-6 dB";
			textBoxF.Text = ISOFreq[2 + (currentfilter*3)].ToString();
			// The shown dB is Level times Gain. For example, Level 0.5 with Gain 6 shows 3.
			textBoxdB.Text = (ResponseWindow.Filters[startfilter+currentfilter].Level*ResponseWindow.Filters[startfilter+currentfilter].Gain).ToString();
			ResponseWindow.RecomputeFilters();

		}

		/// <summary>
		/// Same as the 6 dB case but with Gain 12, so Level 0.5 now shows 6 dB.
		/// </summary>
		private void radioButton12db_CheckedChanged(object sender, System.EventArgs e)
		{
            for (int c=0; c<10; c++)
			{
				ResponseWindow.Filters[startfilter+c].Gain = 12.0;
			}

			this.labelMaxdb.Text = "+12 dB";
			this.labelMindb.Text = "-12 dB";

			textBoxF.Text = ISOFreq[2 + (currentfilter*3)].ToString();
			textBoxdB.Text = (ResponseWindow.Filters[startfilter+currentfilter].Level*ResponseWindow.Filters[startfilter+currentfilter].Gain).ToString();
			ResponseWindow.RecomputeFilters();

		}

		private void radioButton24db_CheckedChanged(object sender, System.EventArgs e)
		{
            for (int c=0; c<10; c++)
			{
				ResponseWindow.Filters[startfilter+c].Gain = 24.0;
			}
			this.labelMaxdb.Text = "+24 dB";
			this.labelMindb.Text = "-24 dB";


			textBoxF.Text = ISOFreq[2 + (currentfilter*3)].ToString();

			// Rounded to one decimal place, like UpdateFilter. For example, Level 0.3125 times 24
			// gives 7.5.
			textBoxdB.Text = Math.Round(ResponseWindow.Filters[startfilter+currentfilter].Level*ResponseWindow.Filters[startfilter+currentfilter].Gain,1).ToString();

			ResponseWindow.RecomputeFilters();

		}

		/// <summary>
		/// val is the bar position in -48..48. Because LargeChange is 1, the bar can reach the full
		/// range. The sign is flipped because a vertical bar's value grows downward, so the top
		/// (-48) gives Level 1 and the bottom gives -1. For example, val -24 gives Level 0.5, which
		/// shows 3 with Gain 6.
		/// </summary>
		private void UpdateFilter(int filter, int val)
        {
			//Read scrollbar
            ResponseWindow.Filters[startfilter+filter].Level = (-(double)val / 48);

            textBoxF.Text = ISOFreq[2 + (filter*3)].ToString();
            textBoxdB.Text = Math.Round(ResponseWindow.Filters[startfilter+filter].Level*ResponseWindow.Filters[startfilter+filter].Gain,1).ToString();

			// Recorded so a later range change redisplays this band rather than band 0.
			currentfilter = filter;
			ResponseWindow.RecomputeFilters();
		}


        /// <summary>
        /// The number in each bar's name is not its band: vScrollBar3 is band 0, vScrollBar6 is
        /// band 1, and so on up to vScrollBar30, which is band 9.
        /// </summary>
        private void vScrollBar3_Changed(object sender, System.EventArgs e)
        {
            //Read scrollbar
            UpdateFilter(0, vScrollBar3.Value);
        }

       private void vScrollBar6_Changed(object sender, System.EventArgs e)
        {
            //Read scrollbar
			UpdateFilter(1, vScrollBar6.Value);
        }

        private void vScrollBar9_Changed(object sender, System.EventArgs e)
        {
            //Read scrollbar
			UpdateFilter(2, vScrollBar9.Value);
        }

        private void vScrollBar12_Changed(object sender, System.EventArgs e)
        {
            //Read scrollbar
			UpdateFilter(3, vScrollBar12.Value);
        }

        private void vScrollBar15_Changed(object sender, System.EventArgs e)
        {
            //Read scrollbar
			UpdateFilter(4, vScrollBar15.Value);
        }

        private void vScrollBar18_Changed(object sender, System.EventArgs e)
        {
            //Read scrollbar
			UpdateFilter(5, vScrollBar18.Value);
        }

        private void vScrollBar21_Changed(object sender, System.EventArgs e)
        {
			//Read scrollbar
			UpdateFilter(6, vScrollBar21.Value);
		}

        private void vScrollBar24_Changed(object sender, System.EventArgs e)
        {
			//Read scrollbar
			UpdateFilter(7, vScrollBar24.Value);
		}

        private void vScrollBar27_Changed(object sender, System.EventArgs e)
        {
			//Read scrollbar
			UpdateFilter(8, vScrollBar27.Value);
		}

        private void vScrollBar30_Changed(object sender, System.EventArgs e)
        {
			//Read scrollbar
			UpdateFilter(9, vScrollBar30.Value);
		}

		/// <summary>
		/// The box's current state is pushed to all ten filters at once, and one recompute follows.
		/// </summary>
		private void checkBoxConstantQ_CheckedChanged(object sender, System.EventArgs e)
		{
            for (int c=0; c<10; c++)
			{
				ResponseWindow.Filters[startfilter+c].ConstantQ = checkBoxConstantQ.Checked;
			}
			ResponseWindow.RecomputeFilters();
		}	


    }
}
