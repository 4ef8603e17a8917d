/*
 * Holds one tunable filter value of one of three kinds: an index into the ISO frequency table, a
 * bounded integer or a bounded double. Shuffle randomly perturbs the value. Each constructor fixes
 * the kind and range. For the ISO kind, intValue is the table index and doubleValue the frequency
 * read from the table, and both the setter and Shuffle keep the two in step.
 */
using System;

namespace Filtering {
  public class FilterParameter {
    private enum ParameterType {
      ISOFrequencyMinMax,
      doubleMinMax,
      intMinMax
    }

    private static Random rnd = new Random();

    public CorrectPlotSettings.ISOFrequencyEnum ISOFrequencyValue {
      get {
        return (CorrectPlotSettings.ISOFrequencyEnum)intValue;
      }
      // Setting the index also reloads doubleValue from the frequency table, so both fields agree.
      set {
        intValue = (int)value;
        doubleValue = CorrectPlotSettings.AllSettings.ISOFrequencyValues[intValue];
      }
    }
    
    public string ISOFrequencyDisplay {
      get {
        return getISOFrequencyDisplay((CorrectPlotSettings.ISOFrequencyEnum)intValue);
      }
    }    
    
    public static string getISOFrequencyDisplay( CorrectPlotSettings.ISOFrequencyEnum isoFreq ) {
      return CorrectPlotSettings.AllSettings.ISOFrequencyValues[(int)isoFreq].ToString();
    }
    

    public double doubleValue;
    public int intValue;

    ParameterType type;
    bool shuffleAvoidDefaultValue;
    double defaultDouble, minDouble, maxDouble;
    int defaultInt;
    public int minInt, maxInt;

    public FilterParameter(CorrectPlotSettings.ISOFrequencyEnum DefaultISOFrequency,
      CorrectPlotSettings.ISOFrequencyEnum MinISOFrequency, CorrectPlotSettings.ISOFrequencyEnum MaxISOFrequency) {
      
      // shuffleAvoidDefaultValue is left false here, so ISO shuffles may land on the default.
      type = ParameterType.ISOFrequencyMinMax;
      defaultInt = (int)DefaultISOFrequency;
      ISOFrequencyValue = DefaultISOFrequency;
      minInt = (int)MinISOFrequency;
      maxInt = (int)MaxISOFrequency;
    }

    public FilterParameter(int DefaultValue, int Min, int Max, bool ShuffleAvoidDefaultValue) {
      shuffleAvoidDefaultValue = ShuffleAvoidDefaultValue;
      type = ParameterType.intMinMax;
      intValue = defaultInt = DefaultValue;
      minInt = Min;
      maxInt = Max;
    }

    public FilterParameter(double DefaultValue, double Min, double Max, bool ShuffleAvoidDefaultValue) {
      shuffleAvoidDefaultValue = ShuffleAvoidDefaultValue;
      type = ParameterType.doubleMinMax;
      doubleValue = defaultDouble = DefaultValue;
      minDouble = Min;
      maxDouble = Max;
    }

    public void Shuffle() {
      switch (type) {
        case ParameterType.intMinMax:
        case ParameterType.ISOFrequencyMinMax:
          // Half the time the value takes a small step; otherwise it jumps to a uniform pick over
          // minInt..maxInt. Either way the result must differ from the current value and, if
          // flagged, from the default.
          if (rnd.Next(2) == 0) {
            // rnd.Next(7) - 3 spans -3..+3; from 5 with range 0..6 the candidates are 2..8, and 5,
            // 7 and 8 are redrawn.
            int newValue = intValue + rnd.Next(7) - 3;
            int counter;
            for (counter = 100; (shuffleAvoidDefaultValue && newValue == defaultInt) || 
                                (newValue == intValue) ||
                                (newValue > maxInt) ||
                                (newValue < minInt); 
                 newValue = intValue + rnd.Next(7) - 3) {
              // A single-value range, or 100 failed redraws, keeps the current value.
              if (minInt != maxInt) if (counter-- > 0) continue;
              newValue = intValue;
              break;
            }
            intValue = newValue;
          }
          else {
            int newValue = rnd.Next(maxInt - minInt + 1) + minInt;
            while ((shuffleAvoidDefaultValue && newValue == defaultInt) || (newValue == intValue)) {
              // With one allowed value no other pick exists, so the current value stays.
              if (minInt == maxInt) {
                newValue = intValue;
                break;
              }
              newValue = rnd.Next(maxInt - minInt + 1) + minInt;
            }
            intValue = newValue;            
          }
          if (type == ParameterType.ISOFrequencyMinMax)            
            doubleValue = CorrectPlotSettings.AllSettings.ISOFrequencyValues[intValue];
          break;
          
        case ParameterType.doubleMinMax:
          // Uniform over [minDouble, maxDouble), redrawn only on exact equality with the current
          // value or the avoided default.
          double newValueDouble = rnd.NextDouble() * (maxDouble - minDouble) + minDouble;
          while ((shuffleAvoidDefaultValue && newValueDouble == defaultDouble) || (newValueDouble == doubleValue)) {
            newValueDouble = rnd.NextDouble() * (maxDouble - minDouble) + minDouble;
          }
          doubleValue = newValueDouble;
          break;
          
        default: throw new Exception("not implemented");
      }
    }
	}
}
