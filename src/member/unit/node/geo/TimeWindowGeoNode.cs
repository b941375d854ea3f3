/*
 * Models geographic visit nodes with opening-hour windows and, in the derived pillar type, one
 * mandatory resource plus route-anchoring flags. Both constructors that take a Duration in the
 * derived type pass through the base constructors, which store id, position, duty hours, visit
 * duration in seconds and an importance that the derived type fixes at 1. attachResource replaces
 * the first hard binding constraint with a hard mandatory-resource constraint for that resource.
 * The route-start and route-termination setters require that attachment when enabled, and the
 * detach methods clear it. The nested predicate and mapper classes wrap static helpers so the
 * constraint list can be filtered through java.util streams.
 */
namespace com.draravan.jopt.member.unit.node.geo
{
	/// <summary>
	/// Node with one attachable resource and flags about route start, route termination, stay
	/// behaviour and working hours. Equality and hashing use the id; if the id is null, the hash
	/// uses the latitude text.
	/// </summary>
	[System.Serializable]
	[IKVM.Attributes.SourceFileAttribute(null)]
	[IKVM.Attributes.Implements(new string[]{"com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode"})]
	public class PillarTimeWindowGeoNode : com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode, com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode, IPillarNode, INode, IOptimizationElement, java.io.Serializable.__Interface
	{
		// Empty body: calling it from outside runs this type's static constructor, and that
		// constructor sets up the base type first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializePillarData()
		{
		}


		private const long serialVersionUID = 4247683241476304254L;

		// The single resource tied to this node by attachResource; null while none is attached,
		// and reset to null by both detach overloads.
		private com.draravan.jopt.member.unit.resource.IResource attachedres;

		// Only raised through setIsForcedStayNode, which also turns on the stay-node flag when it
		// is set to true.
		private bool forcedStayNode;

		private bool onlyScheduledInCompany;

		// Start and end flags are independent and set together by
		// setIsSchedulableOutsideWorkingHours; they are read back as "before" and "after" working
		// hours.
		private bool isSchedulableOutsideWorkingsHoursStart;

		private bool isSchedulableOutsideWorkingsHoursEnd;

		// While either of these two flags is true, isAutoFilterProtected returns true without
		// asking the base type.
		private bool overwritingRouteStart;

		private bool overwritingRouteTermination;

		// Shared by the route-start and route-termination setters, so whichever of them ran last
		// decides its value.
		private bool timeAdjustableAnchor;

		private bool autoTransformable2StartAnchor;

		// Checks the window length only when the boolean is true, and stores that boolean through
		// setIsDutyHoursIncludesVisitDuration before the check.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PillarTimeWindowGeoNode(string str, double d1, double d2, com.draravan.jopt.member.unit.hours.IOpeningHours ioh, java.time.Duration d3, bool b)
			 : base((string)(str), (double)(d1), (double)(d2), (com.draravan.jopt.member.unit.hours.IOpeningHours)(ioh), d3, 1)
		{
			int a = b ? 1 : 0;
			forcedStayNode = false;
			onlyScheduledInCompany = false;
			isSchedulableOutsideWorkingsHoursStart = false;
			isSchedulableOutsideWorkingsHoursEnd = false;
			overwritingRouteStart = false;
			overwritingRouteTermination = false;
			timeAdjustableAnchor = false;
			autoTransformable2StartAnchor = false;
			// Must run before the check, because the error message reads the value back through
			// isDutyHoursIncludesVisitDuration.
			setIsDutyHoursIncludesVisitDuration(a != 0);
			{
				java.time.Duration d;
				// Window length is end minus begin in milliseconds; e.g. a 4 h window (14,400,000
				// ms) with a 5 h visit gives −3,600,000 ms, which is negative, so construction
				// fails. An equal length gives zero and passes.
				if ((d = java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IOpeningHours)ioh).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IOpeningHours)ioh).getTimeWindow().getHoursBeginInMillis())).minus(d3).isNegative() && a != 0)
				{
					// The delta in the message is the same negative window-minus-visit value that
					// triggered the throw.
					string f = new java.lang.StringBuilder("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(str).append(". Delta duration [millis]: ").append(d.minus(d3).toMillis()).append(". Include visit duration boolean is set to: ").append(isDutyHoursIncludesVisitDuration()).toString();
					java.lang.Throwable.__suppressFillInStackTrace();
					throw new java.lang.IllegalStateException((string)(f));
				}
			}
		}

		// Lets one resource be attached per node. The first call builds a hard
		// MandatoryResourceConstraint, drops at most one existing hard binding constraint and
		// stores the resource; a second call throws.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void attachResource(com.draravan.jopt.member.unit.resource.IResource ir)
		{
			if (attachedres == null)
			{
				// Registers the resource id with the value 10 as passed to addResource. The
				// constraint is marked hard before it is added.
				com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint a = null;
				((com.draravan.jopt.member.unit.condition.IConstraint)(a = new com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint())).setIsHard(true);
				((com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(a)).addResource(((com.draravan.jopt.member.unit.IOptimizationElement)(ir)).getId(), 10);
				{
					java.util.Optional b;
					// findFirst means only the first hard binding constraint in list order is
					// removed; any further ones stay on the node.
					if ((b = ((java.util.Collection)(getConstraints())).stream().filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.BindingHardConstraintPredicate()).findFirst()).isPresent())
					{
						getConstraints().@remove((object)(b.@get()));
					}
				}
				// Goes through the overridden addConstraint, so the null and member-count checks
				// there also apply to this new constraint.
				addConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
				// Set last, so the field stays null if anything above throws.
				attachedres = ir;
				return;
			}
			{
				// This path is reached only when a resource is already attached. A second resource
				// therefore throws rather than replacing the first.
				string e = "A pillar only can carry one mandatory resource.";
				java.lang.Throwable.__suppressFillInStackTrace();
				throw new java.lang.IllegalStateException((string)(e));
			}
		}

		public virtual void setAutoTransformable2StartAnchor(bool b)
		{
			int a = b ? 1 : 0;
			autoTransformable2StartAnchor = a != 0;
		}

		// Setting true also marks the node as a stay node; setting false leaves the stay-node flag
		// unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsForcedStayNode(bool b)
		{
			int a = b ? 1 : 0;
			forcedStayNode = a != 0;
			if (forcedStayNode)
			{
				setIsStayNode(true);
			}
		}

		public virtual void setIsOnlyScheduledInCompany(bool b)
		{
			int a = b ? 1 : 0;
			onlyScheduledInCompany = a != 0;
		}

		// Enabling the route-start override needs an attached resource; disabling never checks,
		// which lets the detach methods call this with false after the resource is gone.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsOverwritingRouteStart(bool b1, bool b2)
		{
			int a = b1 ? 1 : 0;
			int b = b2 ? 1 : 0;
			// Only the enabling case with no resource attached throws. In that case neither flag
			// is touched, so the earlier state remains.
			if (a != 0 && getAttachedResourceId() == null)
			{
				string c = "Attaching a resource before is mandatory.";
				java.lang.Throwable.__suppressFillInStackTrace();
				throw new java.lang.IllegalStateException((string)(c));
			}
			overwritingRouteStart = a != 0;
			// Overwrites the shared anchor flag; e.g. start(true, true) followed by
			// termination(true, false) leaves it false.
			timeAdjustableAnchor = b != 0;
		}

		// Same rules as setIsOverwritingRouteStart, applied to route termination, and it writes
		// the same shared anchor flag.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsOverwritingRouteTermination(bool b1, bool b2)
		{
			int a = b1 ? 1 : 0;
			int b = b2 ? 1 : 0;
			if (a != 0 && getAttachedResourceId() == null)
			{
				string c = "Attaching a resource before is mandatory.";
				java.lang.Throwable.__suppressFillInStackTrace();
				throw new java.lang.IllegalStateException((string)(c));
			}
			overwritingRouteTermination = a != 0;
			timeAdjustableAnchor = b != 0;
		}

		// The first argument controls the start side and the second controls the end side; both
		// fields are replaced on each call.
		public virtual void setIsSchedulableOutsideWorkingHours(bool b1, bool b2)
		{
			int a = b1 ? 1 : 0;
			int b = b2 ? 1 : 0;
			isSchedulableOutsideWorkingsHoursStart = a != 0;
			isSchedulableOutsideWorkingsHoursEnd = b != 0;
		}

		// Adds a constraint to the node's list, but ignores null or memberless constraints and
		// keeps at most one hard binding constraint.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void addConstraint(com.draravan.jopt.member.unit.condition.IConstraint ic)
		{
			// Null constraints and constraints with no members are dropped silently instead of
			// raising an error.
			if (ic == null || !ic.hasMembers())
			{
				return;
			}
			if (ic is com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && ic.isHard())
			{
				// The hard binding constraint is added only when the list has no hard binding
				// constraint yet; a later one is silently discarded.
				if (!((java.util.Collection)(getConstraints())).stream().filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.BindingHardConstraintAbsentPredicate()).findFirst().isPresent())
				{
					getConstraints().@add((object)(ic));
				}
				return;
			}
			// Constraints of every other kind, including soft binding ones, are appended with no
			// duplicate check.
			getConstraints().@add((object)(ic));
		}

		// Gives null rather than throwing when no resource is attached; the route setters use that
		// null as their "not attached" test.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getAttachedResourceId()
		{
			if (attachedres == null)
			{
				return null;
			}
			return ((com.draravan.jopt.member.unit.IOptimizationElement)(attachedres)).getId();
		}

		public virtual bool isOverwritingRouteStart()
		{
			return overwritingRouteStart;
		}

		public virtual bool isOverwritingRouteTermination()
		{
			return overwritingRouteTermination;
		}

		// Used by addConstraint through BindingHardConstraintAbsentPredicate to spot a hard
		// binding constraint that is already present.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isExistingHardBindingConstraint(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			if (a is com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && a.isHard())
			{
				return true;
			}
			return false;
		}

		// Same test, used by attachResource through BindingHardConstraintPredicate to find the
		// constraint it replaces.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isHardBindingConstraint(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			if (a is com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && a.isHard())
			{
				return true;
			}
			return false;
		}

		// Type test for the first filter stage of the no-argument detach.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isResourceConstraint(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			return a is com.draravan.jopt.member.unit.condition.resource.IConstraintResource;
		}

		// Plain cast, used only after isResourceConstraint has already filtered the stream.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static com.draravan.jopt.member.unit.condition.resource.IConstraintResource toResourceConstraint(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			return (com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(a);
		}

		// Final filter stage of the no-argument detach: keeps only hard resource constraints.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isHardResourceConstraint(com.draravan.jopt.member.unit.condition.resource.IConstraintResource a)
		{
			return ((com.draravan.jopt.member.unit.condition.IConstraint)(a)).isHard();
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isConstraintResourceType(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			return a is com.draravan.jopt.member.unit.condition.resource.IConstraintResource;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isHardConstraint(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			return a.isHard();
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static com.draravan.jopt.member.unit.condition.resource.IConstraintResource castToResourceConstraint(com.draravan.jopt.member.unit.condition.IConstraint a)
		{
			return (com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(a);
		}

		// Has a side effect: it removes the id from the constraint itself, then reports whether
		// the constraint is now empty. The one-argument detach therefore changes constraints even
		// when it keeps them on the node.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool removeResourceAndCheckEmpty(string a, com.draravan.jopt.member.unit.condition.resource.IConstraintResource b)
		{
			((com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(b)).removeResource(a);
			// E.g. ids {A, B} with A removed leaves {B} and gives false; ids {A} with A removed
			// leaves nothing and gives true.
			return ((com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(b)).getResourceIds().isEmpty();
		}

		// The visit duration is the full window length, so the length check in the other
		// constructors cannot fail here.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PillarTimeWindowGeoNode(string str, double d1, double d2, com.draravan.jopt.member.unit.hours.IOpeningHours ioh)
			 : base((string)(str), (double)(d1), (double)(d2), (com.draravan.jopt.member.unit.hours.IOpeningHours)(ioh), java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IOpeningHours)ioh).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IOpeningHours)ioh).getTimeWindow().getHoursBeginInMillis()), 1)
		{
			forcedStayNode = false;
			onlyScheduledInCompany = false;
			isSchedulableOutsideWorkingsHoursStart = false;
			isSchedulableOutsideWorkingsHoursEnd = false;
			overwritingRouteStart = false;
			overwritingRouteTermination = false;
			timeAdjustableAnchor = false;
			autoTransformable2StartAnchor = false;
		}

		// Always checks that the visit duration fits within the window. Unlike the boolean
		// overload, it does not set the duty-hours flag.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PillarTimeWindowGeoNode(string str, double d1, double d2, com.draravan.jopt.member.unit.hours.IOpeningHours ioh, java.time.Duration d3)
			 : base((string)(str), (double)(d1), (double)(d2), (com.draravan.jopt.member.unit.hours.IOpeningHours)(ioh), d3, 1)
		{
			forcedStayNode = false;
			onlyScheduledInCompany = false;
			isSchedulableOutsideWorkingsHoursStart = false;
			isSchedulableOutsideWorkingsHoursEnd = false;
			overwritingRouteStart = false;
			overwritingRouteTermination = false;
			timeAdjustableAnchor = false;
			autoTransformable2StartAnchor = false;
			{
				java.time.Duration b;
				// Same end-minus-begin test as the boolean constructor, but with no flag
				// condition, so a visit longer than the window always throws.
				if ((b = java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IOpeningHours)ioh).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IOpeningHours)ioh).getTimeWindow().getHoursBeginInMillis())).minus(d3).isNegative())
				{
					string d = new java.lang.StringBuilder("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(str).append(". Delta duration [millis]: ").append(b.minus(d3).toMillis()).append(".Include visit duration boolean is set to: ").append(isDutyHoursIncludesVisitDuration()).toString();
					java.lang.Throwable.__suppressFillInStackTrace();
					throw new java.lang.IllegalStateException((string)(d));
				}
			}
		}

		public virtual bool isTimeAdjustableAnchor()
		{
			return timeAdjustableAnchor;
		}

		// Removes every hard resource constraint on the node, whatever resources it names, and
		// also drops the attachment and both route overrides.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void detachResourceConstraints()
		{
			// Keeps constraints that implement IConstraintResource, casts them, then keeps only
			// the hard ones; collecting into a list fixes the set before the node's list is
			// changed.
			java.util.List a = (java.util.List)((java.util.List)((java.util.Collection)(((java.util.Collection)(getConstraints())).stream().filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.ResourceConstraintPredicate()).map((java.util.function.Function)(object)new PillarTimeWindowGeoNode.ResourceConstraintMapper()).filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.HardResourceConstraintPredicate()).collect(java.util.stream.Collectors.toList()))));
			// Receives the list before it is removed from the node, so the handler still sees the
			// constraints in place.
			invokeDetachedResourceConstraints(a);
			getConstraints().removeAll((java.util.Collection)(a));
			// Passing false skips the attachment check, so this works whether or not a resource
			// was attached. It also clears the shared anchor flag.
			setIsOverwritingRouteStart(false, false);
			setIsOverwritingRouteTermination(false, false);
			attachedres = null;
		}

		// Removes one resource id from every hard resource constraint, then drops from the node
		// only the constraints this leaves empty.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void detachResourceConstraints(string str)
		{
			// Collecting forces removeAndCheckEmpty to run on every hard resource constraint;
			// non-empty ones stay on the node with the id already removed.
			java.util.List a = (java.util.List)((java.util.List)((java.util.Collection)(((java.util.List)((java.util.List)((java.util.Collection)(((java.util.Collection)(getConstraints())).stream().filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.ResourceConstraintTypePredicate()).filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.HardConstraintPredicate()).map((java.util.function.Function)(object)new PillarTimeWindowGeoNode.CastResourceConstraintMapper()).collect(java.util.stream.Collectors.toList()))))).stream().filter((java.util.function.Predicate)(object)new PillarTimeWindowGeoNode.ResourceIdRemovalPredicate(str)).collect(java.util.stream.Collectors.toList()))));
			invokeDetachedResourceConstraints(a);
			// Removes only the constraints that became empty; e.g. {A} is removed while {A, B},
			// now {B}, stays.
			getConstraints().removeAll((java.util.Collection)(a));
			setIsOverwritingRouteStart(false, false);
			setIsOverwritingRouteTermination(false, false);
			// The attachment and both route overrides are cleared even when the given id matched
			// no constraint.
			attachedres = null;
		}

		// Overrides the base flavour so pillar nodes report a different element flavour from plain
		// geo nodes.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour()
		{
			return com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarInstance;
		}

		public override bool isPillarNode()
		{
			return true;
		}

		public virtual bool isResourceAttached()
		{
			if (attachedres != null)
			{
				return true;
			}
			return false;
		}

		// Equal only to an object of exactly the same runtime type with an equal, non-null id; a
		// node whose id is null is not equal even to itself.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			PillarTimeWindowGeoNode a = this;
			if (obj == null)
			{
				return false;
			}
			// Compares runtime types exactly, so a subclass instance with the same id is not
			// equal.
			if ((object)a.GetType() != (object)obj.GetType())
			{
				return false;
			}
			if (getId() == null)
			{
				return false;
			}
			return java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.IOptimizationElement)(obj)).getId(), (object)(getId()));
		}

		// Matches equals when the id is set. Without an id it hashes the latitude text, which
		// equals never uses.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			if (getId() != null)
			{
				return java.lang.String.instancehelper_hashCode(getId());
			}
			return java.lang.String.instancehelper_hashCode(java.lang.Double.toString(getLatitude()));
		}

		public virtual bool isForcedStayNode()
		{
			return forcedStayNode;
		}

		public virtual bool isOnlyScheduledInCompany()
		{
			return onlyScheduledInCompany;
		}

		public virtual bool isSchedulableBeforeWorkingHours()
		{
			return isSchedulableOutsideWorkingsHoursStart;
		}

		public virtual bool isSchedulableAfterWorkingHours()
		{
			return isSchedulableOutsideWorkingsHoursEnd;
		}

		// Either route override forces protection; otherwise the base type decides.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isAutoFilterProtected()
		{
			if (overwritingRouteStart || overwritingRouteTermination)
			{
				return true;
			}
			return base.isAutoFilterProtected();
		}

		// True if the node replaces the route's start, its termination or both.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isOverwritingRouteStartOrTermination()
		{
			if (isOverwritingRouteStart() || isOverwritingRouteTermination())
			{
				return true;
			}
			return false;
		}

		public virtual bool isAutoTransformable2StartAnchor()
		{
			return autoTransformable2StartAnchor;
		}

		// Calls the base type's empty initializer so its static setup has run before this type is
		// used.
		[IKVM.Attributes.HideFromJava]
		static PillarTimeWindowGeoNode()
		{
			com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode.InitializeTimeWindowData();
		}

		// Wraps the node in a java.io.Serializable value by storing the reference, with no copy.
		[IKVM.Attributes.HideFromJava]
		public static implicit operator java.io.Serializable(com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode a)
		{
			java.io.Serializable serializable;
			serializable.@__ref = a;
			return serializable;
		}

		// Runtime serialization constructor; it restores state only through the base constructor.
		[IKVM.Attributes.HideFromJava]
		protected PillarTimeWindowGeoNode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		// Stream filter used by attachResource to find the hard binding constraint it removes.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class BindingHardConstraintPredicate : java.util.function.Predicate
		{
			internal BindingHardConstraintPredicate()
			{
			}

			/// <summary>
			/// Casts each stream element to IConstraint, so a non-constraint element would fail the
			/// cast.
			/// </summary>
			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.isHardBindingConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			/// <summary>
			/// The and, negate and or members forward to Predicate's default implementations; the
			/// same pattern repeats in each nested predicate below.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

		// First filter stage of the no-argument detach: keeps elements that implement
		// IConstraintResource.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class ResourceConstraintPredicate : java.util.function.Predicate
		{
			internal ResourceConstraintPredicate()
			{
			}

			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.isResourceConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

		// Mapper for the no-argument detach that casts each remaining element to
		// IConstraintResource.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class ResourceConstraintMapper : java.util.function.Function
		{
			internal ResourceConstraintMapper()
			{
			}

			public object apply(object a)
			{
				return PillarTimeWindowGeoNode.toResourceConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			/// <summary>
			/// compose and andThen forward to Function's default implementations.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function a)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)(this), (java.util.function.Function)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function a)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)(this), (java.util.function.Function)(a));
			}
		}

		// Last filter stage of the no-argument detach: keeps resource constraints marked hard.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class HardResourceConstraintPredicate : java.util.function.Predicate
		{
			internal HardResourceConstraintPredicate()
			{
			}

			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.isHardResourceConstraint((com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

		// First filter stage of the one-argument detach; it runs before the hard check, whereas
		// the other detach tests hardness after casting.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class ResourceConstraintTypePredicate : java.util.function.Predicate
		{
			internal ResourceConstraintTypePredicate()
			{
			}

			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.isConstraintResourceType((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

		// Second stage of the one-argument detach: keeps hard constraints of any resource type
		// that passed the first stage.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class HardConstraintPredicate : java.util.function.Predicate
		{
			internal HardConstraintPredicate()
			{
			}

			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.isHardConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

		// Cast stage of the one-argument detach; it runs after both filters.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class CastResourceConstraintMapper : java.util.function.Function
		{
			internal CastResourceConstraintMapper()
			{
			}

			public object apply(object a)
			{
				return PillarTimeWindowGeoNode.castToResourceConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function a)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)(this), (java.util.function.Function)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function a)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)(this), (java.util.function.Function)(a));
			}
		}

		// Carries the resource id into the stream; each test call changes the constraint it is
		// given.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class ResourceIdRemovalPredicate : java.util.function.Predicate
		{
			private readonly string resourceId;

			internal ResourceIdRemovalPredicate(string a)
			{
				this.resourceId = a;
			}

			/// <summary>
			/// True only once the constraint has no resource ids left after the removal.
			/// </summary>
			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.removeResourceAndCheckEmpty(resourceId, (com.draravan.jopt.member.unit.condition.resource.IConstraintResource)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

		// Despite its name, it matches an existing hard binding constraint; addConstraint negates
		// the result of findFirst to allow only the first one.
		[System.Runtime.CompilerServices.SpecialName]
		sealed private class BindingHardConstraintAbsentPredicate : java.util.function.Predicate
		{
			internal BindingHardConstraintAbsentPredicate()
			{
			}

			public bool test(object a)
			{
				return PillarTimeWindowGeoNode.isExistingHardBindingConstraint((com.draravan.jopt.member.unit.condition.IConstraint)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)(this));
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate a)
			{
				return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)(this), (java.util.function.Predicate)(a));
			}
		}

	}
	/// <summary>
	/// Geo node with duty-hour windows, a visit duration stored in seconds and an importance. It
	/// always reports a real geolocation.
	/// </summary>
	[System.Serializable]
	[IKVM.Attributes.SourceFileAttribute(null)]
	public class TimeWindowGeoNode : com.draravan.jopt.member.unit.node.AbstractNode
	{
		/// <summary>
		/// Empty body: calling it runs this type's static constructor, which in turn sets up the
		/// base node defaults.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeTimeWindowData()
		{
		}


		private const long serialVersionUID = 8704727756548011760L;

		/// <summary>
		/// Main constructor: stores id, position from latitude and longitude, the duty-hours list,
		/// visit duration and importance, in that order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/lang/String;DDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IOpeningHours;>;Ljava/time/Duration;I)V")]
		public TimeWindowGeoNode(string str, double d1, double d2, java.util.List l, java.time.Duration d3, int i)
		{
			setId(str);
			setPosition(com.draravan.jopt.config.types.Position.builder().latitude(d1).longitude(d2).build());
			setDutyHours(l);
			// Keeps only the whole seconds of the Duration and narrows them to int; e.g. 90.5 s is
			// stored as 90.
			setVisitDuration((int)(d3.getSeconds()));
			setImportance(i);
		}

		/// <summary>
		/// Older form that takes the visit duration directly as an int; it is passed through
		/// unconverted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ObsoleteAttribute]
		[IKVM.Attributes.Signature("(Ljava/lang/String;DDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;II)V")]
		[java.lang.Deprecated]
		public TimeWindowGeoNode(string str, double d1, double d2, java.util.List l, int i1, int i2)
		{
			setId(str);
			setPosition(com.draravan.jopt.config.types.Position.builder().latitude(d1).longitude(d2).build());
			setDutyHours(l);
			setVisitDuration(i1);
			setImportance(i2);
		}

		// The single-window form the pillar nodes call: the window becomes a one-element list.
		public TimeWindowGeoNode(string str, double d1, double d2, com.draravan.jopt.member.unit.hours.IOpeningHours ioh, java.time.Duration d3, int i)
			: this(str, d1, d2, (java.util.List)new java.util.ArrayList((java.util.Collection)java.util.Collections.singletonList(ioh)), d3, i)
		{
		}

		/// <summary>
		/// Creates a node with no id, position or hours set; callers must fill them in through the
		/// setters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TimeWindowGeoNode()
		{
		}

		/// <summary>
		/// Plain geo nodes report this flavour; the pillar subtype overrides it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour()
		{
			return com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance;
		}

		public override bool hasRealGeoLocation()
		{
			return true;
		}

		public override bool isPillarNode()
		{
			return false;
		}

		/// <summary>
		/// Older array form: copies each opening-hours entry, in order, into a new list before
		/// storing it. An empty array yields an empty list, and a null array throws when its Length
		/// is read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ObsoleteAttribute]
		[java.lang.Deprecated]
		public TimeWindowGeoNode(string str, double d1, double d2, com.draravan.jopt.member.unit.hours.OpeningHours[] oharr, int i1, int i2)
		{
			setId(str);
			setPosition(com.draravan.jopt.config.types.Position.builder().latitude(d1).longitude(d2).build());
			java.util.ArrayList b = null;
			b = new java.util.ArrayList();
			{
				com.draravan.jopt.member.unit.hours.OpeningHours[] c = null;
				int d = (c = oharr).Length;
				{
					int e = (0);
					for (; e < d; )
					{
						com.draravan.jopt.member.unit.hours.OpeningHours f = c[e];
						((java.util.List)(b)).@add((object)(f));
						e++;
					}
				}
			}
			setDutyHours(b);
			setVisitDuration(i1);
			setImportance(i2);
		}

		/// <summary>
		/// Runs the base node's default initializer before this type is first used.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		static TimeWindowGeoNode()
		{
			com.draravan.jopt.member.unit.node.AbstractNode.InitializeDefaults();
		}

		/// <summary>
		/// Runtime serialization constructor that hands all state restoration to the base type.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected TimeWindowGeoNode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

	}
}
