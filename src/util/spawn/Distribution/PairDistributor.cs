/*
 * Turns the two input sets into a list of resource/element pairs by passing them to a
 * PlacementAssessor built from the property provider and converting each assignment result it
 * returns. The nested PairFunction is the Java Function used in the stream's map step: it
 * delegates to ToPair, and its compose and andThen forward to the interface's default methods.
 */
namespace com.draravan.jopt.util.spawn.Distribution
{
	using com.draravan.jopt.framework.Assessment;
	using com.draravan.jopt.framework.Elements;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using Pair = org.apache.commons.lang3.tuple.Pair;
	using Collectors = java.util.stream.Collectors;

	public sealed class PairDistributor : EntitySpawner
	{
		public PairDistributor(OptimizationFactory factory)
			: base(factory)
		{
		}

		internal sealed override java.util.List BuildRouteGroups(IPropertyProvider provider, IEntityCostAssessor assessor, java.util.Set firstSet, java.util.Set secondSet)
		{
			// A null provider is rejected before any assessor is built, with an
			// IllegalStateException.
			if (provider == null)
			{
				string message = "PropertyProvider cannot be null";
				throw new java.lang.IllegalStateException(message);
			}
			// The list holds one pair per assignment result, in the order the planner's collection
			// streams them, so no results gives an empty list.
			return (java.util.List)((java.util.Collection)((IAssignmentPlanner)new PlacementAssessor(provider)).BuildAssignmentsFromSets(assessor, firstSet, secondSet)).stream().map(new PairFunction()).collect(Collectors.toList());
		}

		private static Pair ToPair(IAssignmentResult result)
		{
			// Left is the result's resources and right its elements.
			return Pair.of(result.GetResources(), result.GetElements());
		}

		private sealed class PairFunction : java.lang.Object, java.util.function.Function
		{
			internal PairFunction()
			{
			}

			public object apply(object value)
			{
				return PairDistributor.ToPair((IAssignmentResult)value);
			}

			public java.util.function.Function compose(java.util.function.Function function)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, function);
			}

			public java.util.function.Function andThen(java.util.function.Function function)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, function);
			}
		}
	}
}
