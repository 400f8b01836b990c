// Stand-in for the shared infrastructure's Mersenne Twister random generator, which is not in this
// repository. It hands the work on to MathNet.Numerics' generator and adds the float range its
// callers use.
namespace BeltaZo.Domain
{
	public class MersenneTwister : MathNet.Numerics.Random.MersenneTwister
	{
		public MersenneTwister() : base()
		{
		}

		public MersenneTwister(int seed) : base(seed)
		{
		}

		/// <summary>Like System.Random, an empty range [0, 0) gives 0 instead of throwing.</summary>
		public new int Next(int maxExclusive)
		{
			return maxExclusive == 0 ? 0 : base.Next(maxExclusive);
		}

		/// <summary>Like System.Random, an empty range [min, min) gives min instead of throwing.</summary>
		public new int Next(int minInclusive, int maxExclusive)
		{
			return minInclusive == maxExclusive ? minInclusive : base.Next(minInclusive, maxExclusive);
		}

		/// <summary>A float in [0, 1], or in [0, 1) when includeOne is false.</summary>
		public float NextFloat(bool includeOne)
		{
			return includeOne ? (float)(Next() / (double)(int.MaxValue - 1)) : (float)NextDouble();
		}

		/// <summary>A float in [min, max).</summary>
		public float NextFloat(float min, float max)
		{
			return (float)(min + NextDouble() * (max - min));
		}
	}
}
