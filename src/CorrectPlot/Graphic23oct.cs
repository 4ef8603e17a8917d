/*
 * Presents ten vertical sliders as a graphic equalizer whose bands are FilterGraphic23 filters,
 * held in a static array shared with a Response window. The constructor builds the bands. Each
 * slider move or focus goes through UpdateFilter, which stores the negated slider value as the
 * band's Gain, shows the band's frequency and Gain/Attenuation in dB, and asks the Response window
 * to recompute. The radio buttons set one Attenuation on all bands, rescaling the same slider
 * range to ±6, ±12 or ±24 dB. SetCurrentFilter works the other way, pushing a stored gain back
 * onto its slider.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Filtering;
using CorrectPlotSettings;
namespace CorrectPlot
{
	/// <summary>
	/// Description résumée de Graphic23oct.
	/// </summary>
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
		/// <summary>
		/// Zero-based index of the band shown in the Current Filter box and read by the amplitude
		/// handlers; SetCurrentFilter converts to it from a one-based number.
		/// </summary>
		public int currentfilter;
		public Response ResponseWindow;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Graphic23oct(Response Window)
		{
			InitializeComponent();
			ResponseWindow = Window;
			// Filters is static, so building another instance replaces the array that every
			// instance and the Response window refer to.
			Filters = new Filter[10];
			for(int i = 0; i < 10 ; ++i)
			{
				FilterGraphic23 NewFilter = FilterFactory.createFilter(FilterMode.Graphic23) as FilterGraphic23;
				// Bands get enum values 2, 5, 8 … 29, one every third step: index 0 gives 2 and
				// index 9 gives 29.
				NewFilter.ISOFrequency.ISOFrequencyValue = (ISOFrequencyEnum)(2+i*3);
				// 8 matches the initially checked ±6 dB button: a full slider deflection of 48
				// gives 48/8 = 6 dB.
				NewFilter.Attenuation.intValue = 8;
				Filters[i] = NewFilter;
			}
			
			ResponseWindow.Filters = Filters;

		}
		public static Filter [] Filters;



		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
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
			this.vScrollBar3.Enter += new System.EventHandler(this.vScrollBar3_Enter);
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
			this.vScrollBar6.Enter += new System.EventHandler(this.vScrollBar6_Enter);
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
			this.vScrollBar9.Enter += new System.EventHandler(this.vScrollBar9_Enter);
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
			this.vScrollBar12.Enter += new System.EventHandler(this.vScrollBar12_Enter);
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
			this.vScrollBar15.Enter += new System.EventHandler(this.vScrollBar15_Enter);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(40, 184);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 16);
			this.label6.TabIndex = 21;
			this.label6.Text = "31.5";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(88, 184);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 16);
			this.label9.TabIndex = 24;
			this.label9.Text = "63";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(136, 184);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(24, 16);
			this.label12.TabIndex = 27;
			this.label12.Text = "125";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(184, 184);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 16);
			this.label15.TabIndex = 30;
			this.label15.Text = "250";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(232, 184);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 16);
			this.label18.TabIndex = 33;
			this.label18.Text = "500";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.vScrollBar18.Enter += new System.EventHandler(this.vScrollBar18_Enter);
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.vScrollBar21.Enter += new System.EventHandler(this.vScrollBar21_Enter);
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.vScrollBar24.Enter += new System.EventHandler(this.vScrollBar24_Enter);
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.vScrollBar27.Enter += new System.EventHandler(this.vScrollBar27_Enter);
			// 
			// label33
			// 
			this.label33.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.vScrollBar30.Enter += new System.EventHandler(this.vScrollBar30_Enter);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.radioButton6db,
																					this.radioButton12db,
																					this.radioButton24db});
			this.groupBox1.Location = new System.Drawing.Point(512, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(88, 120);
			this.groupBox1.TabIndex = 65;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Amplitude";
			// 
			// radioButton6db
			// 
			this.radioButton6db.Checked = true;
			this.radioButton6db.Location = new System.Drawing.Point(8, 24);
			this.radioButton6db.Name = "radioButton6db";
			this.radioButton6db.Size = new System.Drawing.Size(72, 24);
			this.radioButton6db.TabIndex = 0;
			this.radioButton6db.TabStop = true;
			this.radioButton6db.Text = "+/-  6dB";
			this.radioButton6db.CheckedChanged += new System.EventHandler(this.radioButton6db_CheckedChanged);
			// 
			// radioButton12db
			// 
			this.radioButton12db.Location = new System.Drawing.Point(8, 56);
			this.radioButton12db.Name = "radioButton12db";
			this.radioButton12db.Size = new System.Drawing.Size(72, 24);
			this.radioButton12db.TabIndex = 1;
			this.radioButton12db.Text = "+/- 12dB";
			this.radioButton12db.CheckedChanged += new System.EventHandler(this.radioButton12db_CheckedChanged);
			// 
			// radioButton24db
			// 
			this.radioButton24db.Location = new System.Drawing.Point(8, 88);
			this.radioButton24db.Name = "radioButton24db";
			this.radioButton24db.Size = new System.Drawing.Size(72, 24);
			this.radioButton24db.TabIndex = 2;
			this.radioButton24db.Text = "+/- 24dB";
			this.radioButton24db.CheckedChanged += new System.EventHandler(this.radioButton24db_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textBoxdB,
																					this.textBoxF,
																					this.labeldB,
																					this.labelF});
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
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.label33,
																		  this.vScrollBar30,
																		  this.label30,
																		  this.vScrollBar27,
																		  this.label27,
																		  this.vScrollBar24,
																		  this.label24,
																		  this.vScrollBar21,
																		  this.label21,
																		  this.vScrollBar18,
																		  this.label18,
																		  this.label15,
																		  this.label12,
																		  this.label9,
																		  this.label6,
																		  this.vScrollBar15,
																		  this.vScrollBar12,
																		  this.vScrollBar9,
																		  this.vScrollBar6,
																		  this.vScrollBar3,
																		  this.label4,
																		  this.labelMindb,
																		  this.labelMaxdb});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(344, 72);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Graphic23oct";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "10 band 2/3 Octave Graphic Equalizer";
			this.ClientSize = new System.Drawing.Size(602, 208);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Reassigning on every show keeps the Response window computing from this form's bands
			// even if its Filters was changed while this form was hidden.
			if (this.Visible)
			{
				ResponseWindow.Filters = Filters;
				ResponseWindow.RecomputeFilters();
			}
		}
		public void SetCurrentFilter(int i)
		{
			currentfilter = i - 1;
			// Setting the slider raises ValueChanged only if the value differs; that handler then
			// writes the same gain back, refreshes the display and recomputes.
			FilterGraphic23 FilterDisplayed = ResponseWindow.Filters[currentfilter] as FilterGraphic23;
			UpdateFilterLevel(currentfilter,FilterDisplayed.Gain.intValue);
		}

		private void radioButton6db_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only Attenuation changes. Each band keeps its Gain, so the sliders stay where they
			// are and only their dB meaning scales. For example, Gain 24 reads 3 dB here, 6 dB at
			// ±12 and 12 dB at ±24.
			for(int i = 0; i < 10 ; ++i)
			{
				((FilterGraphic23)ResponseWindow.Filters[i] ).Attenuation.intValue = 8;
			}
			ResponseWindow.RecomputeFilters();
			labelMaxdb.Text = "+6 dB";
			labelMindb.Text = "-6 dB";
			// Gain 13 shows 1.625 dB and Gain -13 shows -1.625 dB.
			textBoxdB.Text = (((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Gain.intValue/(double)((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Attenuation.intValue).ToString();
			ResponseWindow.RecomputeFilters();
		}

		private void radioButton12db_CheckedChanged(object sender, System.EventArgs e)
		{
			// Attenuation 4 makes full deflection 48/4 = 12 dB.
			for(int i = 0; i < 10 ; ++i)
			{
				((FilterGraphic23)ResponseWindow.Filters[i] ).Attenuation.intValue = 4;
			}
			labelMaxdb.Text = "+12 dB";
			labelMindb.Text = "-12 dB";
			textBoxdB.Text = (((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Gain.intValue/(double)((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Attenuation.intValue).ToString();
			ResponseWindow.RecomputeFilters();

		}

		private void radioButton24db_CheckedChanged(object sender, System.EventArgs e)
		{
			// Attenuation 2 makes full deflection 48/2 = 24 dB.
			for(int i = 0; i < 10 ; ++i)
			{
				((FilterGraphic23)ResponseWindow.Filters[i] ).Attenuation.intValue = 2;
			}
			labelMaxdb.Text = "+24 dB";
			labelMindb.Text = "-24 dB";
			textBoxdB.Text = (((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Gain.intValue/(double)((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Attenuation.intValue).ToString();
			ResponseWindow.RecomputeFilters();
		}
		/// <summary>
		/// Shared by every slider's ValueChanged and Enter handler, so focusing a slider alone
		/// makes it the current band and triggers a recompute.
		/// </summary>
		private void UpdateFilter(int filter, int val)
		{
			// The gain is the negated slider value because a vertical scroll bar's Value grows
			// downward. With LargeChange 1 the reachable range is the full -48..48, so the top
			// position -48 stores Gain 48.
			currentfilter = filter;
			((FilterGraphic23)ResponseWindow.Filters[currentfilter]).Gain.intValue = -val;
			textBoxF.Text  = ((FilterGraphic23)ResponseWindow.Filters[currentfilter]).ISOFrequency.ISOFrequencyDisplay;
			// Dividing by a double keeps the fraction, so Gain -20 at Attenuation 8 shows -2.5.
			textBoxdB.Text = (((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Gain.intValue/(double)((FilterGraphic23)ResponseWindow.Filters[currentfilter] ).Attenuation.intValue).ToString();
			ResponseWindow.RecomputeFilters();
		}
		private void UpdateFilterLevel(int filter, int Gain)
		{
			currentfilter = filter;
			int val = -Gain;
			// The array order matches band indices 0 to 9, the same indices the Changed handlers
			// pass to UpdateFilter.
			VScrollBar [] Bar = {	vScrollBar3,
								vScrollBar6,
								vScrollBar9,
								vScrollBar12,
								vScrollBar15,
								vScrollBar18,
								vScrollBar21,
								vScrollBar24,
								vScrollBar27,
								vScrollBar30 };
			// A gain outside -48..48 makes this assignment throw ArgumentOutOfRangeException.
			Bar[filter].Value = val;
		}
		
		/// <summary>
		/// The Changed handlers differ only in the band index they pass.
		/// </summary>
		private void vScrollBar3_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(0,vScrollBar3.Value);
		}

		private void vScrollBar6_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(1,vScrollBar6.Value);
		}
		
		private void vScrollBar9_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(2,vScrollBar9.Value);
		}

		private void vScrollBar12_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(3,vScrollBar12.Value);
		}

		private void vScrollBar15_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(4,vScrollBar15.Value);
		}

		private void vScrollBar18_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(5,vScrollBar18.Value);
		}

		private void vScrollBar21_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(6,vScrollBar21.Value);
		}

		private void vScrollBar24_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(7,vScrollBar24.Value);
		}

		private void vScrollBar27_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(8,vScrollBar27.Value);
		}

		private void vScrollBar30_Changed(object sender, System.EventArgs e)
		{
			UpdateFilter(9,vScrollBar30.Value);
		}

		/// <summary>
		/// Entering a slider by click or Tab selects its band for the Current Filter display
		/// without moving it; UpdateFilter rewrites the unchanged gain.
		/// </summary>
		private void vScrollBar3_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(0,vScrollBar3.Value);
		}
		private void vScrollBar6_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(1,vScrollBar6.Value);
		}
		private void vScrollBar9_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(2,vScrollBar9.Value);
		}
		private void vScrollBar12_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(3,vScrollBar12.Value);
		}
		private void vScrollBar15_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(4,vScrollBar15.Value);
		}
		private void vScrollBar18_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(5,vScrollBar18.Value);
		}
		private void vScrollBar21_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(6,vScrollBar21.Value);
		}
		private void vScrollBar24_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(7,vScrollBar24.Value);
		}
		private void vScrollBar27_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(8,vScrollBar27.Value);
		}
		private void vScrollBar30_Enter(object sender, System.EventArgs e)
		{
			UpdateFilter(9,vScrollBar30.Value);
		}
	}
}
