/*
 * Window that draws a measured response and curves derived from it onto an 800 by 300 bitmap, and
 * shows the cursor position as frequency and dB. The bitmap, its Graphics and the CurveList are
 * created on Load, so every curve method needs Load to have run first. Filters is assigned from
 * outside, for example by the DSP8024 editor. RecomputeFilters sums the filter responses into the
 * Equalizer curve over 20 Hz to 20 kHz and adds the same sum to each Response point to build
 * Corrected. The target helpers rebuild Target at the Response curve's frequencies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Filtering;

namespace CorrectPlot
{
	
	/// <summary>
	/// Selects which CurveList curve a call works on. Corrected and Target are sampled at the
	/// Response curve's frequencies.
	/// </summary>
	public enum CurveID { Response=0, Equalizer, Target, Corrected }
	/// <summary>
	/// Summary description for Response.
	/// </summary>
	public class Response : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusBar statusBarResponse;
		public System.Windows.Forms.StatusBarPanel statusPanel1;
		public System.Windows.Forms.StatusBarPanel statusPanel2;
		private System.Windows.Forms.PictureBox picture;
		public System.Windows.Forms.StatusBarPanel statusPanel3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public CurveList Curves;
		private Graphics gfx;
		private Bitmap image;
		/// <summary>
		/// Every method that sums filter responses reads this array, so it must be set before any
		/// of them runs.
		/// </summary>
		public Filter[] Filters;

		public Response()
		{
			InitializeComponent();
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
				// image and gfx are created together in Response_Load, so a non-null gfx means the
				// bitmap exists as well.
				if(gfx != null)
				{
					gfx.Dispose();
					image.Dispose();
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
			this.statusBarResponse = new System.Windows.Forms.StatusBar();
			this.statusPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.picture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.statusPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBarResponse
			// 
			this.statusBarResponse.CausesValidation = false;
			this.statusBarResponse.Location = new System.Drawing.Point(0, 302);
			this.statusBarResponse.Name = "statusBarResponse";
			this.statusBarResponse.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																								  this.statusPanel1,
																								  this.statusPanel2,
																								  this.statusPanel3});
			this.statusBarResponse.ShowPanels = true;
			this.statusBarResponse.Size = new System.Drawing.Size(888, 24);
			this.statusBarResponse.TabIndex = 0;
			// 
			// statusPanel3
			// 
			this.statusPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusPanel3.Width = 672;
			// 
			// picture
			// 
			this.picture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.picture.BackColor = System.Drawing.Color.White;
			this.picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picture.Location = new System.Drawing.Point(0, 0);
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(888, 304);
			this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picture.TabIndex = 1;
			this.picture.TabStop = false;
			this.picture.Click += new System.EventHandler(this.picture_Click);
			this.picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picture_MouseMove);
			// 
			// Response
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ControlBox = false;
			this.Controls.Add(this.picture);
			this.Controls.Add(this.statusBarResponse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Location = new System.Drawing.Point(0, 304);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Response";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Response";
			this.ClientSize = new System.Drawing.Size(888, 326);
			this.Load += new System.EventHandler(this.Response_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusPanel3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void Response_Load(object sender, System.EventArgs e)
		{
			// The bitmap keeps a fixed size while the PictureBox stretches it, which is why mouse
			// positions must be rescaled.
			image=new Bitmap(800, 300);
			gfx=Graphics.FromImage(image);
			picture.Image=image;
			Curves=new CurveList(gfx);
		}

		/// <summary>
		/// Maps window pixels to bitmap pixels using integer arithmetic. With the designer width of
		/// 888, e.X = 442 gives 444*800/888 = 400.
		/// </summary>
		private void picture_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Display mouse coordinates in status bar
			int x=(e.X+2)*picture.Image.Width/picture.Width;
			int y=(e.Y+2)*picture.Image.Height/picture.Height;
			PointF p;
			p=Curves.CoordinateToMeasure(x, y);
			statusPanel1.Text="F = "+p.X+" Hz";
			statusPanel2.Text=p.Y+" dB";
		}
		
		public void RedrawCurves()
		{
			// Redraw screen
			Curves.Redraw();
			picture.Invalidate();
		}
		
		public void RecomputeFilters()
		{
			// Compute all filters response
			double f, G;
			int i;
			
			Curves.SetCurrentCurve(CurveID.Equalizer);
			Curves.EraseCurrentCurve();
			// Steps by 1% from 20 Hz, which gives about 695 points below 20 kHz, spaced evenly on
			// a log axis.
			for (f=20; f<20000; f*=1.01f)
			{
				G=0;
				// The filter gains are added, so each point holds the sum of every filter's
				// GetResponse value at f.
				for (i=0; i<Filters.Length; i++)
				{
					G+=Filters[i].GetResponse(f);
				}
				Curves.AddMeasure(f, G);
			}

			Curves.SetCurrentCurve(CurveID.Corrected);
			Curves.EraseCurrentCurve();
			// Adds the equalizer sum to the measured value at each Response point. An empty
			// Response curve leaves Corrected empty.
			foreach (PointF p in Curves.GetMeasureList(CurveID.Response))
			{
				G=0;
				for (i=0; i<Filters.Length; i++)
				{
					G+=Filters[i].GetResponse(p.X);
				}
				Curves.AddMeasure(p.X, p.Y+G);
			}
			RedrawCurves();
        }
		
		/// <summary>
		/// Builds a flat 0 dB target, sampled at the Response curve's frequencies.
		/// </summary>
		public void InitializeTarget()
		{
			Curves.SetCurrentCurve(CurveID.Target);
			Curves.EraseCurrentCurve();
			foreach (PointF p in Curves.GetMeasureList(CurveID.Response))
			{
				Curves.AddMeasure(p.X, 0);
			}
			RedrawCurves();
		}
		
		/// <summary>
		/// Target becomes the current equalizer sum at each Response frequency, the same G that
		/// RecomputeFilters adds for Corrected.
		/// </summary>
		public void CopyEQtoTarget()
		{
			Curves.SetCurrentCurve(CurveID.Target);
			Curves.EraseCurrentCurve();
			double G;
			int i;
			foreach (PointF p in Curves.GetMeasureList(CurveID.Response))
			{
				G=0;
				for (i=0; i<Filters.Length; i++)
				{
					G+=Filters[i].GetResponse(p.X);
				}
				Curves.AddMeasure(p.X, G);
			}
			RedrawCurves();
		}
		
		private void picture_Click(object sender, System.EventArgs e)
		{
		}
	}
}
