/*
 * Holds the DSP1124 filter limits and the search settings as static fields, so other code can read
 * them without an instance. Instance properties wrap those fields and carry Description and
 * Category attributes from System.ComponentModel, which property editors read. Because the fields
 * are static, every AllSettings instance edits the same shared values. Each setter checks the new
 * value against fixed bounds or against its paired min/max field. When the check fails, it shows a
 * MessageBox and returns without storing anything.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CorrectPlotSettings {
	public class AllSettings {

		/// <summary>
		/// The 31 ISO one-third-octave centre frequencies in Hz, in ascending order from 20 to
		/// 20000.
		/// </summary>
		public static float[] ISOFrequencyValues = new float[] {
			20,
			25,
			31.5F,
			40,
			50,
			63,
			80,
			100,
			125,
			160,
			200,
			250,
			315,
			400,
			500,
			630,
			800,
			1000,
			1250,
			1600,
			2000,
			2500,
			3150,
			4000,
			5000,
			6300,
			8000,
			10000,
			12500,
			16000,
			20000
		};
		/// <summary>
		/// The Population setter keeps this between 4 and 1000; the default is 16.
		/// </summary>
		public static int population = 16;
		public static int maxFilterMutation = 1;
		public static int maxFilterParamMutation = 1;
		/// <summary>
		/// A percentage; the setter accepts 1 to 100 inclusive.
		/// </summary>
		public static int worstWinChance = 40;
		public static int minAbsoluteGain = 3;

		public static int maxGenerations = 100000;
		/// <summary>
		/// Defaults to true. maxGenerations is still kept and validated separately.
		/// </summary>
		public static bool unlimitedGenerations = true;

		public static bool allowPositive = true;
		public static bool allowNegative = true;
		public static bool allowSameFreq = false;

		/* DSP1124P properties */
		public static int DSP1124maximumFilters = 12;

		/// <summary>
		/// The positive correction limit ranges from 0 to +16 dB, and the negative one from -48 to
		/// 0 dB. Neither setter compares the two against each other.
		/// </summary>
		public static int DSP1124maximumPositive = 16;
		public static int DSP1124maximumNegative = -24;

		/// <summary>
		/// The setters keep 1 &lt;= min &lt;= max &lt;= 120.
		/// </summary>
		public static int DSP1124minBandwidth = 2;
		public static int DSP1124maxBandwidth = 120;

		/// <summary>
		/// The ISO min/max setters compare these with &lt; and &gt;, which uses the enum's
		/// underlying numeric order.
		/// </summary>
		public static ISOFrequencyEnum DSP1124minISOFreq = ISOFrequencyEnum.F20Hz;
		public static ISOFrequencyEnum DSP1124maxISOFreq = ISOFrequencyEnum.F20000Hz;


		[Description("Maximum filters to use"),
			Category("DSP1124")]
		public int DSP1124_Filters_Max {
			get { return DSP1124maximumFilters; }
			set {
				// Accepts 1 to 12 inclusive. For example, 13 shows "12 filters maximum" and leaves
				// the previous count in place.
				if (value > 12) {
					MessageBox.Show("12 filters maximum");
					return;
				} else {
					if (value < 1) {
						MessageBox.Show("1 filter minimum");
						return;
					} else {
						DSP1124maximumFilters = value;
					}
				}
			}
		}

		[Description("Minimum allowed bandwidth"),
			Category("DSP1124")]
		public int DSP1124_Bandwidth_Min {
			get { return DSP1124minBandwidth; }
			set {
				// The pairing check runs before the lower bound. With max at 120, entering 130
				// fails here. Entering 0 passes this check and is then rejected by the value < 1
				// test.
				if (value > DSP1124maxBandwidth) {
					MessageBox.Show("Minimum allowed bandwidth must be less or equals Maximum !");
					return;
				} else {
					if (value < 1) {
						MessageBox.Show("Minimum 1");
						return;
					} else {
						DSP1124minBandwidth = value;
					}
				}
			}
		}

		[Description("Maximum allowed bandwidth"),
			Category("DSP1124")]
		public int DSP1124_Bandwidth_Max {
			get { return DSP1124maxBandwidth; }
			set {
				// This mirrors the minimum setter. With min 2, entering 1 fails the pairing check.
				// Entering 121 passes it and then hits the 120 cap. To widen a range, lower the
				// minimum first or raise the maximum first, as needed.
				if (value < DSP1124minBandwidth) {
					MessageBox.Show("Maximum allowed bandwidth must be more or equals Minimum !");
					return;
				} else {
					if (value > 120) {
						MessageBox.Show("Maximum 120");
						return;
					} else {
						DSP1124maxBandwidth = value;
					}
				}
			}
		}

		[Description("Maximum allowed ISO frequency"),
			Category("DSP1124")]
		public ISOFrequencyEnum DSP1124_ISOFrequency_Max {
			get { return DSP1124maxISOFreq; }
			set {
				// Only the ordering against the current minimum is checked here. No other bound is
				// applied to the enum value.
				if (value < DSP1124minISOFreq) {
					MessageBox.Show("Maximum allowed ISO frequency must be more or equals Minimum !");
					return;
				} else {
					DSP1124maxISOFreq = value;
				}
			}
		}
		[Description("Minimum allowed ISO frequency"),
			Category("DSP1124")]
		public ISOFrequencyEnum DSP1124_ISOFrequency_Min {
			get { return DSP1124minISOFreq; }
			set {
				// Rejected when the value would exceed the current maximum. To move the whole
				// range upward, raise the maximum before the minimum.
				if (value > DSP1124maxISOFreq) {
					MessageBox.Show("Minimum allowed ISO frequency must be less or equals Maximum !");
					return;
				} else {
					DSP1124minISOFreq = value;
				}

			}
		}

		[Description("Maximum allowed correction."),
			Category("DSP1124")]

		public int DSP1124_dB_Max {
			get { return DSP1124maximumPositive; }
			set {
				// Bounds are inclusive, so both 0 and 16 are stored.
				if (value < 0) {
					MessageBox.Show("Minimal value: 0dB");
					return;
				}
				if (value > 16) {
					MessageBox.Show("Maximal value: +16dB");
					return;
				}
				DSP1124maximumPositive = value;
			}
		}

		[Description("Maximum allowed negative correction."),
			Category("DSP1124")]

		public int DSP1124_dB_Min {
			get { return DSP1124maximumNegative; }
			set {
				// Bounds are inclusive, from -48 up to 0.
				if (value < -48) {
					MessageBox.Show("Minimal value: -48dB");
					return;
				}
				if (value > 0) {
					MessageBox.Show("Maximal value: 0dB");
					return;
				}
				DSP1124maximumNegative = value;
			}
		}

		// Population
		[Description("Population count"),
			Category(" Search")]
		public int Population {
			get { return population; }
			set {
				if (value < 4) {// less than 4 - challenge won't work
					MessageBox.Show("Minimal value: 4");
					return;
				}
				// The upper limit of 1000 is a fixed cap. The lower limit is explained by the
				// comment above.
				if (value > 1000) {
					MessageBox.Show("Maximal value: 1000");
					return;
				}
				population = value;
			}
		}

		// Generations
		[Description("Number of generations before stopping search"),
			Category(" Search")]
		public int Generations {
			get { return maxGenerations; }
			set {
				// Only a lower bound is enforced, so any positive int is accepted.
				if (value < 1) {
					MessageBox.Show("Minimal value: 1");
					return;
				}
				maxGenerations = value;
			}
		}

		// Max generations, never stop ?
		[Description("Never stops evolution ?"),
			Category(" Search")]
		public bool GenerationsUnlimited {
			get { return unlimitedGenerations; }
			set {
				unlimitedGenerations = value;
			}
		}


		// Allow positive ?
		[Description("Allow positive corrections (+dB) ?"),
			Category(" Search")]
		public bool AllowPositiveCorrections {
			get { return allowPositive; }
			set {
				allowPositive = value;
			}
		}

		// Allow negative ?
		[Description("Allow negative corrections (-dB) ?"),
			Category(" Search")]
		public bool AllowNegativeCorrections {
			get { return allowNegative; }
			set {
				allowNegative = value;
			}
		}

		// Allow same frequency
		[Description("Allow multiple filters of same frequency ?"),
			Category(" Search")]
		public bool AllowSameFreq {
			get { return allowSameFreq; }
			set {
				allowSameFreq = value;
			}
		}

		// Max Filter Mutation
		[Description("Max number of filters to mutate in a child (1-4)."),
			Category(" Search")]
		public int MaxFilterMutation {
			get { return maxFilterMutation; }
			set {
				// Accepts 1 to 4 filters per child, matching the range stated in the Description.
				if (value < 1) {
					MessageBox.Show("Minimal value: 1 filter");
					return;
				}
				if (value > 4) {				
					MessageBox.Show("Maximal value: 4 filters");
					return;
				}
				maxFilterMutation = value;
			}
		}

		// Max Filter Parameter Mutation
		[Description("Max number of parameters to mutate for one filter (1-4)."),
			Category(" Search")]
		public int MaxFilterParamMutation {
			get { return maxFilterParamMutation; }
			set {
				// Accepts 1 to 4 parameters per filter.
				if (value < 1) {
					MessageBox.Show("Minimal value: 1 parameter");
					return;
				}
				if (value > 4) {
					MessageBox.Show("Maximal value: 4 parameters");
					return;
				}
				maxFilterParamMutation = value;
			}
		}

		// Worst Chromosom Win Chance
		[Description("Worst chromosom win chance percentage of a 2 chromosom's fight."),
			Category(" Search")]
		public int WorstWinChance {
			get { return worstWinChance; }
			set {
				// A value of 0 is rejected, so this chance is at least 1 percent.
				if (value < 1) {
					MessageBox.Show("Minimal value: 1");
					return;
				}
				if (value > 100) {
					MessageBox.Show("Maximal value: 100");
					return;
				}
				worstWinChance = value;
			}
		}

		// minAbsoluteGain
		[Description("Minimal absolute gain around 0 (+/-)"),
			Category(" Search")]
		public int MinAbsoluteGain {
			get { return minAbsoluteGain; }
			set {
				// Accepts 1 to 16, matching the upper limit of DSP1124_dB_Max.
				if (value < 1) {
					MessageBox.Show("Minimal value: 1");
					return;
				}
				if (value > 16) {
					MessageBox.Show("Maximal value: 16");
					return;
				}
				minAbsoluteGain = value;
			}
		}
	}
}
