/*
 * Route-level restrictions that add costs straight to a route's cost and violation controller.
 * RouteNestedRestriction adds a bonus cost, computed by the route's cluster controller, to the
 * total and misc costs. AbstractCustomRouteLevelRestriction gives custom route restrictions a cost
 * adjuster and a property provider, falling back to an InputPlausibilityPropertyProvider when none
 * is given, and a no-op updateRoute. OddNodeCountRestriction penalises routes whose count of
 * optimizable elements is even.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	public class RouteNestedRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction, IEntityCostAssessorRestriction
	{
		private IPropertyProvider propertyProvider;

		public RouteNestedRestriction(IPropertyProvider ipp)
		{
			invokeProperties(ipp);
		}

		private void invokeProperties(IPropertyProvider propertyProvider)
		{
			if (propertyProvider == null)
			{
				this.propertyProvider = new InputPlausibilityPropertyProvider();
				return;
			}
			this.propertyProvider = propertyProvider;
		}

		private IPropertyProvider getPropertyProvider()
		{
			return this.propertyProvider;
		}

		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			// The cluster controller computes the amount from the property provider; it is added
			// both to the total cost and to the misc cost.
			double num = iler.getRouteClusterController().CalculateBonusCost(this.propertyProvider);
			iler.getRouteCostAndViolationController().addCost(num);
			iler.getRouteCostAndViolationController().setCostMisc(iler.getRouteCostAndViolationController().getCostMisc() + num);
			// Every call returns an empty result, so this restriction never reports a violation.
			return new EntityRestrictionResult();
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}

		private static double calculateJointVisitBonus(int c, IPropertyProvider p)
		{
			double num1 = c * 10.0 * p.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor();
			return -num1;
		}
	}
}

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom
{
	/// <summary>
	/// Subclasses supply invokeRestriction and reach the cost adjuster and property provider
	/// through the getters.
	/// </summary>
	public abstract class AbstractCustomRouteLevelRestriction : java.lang.Object, ICustomRouteLevelRestriction, IEntityCostAssessorRouteRestriction, IEntityCostAssessorRestriction
	{
		internal IEntityRestrictionResult restrictionResult;
		internal ICostAdjuster costAdjuster;
		private IPropertyProvider propertyProvider;

		public abstract IEntityRestrictionResult invokeRestriction(Optional p0, ILogicEntityRoute p1, IEntityCostAssessor p2, bool p3);

		private void invokeProperties(IPropertyProvider p)
		{
			if (p == null)
			{
				this.propertyProvider = new InputPlausibilityPropertyProvider();
				return;
			}
			this.propertyProvider = p;
		}

		public AbstractCustomRouteLevelRestriction(IPropertyProvider ipp)
		{
			this.costAdjuster = new EntityCostAdjuster();
			invokeProperties(ipp);
		}

		public virtual IPropertyProvider getPropertyProvider()
		{
			return this.@propertyProvider;
		}

		public virtual ICostAdjuster getCostAdjuster()
		{
			return this.@costAdjuster;
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}
	}
}

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom
{
	using com.draravan.jopt.member.unit.violation;

	public sealed class OddNodeCountRestriction : AbstractCustomRouteLevelRestriction
	{
		/// <summary>
		/// Built once in the static constructor; each reported violation works on the result of
		/// copy() rather than on this object.
		/// </summary>
		private static IViolation violationTemplate;

		static OddNodeCountRestriction()
		{
			violationTemplate = new Violation("CONSTRAINTVIOLATION", "ROUTE SIZE", "NOT ODD NUMBER OF ELEMENTS", 999);
		}

		public static void InitializeType()
		{
		}

		private OddNodeCountRestriction(IPropertyProvider ipp) : base(ipp)
		{
		}

		/// <summary>
		/// Example: 4 elements are even, which adds 1000.0 to the injected-restriction cost and the
		/// total cost; 3 elements add 0.0. An empty route also counts as even and gets the penalty.
		/// </summary>
		public sealed override IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			int size = iler.getRouteOptimizableElements().size();
			double a = 0.0;
			IViolation iv = null;
			if (size % 2 == 0)
			{
				a = 1000.0;
				iler.getRouteCostAndViolationController().setCostInjectedRestriction(iler.getRouteCostAndViolationController().getCostInjectedRestriction() + 1000.0);
			}
			// A violation is built only when b is true and the penalty applies; the cost is
			// charged either way.
			if (b && a > 0.0)
			{
				iv = violationTemplate.copy();
				iv.setValue(" Not odd number of nodes restriction. Count: " + size, java.lang.String.valueOf(size));
			}
			// When no violation was built, null is passed, and addViolation drops it.
			entityRestrictionResult.addViolation(iv);
			iler.getRouteCostAndViolationController().addCost(a);
			return entityRestrictionResult;
		}
	}
}
