using System;
using System.Linq;

namespace Filtering {
  public class FilterGraphic23 : Filter {


    public FilterParameter ISOFrequency = new FilterParameter(CorrectPlotSettings.ISOFrequencyEnum.F500Hz, 
    CorrectPlotSettings.AllSettings.DSP1124minISOFreq, CorrectPlotSettings.AllSettings.DSP1124maxISOFreq); 
    
    public FilterParameter Attenuation = new FilterParameter(2, 1, 8, false);

    public FilterParameter Gain = new FilterParameter(0, CorrectPlotSettings.AllSettings.allowNegative ? -48 : Math.Max(0, -48),
                                                           CorrectPlotSettings.AllSettings.allowPositive ? +48 : Math.Min(0, +48), true);

    public FilterGraphic23() {
      Mode = FilterMode.Graphic23;
      // Only Gain is varied by Shuffle; the frequency and attenuation stay fixed.
      MutableParameters = new FilterParameter[] { Gain };
    }

    public override void CopyTo(Filter TargetFilter) {
      if (TargetFilter.Mode != Mode) {
        throw new Exception("Filter.CopyTo: invalid target mode");
      }
      // The mode check above makes this cast succeed for every filter whose Mode is Graphic23.
      FilterGraphic23 Target = (FilterGraphic23)TargetFilter;
      Target.ISOFrequency.ISOFrequencyValue = ISOFrequency.ISOFrequencyValue;
      Target.Gain.intValue = Gain.intValue;
      Target.Attenuation.intValue = Attenuation.intValue;
    }

    public override void Shuffle(int ParameterIndex) {
      Gain.Shuffle(); 
      // enforce minimum gain/loss
      while (Math.Abs(Gain.intValue / Attenuation.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain) {
        // If positive gains are allowed and even the largest cannot reach the minimum, the loop
        // stops and keeps the current value.
        if (CorrectPlotSettings.AllSettings.allowPositive && Math.Abs(Gain.maxInt/Attenuation.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain) break;
        // If negative gains are allowed and even the most negative cannot reach the minimum, the
        // method returns and keeps the current value.
        if (CorrectPlotSettings.AllSettings.allowNegative && Math.Abs(Gain.minInt/Attenuation.intValue) < CorrectPlotSettings.AllSettings.minAbsoluteGain) return;
        Gain.Shuffle();
      }
      
    }

    public override double GetResponse(double Freq) {
      // check terminal value
      if (Gain.intValue == 0 || !Enabled)
        return 0;
      
      double ISOfreq = ISOFrequency.doubleValue;
      
      // min 20Hz, max 20kHz
      if (ISOfreq < 20) 
        ISOfreq = 20;
      if (ISOfreq > 20000) 
        ISOfreq = 20000;
      
      // first Low shelf
      ISOfreq /= Freq;
  
      // gain calculation    
      double local_preamp = Math.Abs(Gain.intValue) / 48.0; // calculate local relative absolute gain preamp: 0...1, where 1 is at +48 or -48 and 0 is at 0 dB
      // Exponent runs from 2 at 0 dB to 4 at ±48 dB, so larger gains give a steeper shelf.
      double exponent = 2 * (local_preamp + 1.0);
      double factor1 = Math.Pow(ISOfreq, exponent);
      double factor2 = factor1 * factor1 + 1;
      // A gain of 7 with attenuation 2 gives 3.5 dB.
      double relativeGain = (double)Gain.intValue / Attenuation.intValue;
      
      // At Freq equal to the clamped ISO frequency, factor1 is 1 and factor2 is 2, so the log term
      // is log10(0.5) and this shelf gives about relativeGain dB.
      double response1 = -3.33333 * relativeGain * Math.Log10(factor2 / (2 * factor1 + factor2));

      // NaN never compares equal to itself, so Equals is used here rather than ==.
      if (response1.Equals(Double.NaN)) response1 = 0;
      
      // second shelf at twice the ISO frequency
      ISOfreq = ISOFrequency.doubleValue * 2 / Freq;
     
      exponent = 4 * (local_preamp + 1.0);
      factor1 = Math.Pow(ISOfreq, exponent);
      factor2 = factor1 * factor1 + 1;
      // The two side shelves carry the opposite sign and about 0.11 of the main shelf's weight,
      // which narrows the band around the ISO frequency.
      double response2 = 0.3666663 * relativeGain * Math.Log10(factor2 / (2 * factor1 + factor2));
      
      if (response2.Equals(Double.NaN)) response2 = 0;
      
      // third shelf at half the ISO frequency
      ISOfreq = ISOFrequency.doubleValue / 2 / Freq;
     
      exponent = 4 * (local_preamp + 1.0);
      factor1 = Math.Pow(ISOfreq, exponent);
      factor2 = factor1 * factor1 + 1;
      
      double response3 = 0.3666663 * relativeGain * Math.Log10(factor2 / (2 * factor1 + factor2)); 
      
      if (response3.Equals(Double.NaN)) response3 = 0;

      return response1 + response2 + response3;
    }
  }


}
