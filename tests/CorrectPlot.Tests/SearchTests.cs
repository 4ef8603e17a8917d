/*
 * Tests the genetic search, both through the main window's Start Search button and by driving
 * Evolution directly. Evolution takes a response curve, a target curve and two filter arrays, and
 * NextGeneration returns true when a generation improves the best filters. Several tests change
 * the static AllSettings fields, so Dispose puts back the values the other tests expect: unlimited
 * generations, one filter and one parameter changed per child, and no shared frequencies.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CorrectPlotSettings;
using Filtering;
using Genetic;
using Xunit;

namespace CorrectPlot.Tests
{
	public class SearchTests : IDisposable
	{
		public void Dispose()
		{
			AllSettings.unlimitedGenerations = true;
			AllSettings.maxGenerations = 100000;
			AllSettings.maxFilterMutation = 1;
			AllSettings.maxFilterParamMutation = 1;
			AllSettings.allowSameFreq = false;
		}

		/// <summary>
		/// A bump on a log-frequency scale peaking at 8 at 1000 Hz; at 100 or 10000 Hz, ln 10 ≈
		/// 2.30, squared 5.30, gives 8·e^-5.30 ≈ 0.04.
		/// </summary>
		static double Bump(double f)
		{
			return 8 * Math.Exp(-Math.Pow(Math.Log(f / 1000), 2));
		}

		[Fact]
		public void StartSearchBringsTheCorrectedCurveTowardTheTarget()
		{
			// A limit of 30 generations makes each click return on its own after the last one.
			AllSettings.unlimitedGenerations = false;
			AllSettings.maxGenerations = 30;
			// One window: each search stops at its limit and the next Start Search must run again.
			CorrectPlot main = Ui.Start();
			// Models 1 and 4 are left out; model 1 refuses to search, as a later test shows.
			foreach (int model in new[] { 0, 2, 3 })
			{
				Ui.Field<ComboBox>(main, "comboBoxEqualizer").SelectedIndex = model;
				Ui.Load(main, Ui.Curve(Bump));
				double before = Ui.Distance(main);

				Button start = Ui.Field<Button>(main, "buttonStartGenesis");
				start.PerformClick();

				// The search must cut the distance to the target by at least a fifth.
				Assert.True(Ui.Distance(main) < before * 0.8, "model " + model);
				Assert.Equal("Generation 30", main.ResponseWindow.statusPanel1.Text);
				Assert.Equal("Start Search", start.Text);
				Assert.True(Ui.Field<ComboBox>(main, "comboBoxEqualizer").Enabled);
			}
			main.Close();
		}

		[Fact]
		public void StopSearchEndsTheSearch()
		{
			CorrectPlot main = Ui.Start();
			Ui.Load(main, Ui.Curve(Bump));
			Button start = Ui.Field<Button>(main, "buttonStartGenesis");
			Timer stop = new Timer();
			stop.Interval = 500;
			// Generations are unlimited here, so only this second click, made by a forms timer
			// while the first click is still running, can end the search.
			stop.Tick += delegate { stop.Stop(); start.PerformClick(); };
			stop.Start();

			start.PerformClick();

			Assert.Equal("Start Search", start.Text);
			Assert.True(Ui.Field<Button>(main, "buttonLoadResponse").Enabled);
			main.Close();
		}

		[Fact]
		public void SearchIsNotImplementedForDSP8024()
		{
			CorrectPlot main = Ui.Start();
			Ui.Field<ComboBox>(main, "comboBoxEqualizer").SelectedIndex = 1;
			Ui.Load(main, Ui.Curve(Bump));
			Button start = Ui.Field<Button>(main, "buttonStartGenesis");
			// The click shows a message instead of searching, and leaves the button and the model
			// list usable.
			Assert.Equal("Not implemented for CorrectPlot.DSP8024", Ui.Message(() => start.PerformClick()));
			Assert.True(start.Enabled);
			Assert.True(Ui.Field<ComboBox>(main, "comboBoxEqualizer").Enabled);
			main.Close();
		}

		[Fact]
		public void ACloneOfADisabledFilterStaysDisabled()
		{
			Filter band = FilterFactory.createFilter(FilterMode.Graphic23);
			((FilterGraphic23)band).Gain.intValue = 12;
			band.Enabled = false;
			// A disabled band with 12 steps of gain must still give 0 after cloning.
			Assert.Equal(0, band.Clone().GetResponse(500));
		}

		static Curve Made(Func<double, double> dB, double adjust)
		{
			Curve curve = new Curve(Color.Black);
			// Each step multiplies by 1.26, about a third of an octave: 20·1.26^29 ≈ 16250 Hz is
			// the last point, 30 in all.
			for (double f = 20; f <= 20000; f *= 1.26)
				curve.Measures.Add(new PointF((float)f, (float)dB(f)));
			curve.Adjust = adjust;
			return curve;
		}

		static Filter[] Parametric(int count)
		{
			return Enumerable.Range(0, count).Select(i => FilterFactory.createFilter(FilterMode.ParametricDSP1124)).ToArray();
		}

		[Fact]
		public void TheSearchMeasuresTheDistanceToTheAdjustedTarget()
		{
			// The target 0 with an adjust of 6 equals the response at 6, so none of 30 generations
			// may improve.
			Evolution atTarget = new Evolution(Made(f => 6, 0), Made(f => 0, 6), Parametric(2), Parametric(2));
			Assert.DoesNotContain(true, Enumerable.Range(0, 30).Select(i => atTarget.NextGeneration()).ToArray());

			// Without the adjust the target sits 6 below the response, so some generation must
			// improve.
			Evolution offTarget = new Evolution(Made(f => 6, 0), Made(f => 0, 0), Parametric(2), Parametric(2));
			Assert.Contains(true, Enumerable.Range(0, 30).Select(i => offTarget.NextGeneration()).ToArray());
		}

		[Fact]
		public void NoTwoFiltersShareAFrequencyUnlessAllowed()
		{
			// Both filters would best sit on the dip at 500 Hz.
			Evolution evolution = new Evolution(Made(f => -Bump(f * 2), 0), Made(f => 0, 0), Parametric(2), Parametric(2));
			int improvements = 0;
			for (int i = 0; i < 300; i++)
			{
				if (!evolution.NextGeneration()) continue;
				improvements++;
				Filter[] best = evolution.getBestFilters();
				// allowSameFreq is false by default, so every improved pair of filters must use
				// two different ISO frequencies.
				Assert.NotEqual(((FilterParametric1124)best[0]).ISOFrequency.intValue, ((FilterParametric1124)best[1]).ISOFrequency.intValue);
			}
			Assert.True(improvements > 0);
		}

		[Fact]
		public void AChildChangesAtMostTheAllowedFiltersAndParameters()
		{
			// Allowing shared frequencies keeps that rule from rejecting children, so only the
			// mutation limits matter.
			AllSettings.allowSameFreq = true;
			Filter[] start = Parametric(4);
			int checkedChildren = 0;
			for (int tries = 0; tries < 200; tries++)
			{
				Evolution evolution = new Evolution(Made(Bump, 0), Made(f => 0, 0), Parametric(4), start);
				if (!evolution.NextGeneration()) continue;
				int[][] changed = evolution.getBestFilters().Select((f, i) => ((FilterParametric1124)f).MutableParameters
					.Select((p, k) => p.intValue != start[i].MutableParameters[k].intValue ? 1 : 0).ToArray()).ToArray();
				// With one filter and one parameter allowed per child, exactly one filter and one
				// parameter in the best set may differ from the start.
				Assert.Equal(1, changed.Count(f => f.Sum() > 0));
				Assert.Equal(1, changed.Sum(f => f.Sum()));
				checkedChildren++;
			}
			Assert.True(checkedChildren > 10);
		}
	}
}
