/*
 * Repairs one late stop per entity. For each entity in the input list it picks a route and an
 * optimizable element by index from nextInt, then assesses the entity with element details
 * requested. If that element is reported late, it tries a partial copy of the entity with the
 * element moved to the front of its route. The copy replaces the entity only when the moved
 * element is no longer late and the route's late time-window violation count drops; otherwise the
 * input entity object is returned. invoke drives this through a stream mapper, so the result list
 * keeps the input order and length.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using com.draravan.jopt.revision.@operator.a;

namespace com.draravan.jopt.revision.@operator.a
{
	public sealed class RouteLateRepairOperator : RevisionOperatorCore
	{
		/// <summary>
		/// Set to 10000 in the constructor; here it is only stored and returned through the getter
		/// and setter.
		/// </summary>
		private int maxAssignableProbabilityScore;

		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity ApplyRepair(com.draravan.jopt.member.bucket.entity.IEntity f)
		{
			// Bridge that lets EntityRepairMapper reach the private repair logic.
			return this.RepairLateElement(f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteLateRepairOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor iEntityCostAssessor) : base(iEntityCostAssessor)
		{
			this.maxAssignableProbabilityScore = 10000;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List invoke(java.util.List l)
		{
			// A non-empty list yields a list of the same size, where each entry is either the
			// input entity or its repaired copy.
			if (l == null || l.isEmpty())
			{
				string str = ("Entities can't be empty or null!");
				throw new IllegalArgumentException(str);
			}
			return (java.util.List)l.stream().map(new RouteLateRepairOperator.EntityRepairMapper(this)).collect(java.util.stream.Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity RepairLateElement(com.draravan.jopt.member.bucket.entity.IEntity iEntity)
		{
			int routeCount;
			// An entity without routes, a finalized route, or a route with no optimizable elements
			// is passed through unchanged.
			if ((routeCount = iEntity.getRouteCount()) == 0)
			{
				return iEntity;
			}
			// The chosen route index is kept because MoveLateElementToFront uses it to find the
			// matching route in the partial copy.
			int num = this.nextInt(routeCount).intValue();
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			if ((route = iEntity.getRoute(num)).isFinalized())
			{
				return iEntity;
			}
			int routeOptimizableElementCount;
			if ((routeOptimizableElementCount = route.getRouteOptimizableElementCount()) == 0)
			{
				return iEntity;
			}
			int num1 = this.nextInt(routeOptimizableElementCount).intValue();
			com.draravan.jopt.member.unit.IOptimizationElement iOptimizationElement = (com.draravan.jopt.member.unit.IOptimizationElement)route.getRouteOptimizableElements().get(num1);
			// Marking the route and entity unassessed and requesting element details before assess
			// lets the assessor refresh the per-element details read below. This changes the input
			// entity even when it is later returned unchanged.
			route.setIsUnassessed(true);
			route.setRequestElementDetails(true);
			iEntity.setIsUnassessed(true);
			this.GetAssessor().assess(iEntity, false);
			route.getRouteCostAndViolationController().getCostLate();
			route.getRouteCostAndViolationController().getCostMaxRouteTime();
			route.getRouteCostAndViolationController().getCostMaxRouteDistance();
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem routeElementDetailItem;
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus = (routeElementDetailItem = route.getRouteElementsDetailController().getElementDetails(iOptimizationElement)).getScheduleStatus();
			// Only an element whose schedule status is LateStatus is considered for a move; any
			// other status returns the entity as is.
			if (scheduleStatus.equals(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.LateStatus))
			{
				return this.MoveLateElementToFront(iEntity, route, num, iOptimizationElement, routeElementDetailItem);
			}
			return iEntity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity MoveLateElementToFront(com.draravan.jopt.member.bucket.entity.IEntity iEntity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iLogicEntityRoute, int num, com.draravan.jopt.member.unit.IOptimizationElement iOptimizationElement, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem iLogicRouteElementDetailItem)
		{
			// iEntity1 holds the result and stays the original entity unless the copy proves
			// better; iEntity is reused below to point at the copy.
			com.draravan.jopt.member.bucket.entity.IEntity iEntity1 = iEntity;
			long lateDeviation = iLogicRouteElementDetailItem.getLateDeviation();
			iLogicEntityRoute.getCurrentVisitingResource();
			// Converts maximum working hours to milliseconds, e.g. 8 hours gives 8*60*60*1000 =
			// 28,800,000. If that exceeds the late deviation, no move is tried and the original
			// entity is returned.
			long num1 = (long)(iLogicEntityRoute.getMaxWorkingHours() * 60 * 60 * 1000);
			int num2 = 0;
			if (num1 > lateDeviation)
			{
				num2 = 1;
			}
			else
			{
				java.util.ArrayList arrayLists;
				((java.util.List)(arrayLists = new java.util.ArrayList(1))).add(iLogicEntityRoute);
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
				(route = (iEntity = iEntity.partialCopy(arrayLists)).getRoute(num)).getRouteOptimizableElements().remove(iOptimizationElement);
				// Removing the element and inserting it at index 0 puts it first in the route's
				// optimizable element order; the copy is then reassessed the same way as the
				// original.
				route.getRouteOptimizableElements().add(0, iOptimizationElement);
				route.setIsUnassessed(true);
				route.setRequestElementDetails(true);
				iEntity.setIsUnassessed(true);
				this.GetAssessor().assess(iEntity, false);
				// If the moved element still has a positive late deviation, the move is discarded
				// and the original entity is returned.
				if (route.getRouteElementsDetailController().getElementDetails(iOptimizationElement).getLateDeviation() > (long)0)
				{
					num2 = 1;
				}
				else
				{
					// The original route's count comes from the assessment done in
					// RepairLateElement, so that assessment must run before this method. num is
					// reused here to hold the copy's count.
					int routeCostAndViolationController = iLogicEntityRoute.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
					num = route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
					java.lang.System.@out.println((new java.lang.StringBuilder(("orgRouteLateViolationsCount: "))).append(routeCostAndViolationController).toString());
					java.lang.System.@out.println((new java.lang.StringBuilder(("cloneRouteLateViolationsCount: "))).append(num).toString());
					// The copy is kept only if it has strictly fewer late violations: 3 on the
					// original and 2 on the copy keeps the copy, while 2 and 2 keeps the original.
					if (routeCostAndViolationController <= num)
					{
						num2 = 1;
					}
					else
					{
						iEntity1 = iEntity;
					}
				}
			}
			if (num2 != 0)
			{
				iLogicRouteElementDetailItem.getChoosenOpeningHoursIndex();
				iLogicRouteElementDetailItem.getChoosenWorkingHoursIndex();
			}
			return iEntity1;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int num)
		{
			this.maxAssignableProbabilityScore = num;
		}

		public override int getNumRequiredEntites()
		{
			// The repair works on one entity at a time, so one entity is required.
			return 1;
		}

		/// <summary>
		/// Stream mapping function that applies the owner's repair to each entity; compose and
		/// andThen delegate to the standard Function default methods.
		/// </summary>
		private sealed class EntityRepairMapper : java.util.function.Function
		{
			private readonly RouteLateRepairOperator owner;

			internal EntityRepairMapper(RouteLateRepairOperator obj1)
			{
				owner = obj1;
			}

			public object apply(object obj1)
			{
				return (object)owner.ApplyRepair((com.draravan.jopt.member.bucket.entity.IEntity)obj1);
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
