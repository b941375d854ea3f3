/*
 * Abstract description of a cost bucket's numeric span: its key, lower and upper bounds, and step
 * size.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.Objectives;

public abstract class ScoreRange : java.lang.Object
{
	public abstract CostBucket Key();

	public abstract double Lower();

	public abstract double Upper();

	public abstract double Step();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ScoreRange()
		: base()
	{
	}
}
