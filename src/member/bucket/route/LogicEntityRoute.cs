/*
 * Holds one route of a visiting resource: its start and termination elements, ordered lists of
 * optimizable, non-optimizable and optional elements, ordered pillar nodes, and per-pillar
 * latest-arrival and offset maps keyed by element id. Limits such as flex time, start reduction,
 * maximum hours, distance, qualifications and depot are resolved by first asking the duty hours
 * chosen by the resource's working-hours index, then falling back to the resource's own value.
 * Callers must set the resource and index through setCurrentVisitingResource before those lookups,
 * because getCurrentWorkingHours reads the duty-hours list at that index. Timing, distance and
 * cost figures come from replaceable controllers, which setIsUnassessed(true) swaps for fresh
 * instances whenever an element list is cleared. copy clones the object and gives the clone its
 * own lists, maps, cost controller and load controller, and toString builds a multi-line report
 * from all of this state.
 */
using j = java.lang;
using java.util;
using java.util.stream;
using IKVM.Attributes;
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.member.unit;

namespace com.draravan.jopt.member.bucket.route {
	[Serializable]
	[Implements(new string[]
	{
		"com.draravan.jopt.member.bucket.route.ILogicEntityRoute"
	})]
	public partial class LogicEntityRoute : global::java.lang.Object, ILogicEntityRoute, global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface, ISerializable {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics() {
		}

		// Version tag Java serialization uses to match stored and loaded forms of this class;
		// changing it makes earlier serialized routes unreadable.
		private const long serialVersionUID = -3238488444936745743L;

		// Shared logger, set once in the static constructor; copy uses it to report a failed
		// clone.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger errorlogger;

		// Initial capacity for the optimizable and non-optimizable lists created in the
		// constructor and in copy; it does not cap how many elements a route can hold.
		private int initialExpectedNumberOfElementsInRoute;
		// Start element; setRouteStart rejects null, but the field stays null until that setter
		// runs, and hasSameElementsStructureIgnorePillars compares it by reference.
		private IOptimizationElement roueStart;
		// Termination element, set and compared the same way as the start; toString checks it
		// against the visiting resource to decide whether to print its id.
		private IOptimizationElement roueTermination;
		// Messages for the IllegalArgumentException thrown by the add methods,
		// setCurrentVisitingResource and setCurrentVisitingResourceWorkingHoursIndex.
		private const string HINT_ELEMENT_NULL = "Element to be added is null";
		private const string HINT_RES_NULL = "Visitor to be added is null";
		private const string HINT_INDEX_SMALLER_ZERO = "VisitingResourceWorkingHoursIndex cannot be smaller than zero. ";
		// Ordered elements the optimizer may move; setRouteOptimizableElements and copy replace
		// the list object, so a caller holding the old reference stops seeing the route's changes.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List optimizableElements;
		// Elements fixed in the route; setRouteNoneOptimizableElements and
		// addAllToNoneOptimizableElements call setOptimizable(false) on each entry that is not a
		// GeoResourceInstance.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List noneOptimizableElements;
		// Pillar nodes of the route; addRoutePillars re-sorts the whole list by duty start, while
		// the single-pillar add methods keep the caller's position.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		private global::java.util.List routePillars;
		// Latest effective arrival per pillar id in milliseconds, filled lazily by
		// getPillarLatestEffectiveArrival; a stored 0 counts as absent and is recomputed.
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		private global::java.util.Map effectivePillarLatestArrivalMap;
		// Offset per pillar id that getPillarLatestEffectiveArrivalOffsetCorrected adds to the
		// latest arrival; setEffectivePillarLatestArrivalMap rebuilds it to the arrival map's key
		// set.
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		private global::java.util.Map effectivePillarLatestArrivalOffsetMap;
		// Either this flag or lockedDown makes isFinalized return true; toString reports Inactive
		// over Finalized when both are set.
		private bool inactive;
		private bool lockedDown;
		// Cost and violation state; setIsUnassessed(true) replaces it, and copy gives the clone
		// the result of its own copy method.
		private com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController routeCostAndViolationHelper;
		// Per-element detail items read sorted by arrival for the effective start and stop times
		// and the report; copy keeps the cloned reference, so a route and its copy share this
		// instance until one of them is reset.
		private com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController routeElementDetailHelper;
		// Elements the route may take but need not; the lazy getter and copy recreate the list
		// when it is null.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List optionalOptimizableElements;
		// Accumulated transit, idle, productive, flex and distance figures returned by
		// getJoinedDetailController; like the element detail controller it stays shared between a
		// route and its copy.
		private com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController routeBaseValueHelper;
		// Filled by invokeEntityRestrictionResult; copy does not replace it, so a copy appends to
		// the same list as the original.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;>;")]
		private global::java.util.List restrictionResults;
		// True until setIsUnassessed(false) runs; while true, toString prints only the optimizable
		// element list.
		private bool unassessed;
		private bool requestsElemetDetails;
		// Epoch milliseconds taken from the duty hours' time window by initRouteWorkingHours;
		// getEffectiveRouteStartTime falls back to routeStartTime when there are no detail items.
		private long routeStartTime;
		private long routeStopTime;
		// Resource that drives the route; getAllElements includes it and toString compares the
		// termination against it.
		private com.draravan.jopt.member.unit.resource.IResource visitingResource;
		// Position in the resource's duty-hours list; it is -1 until
		// setCurrentVisitingResourceWorkingHoursIndex runs, and that setter refuses negatives, so
		// -1 only marks the unset state.
		private int currentVisitingResourceWorkingHoursIndex;
		// Starts at 1; toString prefixes each detail line with routeId.itemIndex.
		private int routeId;
		// Duty hours fixed by initRouteWorkingHours; getResourceDepot reads its depot, while the
		// limit getters go through getCurrentWorkingHours and the resource index instead.
		private com.draravan.jopt.member.unit.hours.IDutyHours currentRouteDutyHours;
		private bool markedToBeRemoved;
		private bool scheduled;
		// Route flags kept unique by name through addFlag; getFlags hands out this live list.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
		private global::java.util.List myFlags;
		// Set from outside and cleared by setIsUnassessed(true); copy passes the same element
		// references to the clone.
		private IOptimizationElement firstGeoLocationElementWithinRoute;
		private IOptimizationElement lastGeoLocationElementWithinRoute;
		// Not reset by setIsUnassessed; copy gives the clone its own copy of it.
		private com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController routeFlexLoadController;
		// Starts as a JointVisitBonusTracker and is recreated by setIsUnassessed(true); copy hands
		// the clone the result of GetSecondary.
		private com.draravan.jopt.member.bucket.route.controller.Cluster.IRouteCluster routeClusterController;

		// Builds an empty, unassessed route with fresh controllers and lists; resource, index,
		// start and termination still have to be set before the limit getters,
		// initRouteWorkingHours or the full toString report can run.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogicEntityRoute() {
			initialExpectedNumberOfElementsInRoute = 10;
			inactive = false;
			lockedDown = false;
			optionalOptimizableElements = new global::java.util.ArrayList();
			unassessed = true;
			requestsElemetDetails = false;
			routeStartTime = 0L;
			routeStopTime = 0L;
			currentVisitingResourceWorkingHoursIndex = -1;
			routeId = 1;
			markedToBeRemoved = false;
			scheduled = false;
			myFlags = new global::java.util.ArrayList();
			firstGeoLocationElementWithinRoute = null;
			lastGeoLocationElementWithinRoute = null;
			optimizableElements = new global::java.util.ArrayList(initialExpectedNumberOfElementsInRoute);
			noneOptimizableElements = new global::java.util.ArrayList(initialExpectedNumberOfElementsInRoute);
			restrictionResults = new global::java.util.ArrayList(10);
			// Concurrent maps here, but the lazy getters and putEffectivePillarLatestArrivalOffset
			// create plain HashMaps when the field is null, and copy installs HashMaps as well.
			effectivePillarLatestArrivalMap = new global::java.util.concurrent.ConcurrentHashMap();
			effectivePillarLatestArrivalOffsetMap = new global::java.util.concurrent.ConcurrentHashMap();
			routeCostAndViolationHelper = new com.draravan.jopt.member.bucket.route.controller.costandviolation.LogicRouteCostAndViolationController();
			routeElementDetailHelper = new com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailController();
			routeBaseValueHelper = new com.draravan.jopt.member.bucket.route.controller.detail.JoinedRouteDetailController();
			routePillars = new global::java.util.ArrayList();
			routeFlexLoadController = new com.draravan.jopt.member.bucket.route.controller.loadcontroller.LoadController();
			routeClusterController = new com.draravan.jopt.member.bucket.route.controller.Cluster.JointVisitBonusTracker();
		}

		public virtual com.draravan.jopt.member.unit.resource.IResource getCurrentVisitingResource() {
			return visitingResource;
		}

		public virtual int getCurrentVisitingResourceWorkingHoursIndex() {
			return currentVisitingResourceWorkingHoursIndex;
		}

		// Looks up the resource's duty hours at the current index and returns it as WorkingHours;
		// any other flavour throws IllegalStateException. With no resource set, or the index still
		// -1, the lookup fails before the flavour check. Each limit getter below relies on this
		// method.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.unit.hours.IWorkingHours getCurrentWorkingHours() {
			com.draravan.jopt.member.unit.hours.IDutyHours dutyHours;
			if ((dutyHours = (com.draravan.jopt.member.unit.hours.IDutyHours)((IOptimizationElement)getCurrentVisitingResource()).getDutyHours().get(getCurrentVisitingResourceWorkingHoursIndex())).getFlavour() == com.draravan.jopt.member.unit.hours.IDutyHours.DutyHoursFlavour.wohFlavour) {
				return (com.draravan.jopt.member.unit.hours.WorkingHours)dutyHours;
			}
			throw new j.IllegalStateException("Resource needs to be initialized with WorkingHours.");
		}

		// Creates a HashMap when the field is null, so callers get a map they can write to; writes
		// go straight into the route's state.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Map getEffectivePillarLatestArrivalMap() {
			if (effectivePillarLatestArrivalMap == null) {
				effectivePillarLatestArrivalMap = new global::java.util.HashMap();
			}

			return effectivePillarLatestArrivalMap;
		}

		// Same lazy creation as the arrival map; setEffectivePillarLatestArrivalMap calls this to
		// get the offset map it merges from.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Map getEffectivePillarLatestArrivalOffsetMap() {
			if (effectivePillarLatestArrivalOffsetMap == null) {
				effectivePillarLatestArrivalOffsetMap = new global::java.util.HashMap();
			}

			return effectivePillarLatestArrivalOffsetMap;
		}

		// Takes the earliest detail item by arrival order and subtracts its transition time,
		// giving the moment travel to the first stop begins; e.g. arrival 32,400,000 ms with a
		// 1,800,000 ms transition gives 30,600,000. With no detail items it returns the planned
		// routeStartTime.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getEffectiveRouteStartTime() {
			global::java.util.List detailItems;
			if (!(detailItems = getRouteElementsDetailController().getAsSortedList(com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder)).isEmpty()) {
				return ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)detailItems.get(0)).getArrivalTime() - ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)detailItems.get(0)).getTransitionTime();
			}

			return getRouteStartTime();
		}

		// Adds the termination transit time to the departure of the last detail item by arrival
		// order; e.g. departure 61,200,000 plus 900,000 gives 62,100,000. With no items the base
		// is routeStartTime plus the termination transit time.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getEffectiveRouteStopTime() {
			global::java.util.List detailItems;
			if (!(detailItems = getRouteElementsDetailController().getAsSortedList(com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder)).isEmpty()) {
				return ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)detailItems.get(detailItems.size() - 1)).getDepatureTime() + ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getTerminationTransitTime();
			}

			return getRouteStartTime() + ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getTerminationTransitTime();
		}

		public virtual IOptimizationElement getFirstGeoElementWithinRoute() {
			return firstGeoLocationElementWithinRoute;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
		public virtual global::java.util.List getFlags() {
			return myFlags;
		}

		// The working-hours value wins when present; otherwise the resource's value is returned,
		// which may itself be empty. The other Optional limit getters below follow the same
		// local-then-resource order.
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getFlexTimeMillis() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().getLocalFlexTimeMillis()).isPresent()) {
				return localValue;
			}

			return ((com.draravan.jopt.member.unit.resource.IBasicResource)getCurrentVisitingResource()).getFlexTimeMillis();
		}

		public virtual com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController getJoinedDetailController() {
			return routeBaseValueHelper;
		}

		public virtual IOptimizationElement getLastGeoElementWithinRoute() {
			return lastGeoLocationElementWithinRoute;
		}

		public virtual com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController getLoadController() {
			return routeFlexLoadController;
		}

		// Formats epoch milliseconds as day.month.year and 24-hour time in the given zone,
		// followed by the zone id in parentheses; a null zone falls back to the JVM default zone.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getLongAsZonedString(long millis, global::java.time.ZoneId zoneId) {
			if (zoneId == null) {
				zoneId = global::java.time.ZoneId.systemDefault();
			}

			global::java.time.LocalDateTime localDateTime = global::java.time.Instant.ofEpochMilli(millis).atZone(zoneId).toLocalDateTime();
			global::java.time.format.DateTimeFormatter formatter = global::java.time.format.DateTimeFormatter.ofPattern("dd.MM.yyyy HH:mm:ss");
			return new global::java.lang.StringBuilder().append(localDateTime.format(formatter)).append(" (").append(zoneId.toString()).append(")").toString();
		}

		// Local-then-resource lookup of the post-work driving allowance; toString shows it in
		// minutes.
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getMaxFreePostWorkDrivingTerminationTimeMillis() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().getLocalMaxFreePostWorkDrivingTerminationTimeMillis()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().getMaxFreePostWorkDrivingTerminationTimeMillis();
		}

		// Local-then-resource lookup; toString prints it negated in minutes, e.g. 900,000 ms shows
		// as -15.0.
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getMaxRouteStartReductionTimeMillis() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().getLocalMaxRouteStartReductionTimeMillis()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().getMaxRouteStartReductionTimeMillis();
		}

		// Pillar counterpart of getMaxRouteStartReductionTimeMillis, resolved the same way.
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getMaxRouteStartReductionTimeMillisPillar() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().getLocalMaxRouteStartReductionTimeMillisPillar()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().getMaxRouteStartReductionTimeMillisPillar();
		}

		// A working-hours value of 0 or below counts as unset and defers to the resource's max
		// hours; e.g. 0.0 locally and 8.0 on the resource gives 8.0. toString divides productive
		// time by this value in milliseconds.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getMaxWorkingHours() {
			double maxHours = getCurrentWorkingHours().getMaxHours();
			if (maxHours <= 0.0) {
				return ((com.draravan.jopt.member.unit.resource.IBasicResource)getCurrentVisitingResource()).getMaxHours();
			}

			return maxHours;
		}

		// Returns the cached value for the pillar's id, computing it on a miss or a stored 0: end
		// of the pillar's first duty hours, minus visit duration times 1000 when the duty hours
		// include the visit. E.g. end 50,000,000 with a visit of 1,200 gives 48,800,000. The
		// result is written back to the arrival map. A pillar without duty hours fails at get(0).
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getPillarLatestEffectiveArrival(com.draravan.jopt.member.unit.node.IPillarNode pillar) {
			long latestArrival;
			if ((latestArrival = ((global::java.lang.Long)effectivePillarLatestArrivalMap.getOrDefault(((IOptimizationElement)pillar).getId(), global::java.lang.Long.valueOf(0L))).longValue()) == 0L) {
				long computedArrival = ((com.draravan.jopt.member.unit.hours.IDutyHours)((IOptimizationElement)pillar).getDutyHours().get(0)).getTimeWindow().getHoursEndInMillis() - (!((com.draravan.jopt.member.unit.node.INode)pillar).isDutyHoursIncludesVisitDuration() ? 0L : ((com.draravan.jopt.member.unit.node.INode)pillar).getVisitDuration(this) * 1000L);
				effectivePillarLatestArrivalMap.put(((IOptimizationElement)pillar).getId(), global::java.lang.Long.valueOf(computedArrival));
				latestArrival = computedArrival;
			}

			return latestArrival;
		}

		// computeIfAbsent stores 0 for an unknown pillar id, so reading an offset also adds a key
		// to the offset map.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getPillarLatestEffectiveOffsetArrival(com.draravan.jopt.member.unit.node.IPillarNode pillar) {
			return ((global::java.lang.Long)effectivePillarLatestArrivalOffsetMap.computeIfAbsent(((IOptimizationElement)pillar).getId(), new LogicEntityRoute.ZeroLongFunction())).longValue();
		}

		public virtual com.draravan.jopt.member.bucket.route.controller.Cluster.IRouteCluster getRouteClusterController() {
			return routeClusterController;
		}

		public virtual com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController getRouteCostAndViolationController() {
			return routeCostAndViolationHelper;
		}

		public virtual com.draravan.jopt.member.unit.hours.IDutyHours getRouteDutyHours() {
			return currentRouteDutyHours;
		}

		public virtual com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController getRouteElementsDetailController() {
			return routeElementDetailHelper;
		}

		public virtual int getRouteId() {
			return routeId;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List getRouteNoneOptimizableElements() {
			return noneOptimizableElements;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteOptimizableElementCount() {
			return getRouteOptimizableElements().size();
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List getRouteOptimizableElements() {
			return optimizableElements;
		}

		// Recreates the list when null; copy and getAllElements read through this getter, so they
		// see a list even after a null was set.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getRouteOptionalOptimizableElements() {
			if (optionalOptimizableElements == null) {
				optionalOptimizableElements = new global::java.util.ArrayList();
			}

			return optionalOptimizableElements;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		public virtual global::java.util.List getRoutePillars() {
			return routePillars;
		}

		public virtual IOptimizationElement getRouteStart() {
			return roueStart;
		}

		public virtual long getRouteStartTime() {
			return routeStartTime;
		}

		public virtual IOptimizationElement getRouteTermination() {
			return roueTermination;
		}

		// Sums transit, idle, white-space idle and productive time, adds flex usage only when it
		// is negative and reduction time is explicitly not working time, then subtracts post-flex
		// usage. E.g. 3,600,000 + 600,000 + 0 + 1,800,000 = 6,000,000; flex -300,000 with the flag
		// false gives 5,700,000; post-flex 120,000 leaves 5,580,000. An empty flag Optional keeps
		// the base sum.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getRouteTimeMillis() {
			long baseRouteTime;
			long routeTime = baseRouteTime = ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurTransitTime() + ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurIdleTime() + ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurWhitSpaceIdleTime() + ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurProductiveTime();
			long flexTimeUsage = ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurFlexTimeUsage(true);
			long postFlexTimeUsage = ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurPostFlexTimeUsage();
			global::java.util.Optional reductionIncluded = isReductionTimeIncludedInWorkingTime();
			if (reductionIncluded.isPresent() && !((global::java.lang.Boolean)reductionIncluded.get()).booleanValue() && flexTimeUsage < 0L) {
				routeTime = baseRouteTime + flexTimeUsage;
			}

			return routeTime - postFlexTimeUsage;
		}

		// Start and termination must be the same objects; the three element lists use List.equals,
		// so both order and element equality count. When ignorePillars is true the pillar lists
		// are not compared.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasSameElementsStructureIgnorePillars(ILogicEntityRoute otherRoute, bool ignorePillars) {
			if (getRouteStart() != otherRoute.getRouteStart() || getRouteTermination() != otherRoute.getRouteTermination()) {
				return false;
			}

			if (!getRouteOptimizableElements().equals(otherRoute.getRouteOptimizableElements())) {
				return false;
			}

			if (!getRouteNoneOptimizableElements().equals(otherRoute.getRouteNoneOptimizableElements())) {
				return false;
			}

			if (!ignorePillars) {
				if (!getRoutePillars().equals(otherRoute.getRoutePillars())) {
					return false;
				}
			}

			return true;
		}

		// Reads the duty hours at the current index and copies its window begin and end into
		// routeStartTime and routeStopTime, without the flavour check getCurrentWorkingHours
		// makes; setCurrentVisitingResource calls it after storing the index.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void initRouteWorkingHours() {
			com.draravan.jopt.member.unit.hours.IDutyHours dutyHours = (com.draravan.jopt.member.unit.hours.IDutyHours)((IOptimizationElement)getCurrentVisitingResource()).getDutyHours().get(getCurrentVisitingResourceWorkingHoursIndex());
			currentRouteDutyHours = dutyHours;
			setRouteStartTime(dutyHours.getTimeWindow().getHoursBeginInMillis());
			setRouteStopTime(dutyHours.getTimeWindow().getHoursEndInMillis());
		}

		// Comes from the current working hours alone, with no resource fallback; toString also
		// uses it to decide whether to print the termination id.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isClosedRoute() {
			return getCurrentWorkingHours().isClosedRoute();
		}

		public virtual bool isFinalized() {
			if (lockedDown) {
				return true;
			}

			if (inactive) {
				return true;
			}

			return false;
		}

		public virtual bool isInactive() {
			return inactive;
		}

		// getRouteTimeMillis adds negative flex usage only when this resolves to a present false.
		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional isReductionTimeIncludedInWorkingTime() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().isLocalReductionTimeIncludedInWorkingTime()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().isReductionTimeIncludedInWorkingTime();
		}

		// Calls setOptimizable(false) on each element except GeoResourceInstance ones; any other
		// element must be an INode or the cast throws.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void markNotOptimizable(IOptimizationElement element) {
			if (element.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance) {
				((com.draravan.jopt.member.unit.node.INode)element).setOptimizable(false);
			}
		}

		// Compares the two flag names by reference; addFlag uses the result to reject a flag whose
		// name is already stored.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool hasSameFlagName(LogicEntityRouteFlag flag, LogicEntityRouteFlag otherFlag) {
			if ((object)otherFlag.name() == (object)flag.name()) {
				return true;
			}

			return false;
		}

		// Ignores the key and supplies 0 for computeIfAbsent in
		// getPillarLatestEffectiveOffsetArrival.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.lang.Long zeroLong(string key) {
			return global::java.lang.Long.valueOf(0L);
		}

		// Like isOptimizationNode, this keeps only elements that are INode, the ones that expose
		// subsequent slave nodes.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isElementNode(IOptimizationElement element) {
			return element is com.draravan.jopt.member.unit.node.INode;
		}

		// Plain cast; the streams that use it filter for INode first, so it sees only nodes there.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static com.draravan.jopt.member.unit.node.INode asNode(IOptimizationElement element) {
			return (com.draravan.jopt.member.unit.node.INode)element;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isOptimizationNode(IOptimizationElement element) {
			return element is com.draravan.jopt.member.unit.node.INode;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static com.draravan.jopt.member.unit.node.INode toNode(IOptimizationElement element) {
			return (com.draravan.jopt.member.unit.node.INode)element;
		}

		// Removes each element of elementsToRemove from a node's subsequent-node list and reports
		// whether anything was removed; the disjoint check skips removeAll when nothing matches.
		// E.g. removing [B] from [A, B, C] leaves [A, C] and returns true.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.lang.Boolean removeMatchingElements(global::java.util.List elementsToRemove, global::java.util.List subsequentNodes) {
			if (!global::java.util.Collections.disjoint(subsequentNodes, elementsToRemove)) {
				return global::java.lang.Boolean.valueOf(subsequentNodes.removeAll(elementsToRemove));
			}

			return global::java.lang.Boolean.FALSE;
		}

		// Unboxes the removal result so only nodes that actually lost an entry pass the filter.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isTrue(global::java.lang.Boolean value) {
			return value.booleanValue();
		}

		// Same rule as markNotOptimizable; used when a whole non-optimizable list is installed
		// through setRouteNoneOptimizableElements.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void markElementNotOptimizable(IOptimizationElement element) {
			if (element.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance) {
				((com.draravan.jopt.member.unit.node.INode)element).setOptimizable(false);
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string entryKey(global::java.util.Map.Entry entry) {
			return (string)entry.getKey();
		}

		// Looks up the arrival entry's key in the offset map and gives 0 when that pillar has no
		// offset, so each arrival key gets a value.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.lang.Long entryValueOrZero(global::java.util.Map map, global::java.util.Map.Entry entry) {
			return (global::java.lang.Long)map.getOrDefault(entry.getKey(), global::java.lang.Long.valueOf(0L));
		}

		// Removes the first equal pillar and returns the argument, or null when the list did not
		// contain it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.unit.node.IPillarNode removeRoutePillar(com.draravan.jopt.member.unit.node.IPillarNode pillar) {
			if (routePillars.remove(pillar)) {
				return pillar;
			}

			return null;
		}

		// Rejects negative indexes; an index past the end of the resource's duty-hours list is
		// accepted here and only fails on the next lookup.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCurrentVisitingResourceWorkingHoursIndex(int index) {
			if (index < 0) {
				throw new j.IllegalArgumentException(HINT_INDEX_SMALLER_ZERO);
			}

			currentVisitingResourceWorkingHoursIndex = index;
		}

		public virtual void setFirstGeoElementWithinRoute(IOptimizationElement element) {
			firstGeoLocationElementWithinRoute = element;
		}

		// True swaps in new cost, element-detail, joined-detail and cluster controllers and clears
		// the first and last geo elements, dropping every figure of the last assessment; the load
		// controller is kept. False only changes the flag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsUnassessed(bool isUnassessed) {
			unassessed = isUnassessed;
			if (unassessed) {
				routeCostAndViolationHelper = new com.draravan.jopt.member.bucket.route.controller.costandviolation.LogicRouteCostAndViolationController();
				routeElementDetailHelper = new com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailController();
				routeBaseValueHelper = new com.draravan.jopt.member.bucket.route.controller.detail.JoinedRouteDetailController();
				routeClusterController = new com.draravan.jopt.member.bucket.route.controller.Cluster.JointVisitBonusTracker();
				setFirstGeoElementWithinRoute(null);
				setLastGeoElementWithinRoute(null);
			}
		}

		public virtual void setLastGeoElementWithinRoute(IOptimizationElement element) {
			lastGeoLocationElementWithinRoute = element;
		}

		public virtual void setRouteStartTime(long time) {
			routeStartTime = time;
		}

		public virtual void setRouteStopTime(long time) {
			routeStopTime = time;
		}

		// Builds a new map with exactly the arrival map's keys, each mapped to that pillar's
		// offset or 0. E.g. arrivals {A:100, B:200} and offsets {A:5, C:7} give {A:5, B:0}; the C
		// offset is dropped.
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.Map synchEffectiveLatestsPillarArrivalsMapAndOffsetMap(global::java.util.Map arrivalMap, global::java.util.Map offsetMap) {
			return (global::java.util.Map)arrivalMap.entrySet().stream().collect(global::java.util.stream.Collectors.toMap(new LogicEntityRoute.EntryKeyFunction(), new LogicEntityRoute.EntryValueOrZeroFunction(offsetMap)));
		}

		public virtual void setLoadController(com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController loadController) {
			routeFlexLoadController = loadController;
		}

		public virtual void setRouteClusterController(com.draravan.jopt.member.bucket.route.controller.Cluster.IRouteCluster clusterController) {
			routeClusterController = clusterController;
		}

		// True only when the start element is a pillar time-window geo node that reports
		// overwriting the route start; any other start yields false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasOverriddenRouteStart() {
			IOptimizationElement start;
			if ((start = getRouteStart()) is com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) {
				return ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode)start).isOverwritingRouteStart();
			}

			return false;
		}

		// Termination counterpart, testing any IPillarNode rather than the geo node type used for
		// the start.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasOverriddenRouteTermination() {
			IOptimizationElement termination;
			if ((termination = getRouteTermination()) is com.draravan.jopt.member.unit.node.IPillarNode) {
				return ((com.draravan.jopt.member.unit.node.IPillarNode)termination).isOverwritingRouteTermination();
			}

			return false;
		}

		// Uses the given duty hours directly instead of the resource's list, so the resource and
		// index are neither read nor changed; getCurrentWorkingHours still resolves through the
		// index.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void initRouteWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
			currentRouteDutyHours = dutyHours;
			setRouteStartTime(dutyHours.getTimeWindow().getHoursBeginInMillis());
			setRouteStopTime(dutyHours.getTimeWindow().getHoursEndInMillis());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRouteStart(IOptimizationElement element) {
			if (element == null) {
				throw new j.IllegalArgumentException("RoueStart can not be null");
			}

			roueStart = element;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRouteTermination(IOptimizationElement element) {
			if (element == null) {
				throw new j.IllegalArgumentException("RoueTermination can not be null");
			}

			roueTermination = element;
		}

		// The iterator works on the live list, so its add, remove and set change the route
		// directly.
		[Signature("()Ljava/util/ListIterator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.ListIterator getOptimizableElementIterator() {
			return optimizableElements.listIterator();
		}

		[Signature("()Ljava/util/ListIterator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.ListIterator getNoneOptimizableElementIterator() {
			return noneOptimizableElements.listIterator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addOptionalOptimizableElement(IOptimizationElement element) {
			if (element == null) {
				throw new j.IllegalArgumentException(HINT_ELEMENT_NULL);
			}

			optionalOptimizableElements.add(element);
		}

		// Appends without the null check of addOptionalOptimizableElement; null entries inside the
		// list are kept.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addAllToOptionalOptimizableElements(global::java.util.List elements) {
			return optionalOptimizableElements.addAll(elements);
		}

		// Stores the caller's list itself; null is accepted and the lazy getter recreates a list
		// later.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		public virtual void setRouteOptionalOptimizableElements(global::java.util.List elements) {
			optionalOptimizableElements = elements;
		}

		// Returns a new empty list when toIndex is 0 or less or fromIndex is negative; otherwise a
		// subList view backed by the route's list, which structural changes to the route
		// invalidate. E.g. (0, 0) yields an empty list and (1, 3) the elements at 1 and 2.
		[Signature("(II)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getOptimizableElementsSubList(int fromIndex, int toIndex) {
			if (toIndex <= 0) {
				return new global::java.util.ArrayList();
			}

			if (fromIndex < 0) {
				return new global::java.util.ArrayList();
			}

			return optimizableElements.subList(fromIndex, toIndex);
		}

		// First strips the given elements from the subsequent-node list of each INode in the
		// route, then removes them from the route itself; both steps run every time, and the
		// result is true if either removed anything.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeAllFromOptimizableElementsInlcudingSubsequentNodes(global::java.util.List elements) {
			bool removedSubsequent = !((global::java.util.List)optimizableElements.stream().filter(new LogicEntityRoute.IsOptimizationNodePredicate()).map(new LogicEntityRoute.ToNodeFunction()).map(new LogicEntityRoute.SubsequentSlaveNodesFunction()).map(new LogicEntityRoute.RemoveMatchingElementsFunction(elements)).filter(new LogicEntityRoute.IsTruePredicate()).collect(global::java.util.stream.Collectors.toList())).isEmpty();
			bool removedDirect = removeAllFromOptimizableElements(elements);
			if (removedSubsequent || removedDirect) {
				return true;
			}

			return false;
		}

		// Clearing an element list also resets the assessment, since the old controllers describe
		// a route that no longer exists; the other clear methods do the same.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearOptimizableElements() {
			optimizableElements.clear();
			setIsUnassessed(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearRoutePillars() {
			routePillars.clear();
			setIsUnassessed(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearNoneOptimizableElements() {
			noneOptimizableElements.clear();
			setIsUnassessed(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearOptionalOptimizableElements() {
			optionalOptimizableElements.clear();
			setIsUnassessed(true);
		}

		// Appends without marking or null checks; unlike the clear methods, adding does not reset
		// the assessment.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addAllToOptimizableElements(global::java.util.List elements) {
			return optimizableElements.addAll(elements);
		}

		// The counterpart of addAllToOptimizableElements.
		public virtual bool removeAllFromOptimizableElements(global::java.util.List elements) {
			return optimizableElements.removeAll(elements);
		}

		// The counterpart of addRoutePillars; the order of the remaining pillars is kept.
		public virtual void removeRoutePillars(global::java.util.List pillars) {
			routePillars.removeAll(pillars);
		}

		// Marks the incoming elements not optimizable before appending them, so each entry that is
		// not a GeoResourceInstance must be an INode.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addAllToNoneOptimizableElements(global::java.util.List elements) {
			((global::java.lang.Iterable)elements).forEach(new LogicEntityRoute.MarkNotOptimizableConsumer());
			return noneOptimizableElements.addAll(elements);
		}

		// Inserts at index and shifts later elements right; index must lie within 0..size.
		[Signature("(ILjava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addAllToOptimizableElements(int index, global::java.util.List elements) {
			return optimizableElements.addAll(index, elements);
		}

		// Appends without checks, so duplicates and null entries are kept.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void invokeEntityRestrictionResult(com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult restrictionResult) {
			restrictionResults.add(restrictionResult);
		}

		public virtual void markAsToBeRemoved() {
			markedToBeRemoved = true;
		}

		public virtual bool isMarkedToBeRemoved() {
			return markedToBeRemoved;
		}

		public virtual long getRouteStopTime() {
			return routeStopTime;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setEffectivePillarLatestArrivalMap(global::java.util.Map map) {
			effectivePillarLatestArrivalMap = map;
			effectivePillarLatestArrivalOffsetMap = synchEffectiveLatestsPillarArrivalsMapAndOffsetMap(effectivePillarLatestArrivalMap, getEffectivePillarLatestArrivalOffsetMap());
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
		public virtual void setEffectivePillarLatestArrivalOffsetMap(global::java.util.Map map) {
			effectivePillarLatestArrivalOffsetMap = map;
		}

		// Stores the offset under the pillar id and returns the value it replaced, or 0 when none
		// was stored; the null guard lets this run after the map was set to null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long putEffectivePillarLatestArrivalOffset(com.draravan.jopt.member.unit.node.IPillarNode pillar, global::java.lang.Long offset) {
			if (effectivePillarLatestArrivalOffsetMap == null) {
				effectivePillarLatestArrivalOffsetMap = new global::java.util.HashMap();
			}

			global::java.lang.Long previousOffset;
			if ((previousOffset = (global::java.lang.Long)effectivePillarLatestArrivalOffsetMap.put(((IOptimizationElement)pillar).getId(), offset)) == null) {
				return 0L;
			}

			return previousOffset.longValue();
		}

		// Latest effective arrival minus the begin of the pillar's first duty hours; e.g.
		// 48,800,000 minus 28,800,000 gives 20,000,000 ms. Reading the arrival may fill the
		// arrival map.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getPillarEffectiveLatestArrivalMinusStartMillis(com.draravan.jopt.member.unit.node.IPillarNode pillar) {
			long latestArrival = getPillarLatestEffectiveArrival(pillar);
			long hoursBegin = ((com.draravan.jopt.member.unit.hours.IDutyHours)((IOptimizationElement)pillar).getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis();
			return latestArrival - hoursBegin;
		}

		// Sum of latest arrival and offset; for a new pillar, reading both can add an entry to
		// each map.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getPillarLatestEffectiveArrivalOffsetCorrected(com.draravan.jopt.member.unit.node.IPillarNode pillar) {
			return getPillarLatestEffectiveArrival(pillar) + getPillarLatestEffectiveOffsetArrival(pillar);
		}

		// Stores the resource before checking the index, so a negative index throws with the new
		// resource already assigned and the working hours not initialised. On success it loads the
		// duty hours at the index into the route times.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCurrentVisitingResource(com.draravan.jopt.member.unit.resource.IResource resource, int index) {
			if (resource == null) {
				throw new j.IllegalArgumentException(HINT_RES_NULL);
			}

			visitingResource = resource;
			setCurrentVisitingResourceWorkingHoursIndex(index);
			initRouteWorkingHours();
		}

		public virtual void setRouteCostAndViolationController(com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller) {
			routeCostAndViolationHelper = controller;
		}

		public virtual void setRouteId(int id) {
			routeId = id;
		}

		// Returns null instead of throwing for a negative, empty or past-the-end index; e.g. index
		// 3 on a list of 3 gives null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOptimizationElement getRouteOptimizableElement(int index) {
			if (index < 0) {
				return null;
			}

			if (optimizableElements.isEmpty()) {
				return null;
			}

			if (optimizableElements.size() - 1 < index) {
				return null;
			}

			return (IOptimizationElement)optimizableElements.get(index);
		}

		// Collects the subsequent slave nodes of all INode elements, drops duplicates among them,
		// then appends the optimizable elements themselves. The slave nodes come first, and
		// distinct covers only them, so an element found in both parts appears twice.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getRouteOptimizableElementsIncludingSubsequentNodes() {
			global::java.util.List list;
			(list = (global::java.util.List)optimizableElements.stream().filter(new LogicEntityRoute.IsElementNodePredicate()).map(new LogicEntityRoute.AsNodeFunction()).map(new LogicEntityRoute.SubsequentSlaveNodesFunction()).flatMap(new LogicEntityRoute.StreamListFunction()).distinct().collect(global::java.util.stream.Collectors.toList())).addAll(optimizableElements);
			return list;
		}

		// Null throws; index follows List.add, so size is allowed and anything outside 0..size
		// throws.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addOptimizableElement(IOptimizationElement element, int index) {
			if (element == null) {
				throw new j.IllegalArgumentException(HINT_ELEMENT_NULL);
			}

			optimizableElements.add(index, element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addOptimizableElement(IOptimizationElement element) {
			if (element == null) {
				throw new j.IllegalArgumentException(HINT_ELEMENT_NULL);
			}

			optimizableElements.add(element);
		}

		// Removes the first equal element and returns the argument, or null if none matched.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOptimizationElement removeOptimizableElement(IOptimizationElement element) {
			if (optimizableElements.remove(element)) {
				return element;
			}

			return null;
		}

		// Returns null when index is at or past the end; the null check after removal also turns a
		// stored null into a null result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOptimizationElement removeOptimizableElement(int index) {
			if (index < getRouteOptimizableElementCount()) {
				IOptimizationElement element;
				if ((element = (IOptimizationElement)optimizableElements.remove(index)) != null) {
					return element;
				}
			}

			return null;
		}

		public virtual void setRequestElementDetails(bool requestDetails) {
			requestsElemetDetails = requestDetails;
		}

		public virtual bool isRequestElementDetails() {
			return requestsElemetDetails;
		}

		public virtual bool isUnassessed() {
			return unassessed;
		}

		// Clones the fields shallowly, then gives the clone new lists of the same elements, new
		// pillar list and map copies, and copies of the cost and load controllers, so changing the
		// clone's membership leaves this route intact. The element-detail and joined-detail
		// controllers and restriction results stay shared. On CloneNotSupportedException it logs
		// and returns null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILogicEntityRoute copy() {
			ILogicEntityRoute copiedRoute = null;
			global::java.util.ArrayList arraylist;
			global::java.util.Map map;
			try {
				copiedRoute = (ILogicEntityRoute)base.clone();
				((global::java.util.List)(arraylist = new global::java.util.ArrayList(initialExpectedNumberOfElementsInRoute))).addAll(getRouteOptimizableElements());
				copiedRoute.setRouteOptimizableElements(arraylist);
				((global::java.util.List)(arraylist = new global::java.util.ArrayList(initialExpectedNumberOfElementsInRoute))).addAll(getRouteNoneOptimizableElements());
				copiedRoute.setRouteNoneOptimizableElements(arraylist);
				// The null guard here comes before reading size for the capacity, and it sets the
				// field on this route, not the clone.
				if (optionalOptimizableElements == null) {
					optionalOptimizableElements = new global::java.util.ArrayList();
				}

				((global::java.util.List)(arraylist = new global::java.util.ArrayList(optionalOptimizableElements.size()))).addAll(getRouteOptionalOptimizableElements());
				copiedRoute.setRouteOptionalOptimizableElements(arraylist);
				copiedRoute.setRoutePillars(new global::java.util.ArrayList(getRoutePillars()));
				// The offset map must be set before the arrival map, because
				// setEffectivePillarLatestArrivalMap then rebuilds the clone's offset map from the
				// arrival keys, keeping offsets only for pillars that have an arrival.
				if ((map = effectivePillarLatestArrivalOffsetMap) != null) {
					copiedRoute.setEffectivePillarLatestArrivalOffsetMap(new global::java.util.HashMap(map));
				}

				copiedRoute.setEffectivePillarLatestArrivalMap(new global::java.util.HashMap(getEffectivePillarLatestArrivalMap()));
				copiedRoute.setRouteCostAndViolationController(routeCostAndViolationHelper.copy());
				copiedRoute.setFirstGeoElementWithinRoute(getFirstGeoElementWithinRoute());
				copiedRoute.setLastGeoElementWithinRoute(getLastGeoElementWithinRoute());
				copiedRoute.setLoadController(getLoadController().copy());
				// GetSecondary supplies the clone's cluster controller in place of a copy.
				copiedRoute.setRouteClusterController(getRouteClusterController().GetSecondary());
			}
			catch (global::java.lang.CloneNotSupportedException e) {
				errorlogger.error((object)e.getCause(), e);
			}

			return copiedRoute;
		}

		// Stores the list itself, with no marking, unlike the non-optimizable setter.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		public virtual void setRouteOptimizableElements(global::java.util.List elements) {
			optimizableElements = elements;
		}

		// Marks each entry not optimizable unless the list is null or empty, then stores the
		// caller's list itself; null is accepted here.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRouteNoneOptimizableElements(global::java.util.List elements) {
			if (elements != null && !elements.isEmpty()) {
				((global::java.lang.Iterable)elements).forEach(new LogicEntityRoute.MarkElementNotOptimizableConsumer());
			}

			noneOptimizableElements = elements;
		}

		// Reference comparison with the last element; the list needs at least one element for
		// get(size - 1).
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLastOptimizableElementInRoute(IOptimizationElement element) {
			if (getRouteOptimizableElements().get(getRouteOptimizableElements().size() - 1) == (object)element) {
				return true;
			}

			return false;
		}

		// Reference comparison with the first element; the list needs at least one element for
		// get(0).
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isFirstOptimizableElementInRoute(IOptimizationElement element) {
			if (getRouteOptimizableElements().get(0) == (object)element) {
				return true;
			}

			return false;
		}

		// Ignores null and appends without re-sorting.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRoutePillar(com.draravan.jopt.member.unit.node.IPillarNode pillar) {
			if (pillar != null) {
				routePillars.add(pillar);
			}
		}

		// Ignores null; an index at or past the end appends, so an oversized index cannot throw.
		// E.g. index 5 on 3 pillars appends as the fourth.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRoutePillar(com.draravan.jopt.member.unit.node.IPillarNode pillar, int index) {
			if (pillar == null) {
				return;
			}

			if (index >= routePillars.size()) {
				routePillars.add(pillar);
				return;
			}

			routePillars.add(index, pillar);
		}

		// Reads the pillar at index and removes it by equality, which takes out the first equal
		// pillar; an index at or past the end returns null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.unit.node.IPillarNode removeRoutePillar(int index) {
			com.draravan.jopt.member.unit.node.IPillarNode pillar = null;
			if (index < getRoutePillars().size()) {
				pillar = (com.draravan.jopt.member.unit.node.IPillarNode)routePillars.get(index);
				removeRoutePillar(pillar);
			}

			return pillar;
		}

		// Appends, then re-sorts the whole list with DutyStartComparator, so pillars placed by
		// position earlier may move.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRoutePillars(global::java.util.List pillars) {
			routePillars.addAll(pillars);
			if (!routePillars.isEmpty()) {
				global::java.util.Collections.sort(routePillars, com.draravan.jopt.member.unit.node.PillarNodeOrdering.DutyStartComparator);
			}
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		public virtual void setRoutePillars(global::java.util.List pillars) {
			routePillars = pillars;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasRoutePillars() {
			if (!routePillars.isEmpty()) {
				return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getTotalRouteDistanceMeter() {
			// The current distance already holds the termination transit distance.
			return ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurDistance();
		}

		// An unassessed route prints only its optimizable list. Otherwise the report needs a
		// resource and valid working-hours index, and writes status, flags, limits, time figures,
		// depots, route violations, one line per detail item and the violation summary.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString() {
			if (unassessed) {
				return global::java.lang.Object.instancehelper_toString(optimizableElements);
			}

			long routeTimeMillis = getRouteTimeMillis();
			double utilization = 0.0;
			// Productive milliseconds over max hours in milliseconds; e.g. 14,400,000 over 8 ×
			// 3,600,000 = 28,800,000 gives 0.5, printed as 50. It stays 0 when max hours is 0 or
			// below.
			if (getMaxWorkingHours() > 0.0) {
				utilization = (double)(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurProductiveTime() / (getMaxWorkingHours() * 1000.0 * 3600.0));
			}

			global::java.lang.StringBuilder stringbuilder;
			(stringbuilder = new global::java.lang.StringBuilder()).append("\n-----------------------------------------------------------");
			stringbuilder.append("\nRoute information");
			// Inactive is checked first, so a route that is both inactive and locked down shows
			// Inactive.
			if (isFinalized()) {
				if (isInactive()) {
					stringbuilder.append("\nRoute Status           : Inactive");
				}
				else {
					stringbuilder.append("\nRoute Status           : Finalized");
				}
			}
			else {
				stringbuilder.append("\nRoute Status           : Optimizable");
			}

			if (!getFlags().isEmpty()) {
				stringbuilder.append(new global::java.lang.StringBuilder("\nRouteFlags             : ").append((object)getFlags()).toString());
			}

			stringbuilder.append(new global::java.lang.StringBuilder("\nRouteId                : ").append(getRouteId()).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nResource               : ").append(((IOptimizationElement)getCurrentVisitingResource()).getId()).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nAlternate destination  : ").append(((com.draravan.jopt.member.unit.resource.IBasicResource)getCurrentVisitingResource()).hasAlternateDestination()).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nClosed route           : ").append(isClosedRoute()).toString());
			com.draravan.jopt.member.unit.hours.IDutyHours dutyHours = (com.draravan.jopt.member.unit.hours.IDutyHours)((IOptimizationElement)getCurrentVisitingResource()).getDutyHours().get(getCurrentVisitingResourceWorkingHoursIndex());
			stringbuilder.append(new global::java.lang.StringBuilder("\nDefined WorkingHours   : ").append((object)dutyHours).toString());
			global::java.time.ZoneId zoneId = dutyHours.getTimeWindow().getZoneId();
			stringbuilder.append(new global::java.lang.StringBuilder("\nEffective Route Start  : ").append(getLongAsZonedString(getEffectiveRouteStartTime(), zoneId)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nEffective Route Stop   : ").append(getLongAsZonedString(getEffectiveRouteStopTime(), zoneId)).toString());
			global::java.util.Optional optional = getFlexTimeMillis();
			// Missing Optional values are printed as 0 minutes.
			long flexTimeMillis = 0L;
			if (optional.isPresent()) {
				flexTimeMillis = ((global::java.lang.Long)optional.get()).longValue();
			}

			stringbuilder.append(new global::java.lang.StringBuilder("\nMax Idle Reduc.  [min] : ").append(flexTimeMillis / 1000.0 / 60.0).toString());
			optional = getMaxRouteStartReductionTimeMillis();
			long maxStartReduction = 0L;
			if (optional.isPresent()) {
				maxStartReduction = ((global::java.lang.Long)optional.get()).longValue();
			}

			optional = getMaxRouteStartReductionTimeMillisPillar();
			long maxStartReductionPillar = 0L;
			if (optional.isPresent()) {
				maxStartReductionPillar = ((global::java.lang.Long)optional.get()).longValue();
			}

			// Start reductions are shown negated; e.g. 900,000 ms prints as -15.0.
			stringbuilder.append(new global::java.lang.StringBuilder("\nMax Early Redu.  [min] : ").append(-maxStartReduction / 1000.0 / 60.0).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nMax Early P-Redc.[min] : ").append(-maxStartReductionPillar / 1000.0 / 60.0).toString());
			// Converted to whole minutes by truncating the fraction; e.g. 150,000 ms is 2.5
			// minutes and prints as 2.
			stringbuilder.append(new global::java.lang.StringBuilder("\nReduc. time usage[min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurFlexTimeUsage(true) / 1000.0 / 60.0)).toString());
			optional = getMaxFreePostWorkDrivingTerminationTimeMillis();
			long maxPostReduction = 0L;
			if (optional.isPresent()) {
				maxPostReduction = ((global::java.lang.Long)optional.get()).longValue();
			}

			stringbuilder.append(new global::java.lang.StringBuilder("\nMax Post Reduc.  [min] : ").append(maxPostReduction / 1000.0 / 60.0).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nPost time usage  [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurPostFlexTimeUsage(true) / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nWorkingHours Index     : ").append(getCurrentVisitingResourceWorkingHoursIndex()).toString());
			stringbuilder.append("\n-----------------------------------------------------------");
			stringbuilder.append(new global::java.lang.StringBuilder("\nRoute cost             : ").append(getRouteCostAndViolationController().getCost()).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nRoute time       [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(routeTimeMillis / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nTransit time     [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurTransitTime() / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nProductive. time [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurProductiveTime() / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nIdle time        [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurIdleTime() / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nWhite Idle time  [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurWhitSpaceIdleTime() / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nInd. Idle time   [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurInducedIdleTime() / 1000.0 / 60.0)).toString());
			// Metres are truncated to whole metres before dividing, so 12,345.6 m shows as 12.345
			// km.
			stringbuilder.append(new global::java.lang.StringBuilder("\nRoute Distance   [km]  : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurDistance()) / 1000.0).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nTermi. time      [min] : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getTerminationTransitTime() / 1000.0 / 60.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nTermi. distance  [km]  : ").append(IKVM.Runtime.ByteCodeHelper.d2i(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getTerminationTransitDistance()) / 1000.0).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nUtilization      [%]   : ").append(IKVM.Runtime.ByteCodeHelper.d2i(utilization * 100.0)).toString());
			stringbuilder.append(new global::java.lang.StringBuilder("\nStart Id               : ").append(getRouteStart().getId()).toString());
			// The termination id is printed for closed routes and for routes ending somewhere
			// other than the resource element; an open route ending at the resource shows ---.
			if (isClosedRoute() || (object)getRouteTermination() != (object)getCurrentVisitingResource()) {
				stringbuilder.append(new global::java.lang.StringBuilder("\nTermination Id         : ").append(getRouteTermination().getId()).append("\n").toString());
			}
			else {
				stringbuilder.append("\nTermination Id         : ---");
			}

			global::java.util.Optional startDepotOptional;
			com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot startDepot;
			global::java.util.Optional terminationDepotOptional;
			com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot terminationDepot;
			// Printed only when the resource has a start depot; the termination part also needs a
			// current depot from the joined detail controller.
			if ((startDepotOptional = visitingResource.getResourceDepot()).isPresent()) {
				stringbuilder.append(new global::java.lang.StringBuilder("\n------- ResourceDepot Report (").append(((IOptimizationElement)visitingResource).getId()).append(")-------").toString());
				startDepot = (com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)startDepotOptional.get();
				stringbuilder.append("\nSTART:");
				stringbuilder.append("\n---");
				stringbuilder.append(new global::java.lang.StringBuilder("\n").append((object)startDepot).toString());
				if ((terminationDepotOptional = ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)getJoinedDetailController()).getCurResourceDepot()).isPresent()) {
					terminationDepot = (com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)terminationDepotOptional.get();
					stringbuilder.append("\n\nTERMINATION:");
					stringbuilder.append("\n---");
					stringbuilder.append(new global::java.lang.StringBuilder("\n").append((object)terminationDepot).toString());
				}

				stringbuilder.append("\n------- ResourceDepot Report END -------");
			}

			global::java.util.Iterator iterator = getRouteCostAndViolationController().getRouteViolations().iterator();
			while (iterator.hasNext()) {
				com.draravan.jopt.member.unit.violation.IViolation violation = (com.draravan.jopt.member.unit.violation.IViolation)iterator.next();
				stringbuilder.append(new global::java.lang.StringBuilder("\n").append(violation.toString()).toString());
			}

			stringbuilder.append("\n");
			// Null items are skipped without advancing itemIndex, so the printed numbers stay
			// consecutive.
			global::java.util.List detailItems = getRouteElementsDetailController().getAsSortedList(com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder);
			int itemIndex = 0;
			bool noDetailItems = true;
			iterator = detailItems.iterator();
			while (iterator.hasNext()) {
				com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem detailItem;
				if ((detailItem = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)iterator.next()) != null) {
					noDetailItems = false;
					stringbuilder.append(new global::java.lang.StringBuilder("\n").append(getRouteId()).append(".").append(itemIndex).toString());
					stringbuilder.append(global::java.lang.Object.instancehelper_toString(detailItem));
					// A Java exception while listing a node's violations is swallowed and that
					// item's remaining violations are skipped; other exceptions propagate.
					try {
						global::java.util.Iterator nodeViolations = getRouteCostAndViolationController().getNodeViolations(detailItem.getElement().getId()).iterator();
						while (nodeViolations.hasNext()) {
							object nodeViolation = nodeViolations.next();
							// Only entries that are IViolation are printed.
							if (nodeViolation is com.draravan.jopt.member.unit.violation.IViolation) {
								stringbuilder.append(((com.draravan.jopt.member.unit.violation.IViolation)nodeViolation).toString());
							}
						}
					}
					catch (global::System.Exception ex) {
						if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null) {
							throw;
						}
					}

					itemIndex++;
				}
			}

			// With no non-null detail items, the raw optimizable list is printed instead.
			if (noDetailItems) {
				stringbuilder.append((object)getRouteOptimizableElements());
			}

			stringbuilder.append(new global::java.lang.StringBuilder("\n\nViolationSumary: ").append((object)getRouteCostAndViolationController().getViolationSummary()).toString());
			return stringbuilder.toString();
		}

		public virtual void setIsInactive(bool isInactive) {
			inactive = isInactive;
		}

		public virtual void setIsLockedDown(bool isLockedDown) {
			lockedDown = isLockedDown;
		}

		public virtual bool isLockedDown() {
			return lockedDown;
		}

		// Only a negative working-hours value defers to the resource, so 0 km set locally is kept,
		// unlike getMaxWorkingHours where 0 also defers.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getMaxDistanceKilometer() {
			double maxDistance = getCurrentWorkingHours().getMaxDistanceKm();
			if (maxDistance < 0.0) {
				return ((com.draravan.jopt.member.unit.resource.IBasicResource)getCurrentVisitingResource()).getMaxDistance();
			}

			return maxDistance;
		}

		// Local-then-resource lookup; the pillar variant below resolves the same way.
		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional isReductionTimeOnlyUsedForDriving() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().isLocalReductionTimeOnlyUsedForDriving()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().isReductionTimeOnlyUsedForDriving();
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional isReductionTimeOnlyUsedForDrivingPillar() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().isLocalReductionTimeOnlyUsedForDrivingPillar()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().isReductionTimeOnlyUsedForDrivingPillar();
		}

		// A non-empty working-hours map replaces the resource's map entirely; the two are not
		// merged.
		[Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Map getQualifications() {
			if (!getCurrentWorkingHours().getQualifications().isEmpty()) {
				return getCurrentWorkingHours().getQualifications();
			}

			return ((com.draravan.jopt.member.unit.resource.IBasicResource)getCurrentVisitingResource()).getQualifications();
		}

		// Local-then-resource lookup of the pillar after-hours allowance.
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getMaxPillarAfterHoursTime() {
			global::java.util.Optional localValue;
			if ((localValue = getCurrentWorkingHours().getLocalMaxPillarAfterHoursTime()).isPresent()) {
				return localValue;
			}

			return getCurrentVisitingResource().getMaxPillarAfterHoursTime();
		}

		// Full comparison, including the pillar lists.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasSameElementsStructure(ILogicEntityRoute otherRoute) {
			return hasSameElementsStructureIgnorePillars(otherRoute, false);
		}

		public virtual void setIsScheduled(bool isScheduled) {
			scheduled = isScheduled;
		}

		public virtual bool isScheduled() {
			return scheduled;
		}

		// Adds the flag only if no stored flag has the same name, so repeated adds leave one
		// entry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addFlag(LogicEntityRouteFlag flag) {
			if (myFlags.stream().noneMatch(new LogicEntityRoute.SameFlagNamePredicate(flag))) {
				myFlags.add(flag);
			}
		}

		// Gathers the elements the route touches into a LinkedHashSet, dropping duplicates while
		// keeping first-seen order: non-optimizable, optimizable, pillars, optional, start,
		// termination, then the resource. A start that also appears in a list keeps its earlier
		// position.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAllElements() {
			global::java.util.LinkedHashSet hashset;
			((global::java.util.Set)(hashset = new global::java.util.LinkedHashSet())).addAll(getRouteNoneOptimizableElements());
			((global::java.util.Set)hashset).addAll(getRouteOptimizableElements());
			((global::java.util.Set)hashset).addAll(getRoutePillars());
			((global::java.util.Set)hashset).addAll(getRouteOptionalOptimizableElements());
			((global::java.util.Set)hashset).add(getRouteStart());
			((global::java.util.Set)hashset).add(getRouteTermination());
			((global::java.util.Set)hashset).add(getCurrentVisitingResource());
			return new global::java.util.ArrayList(hashset);
		}

		// The route's duty hours supply the depot when they are working hours and have one;
		// otherwise the resource's depot Optional is returned.
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getResourceDepot() {
			com.draravan.jopt.member.unit.hours.IDutyHours dutyHours;
			if ((dutyHours = getRouteDutyHours()) is com.draravan.jopt.member.unit.hours.IWorkingHours) {
				global::java.util.Optional optional;
				if ((optional = ((com.draravan.jopt.member.unit.hours.IWorkingHours)dutyHours).getResourceDepot()).isPresent()) {
					return optional;
				}
			}

			return getCurrentVisitingResource().getResourceDepot();
		}

		// Hands .NET serialization to the IKVM helper that writes the object's Java serializable
		// state.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
			this.GetObjectData(info, context);
		}

		// Restores the fields through the same helper; the default constructor's field setup does
		// not run on this path.
		[HideFromJava]
		protected LogicEntityRoute(SerializationInfo info, StreamingContext context) {
			global::ikvm.@internal.Serialization.readObject(this, info);
		}

		// Tests whether the captured list contains the value by equals.
		private sealed class ListContainsElementPredicate : global::java.util.function.Predicate {
			private readonly global::java.util.List elements;

			internal ListContainsElementPredicate(global::java.util.List elements) {
				this.elements = elements;
			}

			public bool test(object value) {
				return elements.contains((IOptimizationElement)value);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Stream filter that keeps elements that are INode.
		private sealed class IsOptimizationNodePredicate : global::java.util.function.Predicate {
			internal IsOptimizationNodePredicate() {
			}

			public bool test(object value) {
				return LogicEntityRoute.isOptimizationNode((IOptimizationElement)value);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Casts an element that passed the INode filter.
		private sealed class ToNodeFunction : global::java.util.function.Function {
			internal ToNodeFunction() {
			}

			public object apply(object value) {
				return LogicEntityRoute.toNode((IOptimizationElement)value);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Maps a node to the list returned by getSubsequentSlaveNodes; the removal stream edits
		// that returned list.
		private sealed class SubsequentSlaveNodesFunction : global::java.util.function.Function {
			internal SubsequentSlaveNodesFunction() {
			}

			public object apply(object value) {
				return ((com.draravan.jopt.member.unit.node.INode)value).getSubsequentSlaveNodes();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Carries the elements to remove into the removal stream, one node list at a time.
		private sealed class RemoveMatchingElementsFunction : global::java.util.function.Function {
			private readonly global::java.util.List elementsToRemove;

			internal RemoveMatchingElementsFunction(global::java.util.List elementsToRemove) {
				this.elementsToRemove = elementsToRemove;
			}

			public object apply(object value) {
				return LogicEntityRoute.removeMatchingElements(elementsToRemove, (global::java.util.List)value);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Filter that keeps only the true removal results, so a non-empty result list means
		// something was removed.
		private sealed class IsTruePredicate : global::java.util.function.Predicate {
			internal IsTruePredicate() {
			}

			public bool test(object value) {
				return LogicEntityRoute.isTrue((global::java.lang.Boolean)value);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Applies markNotOptimizable to each element passed to addAllToNoneOptimizableElements.
		private sealed class MarkNotOptimizableConsumer : global::java.util.function.Consumer {
			internal MarkNotOptimizableConsumer() {
			}

			public void accept(object value) {
				LogicEntityRoute.markNotOptimizable((IOptimizationElement)value);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after) {
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Supplies 0 for any missing offset key.
		private sealed class ZeroLongFunction : global::java.util.function.Function {
			internal ZeroLongFunction() {
			}

			public object apply(object value) {
				return LogicEntityRoute.zeroLong((string)value);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Same INode test, used by the stream that collects subsequent slave nodes.
		private sealed class IsElementNodePredicate : global::java.util.function.Predicate {
			internal IsElementNodePredicate() {
			}

			public bool test(object value) {
				return LogicEntityRoute.isElementNode((IOptimizationElement)value);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class AsNodeFunction : global::java.util.function.Function {
			internal AsNodeFunction() {
			}

			public object apply(object value) {
				return LogicEntityRoute.asNode((IOptimizationElement)value);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Turns each slave-node list into a stream for flatMap.
		private sealed class StreamListFunction : global::java.util.function.Function {
			internal StreamListFunction() {
			}

			public object apply(object value) {
				return ((global::java.util.Collection)(global::java.util.List)value).stream();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Applies markElementNotOptimizable to each entry of a list given to
		// setRouteNoneOptimizableElements.
		private sealed class MarkElementNotOptimizableConsumer : global::java.util.function.Consumer {
			internal MarkElementNotOptimizableConsumer() {
			}

			public void accept(object value) {
				LogicEntityRoute.markElementNotOptimizable((IOptimizationElement)value);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after) {
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Tests whether the captured pillar list contains the value by equals.
		private sealed class ContainsPillarPredicate : global::java.util.function.Predicate {
			private readonly global::java.util.List pillars;

			internal ContainsPillarPredicate(global::java.util.List pillars) {
				this.pillars = pillars;
			}

			public bool test(object value) {
				return pillars.contains((com.draravan.jopt.member.unit.node.IPillarNode)value);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Matches stored flags whose name is the captured flag's name; addFlag adds only when
		// noneMatch holds.
		private sealed class SameFlagNamePredicate : global::java.util.function.Predicate {
			private readonly LogicEntityRouteFlag flag;

			internal SameFlagNamePredicate(LogicEntityRouteFlag flag) {
				this.flag = flag;
			}

			public bool test(object value) {
				return LogicEntityRoute.hasSameFlagName(flag, (LogicEntityRouteFlag)value);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Key mapper for Collectors.toMap in the arrival and offset synchronisation.
		private sealed class EntryKeyFunction : global::java.util.function.Function {
			internal EntryKeyFunction() {
			}

			public object apply(object value) {
				return LogicEntityRoute.entryKey((global::java.util.Map.Entry)value);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Value mapper for that synchronisation, reading each arrival key's offset or 0.
		private sealed class EntryValueOrZeroFunction : global::java.util.function.Function {
			private readonly global::java.util.Map offsetMap;

			internal EntryValueOrZeroFunction(global::java.util.Map offsetMap) {
				this.offsetMap = offsetMap;
			}

			public object apply(object value) {
				return LogicEntityRoute.entryValueOrZero(offsetMap, (global::java.util.Map.Entry)value);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Creates the class logger once, before the class is first used.
		static LogicEntityRoute() {
			errorlogger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<LogicEntityRoute>.Value);
		}
	}
}
