/*
 * Creates filters by mode and computes their response at a given frequency. FilterFactory maps a
 * FilterMode to a concrete Filter subclass. Each subclass holds FilterParameter fields whose
 * ranges are read from AllSettings when the filter is constructed, and lists the shuffleable ones
 * in MutableParameters. Clone relies on the factory and CopyTo agreeing on Mode. GetResponse sums
 * bell-shaped terms that peak at the centre frequency and fade towards zero away from it.
 */
using System;
using CorrectPlotSettings;

namespace Filtering 
{
	/// <summary>
	/// Factory for Filter objects.
	/// </summary>
	public class FilterFactory 
	{
		/// <summary>
		/// The private constructor leaves createFilter as the only entry point.
		/// </summary>
		private FilterFactory() {	}

		/// <summary>
		/// Generates Filter object of the specified mode.
		/// </summary>
		public static Filter createFilter(FilterMode Mode)
		{
			switch (Mode) 
			{
				case FilterMode.ParametricDSP1124:
					return new FilterParametric1124();
				case FilterMode.ParametricDSP8024:
					return new FilterParametric1124();
				case FilterMode.LowPassButterworth:
					return new FilterLowPassButterworth();
				case FilterMode.HighPassButterworth:
					return new FilterHighPassButterworth();
				case FilterMode.Graphic13:
					return new FilterGraphic13();
				case FilterMode.Graphic23:
					return new FilterGraphic23();
				default:
					// Any mode without a case ends here instead of returning null.
					throw new ArgumentException("Unknown or not implemented mode "+Mode.ToString(),"Mode");
			}
		}
	}

	/// <summary>
	/// A common ancestor for all filters.
	/// </summary>
	public abstract class Filter
	{
		/// <summary>
		/// Filter mode (type).
		/// </summary>
		public FilterMode Mode;
		/// <summary>
		/// Filter parameters that are susceptible to random shuffling.
		/// </summary>
		public FilterParameter[] MutableParameters;
		/// <summary>
		/// Shuffles parameter with the specified index.
		/// </summary>
		public abstract void Shuffle(int ParameterIndex);
		/// <summary>
		/// Shuffles all parameters contained in MutableParameters.
		/// </summary>
		public void Shuffle()
		{
			// Each index goes through the subclass's Shuffle(int), so rules such as the gain
			// minimum apply to every parameter.
			for (int i = 0; i < this.MutableParameters.Length; i++)
			{
				this.Shuffle(i);
			}
		}
		/// <summary>
		/// Returns a frequency response of a filter at a specific frequency.
		/// </summary>
		public abstract double GetResponse(double Freq);
		/// <summary>
		/// Copies itself into supplied filter.
		/// </summary>
		public abstract void CopyTo(Filter TargetFilter);
		/// <summary>
		/// Return exact copy of itself.
		/// </summary>
		public Filter Clone()
		{
			Filter CloneFilter = FilterFactory.createFilter(this.Mode);
			this.CopyTo(CloneFilter);
			CloneFilter.Enabled = this.Enabled;
			return CloneFilter;
		}
		/// <summary>
		/// If true, filter is currently enabled.
		/// </summary>
		public bool Enabled = true;
	}

	public class FilterParametric1124 : Filter
	{
		public FilterParameter ISOFrequency = new FilterParameter(ISOFrequencyEnum.F500Hz, CorrectPlotSettings.AllSettings.DSP1124minISOFreq, CorrectPlotSettings.AllSettings.DSP1124maxISOFreq);
		public FilterParameter Fine = new FilterParameter(0, -9, 10, false);
		public FilterParameter Bandwidth = new FilterParameter(60, CorrectPlotSettings.AllSettings.DSP1124minBandwidth, CorrectPlotSettings.AllSettings.DSP1124maxBandwidth, false);
		/// <summary>
		/// When negatives are disallowed, Math.Max raises the lower bound to at least 0;
		/// disallowing positives caps the upper bound at 0 in the same way.
		/// </summary>
		public FilterParameter Gain = new FilterParameter(0, CorrectPlotSettings.AllSettings.allowNegative ? CorrectPlotSettings.AllSettings.DSP1124maximumNegative : Math.Max(0, CorrectPlotSettings.AllSettings.DSP1124maximumNegative),
			CorrectPlotSettings.AllSettings.allowPositive ? CorrectPlotSettings.AllSettings.DSP1124maximumPositive : Math.Min(0, CorrectPlotSettings.AllSettings.DSP1124maximumPositive), true);

		public FilterParametric1124()
		{
			this.Mode = FilterMode.ParametricDSP1124;
			// Array order sets the indices Shuffle(int) uses: 0 ISOFrequency, 1 Fine, 2 Bandwidth,
			// 3 Gain.
			this.MutableParameters = new FilterParameter[] {this.ISOFrequency, this.Fine, this.Bandwidth, this.Gain};
		}
		public override void Shuffle(int ParameterIndex)
		{
			// Gain is found by reference, so only that slot gets the minimum-magnitude retry loop.
			if (this.MutableParameters[ParameterIndex] == this.Gain) 
			{
					this.Gain.Shuffle(); 
					// Reshuffles until |Gain| reaches minAbsoluteGain; either early exit keeps the
					// last drawn value when an allowed bound's magnitude is below the minimum.
					while (Math.Abs(this.Gain.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain)
					{
						if ((CorrectPlotSettings.AllSettings.allowPositive) && (CorrectPlotSettings.AllSettings.minAbsoluteGain > 
							Math.Abs(this.Gain.maxInt)))
							break;
						if ((CorrectPlotSettings.AllSettings.allowNegative) && (CorrectPlotSettings.AllSettings.minAbsoluteGain > 
							Math.Abs(this.Gain.minInt)))
							return;
						this.Gain.Shuffle();
					}
					return;
			}
			this.MutableParameters[ParameterIndex].Shuffle();
		}
		public override void CopyTo(Filter TargetFilter)
		{
			// The mode is checked before the cast. The copy fills the target's own parameter
			// objects with values.
			if (TargetFilter.Mode != this.Mode)
				throw new Exception("Filter.CopyTo: invalid target mode");
			FilterParametric1124 NewFilter = (FilterParametric1124) TargetFilter;
			NewFilter.ISOFrequency.ISOFrequencyValue = this.ISOFrequency.ISOFrequencyValue;
			NewFilter.Fine.intValue = this.Fine.intValue;
			NewFilter.Bandwidth.intValue = this.Bandwidth.intValue;
			NewFilter.Gain.intValue = this.Gain.intValue;
		}

		/// <summary>
		/// Computes DSP1124 response.
		/// </summary>
		public override double GetResponse(double Freq)
		{
			if ((this.Gain.intValue == 0) || (!this.Enabled))
				return 0;
			// Fine shifts the centre in 1/96 steps; with ISO 500 Hz and Fine 6 the centre is
			// 531.25 Hz, and at Freq 531.25 xC becomes 1.
			double xC = this.ISOFrequency.doubleValue * (1+this.Fine.intValue/96.0);
			if (xC < 20) xC = 20;
			if (xC > 20000) xC = 20000;
			xC = xC / Freq;
			// xA holds only the part of a cut deeper than 16. Gain -20 gives xA -4 and xG -16;
			// gains of -16 or above give xA 0.
			double xA = this.Gain.intValue+16.0;
			if (xA > 0) xA = 0;
			double xG = this.Gain.intValue;
			if (xG < -16) xG = -16;
			// Each term uses xE = xC^x. At the centre xE is 1 and the log is log10(0.5) ≈ -0.301.
			// Far away it tends to 0. A larger Bandwidth makes x smaller and the bell wider;
			// Bandwidth 60 gives x ≈ 3.17.
			double x = 190.0/this.Bandwidth.intValue;
			double xE = Math.Pow(xC, x);
			double xD = xE*xE+1;
			double yG = -1.875*xG*Math.Log10(xD/(2.0*xE+xD));
			// Overflowing powers give infinity over infinity, which is NaN; that term counts as 0.
			if (yG.Equals(double.NaN)) yG = 0;
			x = 90.0/this.Bandwidth.intValue;
			xE = Math.Pow(xC, x);
			xD = xE*xE+1;
			double yH = -1.4583333333333335*xG*Math.Log10(xD/(2.0*xE+xD));
			if (yH.Equals(double.NaN)) yH = 0;
			// The two coefficients add to 3.333, so at the centre yG+yH ≈ 1.003·xG, close to the
			// gain itself.
			if (xA == 0) return (yG+yH);
			x = 45.0/this.Bandwidth.intValue;
			xE = Math.Pow(xC, x);
			xD = xE*xE+1;
			// yA and yB coefficients also add to 3.333, so with Gain -20 the centre response is
			// about -20.07.
			double yA = -1.9791666666666667*xA*Math.Log10(xD/(2.0*xE+xD));
			x = 800.0/this.Bandwidth.intValue;
			xE = Math.Pow(xC, x);
			xD = xE*xE+1;
			double yB = -1.3541666666666667*xA*Math.Log10(xD/(2.0*xE+xD));
			if (yA.Equals(double.NaN)) yA = 0;
			if (yB.Equals(double.NaN)) yB = 0;
			return yG+yH+yA+yB;
		}
	}

	public class FilterGraphic13 : Filter
	{
		public FilterParameter ISOFrequency = new FilterParameter(ISOFrequencyEnum.F500Hz, CorrectPlotSettings.AllSettings.DSP1124minISOFreq, CorrectPlotSettings.AllSettings.DSP1124maxISOFreq);
		public FilterParameter Attenuation = new FilterParameter(2, 1, 8, false);
		public FilterParameter Gain = new FilterParameter(0, CorrectPlotSettings.AllSettings.allowNegative ? -48 : Math.Max(0, -48),
			CorrectPlotSettings.AllSettings.allowPositive ? 48 : Math.Min(0, 48), true);

		public FilterGraphic13()
		{
			this.Mode = FilterMode.Graphic13;
			// Only Gain is shuffleable; ISOFrequency and Attenuation keep their values.
			this.MutableParameters = new FilterParameter[] {this.Gain};
		}
		public override void CopyTo(Filter TargetFilter)
		{
			if (TargetFilter.Mode != this.Mode)
				throw new Exception("Filter.CopyTo: invalid target mode");
			FilterGraphic13 NewFilter = (FilterGraphic13) TargetFilter;
			NewFilter.ISOFrequency.ISOFrequencyValue = this.ISOFrequency.ISOFrequencyValue;
			NewFilter.Gain.intValue = this.Gain.intValue;
			NewFilter.Attenuation.intValue = this.Attenuation.intValue;
		}
		public override void Shuffle(int ParameterIndex) 
		{
			// ParameterIndex is ignored and Gain is always reshuffled, since it is the only
			// mutable parameter.
			this.Gain.Shuffle();
			// The minimum applies after dividing by Attenuation. With Attenuation 2 and
			// minAbsoluteGain 3, Gain must reach magnitude 6.
			while (Math.Abs(this.Gain.intValue/this.Attenuation.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain) 
			{
				if ((CorrectPlotSettings.AllSettings.allowPositive) && (Math.Abs(this.Gain.maxInt/this.Attenuation.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain))
					break;
				if ((CorrectPlotSettings.AllSettings.allowNegative) && (Math.Abs(this.Gain.minInt/this.Attenuation.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain))
					return;
				this.Gain.Shuffle();
			}
		}
		public override double GetResponse(double Freq)
		{
			if ((this.Gain.intValue == 0) || (!this.Enabled))
				return 0;
			double xC = this.ISOFrequency.doubleValue;
			if (xC < 20) xC = 20;
			if (xC > 20000) xC = 20000;
			xC = xC / Freq;
			// Larger gains narrow the main bell: full gain 48 gives xAtt 1 and doubles the
			// exponent from 6 to 12.
			double xAtt = Math.Abs(this.Gain.intValue)/48.0;
			double xG = (double)this.Gain.intValue / this.Attenuation.intValue;
			double x = 6.0*(xAtt+1.0);
			double xE = Math.Pow(xC, x);
			double xD = xE*xE+1;
			// The -3.33333 coefficient makes the centre response ≈ 1.003·xG, where xG is Gain
			// divided by Attenuation.
			double yG = -3.33333*xG*Math.Log10(xD/(2.0*xE+xD));
			if (yG.Equals(double.NaN)) yG = 0;

			xC = this.ISOFrequency.doubleValue * 1.25;
			xC = xC / Freq;
			x = 12.0*(xAtt+1.0);
			xE = Math.Pow(xC, x);
			xD = xE*xE+1;
			// With positive coefficients, the side terms at 1.25× and 1/1.25× the centre each take
			// about 0.1·xG away near those frequencies, sharpening the skirts.
			double yG2 = +0.33333300000000005*xG*Math.Log10(xD/(2.0*xE+xD));
			if (yG2.Equals(double.NaN)) yG2 = 0;

			xC = this.ISOFrequency.doubleValue / 1.25;
			xC = xC / Freq;
			x = 12.0*(xAtt+1.0);
			xE = Math.Pow(xC, x);
			xD = xE*xE+1;
			double yG3 = +0.33333300000000005*xG*Math.Log10(xD/(2.0*xE+xD));
			if (yG3.Equals(double.NaN)) yG3 = 0;

			return yG+yG2+yG3;
		}
	}
}
