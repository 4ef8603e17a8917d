/*
 * Models a Butterworth high-pass by cutoff and order and gives its gain in dB at any frequency;
 * CopyTo needs a target of the same mode, and Shuffle always throws.
 */
using System;

namespace Filtering {
  public class FilterHighPassButterworth : Filter {

    public FilterParameter Frequency = new FilterParameter(500.0, 20.0, 20000.0, false);
    public FilterParameter Order = new FilterParameter(0, 0, 24, true);

    public FilterHighPassButterworth() {
      Mode = FilterMode.HighPassButterworth;
      MutableParameters = new FilterParameter[] { Frequency, Order };
    }

    public override void CopyTo(Filter TargetFilter) {
      if (TargetFilter.Mode != Mode) {
        throw new Exception("Filter.CopyTo: invalid target mode");
      }
      FilterHighPassButterworth Target = (FilterHighPassButterworth)TargetFilter;
      Target.Frequency.doubleValue = Frequency.doubleValue;
      Target.Order.intValue = Order.intValue;
    }

    public override void Shuffle(int ParameterIndex) {
      throw new Exception("Shuffle not implemented for this parameter");
    }

    /// <summary>
    /// Gain is -10·log10(1 + (cutoff/Freq)^(2·Order)); for cutoff 500, Freq 250 and Order 2, Rel is
    /// 2 and 1 + 16 = 17, about -12.3 dB. Order 0 or a disabled filter gives a flat 0 dB.
    /// </summary>
    public override double GetResponse(double Freq) {
      if (Order.intValue == 0 || !Enabled)
        return 0;
      double Rel = Frequency.doubleValue / Freq;
      return 20 * Math.Log10(1.0 / Math.Sqrt(1 + Math.Pow(Rel, 2 * Order.intValue)));
    }
  }
}
