/*
 * Filter kinds accepted by FilterFactory.createFilter; the DSP8024 editor requests
 * ParametricDSP8024.
 */
namespace Filtering
{
	public enum FilterMode
	{
		ParametricDSP1124 = 0,
		ParametricDSP8024,
		LowPassButterworth,
		HighPassButterworth,
		Graphic13,
		Graphic23
	};
}
