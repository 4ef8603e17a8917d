using System;
using System.Drawing;
using CorrectPlot;
using CorrectPlotSettings;
using Filtering;

namespace Genetic
{
	/// <summary>
	/// Genetic search for the filter settings that bring the response to the target. A chromosome
	/// is a set of filters like the genes; the whole population starts from the current filters.
	/// Each generation keeps the best chromosome and fills the rest with mutated children of the
	/// winners of fights between two chromosomes.
	/// </summary>
	public class Evolution
	{
		private static Random rnd = new Random();
		private Curve response;
		private Curve target;
		private Filter[][] population;
		private double[] fitness;
		private Filter[] best;
		private double bestFitness;

		public Evolution(Curve Response, Curve Target, Filter[] Genes, Filter[] Currents)
		{
			response = Response;
			target = Target;
			best = new Filter[Genes.Length];
			for (int i = 0; i < Genes.Length; i++)
			{
				// The gene gives the filter its kind and limits, the current filter its values.
				best[i] = Genes[i].Clone();
				Currents[i].CopyTo(best[i]);
			}
			bestFitness = Fitness(best);
			population = new Filter[AllSettings.population][];
			fitness = new double[population.Length];
			for (int c = 0; c < population.Length; c++)
			{
				population[c] = best;
				fitness[c] = bestFitness;
			}
		}

		/// <summary>
		/// Runs one generation; true when the best chromosome got better.
		/// </summary>
		public bool NextGeneration()
		{
			Filter[][] next = new Filter[population.Length][];
			double[] nextFitness = new double[population.Length];
			bool better = false;
			next[0] = best;
			nextFitness[0] = bestFitness;
			for (int c = 1; c < next.Length; c++)
			{
				next[c] = Child(population[Fight()]);
				nextFitness[c] = Fitness(next[c]);
				if (nextFitness[c] < bestFitness)
				{
					best = next[c];
					bestFitness = nextFitness[c];
					better = true;
				}
			}
			population = next;
			fitness = nextFitness;
			return better;
		}

		public Filter[] getBestFilters()
		{
			return best;
		}

		/// <summary>
		/// Sum of squared dB distances between the corrected response and the adjusted target, at
		/// the response's measured frequencies; lower is better.
		/// </summary>
		private double Fitness(Filter[] filters)
		{
			double sum = 0;
			for (int m = 0; m < response.Measures.Count; m++)
			{
				PointF p = response.Measures[m];
				double G = p.Y - target.Measures[m].Y - target.Adjust;
				foreach (Filter f in filters)
				{
					G += f.GetResponse(p.X);
				}
				sum += G * G;
			}
			return sum;
		}

		/// <summary>
		/// Two chromosomes drawn at random fight; the worse wins worstWinChance times in 100.
		/// </summary>
		private int Fight()
		{
			int a = rnd.Next(population.Length);
			int b = rnd.Next(population.Length);
			int worse = fitness[a] > fitness[b] ? a : b;
			int winner = worse == a ? b : a;
			return rnd.Next(100) < AllSettings.worstWinChance ? worse : winner;
		}

		/// <summary>
		/// Copy of the parent with 1 to maxFilterMutation filters changed, each in 1 to
		/// maxFilterParamMutation parameters. Unchanged filters are shared with the parent.
		/// </summary>
		private Filter[] Child(Filter[] parent)
		{
			Filter[] child = (Filter[])parent.Clone();
			for (int n = rnd.Next(AllSettings.maxFilterMutation) + 1; n > 0; n--)
			{
				int i = rnd.Next(child.Length);
				child[i] = child[i].Clone();
				for (int k = rnd.Next(AllSettings.maxFilterParamMutation) + 1; k > 0; k--)
				{
					child[i].Shuffle(rnd.Next(child[i].MutableParameters.Length));
				}
				// Only parametric filters move in frequency; a graphic band keeps its own.
				FilterParametric1124 moved = child[i] as FilterParametric1124;
				for (int tries = 100; moved != null && !AllSettings.allowSameFreq && tries > 0 && SharesFrequency(child, i); tries--)
				{
					moved.ISOFrequency.Shuffle();
				}
			}
			return child;
		}

		private static bool SharesFrequency(Filter[] filters, int i)
		{
			int freq = ((FilterParametric1124)filters[i]).ISOFrequency.intValue;
			for (int j = 0; j < filters.Length; j++)
			{
				FilterParametric1124 other = filters[j] as FilterParametric1124;
				if (j != i && other != null && other.ISOFrequency.intValue == freq)
					return true;
			}
			return false;
		}
	}
}
