using System;
using System.Collections.Generic;
using System.Drawing;

namespace CorrectPlot
{
	/// <summary>
	/// One plotted curve: its measured points (X Hz, Y dB), colour, visibility, screen offset and
	/// level adjust.
	/// </summary>
	public class Curve
	{
		public List<PointF> Measures = new List<PointF>();
		public Color Color;
		public bool Visible = true;
		/// <summary>
		/// Moves the curve on screen only.
		/// </summary>
		public double Offset = 0;
		/// <summary>
		/// Moves the curve's level, on screen and for the genetic search.
		/// </summary>
		public double Adjust = 0;

		public Curve(Color color)
		{
			Color = color;
		}
	}

	/// <summary>
	/// The four curves of the response window, drawn on its bitmap over a log frequency grid from
	/// 20 Hz to 20 kHz and a dB grid from MaxdB down to MindB.
	/// </summary>
	public class CurveList
	{
		private const double MinF = 20, MaxF = 20000, MaxdB = 20, MindB = -40;
		private Curve[] curves = {	new Curve(Color.Black),
									new Curve(Color.Blue),
									new Curve(Color.Teal),
									new Curve(Color.Red) };
		private Curve current;
		private Graphics gfx;
		private Font font = new Font("Arial", 7);
		private int width, height;

		public CurveList(Graphics Gfx)
		{
			gfx = Gfx;
			RectangleF bounds = gfx.VisibleClipBounds;
			width = (int)bounds.Width;
			height = (int)bounds.Height;
			current = curves[(int)CurveID.Response];
		}

		public Curve this[int i]
		{
			get { return curves[i]; }
		}

		public void SetCurrentCurve(CurveID id)
		{
			current = curves[(int)id];
		}

		public void EraseCurrentCurve()
		{
			current.Measures.Clear();
		}

		public void AddMeasure(double Hz, double dB)
		{
			current.Measures.Add(new PointF((float)Hz, (float)dB));
		}

		public void SetVisible(CurveID id, bool visible)
		{
			curves[(int)id].Visible = visible;
		}

		public void SetOffset(CurveID id, double offset)
		{
			curves[(int)id].Offset = offset;
		}

		public void SetAdjust(CurveID id, double adjust)
		{
			curves[(int)id].Adjust = adjust;
		}

		public List<PointF> GetMeasureList(CurveID id)
		{
			return curves[(int)id].Measures;
		}

		private PointF MeasureToCoordinate(double Hz, double dB)
		{
			return new PointF((float)(Math.Log(Hz / MinF) / Math.Log(MaxF / MinF) * width),
			                  (float)((MaxdB - dB) / (MaxdB - MindB) * height));
		}

		/// <summary>
		/// Turns a bitmap pixel into (Hz, dB), the inverse of the plot's own mapping.
		/// </summary>
		public PointF CoordinateToMeasure(int x, int y)
		{
			return new PointF((float)(MinF * Math.Pow(MaxF / MinF, (double)x / width)),
			                  (float)(MaxdB - (double)y / height * (MaxdB - MindB)));
		}

		public void Redraw()
		{
			gfx.Clear(Color.White);
			// Frequency lines at 1..9 times each decade, labelled at 2, 5 and 10.
			for (double decade = 10; decade < MaxF; decade *= 10)
			{
				for (int m = 1; m < 10; m++)
				{
					double f = decade * m;
					if (f < MinF || f > MaxF) continue;
					float x = MeasureToCoordinate(f, 0).X;
					gfx.DrawLine(m == 1 ? Pens.Gray : Pens.LightGray, x, 0, x, height);
					if (m == 1 || m == 2 || m == 5)
						gfx.DrawString(f >= 1000 ? (f / 1000) + "k" : f.ToString(), font, Brushes.Gray, x, height - 12);
				}
			}
			for (double dB = MaxdB; dB >= MindB; dB -= 10)
			{
				float y = MeasureToCoordinate(MinF, dB).Y;
				gfx.DrawLine(dB == 0 ? Pens.Gray : Pens.LightGray, 0, y, width, y);
				gfx.DrawString(dB + " dB", font, Brushes.Gray, 2, y);
			}
			foreach (Curve curve in curves)
			{
				if (!curve.Visible || curve.Measures.Count < 2) continue;
				PointF[] points = new PointF[curve.Measures.Count];
				for (int i = 0; i < points.Length; i++)
				{
					points[i] = MeasureToCoordinate(curve.Measures[i].X, curve.Measures[i].Y + curve.Offset + curve.Adjust);
				}
				using (Pen pen = new Pen(curve.Color))
				{
					gfx.DrawLines(pen, points);
				}
			}
		}
	}
}
