/*
 * Fits equalizer settings to a measured frequency response. It loads text files of comma-separated
 * frequency and dB pairs into the curve set of the shared Response window, either as the measured
 * response or as the target, and its check boxes and scroll bars show, hide and shift those
 * curves. Five equalizer windows are built at load and kept in a static array indexed by the
 * Equalizer enum, and the combo box picks the one shown. The search button runs a genetic
 * Evolution loop on the UI thread and pumps messages with Application.DoEvents, so a second click
 * or closing the form can clear the shared started flag and end the loop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Filtering;
using CorrectPlotSettings;
using Genetic;

namespace CorrectPlot
{
	/// <summary>
	/// Control form that owns the Response window and steers all curve loading, display and search
	/// from its event handlers.
	/// </summary>
	public class CorrectPlot : System.Windows.Forms.Form
	{

	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.Container components = null;

	    private GroupBox groupBox1;
	    private OpenFileDialog openFileDialogCurve;
	    private GroupBox groupBox3;
	    private Button buttonReset;
	    private ComboBox comboBoxEqualizer;
	    
	    /// <summary>
	    /// Shared plot window; every equalizer window is built with it and every handler here
	    /// redraws through it.
	    /// </summary>
	    public Response ResponseWindow = new Response();
	    /// <summary>
	    /// The equalizer window now shown, taken from Equalizers; the search reads its runtime type
	    /// to decide which filter model to work on.
	    /// </summary>
	    public Form EqualizerWindow;
	    /// <summary>
	    /// One window per equalizer model, slotted by the integer value of
	    /// CorrectPlotSettings.Equalizer, which is also how the combo box index is cast, so the
	    /// combo item order must match the enum order.
	    /// </summary>
	    private static Form[] Equalizers = new Form[5];
	    private GroupBox groupBox2;
	    private Label label1;
	    private CheckBox checkBoxShowTargetCurve;
	    private Button buttonLoadResponse;
	    private Button buttonSaveEQ;
	    private Label label6;
	    private HScrollBar hScrollBarOffsetOriginal;
	    private CheckBox checkBoxShowOriginal;
	  	private Label label8;
	  	private HScrollBar hScrollBarOffsetCorrected;
		private Label label7;
		private HScrollBar hScrollBarOffsetEqualizer;
		private CheckBox checkBoxShowCorrectedCurve;
		private CheckBox checkBoxShowEqualizer;
		private GroupBox groupBox4;
		private LinkLabel linkFreqresplot;
		private GroupBox groupBox5;
	    /// <summary>
	    /// Search state is static and lives for the whole process; started is cleared by the Stop
	    /// click and by onClosed to end a running loop.
	    /// </summary>
	    private static Evolution evolution = null;
	    private static bool started = false;
	    private Button buttonSetEQAsTarget;
	    private Button buttonStartGenesis;
	    // GUI SETTINGS
	    public Settings SettingsWindow;
	    private Button buttonLoadTarget;
	    private HScrollBar hScrollBarAdjustTarget;
	    private Button buttonSettings;
	    /// <summary>
	    /// Set by the two load buttons just before the shared file dialog opens, so that
	    /// openFileDialogCurve_FileOk knows which curve to fill.
	    /// </summary>
	    private bool loadingTarget = false;
	    
	    /// <summary>
	    /// Closed is hooked before the controls are built, so closing the form during a search
	    /// still clears the started flag.
	    /// </summary>
	    public CorrectPlot()
	    {
	    		
	        Closed  += new EventHandler(onClosed);
	        InitializeComponent();
	    }

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing)
	        {
	            if (components != null) 
	            {
	                components.Dispose();
	            }
	        }
	        base.Dispose(disposing);
	    }

	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent() {
	    	this.groupBox1 = new System.Windows.Forms.GroupBox();
	    	this.label8 = new System.Windows.Forms.Label();
	    	this.hScrollBarOffsetCorrected = new System.Windows.Forms.HScrollBar();
	    	this.label7 = new System.Windows.Forms.Label();
	    	this.hScrollBarOffsetEqualizer = new System.Windows.Forms.HScrollBar();
	    	this.checkBoxShowCorrectedCurve = new System.Windows.Forms.CheckBox();
	    	this.checkBoxShowEqualizer = new System.Windows.Forms.CheckBox();
	    	this.buttonSetEQAsTarget = new System.Windows.Forms.Button();
	    	this.comboBoxEqualizer = new System.Windows.Forms.ComboBox();
	    	this.buttonReset = new System.Windows.Forms.Button();
	    	this.buttonSaveEQ = new System.Windows.Forms.Button();
	    	this.openFileDialogCurve = new System.Windows.Forms.OpenFileDialog();
	    	this.groupBox3 = new System.Windows.Forms.GroupBox();
	    	this.buttonLoadTarget = new System.Windows.Forms.Button();
	    	this.label1 = new System.Windows.Forms.Label();
	    	this.hScrollBarAdjustTarget = new System.Windows.Forms.HScrollBar();
	    	this.checkBoxShowTargetCurve = new System.Windows.Forms.CheckBox();
	    	this.groupBox2 = new System.Windows.Forms.GroupBox();
	    	this.label6 = new System.Windows.Forms.Label();
	    	this.hScrollBarOffsetOriginal = new System.Windows.Forms.HScrollBar();
	    	this.checkBoxShowOriginal = new System.Windows.Forms.CheckBox();
	    	this.buttonLoadResponse = new System.Windows.Forms.Button();
	    	this.groupBox4 = new System.Windows.Forms.GroupBox();
	    	this.buttonSettings = new System.Windows.Forms.Button();
	    	this.buttonStartGenesis = new System.Windows.Forms.Button();
	    	this.linkFreqresplot = new System.Windows.Forms.LinkLabel();
	    	this.groupBox5 = new System.Windows.Forms.GroupBox();
	    	this.groupBox1.SuspendLayout();
	    	this.groupBox3.SuspendLayout();
	    	this.groupBox2.SuspendLayout();
	    	this.groupBox4.SuspendLayout();
	    	this.groupBox5.SuspendLayout();
	    	this.SuspendLayout();
	    	// 
	    	// groupBox1
	    	// 
	    	this.groupBox1.Controls.Add(this.label8);
	    	this.groupBox1.Controls.Add(this.hScrollBarOffsetCorrected);
	    	this.groupBox1.Controls.Add(this.label7);
	    	this.groupBox1.Controls.Add(this.hScrollBarOffsetEqualizer);
	    	this.groupBox1.Controls.Add(this.checkBoxShowCorrectedCurve);
	    	this.groupBox1.Controls.Add(this.checkBoxShowEqualizer);
	    	this.groupBox1.Controls.Add(this.buttonSetEQAsTarget);
	    	this.groupBox1.Controls.Add(this.comboBoxEqualizer);
	    	this.groupBox1.Controls.Add(this.buttonReset);
	    	this.groupBox1.Controls.Add(this.buttonSaveEQ);
	    	this.groupBox1.Location = new System.Drawing.Point(0, 88);
	    	this.groupBox1.Name = "groupBox1";
	    	this.groupBox1.Size = new System.Drawing.Size(168, 192);
	    	this.groupBox1.TabIndex = 0;
	    	this.groupBox1.TabStop = false;
	    	this.groupBox1.Text = "Equalizer";
	    	// 
	    	// label8
	    	// 
	    	this.label8.Location = new System.Drawing.Point(8, 168);
	    	this.label8.Name = "label8";
	    	this.label8.Size = new System.Drawing.Size(40, 16);
	    	this.label8.TabIndex = 14;
	    	this.label8.Text = "Offset:";
	    	// 
	    	// hScrollBarOffsetCorrected
	    	// 
	    	this.hScrollBarOffsetCorrected.Enabled = false;
	    	this.hScrollBarOffsetCorrected.LargeChange = 1;
	    	this.hScrollBarOffsetCorrected.Location = new System.Drawing.Point(48, 168);
	    	this.hScrollBarOffsetCorrected.Maximum = 16;
	    	this.hScrollBarOffsetCorrected.Minimum = -48;
	    	this.hScrollBarOffsetCorrected.Name = "hScrollBarOffsetCorrected";
	    	this.hScrollBarOffsetCorrected.Size = new System.Drawing.Size(112, 16);
	    	this.hScrollBarOffsetCorrected.TabIndex = 13;
	    	this.hScrollBarOffsetCorrected.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarOffsetCorrected_Scroll);
	    	// 
	    	// label7
	    	// 
	    	this.label7.Location = new System.Drawing.Point(8, 120);
	    	this.label7.Name = "label7";
	    	this.label7.Size = new System.Drawing.Size(40, 16);
	    	this.label7.TabIndex = 12;
	    	this.label7.Text = "Offset:";
	    	// 
	    	// hScrollBarOffsetEqualizer
	    	// 
	    	this.hScrollBarOffsetEqualizer.LargeChange = 1;
	    	this.hScrollBarOffsetEqualizer.Location = new System.Drawing.Point(48, 120);
	    	this.hScrollBarOffsetEqualizer.Maximum = 16;
	    	this.hScrollBarOffsetEqualizer.Minimum = -48;
	    	this.hScrollBarOffsetEqualizer.Name = "hScrollBarOffsetEqualizer";
	    	this.hScrollBarOffsetEqualizer.Size = new System.Drawing.Size(112, 16);
	    	this.hScrollBarOffsetEqualizer.TabIndex = 11;
	    	this.hScrollBarOffsetEqualizer.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarOffsetEqualizer_Scroll);
	    	// 
	    	// checkBoxShowCorrectedCurve
	    	// 
	    	this.checkBoxShowCorrectedCurve.Checked = true;
	    	this.checkBoxShowCorrectedCurve.CheckState = System.Windows.Forms.CheckState.Checked;
	    	this.checkBoxShowCorrectedCurve.Enabled = false;
	    	this.checkBoxShowCorrectedCurve.ForeColor = System.Drawing.Color.Red;
	    	this.checkBoxShowCorrectedCurve.Location = new System.Drawing.Point(8, 144);
	    	this.checkBoxShowCorrectedCurve.Name = "checkBoxShowCorrectedCurve";
	    	this.checkBoxShowCorrectedCurve.Size = new System.Drawing.Size(136, 24);
	    	this.checkBoxShowCorrectedCurve.TabIndex = 10;
	    	this.checkBoxShowCorrectedCurve.Text = "Show corrected curve";
	    	this.checkBoxShowCorrectedCurve.CheckedChanged += new System.EventHandler(this.checkBoxShowCorrectedCurve_CheckedChanged);
	    	// 
	    	// checkBoxShowEqualizer
	    	// 
	    	this.checkBoxShowEqualizer.Checked = true;
	    	this.checkBoxShowEqualizer.CheckState = System.Windows.Forms.CheckState.Checked;
	    	this.checkBoxShowEqualizer.ForeColor = System.Drawing.Color.Blue;
	    	this.checkBoxShowEqualizer.Location = new System.Drawing.Point(8, 96);
	    	this.checkBoxShowEqualizer.Name = "checkBoxShowEqualizer";
	    	this.checkBoxShowEqualizer.Size = new System.Drawing.Size(144, 24);
	    	this.checkBoxShowEqualizer.TabIndex = 9;
	    	this.checkBoxShowEqualizer.Text = "Show equalizer curve";
	    	this.checkBoxShowEqualizer.CheckedChanged += new System.EventHandler(this.checkBoxShowEqualizer_CheckedChanged);
	    	// 
	    	// buttonSetEQAsTarget
	    	// 
	    	this.buttonSetEQAsTarget.Enabled = false;
	    	this.buttonSetEQAsTarget.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	    	this.buttonSetEQAsTarget.Location = new System.Drawing.Point(8, 72);
	    	this.buttonSetEQAsTarget.Name = "buttonSetEQAsTarget";
	    	this.buttonSetEQAsTarget.Size = new System.Drawing.Size(152, 24);
	    	this.buttonSetEQAsTarget.TabIndex = 4;
	    	this.buttonSetEQAsTarget.Text = "Set current EQ curve as target =>";
	    	this.buttonSetEQAsTarget.Click += new System.EventHandler(this.buttonSetEQAsTarget_Click);
	    	// 
	    	// comboBoxEqualizer
	    	// 
	    	this.comboBoxEqualizer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	    	this.comboBoxEqualizer.Items.AddRange(new object[] {
									"Behringer DSP1124",
									"Behringer DSP8024",
									"Graphic 31 Band 1/3 Octave",
									"Graphic 10 Band 2/3 Octave",
									"Butterworth Low/High cutoff"});
	    	this.comboBoxEqualizer.Location = new System.Drawing.Point(8, 16);
	    	this.comboBoxEqualizer.Name = "comboBoxEqualizer";
	    	this.comboBoxEqualizer.Size = new System.Drawing.Size(152, 21);
	    	this.comboBoxEqualizer.TabIndex = 3;
	    	this.comboBoxEqualizer.SelectedIndexChanged += new System.EventHandler(this.comboBoxEqualizer_SelectedIndexChanged);
	    	// 
	    	// buttonReset
	    	// 
	    	this.buttonReset.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	    	this.buttonReset.Location = new System.Drawing.Point(104, 40);
	    	this.buttonReset.Name = "buttonReset";
	    	this.buttonReset.Size = new System.Drawing.Size(56, 24);
	    	this.buttonReset.TabIndex = 2;
	    	this.buttonReset.Text = "Reset EQ";
	    	this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
	    	// 
	    	// buttonSaveEQ
	    	// 
	    	this.buttonSaveEQ.Enabled = false;
	    	this.buttonSaveEQ.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	    	this.buttonSaveEQ.Location = new System.Drawing.Point(8, 40);
	    	this.buttonSaveEQ.Name = "buttonSaveEQ";
	    	this.buttonSaveEQ.Size = new System.Drawing.Size(88, 24);
	    	this.buttonSaveEQ.TabIndex = 2;
	    	this.buttonSaveEQ.Text = "Save EQ Curve";
	    	// 
	    	// openFileDialogCurve
	    	// 
	    	this.openFileDialogCurve.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogCurve_FileOk);
	    	// 
	    	// groupBox3
	    	// 
	    	this.groupBox3.Controls.Add(this.buttonLoadTarget);
	    	this.groupBox3.Controls.Add(this.label1);
	    	this.groupBox3.Controls.Add(this.hScrollBarAdjustTarget);
	    	this.groupBox3.Controls.Add(this.checkBoxShowTargetCurve);
	    	this.groupBox3.Location = new System.Drawing.Point(168, 0);
	    	this.groupBox3.Name = "groupBox3";
	    	this.groupBox3.Size = new System.Drawing.Size(168, 88);
	    	this.groupBox3.TabIndex = 2;
	    	this.groupBox3.TabStop = false;
	    	this.groupBox3.Text = "Desired target curve";
	    	// 
	    	// buttonLoadTarget
	    	// 
	    	this.buttonLoadTarget.Enabled = false;
	    	this.buttonLoadTarget.Location = new System.Drawing.Point(8, 16);
	    	this.buttonLoadTarget.Name = "buttonLoadTarget";
	    	this.buttonLoadTarget.Size = new System.Drawing.Size(152, 24);
	    	this.buttonLoadTarget.TabIndex = 12;
	    	this.buttonLoadTarget.Text = "Load target curve";
	    	this.buttonLoadTarget.Click += new System.EventHandler(this.buttonLoadTarget_Click);
	    	// 
	    	// label1
	    	// 
	    	this.label1.Location = new System.Drawing.Point(8, 64);
	    	this.label1.Name = "label1";
	    	this.label1.Size = new System.Drawing.Size(40, 16);
	    	this.label1.TabIndex = 11;
	    	this.label1.Text = "Adjust:";
	    	// 
	    	// hScrollBarAdjustTarget
	    	// 
	    	this.hScrollBarAdjustTarget.Enabled = false;
	    	this.hScrollBarAdjustTarget.LargeChange = 1;
	    	this.hScrollBarAdjustTarget.Location = new System.Drawing.Point(48, 64);
	    	this.hScrollBarAdjustTarget.Maximum = 16;
	    	this.hScrollBarAdjustTarget.Minimum = -48;
	    	this.hScrollBarAdjustTarget.Name = "hScrollBarAdjustTarget";
	    	this.hScrollBarAdjustTarget.Size = new System.Drawing.Size(112, 16);
	    	this.hScrollBarAdjustTarget.TabIndex = 10;
	    	this.hScrollBarAdjustTarget.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarAdjustTarget_Scroll);
	    	// 
	    	// checkBoxShowTargetCurve
	    	// 
	    	this.checkBoxShowTargetCurve.Checked = true;
	    	this.checkBoxShowTargetCurve.CheckState = System.Windows.Forms.CheckState.Checked;
	    	this.checkBoxShowTargetCurve.Enabled = false;
	    	this.checkBoxShowTargetCurve.ForeColor = System.Drawing.Color.Teal;
	    	this.checkBoxShowTargetCurve.Location = new System.Drawing.Point(8, 40);
	    	this.checkBoxShowTargetCurve.Name = "checkBoxShowTargetCurve";
	    	this.checkBoxShowTargetCurve.Size = new System.Drawing.Size(152, 24);
	    	this.checkBoxShowTargetCurve.TabIndex = 9;
	    	this.checkBoxShowTargetCurve.Text = "Show target curve";
	    	this.checkBoxShowTargetCurve.CheckedChanged += new System.EventHandler(this.checkBoxShowTargetCurve_CheckedChanged);
	    	// 
	    	// groupBox2
	    	// 
	    	this.groupBox2.Controls.Add(this.label6);
	    	this.groupBox2.Controls.Add(this.hScrollBarOffsetOriginal);
	    	this.groupBox2.Controls.Add(this.checkBoxShowOriginal);
	    	this.groupBox2.Controls.Add(this.buttonLoadResponse);
	    	this.groupBox2.Location = new System.Drawing.Point(0, 0);
	    	this.groupBox2.Name = "groupBox2";
	    	this.groupBox2.Size = new System.Drawing.Size(168, 88);
	    	this.groupBox2.TabIndex = 3;
	    	this.groupBox2.TabStop = false;
	    	this.groupBox2.Text = "Response Curve";
	    	// 
	    	// label6
	    	// 
	    	this.label6.Location = new System.Drawing.Point(8, 64);
	    	this.label6.Name = "label6";
	    	this.label6.Size = new System.Drawing.Size(40, 16);
	    	this.label6.TabIndex = 7;
	    	this.label6.Text = "Offset:";
	    	// 
	    	// hScrollBarOffsetOriginal
	    	// 
	    	this.hScrollBarOffsetOriginal.Enabled = false;
	    	this.hScrollBarOffsetOriginal.LargeChange = 1;
	    	this.hScrollBarOffsetOriginal.Location = new System.Drawing.Point(48, 64);
	    	this.hScrollBarOffsetOriginal.Maximum = 16;
	    	this.hScrollBarOffsetOriginal.Minimum = -48;
	    	this.hScrollBarOffsetOriginal.Name = "hScrollBarOffsetOriginal";
	    	this.hScrollBarOffsetOriginal.Size = new System.Drawing.Size(112, 16);
	    	this.hScrollBarOffsetOriginal.TabIndex = 6;
	    	this.hScrollBarOffsetOriginal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarOffsetOriginal_Scroll);
	    	// 
	    	// checkBoxShowOriginal
	    	// 
	    	this.checkBoxShowOriginal.Checked = true;
	    	this.checkBoxShowOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
	    	this.checkBoxShowOriginal.Enabled = false;
	    	this.checkBoxShowOriginal.ForeColor = System.Drawing.Color.Black;
	    	this.checkBoxShowOriginal.Location = new System.Drawing.Point(8, 40);
	    	this.checkBoxShowOriginal.Name = "checkBoxShowOriginal";
	    	this.checkBoxShowOriginal.Size = new System.Drawing.Size(144, 24);
	    	this.checkBoxShowOriginal.TabIndex = 5;
	    	this.checkBoxShowOriginal.Text = "Show response curve";
	    	this.checkBoxShowOriginal.CheckedChanged += new System.EventHandler(this.checkBoxShowOriginal_CheckedChanged);
	    	// 
	    	// buttonLoadResponse
	    	// 
	    	this.buttonLoadResponse.Location = new System.Drawing.Point(8, 16);
	    	this.buttonLoadResponse.Name = "buttonLoadResponse";
	    	this.buttonLoadResponse.Size = new System.Drawing.Size(152, 24);
	    	this.buttonLoadResponse.TabIndex = 1;
	    	this.buttonLoadResponse.Text = "Load measured curve";
	    	this.buttonLoadResponse.Click += new System.EventHandler(this.buttonLoadResponse_Click);
	    	// 
	    	// groupBox4
	    	// 
	    	this.groupBox4.Controls.Add(this.buttonSettings);
	    	this.groupBox4.Controls.Add(this.buttonStartGenesis);
	    	this.groupBox4.Location = new System.Drawing.Point(168, 88);
	    	this.groupBox4.Name = "groupBox4";
	    	this.groupBox4.Size = new System.Drawing.Size(168, 136);
	    	this.groupBox4.TabIndex = 4;
	    	this.groupBox4.TabStop = false;
	    	this.groupBox4.Text = "Genetic Search";
	    	// 
	    	// buttonSettings
	    	// 
	    	this.buttonSettings.Location = new System.Drawing.Point(24, 24);
	    	this.buttonSettings.Name = "buttonSettings";
	    	this.buttonSettings.Size = new System.Drawing.Size(128, 24);
	    	this.buttonSettings.TabIndex = 7;
	    	this.buttonSettings.Text = "Settings";
	    	this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
	    	// 
	    	// buttonStartGenesis
	    	// 
	    	this.buttonStartGenesis.Enabled = false;
	    	this.buttonStartGenesis.Location = new System.Drawing.Point(24, 72);
	    	this.buttonStartGenesis.Name = "buttonStartGenesis";
	    	this.buttonStartGenesis.Size = new System.Drawing.Size(128, 48);
	    	this.buttonStartGenesis.TabIndex = 6;
	    	this.buttonStartGenesis.Text = "Start Search";
	    	this.buttonStartGenesis.Click += new System.EventHandler(this.buttonStartGenesis_Click);
	    	// 
	    	// linkFreqresplot
	    	// 
	    	this.linkFreqresplot.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
	    	this.linkFreqresplot.Location = new System.Drawing.Point(24, 24);
	    	this.linkFreqresplot.Name = "linkFreqresplot";
	    	this.linkFreqresplot.Size = new System.Drawing.Size(136, 16);
	    	this.linkFreqresplot.TabIndex = 5;
	    	this.linkFreqresplot.TabStop = true;
	    	this.linkFreqresplot.Text = "www.eqtool.example/correctplot";
	    	this.linkFreqresplot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFreqresplot_LinkClicked);
	    	// 
	    	// groupBox5
	    	// 
	    	this.groupBox5.Controls.Add(this.linkFreqresplot);
	    	this.groupBox5.Location = new System.Drawing.Point(168, 224);
	    	this.groupBox5.Name = "groupBox5";
	    	this.groupBox5.Size = new System.Drawing.Size(168, 56);
	    	this.groupBox5.TabIndex = 7;
	    	this.groupBox5.TabStop = false;
	    	this.groupBox5.Text = "Web Site";
	    	// 
	    	// CorrectPlot
	    	// 
	    	this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
	    	this.ClientSize = new System.Drawing.Size(338, 280);
	    	this.Controls.Add(this.groupBox5);
	    	this.Controls.Add(this.groupBox4);
	    	this.Controls.Add(this.groupBox2);
	    	this.Controls.Add(this.groupBox1);
	    	this.Controls.Add(this.groupBox3);
	    	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
	    	this.Name = "CorrectPlot";
	    	this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	    	this.Text = "CorrectPlot";
	    	this.Load += new System.EventHandler(this.CorrectPlot_Load);
	    	this.groupBox1.ResumeLayout(false);
	    	this.groupBox3.ResumeLayout(false);
	    	this.groupBox2.ResumeLayout(false);
	    	this.groupBox4.ResumeLayout(false);
	    	this.groupBox5.ResumeLayout(false);
	    	this.ResumeLayout(false);
	    }

	    /// <summary>
	    /// The main entry point for the application.
	    /// </summary>
	    [STAThread]
	    static void Main() {
	        // Runs the message loop until onClosed calls Application.Exit.
	        Application.EnableVisualStyles();
	        Application.Run(new CorrectPlot());
	    }
	    
	  
	
	    
	    /// <summary>
	    /// Builds all five equalizer windows up front, so switching models keeps each window's
	    /// filter state. Setting SelectedIndex to 0 raises SelectedIndexChanged, which shows the
	    /// first equalizer and runs the first filter recomputation.
	    /// </summary>
	    private void CorrectPlot_Load(object sender, System.EventArgs e)
	    {
	        Equalizers[(int)CorrectPlotSettings.Equalizer.DSP1124]       = new DSP1124(ResponseWindow);
	        Equalizers[(int)CorrectPlotSettings.Equalizer.DSP8024]       = new DSP8024(ResponseWindow);
	        Equalizers[(int)CorrectPlotSettings.Equalizer.Graphic13] = new Graphic13oct(ResponseWindow);
	        Equalizers[(int)CorrectPlotSettings.Equalizer.Graphic23] = new Graphic23oct(ResponseWindow);
	        Equalizers[(int)CorrectPlotSettings.Equalizer.Butterworth]   = new Butterworth(ResponseWindow);
	        
	        ResponseWindow.Show();
	        
	        comboBoxEqualizer.SelectedIndex = 0;
	    }
	    
	    /// <summary>
	    /// Shared by both load buttons and runs only when the user confirms a file. Before reading,
	    /// it erases the curve that will be refilled; for a response load it also clears the stored
	    /// path and the corrected curve, because that curve came from the old response.
	    /// </summary>
	    private void openFileDialogCurve_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
	    {
	        string fileName = openFileDialogCurve.FileName;
	        if (loadingTarget) {
	        	ResponseWindow.Curves.SetCurrentCurve(CurveID.Target);
	        } else {
		        ResponseWindow.statusPanel3.Text = "";
		     	ResponseWindow.Curves.SetCurrentCurve(CurveID.Corrected);
		     	ResponseWindow.Curves.EraseCurrentCurve();
	        	ResponseWindow.Curves.SetCurrentCurve(CurveID.Response);
	       	}
	       	// Erases whichever curve was made current just above: Target when loadingTarget is
	       	// set, Response otherwise. AddMeasure below appends to that same current curve.
	       	ResponseWindow.Curves.EraseCurrentCurve();
	        
	        try 
	        {
			    using (StreamReader SR = new StreamReader(fileName))
			    {
			        string str;
			    
			        while ((str=SR.ReadLine()) != null) 
			        {
			            // Each line must hold exactly one comma. A blank line splits into one
			            // element and also throws, which aborts the whole load into the catch
			            // block.
			            string[] tab = str.Split(new char[] {','});
			            if (tab.Length != 2)
			                throw new Exception("Invalid file format, need one couple 'F,DB'" +
			                                    " per line, but found: '" + str + "'");
			            // Every dot is replaced by the current culture's PercentDecimalSeparator
			            // before parsing. For example, "1000,-2.5" yields F = 1000 and a dB value
			            // of -2.5 wherever that separator parses as a decimal point.
			            double F = Double.Parse(tab[0].Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator));
			            double dB = Double.Parse(tab[1].Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator));
			            // Only points from 20 Hz to 20 kHz inclusive are kept, so a line like
			            // "15,3.0" is skipped silently rather than rejected.
			            if (F >= 20.0 && F <= 20000.0)
			           		ResponseWindow.Curves.AddMeasure(Double.Parse(tab[0].Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator)),
                                               				 Double.Parse(tab[1].Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator)));
			        }
			    }

		        // The path stays in the status panel, and buttonLoadResponse_Click reuses it as
		        // the dialog's starting file name.
		        ResponseWindow.statusPanel3.Text = fileName;
			    // This runs after a target load as well, so the response controls and the search
			    // button are enabled whichever file was read.
			    checkBoxShowOriginal.Enabled = true;
			    checkBoxShowCorrectedCurve.Enabled = true;
			    hScrollBarOffsetOriginal.Enabled = true;
			    hScrollBarOffsetCorrected.Enabled = true;
			    
			    ResponseWindow.Curves.SetVisible(CurveID.Response, true);
			    ResponseWindow.InitializeTarget();
			    buttonStartGenesis.Enabled = true;
			    buttonSetEQAsTarget.Enabled = true;
			    checkBoxShowTargetCurve.Enabled = true;
			    hScrollBarAdjustTarget.Enabled = true;
			    ResponseWindow.Curves.SetVisible(CurveID.Target, true);
			    // Recomputes after the new data is in place, so the equalizer and corrected curves
			    // follow the loaded curves.
			    ResponseWindow.RecomputeFilters();
			}
			catch (Exception ex)
			{
			    // A format or parse error leaves the current curve only partly filled, so it is
			    // erased again and the filters are recomputed. The response controls are disabled
			    // on either kind of load.
			    MessageBox.Show(ex.Message);
			    ResponseWindow.Curves.EraseCurrentCurve();
			    ResponseWindow.RecomputeFilters();
			    checkBoxShowOriginal.Enabled = false;
			    checkBoxShowCorrectedCurve.Enabled = false;
			    hScrollBarOffsetOriginal.Enabled = false;
			    hScrollBarOffsetCorrected.Enabled = false;
			}
	    }

	    private void checkBoxShowOriginal_CheckedChanged(object sender, System.EventArgs e)
	    {
	        ResponseWindow.Curves.SetVisible(CurveID.Response, checkBoxShowOriginal.Checked);
	        ResponseWindow.RedrawCurves();
	    }

	    private void checkBoxShowEqualizer_CheckedChanged(object sender, System.EventArgs e)
	    {
	        ResponseWindow.Curves.SetVisible(CurveID.Equalizer, checkBoxShowEqualizer.Checked);
	        ResponseWindow.RedrawCurves();
	    }

	    private void checkBoxShowCorrectedCurve_CheckedChanged(object sender, System.EventArgs e)
	    {
	        ResponseWindow.Curves.SetVisible(CurveID.Corrected, checkBoxShowCorrectedCurve.Checked);
	        ResponseWindow.RedrawCurves();
	    }

	    private void checkBoxShowTargetCurve_CheckedChanged(object sender, System.EventArgs e)
	    {
	        ResponseWindow.Curves.SetVisible(CurveID.Target, checkBoxShowTargetCurve.Checked);
	        ResponseWindow.RedrawCurves();
	    }

	    /// <summary>
	    /// Moves response and target together by the same offset so their relative position on the
	    /// plot is kept. The bars span -48 to 16 with LargeChange 1, so every value in that range
	    /// is reachable.
	    /// </summary>
	    private void hScrollBarOffsetOriginal_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	    {
	        ResponseWindow.Curves.SetOffset(CurveID.Response, hScrollBarOffsetOriginal.Value);
	        ResponseWindow.Curves.SetOffset(CurveID.Target, hScrollBarOffsetOriginal.Value);
	        ResponseWindow.RedrawCurves();
	    }

	    private void hScrollBarOffsetEqualizer_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	    {
	        ResponseWindow.Curves.SetOffset(CurveID.Equalizer, hScrollBarOffsetEqualizer.Value);
	        ResponseWindow.RedrawCurves();
	    }

	    private void hScrollBarOffsetCorrected_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	    {
	        ResponseWindow.Curves.SetOffset(CurveID.Corrected, hScrollBarOffsetCorrected.Value);
	        ResponseWindow.RedrawCurves();
	    }
	    private void hScrollBarAdjustTarget_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	    {
	        // Unlike the offset bars, this passes the value to SetAdjust on the target alone.
	        ResponseWindow.Curves.SetAdjust(CurveID.Target, hScrollBarAdjustTarget.Value);
	        ResponseWindow.RedrawCurves();
	    }
	    
	    /// <summary>
	    /// Looks up the window for the given enum value, shows it and recomputes the plot. Focus
	    /// then returns to this form so keyboard input stays on the controls.
	    /// </summary>
	    void ShowEqualizer(CorrectPlotSettings.Equalizer eq)
	    {
	        EqualizerWindow = Equalizers[(int)eq];
	        EqualizerWindow.Show();
	        ResponseWindow.RecomputeFilters();
	        this.Focus();
	    }
	    
	    /// <summary>
	    /// Does nothing until an equalizer has been shown. Otherwise the selected window is closed,
	    /// disposed and replaced in its slot by a new instance of the same model, then shown.
	    /// </summary>
	    private void buttonReset_Click(object sender, System.EventArgs e)
	    {
	        // Just reset filters to default. We need to recreate the EQ window to 
	        // get all the filter labels repainted.
	        if (EqualizerWindow != null)
	        {
	            EqualizerWindow.Close();
	            EqualizerWindow.Dispose();
	            EqualizerWindow = null;
	                // The combo index is cast to the enum and also used directly as the array
	                // slot, which relies on the two orders matching.
	                switch ((CorrectPlotSettings.Equalizer)comboBoxEqualizer.SelectedIndex)
	                {
	                case CorrectPlotSettings.Equalizer.DSP1124:
	                    Equalizers[comboBoxEqualizer.SelectedIndex] = new DSP1124(ResponseWindow);
	                    break;
	                case CorrectPlotSettings.Equalizer.DSP8024:
	                    Equalizers[comboBoxEqualizer.SelectedIndex] = new DSP8024(ResponseWindow);
	                    break;
	                case CorrectPlotSettings.Equalizer.Graphic13:
	                    Equalizers[comboBoxEqualizer.SelectedIndex] = new Graphic13oct(ResponseWindow);
	                    break;
	                case CorrectPlotSettings.Equalizer.Graphic23:
	                    Equalizers[comboBoxEqualizer.SelectedIndex] = new Graphic23oct(ResponseWindow);
	                    break;
	                case CorrectPlotSettings.Equalizer.Butterworth:
	                    Equalizers[comboBoxEqualizer.SelectedIndex] = new Butterworth(ResponseWindow);
	                    break;
	                }
	            
	            ShowEqualizer((CorrectPlotSettings.Equalizer)comboBoxEqualizer.SelectedIndex);
	        }
	    }

	    /// <summary>
	    /// Shows the new window before hiding the previous one, so an equalizer window is always on
	    /// screen.
	    /// </summary>
	    private void comboBoxEqualizer_SelectedIndexChanged(object sender, System.EventArgs e)
	    {
	        Form older = EqualizerWindow;
	        ShowEqualizer((CorrectPlotSettings.Equalizer)comboBoxEqualizer.SelectedIndex);
	        if (older != null)
	            older.Hide();
	    }

	    /// <summary>
	    /// Starts the dialog at the last loaded response path; the file is read later in
	    /// openFileDialogCurve_FileOk.
	    /// </summary>
	    private void buttonLoadResponse_Click(object sender, System.EventArgs e)
	    {
	    	loadingTarget = false;
	        openFileDialogCurve.CheckFileExists = true;
	        openFileDialogCurve.DefaultExt = "txt";
	        openFileDialogCurve.FileName = ResponseWindow.statusPanel3.Text;
	        openFileDialogCurve.Filter = "Curve file (*.txt)|*.txt";
	        openFileDialogCurve.ValidateNames = true;
	        openFileDialogCurve.Title = "Load FreqResPlot Curve file";
	        openFileDialogCurve.ShowDialog(this);
	    }
	    
	    private void linkFreqresplot_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	    {
	      // Marks the link visited and opens its address through the shell's default handler.
	      this.linkFreqresplot.LinkVisited = true;
	      System.Diagnostics.Process.Start("http://www.eqtool.example/correctplot");
	    }
	    
	    /// <summary>
	    /// Copies the current equalizer curve into the target, and enables the target controls
	    /// because a target now exists even if no target file was loaded.
	    /// </summary>
	    private void buttonSetEQAsTarget_Click(object sender, System.EventArgs e)
	    {
	        ResponseWindow.CopyEQtoTarget();
	        ResponseWindow.Curves.SetVisible(CurveID.Target, true);
	        checkBoxShowTargetCurve.Enabled = true;
	        hScrollBarAdjustTarget.Enabled = true;
	    }
	    
	    /// <summary>
	    /// Starts from an empty file name; the reading is again done by openFileDialogCurve_FileOk,
	    /// steered by loadingTarget.
	    /// </summary>
	    private void buttonLoadTarget_Click(object sender, System.EventArgs e)
	    {
	    	loadingTarget = true;
	        openFileDialogCurve.CheckFileExists = true;
	        openFileDialogCurve.DefaultExt = "txt";
	        openFileDialogCurve.FileName = "";
	        openFileDialogCurve.Filter = "Curve file (*.txt)|*.txt";
	        openFileDialogCurve.ValidateNames = true;
	        openFileDialogCurve.Title = "Load Desired Target Curve file";
	        openFileDialogCurve.ShowDialog(this);
	    }
	    
	    /// <summary>
	    /// Acts as both Start and Stop. The search loop runs inside this handler, and its DoEvents
	    /// calls let a second click re-enter it; that nested call takes the else branch, clears
	    /// started and returns, and the outer loop then exits and restores the controls.
	    /// </summary>
	    private void buttonStartGenesis_Click(object sender, System.EventArgs e)
	    {
	        if (!started)
	        {
	            buttonStartGenesis.Enabled = false;
	            buttonReset.Enabled = false;
	            buttonSetEQAsTarget.Enabled = false;
	            buttonLoadResponse.Enabled = false;
	            comboBoxEqualizer.Enabled = false;
	            hScrollBarAdjustTarget.Enabled = false;
	            started = true;
	            ResponseWindow.statusPanel1.Text = "Genesis...";
	            // Lets the status text and the disabled controls paint before the filters are
	            // built.
	            Application.DoEvents();
	            
	            
	            //Create the new filters
	            Filter[] genes;
	            Filter[] currents;
	            // Only DSP1124 and the two graphic models are handled here. Any other selected
	            // model shows a message and puts the controls back without a search.
	            switch (EqualizerWindow.GetType().ToString())
	            {
	                case "CorrectPlot.DSP1124":
	                    // For this model, a fresh set of parametric filters is built, sized by the
	                    // settings limit. The graphic models instead get one new filter per
	                    // existing band, with that band's ISO frequency copied in.
	                    genes = new Filter[CorrectPlotSettings.AllSettings.DSP1124maximumFilters];

	                    for (int i = 0; i < CorrectPlotSettings.AllSettings.DSP1124maximumFilters; i++)
	                    {
	                        genes[i] = FilterFactory.createFilter(FilterMode.ParametricDSP1124);
	                    }
	                    currents = DSP1124.Filters;
	                    break;
	                case "CorrectPlot.Graphic13oct":
	                    genes = new Filter[Graphic13oct.Filters.Length];
	                    for (int i = 0; i < Graphic13oct.Filters.Length; i++)
	                    {
	                        FilterGraphic13 gra = (FilterGraphic13)
	                            FilterFactory.createFilter(FilterMode.Graphic13);
	                        gra.ISOFrequency.ISOFrequencyValue = (Graphic13oct.Filters[i] as FilterGraphic13).ISOFrequency.ISOFrequencyValue;
	                        genes[i] = gra;
	                    }
	                    currents = Graphic13oct.Filters;
	                    break;
	                case "CorrectPlot.Graphic23oct":
	                    genes = new Filter[Graphic23oct.Filters.Length];
	                    for (int i = 0; i < Graphic23oct.Filters.Length; i++)
	                    {
	                        FilterGraphic23 gra = (FilterGraphic23)
	                            FilterFactory.createFilter(FilterMode.Graphic23);
	                        gra.ISOFrequency.ISOFrequencyValue = (Graphic23oct.Filters[i] as FilterGraphic23).ISOFrequency.ISOFrequencyValue;
	                        genes[i] = gra;
	                    }
	                    currents = Graphic23oct.Filters;
	                    break;
	                default:
	                    MessageBox.Show("Not implemented for " + EqualizerWindow.GetType().ToString());
	                    goto stopped;
	            }
	            // Curves is indexed by the integer value of CurveID. The current filters are
	            // passed along with the new genes.
	            evolution = new Evolution(ResponseWindow.Curves[(int)CurveID.Response],
	                                      ResponseWindow.Curves[(int)CurveID.Target],
	                                      genes, currents);
	            buttonStartGenesis.Text = "Stop Search";
	            // Re-enabled as the Stop button now that the search is set up.
	            buttonStartGenesis.Enabled = true;
	            
	            //main loop
	            for (long gen = 1; 
	                 started == true && 
	                 (CorrectPlotSettings.AllSettings.unlimitedGenerations || gen <= CorrectPlotSettings.AllSettings.maxGenerations);
	                 gen++)
	            {
	                // Every tenth generation (10, 20, 30 and so on) updates the status and pumps
	                // messages. This is one of the two points where a Stop click or a close is
	                // noticed, the other being an improved generation below.
	                if ((gen % 10) == 0)
	                {
	                    ResponseWindow.statusPanel1.Text = "Generation " + gen;
	                    Application.DoEvents();
	                }
	                // When a generation reports true, the best filters are copied into the static
	                // filter arrays of the shown model and the plot is recomputed. With
	                // maxGenerations 100 and no unlimited flag, the loop runs generations 1
	                // through 100 unless stopped earlier.
	                if (evolution.NextGeneration() == true)
	                {
	                	//have new filters, lets apply it
	                	Filter[] bestFilters = evolution.getBestFilters();
	                	switch (EqualizerWindow.GetType().ToString())
	                	{
	                		case "CorrectPlot.DSP1124":
	                			for (int i = 0; i < bestFilters.Length; i++)
	                			{
	                				bestFilters[i].CopyTo(DSP1124.Filters[i]);
	                			}
	                			(Equalizers[(int)CorrectPlotSettings.Equalizer.DSP1124] as DSP1124).SetCurrentFilter((Equalizers[(int)CorrectPlotSettings.Equalizer.DSP1124] as DSP1124).GetCurrentFilter());
	                			break;
	                		case "CorrectPlot.Graphic23oct":
	                			for (int i = 0; i < bestFilters.Length; i++)
	                			{
	                				bestFilters[i].CopyTo(Graphic23oct.Filters[i]);
	                			    (Equalizers[(int)CorrectPlotSettings.Equalizer.Graphic23] as Graphic23oct).SetCurrentFilter(i + 1);
	                			}
	                			break;
	                		case "CorrectPlot.Graphic13oct":
	                			for (int i = 0; i < bestFilters.Length; i++)
	                			{
	                				bestFilters[i].CopyTo(Graphic13oct.Filters[i]);
	                			    (Equalizers[(int)CorrectPlotSettings.Equalizer.Graphic13] as Graphic13oct).SetCurrentFilter(i + 1);
	                			}
	                			break;
	                	}
	                    ResponseWindow.RecomputeFilters();
	                    Application.DoEvents();
	                }
	            }
	            // Reached when the loop ends by Stop, by closing the form or by hitting
	            // maxGenerations, and when the model has no search. Under Mono the loop's own
	            // DoEvents takes the quit that onClosed posts, so a closed form ends the program
	            // here. Otherwise the flag is cleared, so the next click starts a search, and the
	            // controls disabled at start are restored.
	        stopped:
	            if (IsDisposed) Environment.Exit(0);
	            started = false;
	            buttonStartGenesis.Text = "Start Search";
	            buttonStartGenesis.Enabled = true;
	            buttonReset.Enabled = true;
	            buttonSetEQAsTarget.Enabled = true;
	            buttonLoadResponse.Enabled = true;
	            comboBoxEqualizer.Enabled = true;
	            hScrollBarAdjustTarget.Enabled = true;
	        }
	        else 
	        {
	            // Only clears the flag and disables the controls. The running loop in the outer
	            // call sees started false at its next check and re-enables everything on its way
	            // out, so no second Start can come in before then.
	            started = false;
	            buttonStartGenesis.Enabled = false;
	            buttonReset.Enabled = false;
	            buttonSetEQAsTarget.Enabled = false;
	            buttonLoadResponse.Enabled = false;
	            comboBoxEqualizer.Enabled = false;
	            hScrollBarAdjustTarget.Enabled = false;
	        }
	    }

		private void buttonSettings_Click(object sender, System.EventArgs e)
		{
			// Reuses the settings window unless it was never made or has been closed and disposed.
			if (SettingsWindow == null || SettingsWindow.IsDisposed) {
				SettingsWindow = new Settings();
			}
			SettingsWindow.Show();
			SettingsWindow.Focus();
		}
	
	    /// <summary>
	    /// Clears started first so a running search loop stops at its next check, then asks the
	    /// application to exit.
	    /// </summary>
	    protected void onClosed(object s, EventArgs e)
	    {
	        started = false;
			Application.Exit();
	    }
	}
}
