/*
 * Abstract pairing of a cost bucket with a numeric weight.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.Objectives;

public abstract class WeightedKey : java.lang.Object
{
	public abstract CostBucket Key();

	public abstract double Weight();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public WeightedKey()
		: base()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string toString()
	{
		// A key named Cost with weight 2.0 gives Cost_2.0.
		return new java.lang.StringBuilder().append(Key().Name()).append("_").append(Weight()).toString();
	}
}
