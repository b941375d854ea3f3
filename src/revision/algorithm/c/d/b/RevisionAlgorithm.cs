/*
 * Revises weight items through a swappable IScalingFactory held in Strategy. The no-argument
 * Advance installs a ClampedScalingStrategy, and it must run before Bootstrap or the two-argument
 * Advance, because both dereference Strategy. Those two methods keep positive entries and group
 * costs by key into a WeightItem-to-List map. When the map is present, Bootstrap applies offset
 * functions to each item and the two-argument Advance applies scaler functions. Complete runs a
 * ReassignmentOperator on the current best entity and merges the results into the working list.
 */
using java.lang;
using java.time;
using java.util;
using java.util.function;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.Adaptive.Scaling;
using com.draravan.jopt.revision.algorithm.Objectives;
using com.google.common.collect;

namespace com.draravan.jopt.revision.algorithm.c.d.b
{
	public class RevisionAlgorithm : AdaptiveRevisionBase
	{
		/// <summary>
		/// Null until Advance() is called; CreateModel returns whatever is held, including null.
		/// </summary>
		protected internal IScalingFactory Strategy;

		/// <summary>
		/// Set in the static constructor from the class's desired assertion status; when true, the
		/// emptiness checks are skipped.
		/// </summary>
		private static bool assertionsDisabled;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RevisionAlgorithm(Objective objective, IEntityCostAssessor ieca, IOptimization io, int iterations)
			: base(objective, ieca, io, iterations)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RevisionAlgorithm(Objective objective, IEntityCostAssessor ieca, IOptimization io, Duration duration)
			: base(objective, ieca, io, duration)
		{
		}

		/// <summary>
		/// An empty list raises AssertionError only when assertions are enabled; otherwise it
		/// reaches Strategy unchecked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyScaler(IOptimizationAlgorithm algorithm, WeightItem item, List values)
		{
			if (!assertionsDisabled && values.isEmpty())
			{
				throw new AssertionError();
			}
			item.ApplyFunction(GetPropertyHelper(), Strategy.CreateScaler(algorithm, values));
		}

		/// <summary>
		/// Offset counterpart of ApplyScaler. With the strategies shown, the resulting function
		/// multiplies by the list's first value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyOffset(IOptimizationAlgorithm algorithm, WeightItem item, List values)
		{
			if (!assertionsDisabled && values.isEmpty())
			{
				throw new AssertionError();
			}
			item.ApplyFunction(GetPropertyHelper(), Strategy.CreateOffset(algorithm, values));
		}

		/// <summary>
		/// Defaults to a zero-millisecond duration.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RevisionAlgorithm(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization)
			: this(objective, costAssessor, optimization, Duration.ofMillis(0L))
		{
		}

		/// <summary>
		/// Subclasses can override this; DefaultRevisionAlgorithm installs PowerScalingStrategy
		/// instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Advance()
		{
			Strategy = new ClampedScalingStrategy();
		}

		public override sealed IScalingFactory CreateModel()
		{
			return Strategy;
		}

		/// <summary>
		/// Backward pass: each grouped item receives an offset function.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void Bootstrap(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			Optional optional;
			if ((optional = AdaptiveRevisionBase.GroupCostsByKey(AdaptiveRevisionBase.FilterPositive(il))).isPresent())
			{
				((Map)(object)optional.get()).forEach((BiConsumer)new BackwardConsumer(this, ioa) );
			}
		}

		/// <summary>
		/// Forward pass: each grouped item receives a scaler. This overload is separate from the
		/// no-argument Advance that sets Strategy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void Advance(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			Optional optional;
			if ((optional = AdaptiveRevisionBase.GroupCostsByKey(AdaptiveRevisionBase.FilterPositive(il))).isPresent())
			{
				((Map)(object)optional.get()).forEach((BiConsumer)new ForwardConsumer(this, ioa) );
			}
		}

		/// <summary>
		/// Reassigns only the current best entity. The forced resort reorders the working list
		/// after the new entities are appended.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void Complete(IOptimizationAlgorithm ioa)
		{
			IEntity currentBestEntity = ioa.getCurrentBestEntity();
			List source = new com.draravan.jopt.revision.@operator.a.a.ReassignmentOperator(GetCostAssessor()).invoke(Collections.singletonList(currentBestEntity));
			ioa.getEntityWorkingList().addAll((Collection)(object)source);
			ioa.forceResortEntityWorkingList();
		}

		static RevisionAlgorithm()
		{
			// Shared statics are initialised before the assertion flag is read. Subclasses trigger
			// this by calling EnsureInitialized.
			AdaptiveRevisionBase.InitializeStatics();
			assertionsDisabled = !global::ikvm.@internal.ClassLiteral<RevisionAlgorithm>.Value.desiredAssertionStatus();
		}

		/// <summary>
		/// Callback for Bootstrap; each map entry becomes one ApplyOffset call, in the map's
		/// iteration order.
		/// </summary>
		private sealed class BackwardConsumer : BiConsumer
		{
			private readonly RevisionAlgorithm owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal BackwardConsumer(RevisionAlgorithm owner, IOptimizationAlgorithm algorithm)
			{
				this.owner = owner;
				this.algorithm = algorithm;
			}

			public void accept(object key, object values)
			{
				owner.ApplyOffset(algorithm, (WeightItem)key, (List)values);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Callback for the two-argument Advance; each map entry becomes one ApplyScaler call.
		/// </summary>
		private sealed class ForwardConsumer : BiConsumer
		{
			private readonly RevisionAlgorithm owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal ForwardConsumer(RevisionAlgorithm owner, IOptimizationAlgorithm algorithm)
			{
				this.owner = owner;
				this.algorithm = algorithm;
			}

			public void accept(object key, object values)
			{
				owner.ApplyScaler(algorithm, (WeightItem)key, (List)values);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
