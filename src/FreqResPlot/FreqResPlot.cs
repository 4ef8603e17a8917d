using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FreqResPlot
{
	/// <summary>
	/// Main class.
	/// </summary>
	public class FreqResPlot : System.Windows.Forms.Form
	{
		/// <summary>
		/// Launch me :o)
		/// </summary>
		[STAThread] static void Main()
		{
			Application.Run(new FreqResPlot());
		}

		/// <summary>
		/// Response curve window.
		/// </summary>
		public Response ResponseWindow = new Response();
		/// <summary>
		/// Equalizers windows collection.
		/// </summary>
		public Form[] EqualizerWindow = new Form[7];
		/// <summary>
		/// Previous selected equalizer window.
		/// </summary>
		public int PreviousEqualizerWindow = 0;
		/// <summary>
		/// File where the reference curve was loaded.
		/// </summary>
		public string ReferenceFilePath = "";

		/// <summary>
		/// Constructor : Create all form elements.
		/// </summary>
		public FreqResPlot()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are only released on an explicit Dispose and never from the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms elements

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.OpenFileDialog openFileDialogCurve;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxShowCorrectedCurve;
		private System.Windows.Forms.CheckBox checkBoxShowEqualizer;
		private System.Windows.Forms.CheckBox checkBoxShowOriginal;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.HScrollBar hScrollBarOffsetOriginal;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.HScrollBar hScrollBarOffsetEqualizer;
		private System.Windows.Forms.HScrollBar hScrollBarOffsetCorrected;

		private System.Windows.Forms.ComboBox comboBoxEqualizer;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemLoadCurve;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItemResetCurrent;
		private System.Windows.Forms.MenuItem menuItemResetAll;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItemLoadReference;
		private System.Windows.Forms.OpenFileDialog openFileDialogReference;
		private System.Windows.Forms.HScrollBar hScrollBarOffsetReference;
		private System.Windows.Forms.CheckBox checkBoxShowReferenceCurve;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemResetOffset;

		/// <summary>
		/// Initialize form elements.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FreqResPlot));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBoxEqualizer = new System.Windows.Forms.ComboBox();
			this.openFileDialogCurve = new System.Windows.Forms.OpenFileDialog();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.hScrollBarOffsetReference = new System.Windows.Forms.HScrollBar();
			this.checkBoxShowReferenceCurve = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.hScrollBarOffsetCorrected = new System.Windows.Forms.HScrollBar();
			this.label7 = new System.Windows.Forms.Label();
			this.hScrollBarOffsetEqualizer = new System.Windows.Forms.HScrollBar();
			this.label6 = new System.Windows.Forms.Label();
			this.hScrollBarOffsetOriginal = new System.Windows.Forms.HScrollBar();
			this.checkBoxShowCorrectedCurve = new System.Windows.Forms.CheckBox();
			this.checkBoxShowEqualizer = new System.Windows.Forms.CheckBox();
			this.checkBoxShowOriginal = new System.Windows.Forms.CheckBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemLoadCurve = new System.Windows.Forms.MenuItem();
			this.menuItemLoadReference = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemResetCurrent = new System.Windows.Forms.MenuItem();
			this.menuItemResetAll = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.openFileDialogReference = new System.Windows.Forms.OpenFileDialog();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemResetOffset = new System.Windows.Forms.MenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBoxEqualizer);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(184, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Equalizer";
			// 
			// comboBoxEqualizer
			// 
			this.comboBoxEqualizer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEqualizer.Items.AddRange(new object[] {
																	"Behringer DSP1124",
																	"Behringer DSP8024",
																	"Graphic 31 Band 1/3 Octave",
																	"Graphic 10 Band 2/3 Octave",
																	"Butterworth Low/High",
																	"Quadratic Low/High",
																	"Shelving Filter (Bass/Treeble)"});
			this.comboBoxEqualizer.Location = new System.Drawing.Point(8, 16);
			this.comboBoxEqualizer.Name = "comboBoxEqualizer";
			this.comboBoxEqualizer.Size = new System.Drawing.Size(168, 21);
			this.comboBoxEqualizer.TabIndex = 3;
			this.comboBoxEqualizer.SelectedIndexChanged += new System.EventHandler(this.comboBoxEqualizer_SelectedIndexChanged);
			// 
			// openFileDialogCurve
			// 
			this.openFileDialogCurve.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogCurve_FileOk);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.hScrollBarOffsetReference);
			this.groupBox3.Controls.Add(this.checkBoxShowReferenceCurve);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.hScrollBarOffsetCorrected);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.hScrollBarOffsetEqualizer);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.hScrollBarOffsetOriginal);
			this.groupBox3.Controls.Add(this.checkBoxShowCorrectedCurve);
			this.groupBox3.Controls.Add(this.checkBoxShowEqualizer);
			this.groupBox3.Controls.Add(this.checkBoxShowOriginal);
			this.groupBox3.Location = new System.Drawing.Point(0, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(184, 184);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Display options";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 11;
			this.label1.Text = "Offset:";
			// 
			// hScrollBarOffsetReference
			// 
			this.hScrollBarOffsetReference.Enabled = false;
			this.hScrollBarOffsetReference.LargeChange = 1;
			this.hScrollBarOffsetReference.Location = new System.Drawing.Point(64, 160);
			this.hScrollBarOffsetReference.Maximum = 24;
			this.hScrollBarOffsetReference.Minimum = -54;
			this.hScrollBarOffsetReference.Name = "hScrollBarOffsetReference";
			this.hScrollBarOffsetReference.Size = new System.Drawing.Size(104, 16);
			this.hScrollBarOffsetReference.TabIndex = 10;
			this.hScrollBarOffsetReference.ValueChanged += new System.EventHandler(this.hScrollBarOffsetReference_Changed);
			// 
			// checkBoxShowReferenceCurve
			// 
			this.checkBoxShowReferenceCurve.Checked = true;
			this.checkBoxShowReferenceCurve.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowReferenceCurve.Enabled = false;
			this.checkBoxShowReferenceCurve.ForeColor = System.Drawing.Color.DarkViolet;
			this.checkBoxShowReferenceCurve.Location = new System.Drawing.Point(24, 144);
			this.checkBoxShowReferenceCurve.Name = "checkBoxShowReferenceCurve";
			this.checkBoxShowReferenceCurve.Size = new System.Drawing.Size(152, 16);
			this.checkBoxShowReferenceCurve.TabIndex = 9;
			this.checkBoxShowReferenceCurve.Text = "Show Reference curve";
			this.checkBoxShowReferenceCurve.CheckedChanged += new System.EventHandler(this.checkBoxShowReferenceCurve_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(40, 16);
			this.label8.TabIndex = 8;
			this.label8.Text = "Offset:";
			// 
			// hScrollBarOffsetCorrected
			// 
			this.hScrollBarOffsetCorrected.Enabled = false;
			this.hScrollBarOffsetCorrected.LargeChange = 1;
			this.hScrollBarOffsetCorrected.Location = new System.Drawing.Point(64, 120);
			this.hScrollBarOffsetCorrected.Maximum = 24;
			this.hScrollBarOffsetCorrected.Minimum = -54;
			this.hScrollBarOffsetCorrected.Name = "hScrollBarOffsetCorrected";
			this.hScrollBarOffsetCorrected.Size = new System.Drawing.Size(104, 16);
			this.hScrollBarOffsetCorrected.TabIndex = 7;
			this.hScrollBarOffsetCorrected.ValueChanged += new System.EventHandler(this.hScrollBarOffsetCorrected_Changed);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(24, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 16);
			this.label7.TabIndex = 6;
			this.label7.Text = "Offset:";
			// 
			// hScrollBarOffsetEqualizer
			// 
			this.hScrollBarOffsetEqualizer.LargeChange = 1;
			this.hScrollBarOffsetEqualizer.Location = new System.Drawing.Point(64, 80);
			this.hScrollBarOffsetEqualizer.Maximum = 24;
			this.hScrollBarOffsetEqualizer.Minimum = -54;
			this.hScrollBarOffsetEqualizer.Name = "hScrollBarOffsetEqualizer";
			this.hScrollBarOffsetEqualizer.Size = new System.Drawing.Size(104, 16);
			this.hScrollBarOffsetEqualizer.TabIndex = 5;
			this.hScrollBarOffsetEqualizer.ValueChanged += new System.EventHandler(this.hScrollBarOffsetEqualizer_Changed);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(24, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 16);
			this.label6.TabIndex = 4;
			this.label6.Text = "Offset:";
			// 
			// hScrollBarOffsetOriginal
			// 
			this.hScrollBarOffsetOriginal.Enabled = false;
			this.hScrollBarOffsetOriginal.LargeChange = 1;
			this.hScrollBarOffsetOriginal.Location = new System.Drawing.Point(64, 40);
			this.hScrollBarOffsetOriginal.Maximum = 24;
			this.hScrollBarOffsetOriginal.Minimum = -54;
			this.hScrollBarOffsetOriginal.Name = "hScrollBarOffsetOriginal";
			this.hScrollBarOffsetOriginal.Size = new System.Drawing.Size(104, 16);
			this.hScrollBarOffsetOriginal.TabIndex = 3;
			this.hScrollBarOffsetOriginal.ValueChanged += new System.EventHandler(this.hScrollBarOffsetOriginal_Changed);
			// 
			// checkBoxShowCorrectedCurve
			// 
			this.checkBoxShowCorrectedCurve.Checked = true;
			this.checkBoxShowCorrectedCurve.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowCorrectedCurve.Enabled = false;
			this.checkBoxShowCorrectedCurve.ForeColor = System.Drawing.Color.Red;
			this.checkBoxShowCorrectedCurve.Location = new System.Drawing.Point(24, 104);
			this.checkBoxShowCorrectedCurve.Name = "checkBoxShowCorrectedCurve";
			this.checkBoxShowCorrectedCurve.Size = new System.Drawing.Size(144, 16);
			this.checkBoxShowCorrectedCurve.TabIndex = 2;
			this.checkBoxShowCorrectedCurve.Text = "Show Corrected curve";
			this.checkBoxShowCorrectedCurve.CheckedChanged += new System.EventHandler(this.checkBoxShowCorrectedCurve_CheckedChanged);
			// 
			// checkBoxShowEqualizer
			// 
			this.checkBoxShowEqualizer.Checked = true;
			this.checkBoxShowEqualizer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowEqualizer.ForeColor = System.Drawing.Color.Blue;
			this.checkBoxShowEqualizer.Location = new System.Drawing.Point(24, 64);
			this.checkBoxShowEqualizer.Name = "checkBoxShowEqualizer";
			this.checkBoxShowEqualizer.Size = new System.Drawing.Size(144, 16);
			this.checkBoxShowEqualizer.TabIndex = 1;
			this.checkBoxShowEqualizer.Text = "Show Equalizer curve";
			this.checkBoxShowEqualizer.CheckedChanged += new System.EventHandler(this.checkBoxShowEqualizer_CheckedChanged);
			// 
			// checkBoxShowOriginal
			// 
			this.checkBoxShowOriginal.Checked = true;
			this.checkBoxShowOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowOriginal.Enabled = false;
			this.checkBoxShowOriginal.ForeColor = System.Drawing.Color.Black;
			this.checkBoxShowOriginal.Location = new System.Drawing.Point(24, 24);
			this.checkBoxShowOriginal.Name = "checkBoxShowOriginal";
			this.checkBoxShowOriginal.Size = new System.Drawing.Size(144, 16);
			this.checkBoxShowOriginal.TabIndex = 0;
			this.checkBoxShowOriginal.Text = "Show Measure curve";
			this.checkBoxShowOriginal.CheckedChanged += new System.EventHandler(this.checkBoxShowOriginal_CheckedChanged);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem5,
																					  this.menuItem3});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemLoadCurve,
																					  this.menuItemLoadReference,
																					  this.menuItem2,
																					  this.menuItemExit});
			this.menuItem1.Text = "File";
			// 
			// menuItemLoadCurve
			// 
			this.menuItemLoadCurve.Index = 0;
			this.menuItemLoadCurve.Text = "Load Measure Curve";
			this.menuItemLoadCurve.Click += new System.EventHandler(this.menuItemLoadCurve_Click);
			// 
			// menuItemLoadReference
			// 
			this.menuItemLoadReference.Index = 1;
			this.menuItemLoadReference.Text = "Load Reference Curve";
			this.menuItemLoadReference.Click += new System.EventHandler(this.menuItemLoadReference_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 3;
			this.menuItemExit.Text = "Exit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemResetCurrent,
																					   this.menuItemResetAll,
																					   this.menuItem4,
																					   this.menuItemResetOffset});
			this.menuItem5.Text = "Equalizer";
			// 
			// menuItemResetCurrent
			// 
			this.menuItemResetCurrent.Index = 0;
			this.menuItemResetCurrent.Text = "Reset Current";
			this.menuItemResetCurrent.Click += new System.EventHandler(this.menuItemResetCurrent_Click);
			// 
			// menuItemResetAll
			// 
			this.menuItemResetAll.Index = 1;
			this.menuItemResetAll.Text = "Reset All";
			this.menuItemResetAll.Click += new System.EventHandler(this.menuItemResetAll_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemAbout});
			this.menuItem3.Text = "Help";
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 0;
			this.menuItemAbout.Text = "About";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// openFileDialogReference
			// 
			this.openFileDialogReference.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogReference_FileOk);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "-";
			// 
			// menuItemResetOffset
			// 
			this.menuItemResetOffset.Index = 3;
			this.menuItemResetOffset.Text = "Reset All Visual Offsets";
			this.menuItemResetOffset.Click += new System.EventHandler(this.menuItemResetOffset_Click);
			// 
			// FreqResPlot
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(186, 235);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "FreqResPlot";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CorrectPlot 1.03";
			this.Load += new System.EventHandler(this.FreqResPlot_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initialisation function, called at program start once the Form is loaded..
		/// </summary>
		private void FreqResPlot_Load(object sender, System.EventArgs e)
		{
			// Some initialisations ...
			ResponseWindow.Filters = new Filter[62];

			// Create all the equalizer windows
			for (int i=0; i<7; i++)
			{ 
				// This must run after Filters is allocated above, because every window is handed
				// ResponseWindow and its rank into that array.
				Init_EqWindow(ResponseWindow, i);
			}

			// Show the response curve window
			ResponseWindow.Show();
			
			// Select the first equalizer window
			comboBoxEqualizer.SelectedIndex = 0;
		}

		/// <summary>
		/// Initialize an equalizer window.
		/// </summary>
		/// <param name="ResponseWindow">Response curve window object reference</param>
		/// <param name="index">Equalizer index</param>
		private void Init_EqWindow(Response ResponseWindow, int index)
		{
			// Create the equalizer window and initialize it, setting the parameters as the ResponseWindow
			// reference, and the filters rank.
			switch (index)
			{
				case 0:
					// Each equalizer gets a start rank in the shared 62-slot Filters array. Ranks
					// must stay ascending and below 62. The gaps between them give the slots each
					// one can use: 12, 3, 31, 10, 2, 2 and 2, which add up to 62.
					EqualizerWindow[0] = new DSP1124(ResponseWindow, 0); break;
				case 1:
					EqualizerWindow[1] = new DSP8024(ResponseWindow, 12); break;
				case 2:
					EqualizerWindow[2] = new Graphic13oct(ResponseWindow, 15); break;
				case 3:
					EqualizerWindow[3] = new Graphic23oct(ResponseWindow, 46); break;
				case 4:
					EqualizerWindow[4] = new Butterworth(ResponseWindow, 56); break;
				case 5:
					EqualizerWindow[5] = new Quadratic(ResponseWindow, 58); break;
				case 6:
					EqualizerWindow[6] = new Shelving(ResponseWindow, 60); break;
				default:
					return;
			}
		}

		/// <summary>
		/// Callback when mouse left click on the "Load" button.
		/// </summary>
		private void buttonLoad_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Callback when user selects a file in the file loading dialog box.
		/// </summary>
		private void openFileDialogCurve_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Get the file name
			string filename = openFileDialogCurve.FileName;
			// Clear status bar field
			ResponseWindow.statusPanel3.Text="";
			// Erase corrected curve and original curve
			ResponseWindow.Curves.SetCurrentCurve (CURVE.CORRECTED);
			ResponseWindow.Curves.EraseCurrentCurve();
			// Original is erased last on purpose, so it stays the current curve. AddMeasure below
			// then fills it, and EraseCurrentCurve in the catch clears it.
			ResponseWindow.Curves.SetCurrentCurve (CURVE.ORIGINAL);
			ResponseWindow.Curves.EraseCurrentCurve();

			// Open the file
			try
			{
				string line;
				double freq, freq_min = 0.0;

				// For each line, separate the freq from the gain, and insert it in the curve data
				using (System.IO.StreamReader fichier = new System.IO.StreamReader( filename ))
				while((line = fichier.ReadLine()) != null)
				{
					// Split the line using ',' as separator
					string[] data = line.Split(new char[] {','});
					// A blank line or a third field also fails here, and the whole file is
					// rejected through the catch.
					if (data.Length != 2)
						throw new Exception("Invalid file format, need one couple 'F,DB' per line, but found: '"+line+"'");

					// Extract the frequency, and check bounds
					freq = double.Parse (data[0].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator));
					double gain = double.Parse (data[1].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator));
					// Points outside 20 to 20000 Hz are skipped without any message. Both ends are
					// kept, so 20 and 20000 themselves load.
					if (!(freq < 20.0) && !(freq > 20000.0))
					{
						// freq_min starts at 0, so the first kept point always passes. Equal
						// frequencies are accepted, since only a strictly lower one stops the
						// load.
						if (freq < freq_min)	// Check if frequencies are continously increasing
						{
							System.Windows.Forms.MessageBox.Show (
								"Frequency not ordered in file: "+line+"\r\nLoading stopped.",
								"Error loading curve",
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error
							);
							// Points read before this line stay in the curve. The code after the
							// loop still runs, so the partial curve is shown and its controls are
							// enabled.
							break;	// Stop loading here
						}
						freq_min = freq;
						ResponseWindow.Curves.AddMeasure (
							double.Parse (data[0].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator)),	// Freq
							double.Parse (data[1].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator))		// gain
						);
					}
				}
				// The panel was cleared before loading, so it only holds a name after a load that
				// did not throw. The Load menu reuses it as the default file name.
				ResponseWindow.statusPanel3.Text=filename;
				// The corrected curve depends on the measure, so the filters are recomputed rather
				// than just redrawn.
				ResponseWindow.RecomputeFilters();

				// Enable all controls
				checkBoxShowOriginal.Enabled=true;
				// These controls start disabled and are only enabled once a measure curve exists.
				// The equalizer controls are never disabled, because that curve exists without any
				// file.
				checkBoxShowCorrectedCurve.Enabled=true;
				hScrollBarOffsetOriginal.Enabled=true;
				hScrollBarOffsetCorrected.Enabled=true;

				System.GC.Collect();
			}
			catch (System.Exception error)
			{
				// Write error message
				System.Windows.Forms.MessageBox.Show (error.Message);
				
				// Clear curve
				ResponseWindow.Curves.EraseCurrentCurve();
				// This brings the equalizer and corrected curves back in line with the now empty
				// measure.
				ResponseWindow.RecomputeFilters();

				// Disable controls
				checkBoxShowOriginal.Enabled=false;
				checkBoxShowCorrectedCurve.Enabled=false;
				hScrollBarOffsetOriginal.Enabled=false;
				hScrollBarOffsetCorrected.Enabled=false;
			}
		}

		/// <summary>
		/// Show/Hide the original curve.
		/// </summary>
		private void checkBoxShowOriginal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Change state of the "Visible" flag of the original curve
			ResponseWindow.Curves.SetVisible(CURVE.ORIGINAL, checkBoxShowOriginal.Checked);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Show/Hide the Equalizer curve.
		/// </summary>
		private void checkBoxShowEqualizer_CheckedChanged(object sender, System.EventArgs e)
		{
			// Change state of the "Visible" flag of the Equalizer curve
			ResponseWindow.Curves.SetVisible(CURVE.EQUALIZER, checkBoxShowEqualizer.Checked);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Show/Hide the Corrected curve.
		/// </summary>
		private void checkBoxShowCorrectedCurve_CheckedChanged(object sender, System.EventArgs e)
		{
			// Change state of the "Visible" flag of the Corrected curve
			ResponseWindow.Curves.SetVisible(CURVE.CORRECTED, checkBoxShowCorrectedCurve.Checked);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Show/Hide the Reference curve.
		/// </summary>
		private void checkBoxShowReferenceCurve_CheckedChanged(object sender, System.EventArgs e)
		{
			// Change state of the "Visible" flag of the Reference curve
			ResponseWindow.Curves.SetVisible(CURVE.REFERENCE, checkBoxShowReferenceCurve.Checked);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Change the Y offset of the Original curve.
		/// </summary>
		private void hScrollBarOffsetOriginal_Changed(object sender, System.EventArgs e)
		{
			// Change Y offset for curve originale
			ResponseWindow.Curves.SetOffset(CURVE.ORIGINAL, (double)hScrollBarOffsetOriginal.Value);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Change the Y offset of the Equalizer curve.
		/// </summary>
		private void hScrollBarOffsetEqualizer_Changed(object sender, System.EventArgs e)
		{
			// Change Y offset for curve equalizer
			ResponseWindow.Curves.SetOffset(CURVE.EQUALIZER, (double)hScrollBarOffsetEqualizer.Value);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Change the Y offset of the Corrected curve.
		/// </summary>
		private void hScrollBarOffsetCorrected_Changed(object sender, System.EventArgs e)
		{
			// Change Y offset for curve corrigee
			ResponseWindow.Curves.SetOffset(CURVE.CORRECTED, (double)hScrollBarOffsetCorrected.Value);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Change the Y offset of the Reference curve.
		/// </summary>
		private void hScrollBarOffsetReference_Changed(object sender, System.EventArgs e)
		{
			// Change Y offset for curve reference
			ResponseWindow.Curves.SetOffset(CURVE.REFERENCE, (double)hScrollBarOffsetReference.Value);
			ResponseWindow.RedrawCurves();
		}

		/// <summary>
		/// Change the current shown equalizer.
		/// </summary>
		private void comboBoxEqualizer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Hide the "previous" equalizer window
			if (PreviousEqualizerWindow != comboBoxEqualizer.SelectedIndex)
				EqualizerWindow[PreviousEqualizerWindow].Hide();
			// Show the new equalizer window
			EqualizerWindow[comboBoxEqualizer.SelectedIndex].Show();
			// Remember index of the new current equalizer window
			PreviousEqualizerWindow = comboBoxEqualizer.SelectedIndex;
			// Set focus on main window
			this.Focus();
			// Recompute filters
			ResponseWindow.RecomputeFilters();
			// Force garbage collector to clean memory
			System.GC.Collect();
		}

		/// <summary>
		/// Callback on Load Measure Curve menu click.
		/// </summary>
		private void menuItemLoadCurve_Click(object sender, System.EventArgs e)
		{
			openFileDialogCurve.CheckFileExists = true;
			openFileDialogCurve.DefaultExt = "txt";
			// The dialog opens on the last loaded measure file, or with no name if no load has
			// succeeded yet.
			openFileDialogCurve.FileName = ResponseWindow.statusPanel3.Text;
			openFileDialogCurve.Filter = "Curve file (*.txt)|*.txt";
			openFileDialogCurve.ValidateNames = true;
			openFileDialogCurve.Title = "Load FreqResPlot Curve file";
			// The file is read in the FileOk handler, which the dialog raises only when the user
			// accepts an existing file.
			openFileDialogCurve.ShowDialog (this);
		}

		/// <summary>
		/// Callback on Reset Current Equalizer menu click.
		/// </summary>
		private void menuItemResetCurrent_Click(object sender, System.EventArgs e)
		{
			// Ask for windows deletion
			EqualizerWindow[comboBoxEqualizer.SelectedIndex].Close();
			// The window is closed, disposed and dropped before a new one is built at the same
			// index. The new one writes to the same rank in Filters.
			EqualizerWindow[comboBoxEqualizer.SelectedIndex].Dispose();
			EqualizerWindow[comboBoxEqualizer.SelectedIndex]=null;
			// Initialize a new window
			Init_EqWindow(ResponseWindow, comboBoxEqualizer.SelectedIndex);
			EqualizerWindow[comboBoxEqualizer.SelectedIndex].Show();
			// Set focus on main window
			this.Focus();
			
			// Force update of the curves
			ResponseWindow.RecomputeFilters();
			// Force garbage collector to clean memory
			System.GC.Collect();
		}

		/// <summary>
		/// Callback on Reset All Equalizers menu click.
		/// </summary>
		private void menuItemResetAll_Click(object sender, System.EventArgs e)
		{
			// Clear all filters
			ResponseWindow.Filters = new Filter[62];
			// Reset all GUI equalizer windows to their default values
			for (int i=0; i<7; i++)
			{
				// Ask for windows deletion
				EqualizerWindow[i].Close();
				// The windows are rebuilt after the fresh Filters array is assigned, so each one
				// fills the new array and not the old one.
				EqualizerWindow[i].Dispose();
				EqualizerWindow[i]=null;
				// Initialize a new window
				Init_EqWindow(ResponseWindow, i);
			}
			// Show the current one
			EqualizerWindow[comboBoxEqualizer.SelectedIndex].Show();
			// Set focus on main window
			this.Focus();
			
			// Force update of the curves
			ResponseWindow.RecomputeFilters();
			// Force garbage collector to clean memory
			System.GC.Collect();
		}

		/// <summary>
		/// Callback on About...menu click.
		/// </summary>
		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show (
				"CorrectPlot v1.03 (2004-11-20)\n"+
				"\n"+
				"(c) 2004 Marc Tessier\n"+
				"\n"+
				"http://plotsite.example",
				"About...",
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Information
			);
		}

		/// <summary>
		/// Callback on Exit menu click.
		/// </summary>
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Callback on Load Reference Curve menu click.
		/// </summary>
		private void menuItemLoadReference_Click(object sender, System.EventArgs e)
		{
			openFileDialogReference.CheckFileExists = true;
			openFileDialogReference.DefaultExt = "txt";
			openFileDialogReference.FileName = ReferenceFilePath;
			openFileDialogReference.Filter = "Curve file (*.txt)|*.txt";
			openFileDialogReference.ValidateNames = true;
			openFileDialogReference.Title = "Load Reference Curve file";
			// The file is read in the FileOk handler, which the dialog raises only when the user
			// accepts an existing file.
			openFileDialogReference.ShowDialog (this);
		}

		/// <summary>
		/// Callback when user selects a file in the reference curve loading
		/// dialog box.
		/// </summary>
		private void openFileDialogReference_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Get the file name
			string filename = openFileDialogReference.FileName;
			// This is cleared first, so a failed load leaves no stale default path.
			ReferenceFilePath="";
			// Erase reference curve
			ResponseWindow.Curves.SetCurrentCurve (CURVE.REFERENCE);
			ResponseWindow.Curves.EraseCurrentCurve();

			// Open the file
			try
			{
				string line;
				double freq, freq_min = 0.0;

				// For each line, separate the freq from the gain, and insert it in the curve data
				using (System.IO.StreamReader fichier = new System.IO.StreamReader( filename ))
				while((line = fichier.ReadLine()) != null)
				{
					// Split the line using ',' as separator
					string[] data = line.Split(new char[] {','});
					// A blank line or a third field also fails here, and the whole file is
					// rejected through the catch.
					if (data.Length != 2)
						throw new Exception("Invalid file format, need one couple 'F,DB' per line, but found: '"+line+"'");

					// Extract the frequency, and check bounds
					freq = double.Parse (data[0].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator));
					double gain = double.Parse (data[1].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator));
					// Points outside 20 to 20000 Hz are skipped without any message. Both ends are
					// kept, so 20 and 20000 themselves load.
					if (!(freq < 20.0) && !(freq > 20000.0))
					{
						// freq_min starts at 0, so the first kept point always passes. Equal
						// frequencies are accepted, since only a strictly lower one stops the
						// load.
						if (freq < freq_min)	// Check if frequencies are continously increasing
						{
							System.Windows.Forms.MessageBox.Show (
								"Frequency not ordered in file: "+line+"\r\nLoading stopped.",
								"Error loading curve",
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error
							);
							// Points read before this line stay in the curve. The code after the
							// loop still runs, so the partial curve is shown and its controls are
							// enabled.
							break;	// Stop loading here
						}
						freq_min = freq;
						ResponseWindow.Curves.AddMeasure (
							double.Parse (data[0].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator)),	// Freq
							double.Parse (data[1].Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator))		// gain
						);
					}
				}
				// The path was cleared before loading, so it only holds a name after a load that
				// did not throw. The Load menu reuses it as the default file name.
				ReferenceFilePath=filename;
				// Update curves display
				ResponseWindow.RedrawCurves();

				// Enable all controls
				checkBoxShowReferenceCurve.Enabled=true;
				hScrollBarOffsetReference.Enabled=true;

				System.GC.Collect();
			}
			catch (System.Exception error)
			{
				// Write error message
				System.Windows.Forms.MessageBox.Show (error.Message);
				
				// Clear curve
				ResponseWindow.Curves.EraseCurrentCurve();
				ResponseWindow.RedrawCurves();

				// Disable controls
				checkBoxShowReferenceCurve.Enabled=false;
				hScrollBarOffsetReference.Enabled=false;
			}
		}

		/// <summary>
		/// Callback on Reset all offsets menu click.
		/// </summary>
		private void menuItemResetOffset_Click(object sender, System.EventArgs e)
		{
			// This first redraw happens before the offsets change.
			ResponseWindow.RedrawCurves();
			
			// Reset all offsets
			hScrollBarOffsetOriginal.Value=0;
			hScrollBarOffsetEqualizer.Value=0;
			hScrollBarOffsetCorrected.Value=0;
			hScrollBarOffsetReference.Value=0;
			// Offsets are in the scroll bars' units. The bars run from -54 to 24, so 0 falls
			// inside every range.
			ResponseWindow.Curves.SetOffset(CURVE.ORIGINAL, 0);
			ResponseWindow.Curves.SetOffset(CURVE.EQUALIZER, 0);
			ResponseWindow.Curves.SetOffset(CURVE.CORRECTED, 0);
			ResponseWindow.Curves.SetOffset(CURVE.REFERENCE, 0);

			// Force update of the display
			ResponseWindow.RedrawCurves();
		}
	}
}
