/*
 * Charges a route for load that is still on the vehicle when a resource depot is attached to it.
 * invokeRestriction multiplies each depot item's current load by the depot's empty-at-end-of-route
 * factor for that item's id, and sums the results. The sum goes through the entity cost adjuster
 * and is added both to the route's total cost and to its capacity cost. The restriction never
 * reports a violation, and updateRoute does nothing. The constructor uses an
 * InputPlausibilityPropertyProvider when it is given no provider.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using java.util;
using java.util.function;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	public class ResourceDepotRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction, IEntityCostAssessorRestriction
	{
		/// <summary>
		/// Holds the result of the most recent invokeRestriction call that found a depot.
		/// </summary>
		private IEntityRestrictionResult entityRestrictionResult;
		private ICostAdjuster entityCostAdjuster;
		private IPropertyProvider propertyProvider;

		public ResourceDepotRestriction(IPropertyProvider ipp)
		{
			this.@entityCostAdjuster = new EntityCostAdjuster();
			registerProperties(ipp);
		}

		/// <summary>
		/// Example: a current load of 4 with a factor of 2.5 gives 10.0, boxed as java.lang.Double
		/// for the stream.
		/// </summary>
		private java.lang.Double LoadAndMaterialOnVehicle(IResourceDepot k, ILoadCapacity l)
		{
			return java.lang.Double.valueOf(l.getCurrentLoad() * k.getEmtpyAtEndOfRouteFactor(l.getId()));
		}

		private void registerProperties(IPropertyProvider p)
		{
			if (p == null)
			{
				this.propertyProvider = new InputPlausibilityPropertyProvider();
				return;
			}
			this.propertyProvider = p;
		}

		private IPropertyProvider getPropertyProvider()
		{
			return this.propertyProvider;
		}

		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			Optional optional = ((IJoinedDetailController)iler.getJoinedDetailController()).getCurResourceDepot();
			// Without a depot, an empty result is returned and no cost is added.
			if (!optional.isPresent())
				return new EntityRestrictionResult();
			IResourceDepot resourceDepot = (IResourceDepot)optional.get();
			// DepotLoadMapper boxes each item's cost, and DoubleValueMapper unboxes it again for
			// the sum; an empty item collection sums to 0.0.
			double sum = ((Collection)resourceDepot.getItems()).stream().map(new DepotLoadMapper(this, resourceDepot)).mapToDouble(new DoubleValueMapper()).sum();
			// The constant 3 is passed to the adjuster as it stands.
			sum = this.entityCostAdjuster.getAdjustedCost(iler, sum, 3);
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			// The same adjusted sum counts twice: once in the total cost and once in the capacity
			// cost on the next line.
			iler.getRouteCostAndViolationController().addCost(sum);
			// The sum is added to the capacity cost.
			iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + sum);
			this.entityRestrictionResult = entityRestrictionResult;
			return this.entityRestrictionResult;
		}

		private double GetMaterialSumForVehicle(IResourceDepot vehiclePropertyProvider)
		{
			return ((Collection)vehiclePropertyProvider.getItems()).stream().map(new DepotLoadCostMapper(this, vehiclePropertyProvider)).mapToDouble(new DoubleValueCostMapper()).sum();
		}

		private static double GetLoadCost(IResourceDepot k, ILoadCapacity l)
		{
			return l.getCurrentLoad() * k.getEmtpyAtEndOfRouteFactor(l.getId());
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}

		/// <summary>
		/// Adapts LoadAndMaterialOnVehicle to a java.util.function.Function for the item stream in
		/// invokeRestriction.
		/// </summary>
		private sealed class DepotLoadMapper : Function
		{
			private readonly ResourceDepotRestriction owner;
			private readonly IResourceDepot resourceDepot;

			internal DepotLoadMapper(ResourceDepotRestriction owner, IResourceDepot resourceDepot)
			{
				this.owner = owner;
				this.resourceDepot = resourceDepot;
			}

			public object apply(object item)
			{
				return owner.LoadAndMaterialOnVehicle(resourceDepot, (ILoadCapacity)item);
			}

			/// <summary>
			/// compose and andThen delegate to the interface's default implementations.
			/// </summary>
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxes the java.lang.Double produced by DepotLoadMapper; any other type fails the cast.
		/// </summary>
		private sealed class DoubleValueMapper : ToDoubleFunction
		{
			internal DoubleValueMapper()
			{
			}

			public double applyAsDouble(object value)
			{
				return ((java.lang.Double)value).doubleValue();
			}
		}

		private sealed class DepotLoadCostMapper : Function
		{
			private readonly ResourceDepotRestriction owner;
			private readonly IResourceDepot resourceDepot;

			internal DepotLoadCostMapper(ResourceDepotRestriction owner, IResourceDepot resourceDepot)
			{
				this.owner = owner;
				this.resourceDepot = resourceDepot;
			}

			public object apply(object item)
			{
				return owner.LoadAndMaterialOnVehicle(resourceDepot, (ILoadCapacity)item);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class DoubleValueCostMapper : ToDoubleFunction
		{
			internal DoubleValueCostMapper()
			{
			}

			public double applyAsDouble(object value)
			{
				return ((java.lang.Double)value).doubleValue();
			}
		}
	}
}
