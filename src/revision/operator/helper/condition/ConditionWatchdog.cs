/*
 * Checks whether a node fits a route or resource by testing constraints from three sources in a
 * fixed order: the node's own constraints, then those of the route's current visiting resource,
 * then those of the route's duty hours. Each constraint is judged by its isSatisfied method with
 * the cost assessor, the node and the route. With the hard-only flag, a failed constraint counts
 * only if it is also hard. The single-result and boolean methods funnel into auditNode2Route or
 * checkNode. The list methods run that test per element and shrink the caller's list in place.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;


#pragma warning disable 1591

namespace com.draravan.jopt.revision.@operator.helper.condition
{
	[Implements(new string[] { "com.draravan.jopt.revision.operator.helper.condition.IConditionWatchdog" })]
	[SourceFile(null)]
	[Serializable]
	public class ConditionWatchdog : global::java.lang.Object, IConditionWatchdog, java.io.Serializable.__Interface, ISerializable
	{
		// Serialization version identifier; keep it unchanged so earlier serialized instances
		// still read back.
		private const long serialVersionUID = -1976432526979597118L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConditionWatchdog()
		{
		}

		// Returns the first violated constraint, or null when none is violated. It calls the list
		// overload with collectAll false, so that list holds at most one entry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.unit.condition.IConstraint auditNode2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, bool b)
		{
			int hardOnly = b ? 1 : 0;
			global::java.util.List violations;
			if ((violations = auditNode2Route(ieca, iler, @in, hardOnly != 0, false)).isEmpty())
			{
				return null;
			}
			return (global::com.draravan.jopt.member.unit.condition.IConstraint)violations.get(0);
		}

		// Tests a node against one duty-hours slot of a resource. It does so by building a
		// throwaway route positioned on that slot. A null node or resource gives false. So does an
		// index at or past the end of the duty-hours list: with three entries, i = 3 gives false
		// and i = 2 is checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool auditNode2Resource(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.unit.resource.IResource ir, int i, bool b)
		{
			int hardOnly = b ? 1 : 0;
			if (@in == null || ir == null || ((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getDutyHours().size() <= i)
			{
				return false;
			}
			// The route visits ir at slot i and also starts and ends at ir, so checkNode reads
			// ir's constraints and this slot's duty hours through it.
			global::com.draravan.jopt.member.bucket.route.LogicEntityRoute route;
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(route = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute())).setCurrentVisitingResource(ir, i);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(ir);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(ir);
			return checkNode(ieca, @in, route, hardOnly != 0);
		}

		// Collects violated constraints from the three sources in order. b1 limits the result to
		// hard failures. b2 false stops at the first violation, so the list then has at most one
		// entry. @in is dereferenced without a null check, while iler may be null, in which case
		// only the node's constraints are tested.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/INode;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		public virtual global::java.util.List auditNode2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, bool b1, bool b2)
		{
			int hardOnly = b1 ? 1 : 0;
			int collectAll = b2 ? 1 : 0;
			global::java.util.ArrayList violations = new global::java.util.ArrayList();
			// Shortcut: when all three sources are empty, the empty list is returned without
			// calling any isSatisfied.
			if (@in.getConstraints().isEmpty())
			{
				if (iler == null || iler.getCurrentVisitingResource().getConstraints().isEmpty())
				{
					if (iler == null || ((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)iler.getRouteDutyHours()).getConstraints().isEmpty())
					{
						return violations;
					}
				}
			}
			global::java.util.Iterator iterator = @in.getConstraints().iterator();
			global::com.draravan.jopt.member.unit.condition.IConstraint constraint;
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				constraint = (global::com.draravan.jopt.member.unit.condition.IConstraint)iterator.next();
				if (hardOnly != 0)
				{
					// isSatisfied is called first, so it runs even for soft constraints that are
					// then ignored.
					if (!constraint.isSatisfied(ieca, @in, iler) && constraint.isHard())
					{
						((global::java.util.List)violations).add(constraint);
						if (collectAll == 0)
						{
							return violations;
						}
					}
				}
				else if (!constraint.isSatisfied(ieca, @in, iler))
				{
					((global::java.util.List)violations).add(constraint);
					if (collectAll == 0)
					{
						return violations;
					}
				}
			}
			// The resource constraints are evaluated against the node and route too, not against
			// the resource alone.
			if (iler != null)
			{
				iterator = iler.getCurrentVisitingResource().getConstraints().iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					constraint = (global::com.draravan.jopt.member.unit.condition.IConstraint)iterator.next();
					if (hardOnly != 0)
					{
						if (!constraint.isSatisfied(ieca, @in, iler) && constraint.isHard())
						{
							((global::java.util.List)violations).add(constraint);
							if (collectAll == 0)
							{
								return violations;
							}
						}
					}
					else if (!constraint.isSatisfied(ieca, @in, iler))
					{
						((global::java.util.List)violations).add(constraint);
						if (collectAll == 0)
						{
							return violations;
						}
					}
				}
			}
			// Duty-hours constraints come last, so in first-violation mode a node or resource
			// violation is reported ahead of them.
			if (iler != null)
			{
				iterator = ((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)iler.getRouteDutyHours()).getConstraints().iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					constraint = (global::com.draravan.jopt.member.unit.condition.IConstraint)iterator.next();
					if (hardOnly != 0)
					{
						if (!constraint.isSatisfied(ieca, @in, iler) && constraint.isHard())
						{
							((global::java.util.List)violations).add(constraint);
							if (collectAll == 0)
							{
								return violations;
							}
						}
					}
					else if (!constraint.isSatisfied(ieca, @in, iler))
					{
						((global::java.util.List)violations).add(constraint);
						if (collectAll == 0)
						{
							return violations;
						}
					}
				}
			}
			return violations;
		}

		// Checks whether ioe may be moved from iler1 to iler2. iler1 is used only in the identity
		// test. The move is accepted outright when both routes are the same reference, including
		// both null, or when none of the three sources hold constraints. Otherwise ioe is judged
		// against iler2. ioe is cast to INode, so an element of another type throws
		// InvalidCastException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.IOptimizationElement ioe, bool b)
		{
			int hardOnly = b ? 1 : 0;
			if (object.ReferenceEquals(iler1, iler2))
			{
				return true;
			}
			if (((global::com.draravan.jopt.member.unit.node.INode)(object)ioe).getConstraints().isEmpty())
			{
				if (iler2 == null || iler2.getCurrentVisitingResource().getConstraints().isEmpty())
				{
					if (iler2 == null || ((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)iler2.getRouteDutyHours()).getConstraints().isEmpty())
					{
						return true;
					}
				}
			}
			return checkNode(ieca, (global::com.draravan.jopt.member.unit.node.INode)(object)ioe, iler2, hardOnly != 0);
		}

		// Boolean form of the list overload of auditNode2Route. It walks the same three sources in
		// the same order and returns false at the first counted failure. It returns true when
		// nothing fails or when route is null and the node has no failing constraint.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool checkNode(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, bool hardOnly)
		{
			// With onlyHard set, a failing soft constraint is skipped and the scan continues.
			int onlyHard = hardOnly ? 1 : 0;
			global::java.util.Iterator iterator = node.getConstraints().iterator();
			global::com.draravan.jopt.member.unit.condition.IConstraint constraint;
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				constraint = (global::com.draravan.jopt.member.unit.condition.IConstraint)iterator.next();
				if (onlyHard != 0)
				{
					if (!constraint.isSatisfied(assessor, node, route) && constraint.isHard())
					{
						return false;
					}
				}
				else if (!constraint.isSatisfied(assessor, node, route))
				{
					return false;
				}
			}
			if (route != null)
			{
				iterator = route.getCurrentVisitingResource().getConstraints().iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					constraint = (global::com.draravan.jopt.member.unit.condition.IConstraint)iterator.next();
					if (onlyHard != 0)
					{
						if (!constraint.isSatisfied(assessor, node, route) && constraint.isHard())
						{
							return false;
						}
					}
					else if (!constraint.isSatisfied(assessor, node, route))
					{
						return false;
					}
				}
			}
			if (route != null)
			{
				iterator = ((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)route.getRouteDutyHours()).getConstraints().iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					constraint = (global::com.draravan.jopt.member.unit.condition.IConstraint)iterator.next();
					if (onlyHard != 0)
					{
						if (!constraint.isSatisfied(assessor, node, route) && constraint.isHard())
						{
							return false;
						}
					}
					else if (!constraint.isSatisfied(assessor, node, route))
					{
						return false;
					}
				}
			}
			return true;
		}

		// Resolves the duty-hours object to its position in ir's duty-hours list, then delegates
		// to the index overload. indexOf uses equals and takes the first match. A missing entry
		// gives -1 and therefore false, as does any null argument.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool auditNode2Resource(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.unit.resource.IResource ir, global::com.draravan.jopt.member.unit.hours.IDutyHours idh, bool b)
		{
			int hardOnly = b ? 1 : 0;
			if (@in == null || ir == null || idh == null)
			{
				return false;
			}
			int index;
			if ((index = ((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getDutyHours().indexOf((object)idh)) < 0)
			{
				return false;
			}
			return auditNode2Resource(ieca, @in, ir, index, hardOnly != 0);
		}

		// Moves a batch of elements to iler2 and returns those that fail hard constraints. The
		// same route reference returns l itself untouched. Otherwise failing elements are removed
		// from l in place. For example, l = [a, b, c] with b failing leaves l as [a, c] and
		// returns [b]. Hard-only checking is always used here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::java.util.List l)
		{
			if (object.ReferenceEquals(iler1, iler2))
			{
				return l;
			}
			global::java.util.ArrayList rejected = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = l.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				global::com.draravan.jopt.member.unit.IOptimizationElement element;
				// Elements with no constraints in any of the three sources skip checkNode and stay
				// in l.
				if (!((global::com.draravan.jopt.member.unit.node.INode)(object)(element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next())).getConstraints().isEmpty() || (iler2 != null && !iler2.getCurrentVisitingResource().getConstraints().isEmpty() || (iler2 != null && !((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)iler2.getRouteDutyHours()).getConstraints().isEmpty())))
				{
					if (!checkNode(ieca, (global::com.draravan.jopt.member.unit.node.INode)(object)element, iler2, true))
					{
						((global::java.util.List)rejected).add(element);
					}
				}
			}
			// removeAll mutates the caller's list, so the caller sees the shortened list as well
			// as the returned rejects.
			l.removeAll((global::java.util.Collection)rejected);
			return rejected;
		}

		// Sorts elements by whether any of the three sources holds a hard constraint. Satisfaction
		// is never evaluated here. b1 removes those elements from l in place. b2 chooses the
		// return value: the hard elements when true, otherwise l, which is already filtered if b1
		// was set. For example, b1 true and b2 false returns l without its hard elements.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List filterHardNode(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::java.util.List l, bool b1, bool b2)
		{
			int removeHard = b1 ? 1 : 0;
			int returnHard = b2 ? 1 : 0;
			global::java.util.ArrayList hardElements = new global::java.util.ArrayList(10);
			global::java.util.Iterator iterator = l.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				global::com.draravan.jopt.member.unit.IOptimizationElement element;
				// Elements whose three sources are all empty are never marked hard.
				if (!((global::com.draravan.jopt.member.unit.node.INode)(object)(element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next())).getConstraints().isEmpty() || (iler != null && !iler.getCurrentVisitingResource().getConstraints().isEmpty() || (iler != null && !((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)iler.getRouteDutyHours()).getConstraints().isEmpty())))
				{
					global::java.util.Iterator iterator2 = ((global::com.draravan.jopt.member.unit.node.INode)(object)element).getConstraints().iterator();
					while (true)
					{
						if (!iterator2.hasNext())
						{
							break;
						}
						// One hard constraint is enough; the break ends the scan of this source
						// but not of the next ones.
						if (((global::com.draravan.jopt.member.unit.condition.IConstraint)iterator2.next()).isHard())
						{
							((global::java.util.List)hardElements).add(element);
							break;
						}
					}
					// The route's resource and duty-hours sources are shared by every element, so
					// a hard constraint there marks every element that reaches this point.
					if (iler != null)
					{
						iterator2 = iler.getCurrentVisitingResource().getConstraints().iterator();
						while (true)
						{
							if (!iterator2.hasNext())
							{
								break;
							}
							if (((global::com.draravan.jopt.member.unit.condition.IConstraint)iterator2.next()).isHard())
							{
								((global::java.util.List)hardElements).add(element);
								break;
							}
						}
						global::com.draravan.jopt.member.unit.hours.IWorkingHours workingHours;
						// The emptiness test guards the iteration; a later hard constraint in duty
						// hours still adds the element.
						if (!(workingHours = (global::com.draravan.jopt.member.unit.hours.IWorkingHours)(object)iler.getRouteDutyHours()).getConstraints().isEmpty())
						{
							iterator2 = workingHours.getConstraints().iterator();
							while (true)
							{
								if (!iterator2.hasNext())
								{
									break;
								}
								if (((global::com.draravan.jopt.member.unit.condition.IConstraint)iterator2.next()).isHard())
								{
									((global::java.util.List)hardElements).add(element);
									break;
								}
							}
						}
					}
				}
			}
			// Removal happens before the return is chosen, so with b1 true the returned l never
			// contains hard elements.
			if (removeHard != 0)
			{
				l.removeAll((global::java.util.Collection)hardElements);
			}
			if (returnHard != 0)
			{
				return hardElements;
			}
			return l;
		}

		// Default form of the single-element move check, with hard-only checking switched on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			return auditRoute2Route(ieca, iler1, iler2, ioe, true);
		}

		// Allows the watchdog to be passed wherever a java.io.Serializable is expected.
		[HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog value)
		{
			return global::java.io.Serializable.Cast(value);
		}

		// Writes the object's state through the runtime's Java serialization support. The
		// protected constructor below reads it back.
		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Serialization.writeObject(this, info);
		}

		// The explicit interface method forwards to the virtual one, so a subclass override is
		// also used when .NET serialization calls through ISerializable.
		[System.Security.SecurityCritical]
		[HideFromJava]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		// Deserialization constructor. It fills the instance from the stored state rather than
		// running the public constructor.
		[HideFromJava]
		protected ConditionWatchdog(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject(this, info);
		}
	}
}
#pragma warning restore 1591
