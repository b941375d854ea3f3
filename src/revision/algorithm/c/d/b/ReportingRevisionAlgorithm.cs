/*
 * Revises weight items from cost entries, using a scaling factory obtained through GetContext().
 * ProcessEntries and ApplyEntries both keep the valid entries and group their costs by route into
 * a map from WeightItem to List. ProcessEntries then applies offset functions to each item, and
 * ApplyEntries applies geometric-mean scalers; each function is handed to the item together with
 * the property helper. If grouping yields an empty Optional, nothing is applied. Execute feeds the
 * current best entity through a ReassignmentOperator and adds the results to the algorithm's
 * working list.
 */
using ikvm.runtime;
using java.lang;
using java.util;
using java.util.function;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.revision.algorithm.Adaptive.Scaling;
using com.draravan.jopt.revision.algorithm.Objectives;
using com.google.common.collect;
using io.reactivex;

namespace com.draravan.jopt.revision.algorithm.c.d.b
{
	public class ReportingRevisionAlgorithm : RevisionAlgorithmBase
	{
		/// <summary>
		/// True when Java assertions are off for this class. In that case the empty-list checks
		/// below are skipped and empty lists go straight to the factory.
		/// </summary>
		private static bool assertionsDisabled;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Builds a scaler from values and applies it to item. values must be non-empty, but this
		/// is checked only when assertions are enabled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyScaler(IOptimizationAlgorithm algorithm, WeightItem item, List values)
		{
			if (!assertionsDisabled && values.isEmpty())
			{
				throw new AssertionError();
			}
			item.ApplyFunction(GetPropertyHelper(), GetContext().CreateScaler(algorithm, values));
		}

		/// <summary>
		/// Same as ApplyScaler, but uses the factory's offset function instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyOffset(IOptimizationAlgorithm algorithm, WeightItem item, List values)
		{
			if (!assertionsDisabled && values.isEmpty())
			{
				throw new AssertionError();
			}
			item.ApplyFunction(GetPropertyHelper(), GetContext().CreateOffset(algorithm, values));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ReportingRevisionAlgorithm(Objective objective, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.framework.body.IOptimization optimization, IScalingFactory scalingFactory, Observable observable)
			: base(objective, costAssessor, optimization, scalingFactory, observable)
		{
		}

		/// <summary>
		/// Backward pass: each route's WeightItem gets an offset function built from its grouped
		/// costs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void ProcessEntries(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			Optional optional;
			if ((optional = RevisionAlgorithmBase.GroupCostsByRoute(RevisionAlgorithmBase.FilterValid(il))).isPresent())
			{
				((Map)(object)optional.get()).forEach((BiConsumer)new BackwardConsumer(this, ioa) );
			}
		}

		/// <summary>
		/// Forward pass: each WeightItem gets a scaler built from its grouped costs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void ApplyEntries(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			Optional optional;
			if ((optional = RevisionAlgorithmBase.GroupCostsByRoute(RevisionAlgorithmBase.FilterValid(il))).isPresent())
			{
				((Map)(object)optional.get()).forEach((BiConsumer)new ForwardConsumer(this, ioa) );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override sealed void Execute(IOptimizationAlgorithm ioa)
		{
			// Reassigns only the best entity. The forced resort reorders the working list after
			// the new entities are appended.
			com.draravan.jopt.member.bucket.entity.IEntity currentBestEntity = ioa.getCurrentBestEntity();
			List source = new com.draravan.jopt.revision.@operator.a.a.ReassignmentOperator(GetCostAssessor()).invoke(Collections.singletonList(currentBestEntity));
			ioa.getEntityWorkingList().addAll((Collection)(object)source);
			ioa.forceResortEntityWorkingList();
		}

		static ReportingRevisionAlgorithm()
		{
			// Shared base state is reset before the assertion flag is read.
			RevisionAlgorithmBase.ResetShared();
			assertionsDisabled = !global::ikvm.@internal.ClassLiteral<ReportingRevisionAlgorithm>.Value.desiredAssertionStatus();
		}

		/// <summary>
		/// This setter and SetEnabled below throw AbstractMethodError on every call.
		/// </summary>
		override public void SetLimit(int limit)
		{
			throw new AbstractMethodError("com.draravan.jopt.revision.algorithm.c.d.d.a(I)V");
		}

		override public void SetEnabled(bool enabled)
		{
			throw new AbstractMethodError("com.draravan.jopt.revision.algorithm.c.d.d.b(Z)V");
		}

		/// <summary>
		/// Map callback for ProcessEntries. It casts each key to WeightItem and each value to List,
		/// so entries of other types fail the cast.
		/// </summary>
		private sealed class BackwardConsumer : BiConsumer
		{
			private readonly ReportingRevisionAlgorithm owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal BackwardConsumer(ReportingRevisionAlgorithm owner, IOptimizationAlgorithm algorithm)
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
		/// Map callback for ApplyEntries; routes each entry to ApplyScaler.
		/// </summary>
		private sealed class ForwardConsumer : BiConsumer
		{
			private readonly ReportingRevisionAlgorithm owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal ForwardConsumer(ReportingRevisionAlgorithm owner, IOptimizationAlgorithm algorithm)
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
