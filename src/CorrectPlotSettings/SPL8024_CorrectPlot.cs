/*
 * Enumerations of the supported equalizer models and the 31 ISO third-octave centre frequencies.
 * The ISOFrequencyEnum values 0 to 30 double as frequency slider positions.
 */
namespace CorrectPlotSettings
{
	public enum Equalizer
	{
		DSP1124,
		DSP8024,
		Graphic13,
		Graphic23,
		Butterworth
	};

	public enum ISOFrequencyEnum
	{
		F20Hz = 0,
		F25Hz,
		F31_5Hz,
		F40Hz,
		F50Hz,
		F63Hz,
		F80Hz,
		F100Hz,
		F125Hz,
		F160Hz,
		F200Hz,
		F250Hz,
		F315Hz,
		F400Hz,
		F500Hz,
		F630Hz,
		F800Hz,
		F1000Hz,
		F1250Hz,
		F1600Hz,
		F2000Hz,
		F2500Hz,
		F3150Hz,
		F4000Hz,
		F5000Hz,
		F6300Hz,
		F8000Hz,
		F10000Hz,
		F12500Hz,
		F16000Hz,
		F20000Hz,
	};

}
