/*
 * Models a Butterworth low-pass by cutoff and order and gives its gain in dB at any frequency;
 * CopyTo needs a target of the same mode, and Shuffle always throws.
 */
using System;

namespace Filtering {
  public class FilterLowPassButterworth : Filter {

    public FilterParameter Frequency = new FilterParameter(500.0, 20.0, 20000.0, false);
    public FilterParameter Order = new FilterParameter(0, 0, 24, true);

    public FilterLowPassButterworth() {
      Mode = FilterMode.LowPassButterworth;
      MutableParameters = new FilterParameter[] { Frequency, Order };
    }

    public override void CopyTo(Filter TargetFilter) {
      if (TargetFilter.Mode != Mode) {
        throw new Exception("Filter.CopyTo: invalid target mode");
      }
      FilterLowPassButterworth Target = (FilterLowPassButterworth)TargetFilter;
      Target.Frequency.doubleValue = Frequency.doubleValue;
      Target.Order.intValue = Order.intValue;
    }

    public override void Shuffle(int ParameterIndex) {
      throw new Exception("Shuffle not implemented for this parameter");
    }

    /// <summary>
    /// Rel is Freq over cutoff, so the gain falls above the cutoff; for Freq 1000, cutoff 500 and
    /// Order 1, 1 + 4 = 5, about -7.0 dB, and at the cutoff every order gives about -3 dB. Order 0
    /// or a disabled filter gives 0 dB.
    /// </summary>
    public override double GetResponse(double Freq) {
      if (Order.intValue == 0 || !Enabled)
        return 0;
      double Rel = Freq / Frequency.doubleValue;
      return 20 * Math.Log10(1.0F / Math.Sqrt(1 + Math.Pow(Rel, 2 * Order.intValue)));
    }
  }
}
