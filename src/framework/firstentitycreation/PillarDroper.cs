/*
 * Places pillar nodes into an entity's existing routes. It tries every insertion position of every
 * eligible route on copies, assesses each copy with the supplied cost assessor, and commits the
 * cheapest placement that passes validation to the real route. dropPillars is the entry point: it
 * sorts and partitions the pillars, links attached forced-stay pillars between consecutive routes
 * of the same resource, then hands each remaining pillar to dropSinglePillarInRoutes. That method
 * narrows the routes through CanInsertIntoRoute and the static watchdog before
 * dropSinglePillarInMultiRoute compares TryInsertAt attempts checked by validateRoute. The nested
 * classes implement Java functional interfaces, each forwarding one stream step to a helper method
 * here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;

using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.revision.@operator.helper.condition;

using Object = java.lang.Object;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.framework.firstentitycreation
{
	/// <summary>
	/// Exposed to Java code as IPillarDropper and serializable through both Java serialization and
	/// .NET ISerializable, with the two GetObjectData overloads and the protected constructor
	/// delegating to the IKVM serialization helpers.
	/// </summary>
	[Implements(new string[] {
		"com.draravan.jopt.framework.firstentitycreation.IPillarDropper"
	})]
	[Serializable]
	public class PillarDroper : Object, IPillarDropper, java.io.Serializable.__Interface, ISerializable
	{

		// Java serialization stream identifier; objects serialized under a different value fail to
		// deserialize into this class.
		private const long serialVersionUID = 1366407238714147776L;

		// Orders DropAttempt instances by ascending cost (built in the static constructor), so the
		// first element after sorting is the cheapest attempt.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/framework/firstentitycreation/PillarDroper$a;>;")]
		private static Comparator HELPER_ITEM_COST;
		// Per-instance correlator reused by every CanInsertIntoRoute call; each call overwrites
		// its input, so the overlap must be read right after setCorrelationInput.
		private IDutyHourCorrelator mydhcr;
		// Single watchdog shared by all instances, used by HasNoConflict to audit a pillar against
		// a route.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static IConditionWatchdog watchDog;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		// Only the correlator is set up here; the static comparator and watchdog come from the
		// static constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PillarDroper()
		{
			mydhcr = new DutyHoursCorrelator();
		}

		// Returns the pillars of l that no route of ie holds, either as a route pillar or as a
		// pillar route termination; the input list is not modified.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		public static List getNonDroppedPillars(IEntity ie, List l)
		{
			// With no routes to search this returns an empty list rather than l, so callers get
			// nothing back even though no pillar was placed.
			if (l == null || l.isEmpty() || ie == null || ie.getRoutes().isEmpty())
			{
				return new java.util.ArrayList();
			}
			// Works on a copy so that removeAll below leaves the caller's list intact.
			ArrayList arrayList = new java.util.ArrayList((Collection)l);
			// Each route is mapped to its pillars (plus termination) that also occur in l, and the
			// per-route lists are flattened into one list.
			List o = (List)((Collection)ie.getRoutes()).stream().map((Function)new PillarDroper.RoutePillarsMapper(l)).flatMap((Function)new PillarDroper.RouteStreamMapper()).collect(Collectors.toList());
			((List)arrayList).removeAll((Collection)o);
			return arrayList;
		}

		// Computes, for each pillar of the route, the latest arrival time (ms) that still lets
		// every later pillar meet its duty hours, keyed by pillar id; returns empty when the route
		// has no pillars or any pillar already arrives later than its computed bound.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;>;")]
		public static Optional calcEffectiveLatestsPillarArrivalsMap(ILogicEntityRoute iler, IEntityCostAssessor ieca)
		{
			HashMap hashMap = new java.util.HashMap();
			if (!iler.hasRoutePillars())
			{
				return Optional.empty();
			}
			ILogicEntityRoute val = iler;
			// When optimizable elements exist, the calculation runs on a copy stripped of them, so
			// only pillars and non-optimizable elements drive the times and the caller's route
			// keeps its elements.
			if (iler.getRouteOptimizableElementCount() > 0)
			{
				val = iler.copy();
				val.clearOptimizableElements();
				val.setIsUnassessed(true);
			}
			// Element details are requested before assessment so that getElementDetails below has
			// data to return.
			if (val.isUnassessed())
			{
				bool inactive = val.isInactive();
				// An inactive route is activated only for the duration of the assessment and
				// restored afterwards, so its inactive flag is unchanged on return.
				if (inactive)
				{
					val.setIsInactive(false);
				}
				val.setIsUnassessed(true);
				val.setRequestElementDetails(true);
				ieca.assessRouteIgnoreEntity(val, true, true);
				if (inactive)
				{
					val.setIsInactive(true);
				}
			}
			// num2 holds the latest arrival of the next pillar and num3 its transition time;
			// starting at Long.MaxValue and 0 leaves the last pillar bounded only by its own duty
			// hours.
			long num2 = long.MaxValue;
			long num3 = 0L;
			// Walks backwards because each pillar's bound depends on the bound of the pillar after
			// it.
			for (int n = val.getRoutePillars().size() - 1; n >= 0; n += -1)
			{
				IPillarNode val2 = (IPillarNode)val.getRoutePillars().get(n);
				ILogicRouteElementDetailItem logicRouteElementDetailItem = val.getRouteElementsDetailController().getElementDetails(val2);
				// Uses the duty hours at the opening-hours index the assessment chose for this
				// element, not always the first entry.
				IDutyHours dutyHours = (IDutyHours)logicRouteElementDetailItem.getElement().getDutyHours().get(logicRouteElementDetailItem.getChoosenOpeningHoursIndex());
				// Latest arrival here is the next pillar's latest arrival minus the travel to it
				// and this pillar's visit (scaled by 1000 to match the millisecond times); e.g.
				// next bound 64,800,000, transition 1,800,000, visit 300 gives 62,700,000.
				long num4 = num2 - num3 - ((INode)val2).getVisitDuration(val) * 1000L;
				// The duty-hours bound is the window end, reduced by the visit when the visit must
				// fit inside the window; the tighter of the two bounds is kept.
				long num5 = dutyHours.getTimeWindow().getHoursEndInMillis() - (!((INode)val2).isDutyHoursIncludesVisitDuration() ? 0L : (((INode)val2).getVisitDuration(val) * 1000L));
				if (num4 > num5)
				{
					num4 = num5;
				}
				num2 = num4;
				num3 = logicRouteElementDetailItem.getTransitionTime();
				// A pillar whose assessed arrival already exceeds its bound makes the whole map
				// unavailable.
				if (logicRouteElementDetailItem.getArrivalTime() > num4)
				{
					return Optional.empty();
				}
				((Map)hashMap).put(((IOptimizationElement)val2).getId(), Long.valueOf(num4));
			}
			return Optional.of(hashMap);
		}

		// Builds a stateful filter that passes only the first element for each int key; a fresh
		// concurrent set per call keeps keys from leaking between streams.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/ToIntFunction<Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;Ljava/lang/Integer;>;>;)Ljava/util/function/Predicate<Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;Ljava/lang/Integer;>;>;")]
		private static Predicate distinctByKey(ToIntFunction toIntFunction)
		{
			return new PillarDroper.DistinctKeyFilter(java.util.concurrent.ConcurrentHashMap.newKeySet(), toIntFunction);
		}

		// Drops each pillar of l1 into ie's routes; l2 gives one lockdown time per pillar by
		// position in l1, or one shared value. Returns true only if every attempted drop reported
		// no error and no unattached forced-stay pillar was supplied.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/List<Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Z")]
		public virtual bool dropPillars(IEntity ie, List l1, List l2, IEntityCostAssessor ieca)
		{
			// A single lockdown time with several pillars is broadcast, e.g. [500] with three
			// pillars becomes [500, 500, 500].
			if (l2.size() == 1 && l1.size() > 1)
			{
				long num = ((Long)l2.get(0)).longValue();
				l2 = (List)IntStream.range(0, l1.size()).boxed().map((Function)new PillarDroper.LongBoxer(num)).collect(Collectors.toList());
			}
			// Kept to look up each pillar's lockdown time by its position in the caller's list
			// after sorting reorders the pillars.
			List originalPillars = l1;
			// Null pillars are discarded and resource-attached pillars move to the front;
			// Stream.sorted is stable, so order among equals is kept.
			List sorted = (List)((Collection)l1).stream().filter((Predicate)new PillarDroper.NonNullPillarFilter()).sorted((Comparator)new PillarDroper.AttachmentComparer()).collect(Collectors.toList());
			// Unattached forced-stay pillars are collected only to be excluded; their presence
			// makes the result false.
			List list = (List)((Collection)sorted).stream().filter((Predicate)new PillarDroper.NonNullPillarFilter()).filter((Predicate)new PillarDroper.TimeWindowNodeFilter()).map((Function)new PillarDroper.TimeWindowNodeCaster()).filter((Predicate)new PillarDroper.UnattachedForcedStayFilter()).collect(Collectors.toList());
			// l1 is reused for the attached forced-stay pillars, which are handled by
			// invokeForcedStayPillar instead of the normal drop.
			l1 = (List)((Collection)sorted).stream().filter((Predicate)new PillarDroper.NonNullPillarFilter()).filter((Predicate)new PillarDroper.TimeWindowPillarFilter()).map((Function)new PillarDroper.TimeWindowPillarCaster()).filter((Predicate)new PillarDroper.AttachedForcedStayFilter()).collect(Collectors.toList());
			// Attached non-work pillars are also taken out of the normal drop loop.
			List nonWorkPillars = (List)((Collection)l1).stream().filter((Predicate)new PillarDroper.NonNullTimeWindowFilter()).filter((Predicate)new PillarDroper.AttachedNonWorkFilter()).collect(Collectors.toList());
			// removeAll reports whether anything was removed, so num2 is 1 exactly when at least
			// one unattached forced-stay pillar was present.
			int num2 = (sorted.removeAll((Collection)list) ? 1 : 0);
			sorted.removeAll((Collection)nonWorkPillars);
			int num3 = 1;
			// Runs before the drop loop so routes already have forced-stay pillars as
			// start/termination when the remaining pillars are tried; its return value is ignored.
			invokeForcedStayPillar(ie, l1);
			for (int i = 0; i < sorted.size(); i++)
			{
				IPillarNode ipn = (IPillarNode)sorted.get(i);
				// indexOf relies on the pillar being found in the caller's list; the matching l2
				// entry is its lockdown time.
				long num4 = ((Long)l2.get(originalPillars.indexOf(ipn))).longValue();
				// Any non-empty error list marks the overall result false, but the loop still
				// tries the remaining pillars.
				if (!dropSinglePillarInRoutes(ie, ipn, num4, ieca).isEmpty())
				{
					num3 = 0;
				}
			}
			if (num3 != 0 && num2 != 0)
			{
				num3 = 0;
			}
			return num3 != 0;
		}

		// Tries the pillar at each position of each candidate route and commits the cheapest
		// successful placement to the real route; returns an empty list on success or error codes
		// explaining the failure.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		[Modifiers(Modifiers.Private)]
		private List dropSinglePillarInMultiRoute(IEntity ie, List list, IPillarNode ipn, long l, IEntityCostAssessor ieca)
		{
			// Every route yields one attempt per insertion position; the flattened attempts are
			// de-duplicated and sorted by cost so index 0 is the cheapest.
			List attempts = (List)((Collection)(List)((Collection)list).stream().map((Function)new PillarDroper.InsertionResultMapper(this, ie, ipn, ieca, l))
				.flatMap((Function)new PillarDroper.RouteStreamMapper()).distinct().collect(Collectors.toList())).stream().sorted(PillarDroper.HELPER_ITEM_COST).collect(Collectors.toList());
			List list2 = (List)((Collection)attempts).stream().filter((Predicate)new PillarDroper.SucceededFilter()).collect(Collectors.toList());
			List list3 = (List)((Collection)list2)
				.stream().map((Function)new PillarDroper.ResultRouteMapper()).collect(Collectors.toList());
			// Maps each successful copy back to the real route it was made from, so the winning
			// copy can be applied to the route the entity holds.
			Map c = (Map)((Collection)list2).stream().collect(Collectors.toMap((Function)new PillarDroper.ResultRouteKeyMapper(), (Function)new PillarDroper.OriginalRouteMapper()));
			// Fallback for a single candidate route with nothing else fixed on it: if no position
			// worked, try making the pillar the route's start anchor.
			if (list.size() == 1)
			{
				ILogicEntityRoute iler = (ILogicEntityRoute)list.get(0);
				if (list3.isEmpty() && iler.getRouteNoneOptimizableElements().isEmpty() && ipn is IPillarTimeWindowGeoNode && !ipn.isOverwritingRouteStartOrTermination() && ((IPillarTimeWindowGeoNode)ipn).isAutoTransformable2StartAnchor())
				{
					ILogicEntityRoute c2 = iler.copy();
					// The entity copy holds c2 in place of the real route, so assessing it
					// evaluates the new start without touching ie's route.
					ie = ie.partialCopyExchangeExistingRoute(iler, c2);
					c2.clearOptimizableElements();
					c2.addRoutePillar(ipn, 0);
					c2.setRouteStart(ipn);
					c2.setIsUnassessed(true);
					c2.setRequestElementDetails(true);
					ieca.assess(ie, true, false);
					// The pillar's start-overwrite flag is set only when the anchored copy passes
					// validation.
					if (validateRoute(c2, ipn, l).isEmpty())
					{
						((IPillarTimeWindowGeoNode)ipn).setIsOverwritingRouteStart(true, false);
						list3.add(c2);
					}
				}
			}
			// With no success, callers get PillarDropNoRoutesCode when no attempt was produced,
			// otherwise the errors of the cheapest attempt.
			if (list3.isEmpty())
			{
				if (attempts.isEmpty())
				{
					ArrayList arrayList = new java.util.ArrayList();
					((List)arrayList).add(ErrorCode.PillarDropNoRoutesCode);
					return arrayList;
				}
				return ((DropAttempt)attempts.get(0)).Errors;
			}
			// list3 keeps the cost order of attempts, so index 0 is the cheapest successful copy,
			// or the start-anchor copy from the fallback.
			ILogicEntityRoute val = (ILogicEntityRoute)list3.get(0);
			// The fallback copy has no map entry, so the default list.get(0) selects the single
			// real route it was copied from.
			ILogicEntityRoute targetRoute = (ILogicEntityRoute)c.getOrDefault(val, list.get(0));
			// Inserts into the real route at the same position the pillar has in the winning copy,
			// then copies over the start and termination overrides.
			targetRoute.addRoutePillar(ipn, val.getRoutePillars().indexOf(ipn));
			if (ipn is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode)ipn).isOverwritingRouteStart())
			{
				targetRoute.setRouteStart(ipn);
			}
			if (ipn.isOverwritingRouteTermination())
			{
				targetRoute.setRouteTermination(ipn);
			}
			// Latest arrivals are computed on the assessed copy, whose timings reflect the new
			// pillar; the real route only receives the map.
			Optional val2 = calcEffectiveLatestsPillarArrivalsMap(val, ieca);
			if (val2.isPresent())
			{
				targetRoute.setEffectivePillarLatestArrivalMap((Map)val2.get());
			}
			// Marks the real route for reassessment since its pillar list changed.
			targetRoute.setIsUnassessed(true);
			return new java.util.ArrayList();
		}

		// Drops one pillar with lockdown time l; returns an empty list when the pillar was placed
		// or is already in a matching route, otherwise error codes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		public virtual List dropSinglePillarInRoutes(IEntity ie, IPillarNode ipn, long l, IEntityCostAssessor ieca)
		{
			List matchingRoutes = getMatchingRoutes(ie, ipn);
			ArrayList arrayList = new java.util.ArrayList();
			if (matchingRoutes.isEmpty())
			{
				((List)arrayList).add(ErrorCode.PillarDropNoMatchingRoutesCode);
				return arrayList;
			}
			// A pillar already held by a matching route counts as success with nothing to do;
			// CanInsertIntoRoute passes such routes through for exactly this check.
			if (((Collection)matchingRoutes).stream().anyMatch((Predicate)new PillarDroper.RouteContainsPillarFilter(ipn)))
			{
				return arrayList;
			}
			// Routes for which the watchdog reports any audit result are removed; if none remain
			// the drop fails with PillarDropNoRoutesWithoutHcvCode.
			if ((matchingRoutes = (List)((Collection)matchingRoutes).stream().filter((Predicate)new PillarDroper.NoConflictFilter(ieca, ipn)).collect(Collectors.toList())).isEmpty())
			{
				((List)arrayList).add(ErrorCode.PillarDropNoRoutesWithoutHcvCode);
				return arrayList;
			}
			return dropSinglePillarInMultiRoute(ie, matchingRoutes, ipn, l, ieca);
		}

		// Finds the first route index whose resource matches the pillar's attached resource, whose
		// working hours allow a stay and overlap any of the pillar's duty hours.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;)Ljava/util/Optional<Ljava/lang/Integer;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		private static Optional getMatchingRouteForedPillarRouteIndex(List routes, IPillarTimeWindowGeoNode ipn)
		{
			DutyHoursCorrelator dutyHoursCorrelator = new com.draravan.jopt.member.unit.hours.DutyHoursCorrelator();
			// The last route is never chosen, since the caller links the found route to the route
			// at index + 1.
			for (int i = 0; i < routes.size() - 1; i++)
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)routes.get(i);
				// Pillars attached to a different resource than this route's visiting resource are
				// skipped.
				if (!((IPillarNode)ipn).getAttachedResourceId().Equals(((IOptimizationElement)logicEntityRoute.getCurrentVisitingResource()).getId()))
				{
					continue;
				}
				List dutyHours = ((IOptimizationElement)ipn).getDutyHours();
				// Only IWorkingHours route hours qualify; a positive overlap with any one of the
				// pillar's duty hours is enough.
				if ((object)logicEntityRoute.getRouteDutyHours() is IWorkingHours workingHours && ((Collection)dutyHours).stream().anyMatch((Predicate)new PillarDroper.OverlapFilter(dutyHoursCorrelator, workingHours)) && workingHours.getIsAvailableForStay())
				{
					return Optional.of(Integer.valueOf(i));
				}
			}
			return Optional.empty();
		}

		// Returns the routes of ie that CanInsertIntoRoute accepts for the pillar, in the entity's
		// route order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List getMatchingRoutes(IEntity ie, IPillarNode ipn)
		{
			return (List)((Collection)ie.getRoutes()).stream().filter((Predicate)new PillarDroper.CanInsertFilter(this, ipn)).collect(Collectors.toList());
		}

		// Makes each attached forced-stay pillar the termination of one route and the start of the
		// following route of the same resource; returns true only when every pillar found its own
		// route index.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;>;)Z")]
		[Modifiers(Modifiers.Private)]
		private bool invokeForcedStayPillar(IEntity ie, List lpn)
		{
			// Pillars without a suitable route are dropped, and when two pillars map to the same
			// route index only the first is kept.
			List l = (List)((Collection)lpn).stream()
				.map((Function)new PillarDroper.RouteIndexPairMapper(ie)).filter((Predicate)new PillarDroper.HasRouteIndexFilter()).map((Function)new PillarDroper.RouteIndexUnwrapMapper())
				.filter(distinctByKey((ToIntFunction)new PillarDroper.RouteIndexKeyExtractor())).collect(Collectors.toList());
			((Collection)l).stream().forEach((Consumer)new PillarDroper.AdjacentRouteLinker(ie));
			if (lpn.size() == l.size())
			{
				return true;
			}
			return false;
		}

		// Set.add returns false for a key already present, which is what lets DistinctKeyFilter
		// pass only the first element per key.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool AddKeyIfAbsent(Set set, ToIntFunction toIntFunction, Pair pair)
		{
			return set.add(Integer.valueOf(toIntFunction.applyAsInt(pair)));
		}

		// The index argument is ignored; every position receives the same boxed value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static Long BoxLong(long num, Integer integer)
		{
			return Long.valueOf(num);
		}

		// Arguments are compared in reverse so attached pillars sort first: attached vs unattached
		// gives compare(false, true) = -1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static int CompareByAttachment(IPillarNode ipn1, IPillarNode ipn2)
		{
			return java.lang.Boolean.compare(ipn2.isResourceAttached(), ipn1.isResourceAttached());
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsTimeWindowNode(IPillarNode ipn)
		{
			return ipn is IPillarTimeWindowGeoNode;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static IPillarTimeWindowGeoNode AsTimeWindowNode(IPillarNode ipn)
		{
			return (IPillarTimeWindowGeoNode)ipn;
		}

		// Matches forced-stay pillars not tied to a resource; dropPillars counts these as a
		// failure.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsUnattachedForcedStay(IPillarTimeWindowGeoNode ipn)
		{
			if (!((IPillarNode)ipn).isResourceAttached() && ipn.isForcedStayNode())
			{
				return true;
			}
			return false;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsTimeWindowPillar(IPillarNode ipn)
		{
			return ipn is IPillarTimeWindowGeoNode;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static IPillarTimeWindowGeoNode AsTimeWindowPillar(IPillarNode ipn)
		{
			return (IPillarTimeWindowGeoNode)ipn;
		}

		// Matches forced-stay pillars tied to a resource; these go through invokeForcedStayPillar.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsAttachedForcedStay(IPillarTimeWindowGeoNode timeWindowGeoNode)
		{
			if (((IPillarNode)timeWindowGeoNode).isResourceAttached() && timeWindowGeoNode.isForcedStayNode())
			{
				return true;
			}
			return false;
		}

		// Matches resource-attached pillars that are not work nodes; dropPillars takes them out of
		// the normal drop loop.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsAttachedNonWork(IPillarTimeWindowGeoNode timeWindowGeoNode)
		{
			if (((IPillarNode)timeWindowGeoNode).isResourceAttached() && !((INode)timeWindowGeoNode).isWorkNode())
			{
				return true;
			}
			return false;
		}

		// Makes one attempt per insertion position from 0 through the pillar count inclusive, so a
		// route with two pillars gets three attempts (before, between, after).
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private List CreateInsertionAttempts(IEntity ie, IPillarNode ipn, IEntityCostAssessor ieca, long l, ILogicEntityRoute iler)
		{
			return (List)IntStream.rangeClosed(0, iler.getRoutePillars().size()).mapToObj((IntFunction)new PillarDroper.InsertionAttemptFactory(this, iler, ie, ipn, ieca, l)).filter((Predicate)new PillarDroper.NonNullAttemptFilter()).collect(Collectors.toList());
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsSucceeded(DropAttempt attempt)
		{
			return attempt.Succeeded;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static ILogicEntityRoute GetResultRoute(DropAttempt attempt)
		{
			return attempt.ResultRoute;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static ILogicEntityRoute GetResultRouteKey(DropAttempt attempt)
		{
			return attempt.ResultRoute;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static ILogicEntityRoute GetOriginalRoute(DropAttempt attempt)
		{
			return attempt.OriginalRoute;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool RouteContainsPillar(IPillarNode ipn, ILogicEntityRoute iler)
		{
			return iler.getRoutePillars().contains(ipn);
		}

		// The pillar has no conflict with the route when the watchdog audit returns null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool HasNoConflict(IEntityCostAssessor ieca, IPillarNode ipn, ILogicEntityRoute iler)
		{
			if (watchDog.auditNode2Route(ieca, iler, (INode)ipn, true) == null)
			{
				return true;
			}
			return false;
		}

		// Loads the pillar's hours first and the route's working hours second, and treats any
		// strictly positive overlap as a match.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool HasOverlap(IDutyHourCorrelator dutyHourCorrelator, IWorkingHours dutyHours, IDutyHours gdh)
		{
			dutyHourCorrelator.setCorrelationInput(gdh, (IDutyHours)dutyHours);
			if (dutyHourCorrelator.getOverlap() > 0)
			{
				return true;
			}
			return false;
		}

		// Decides whether a route is a candidate for the pillar by resource attachment and by how
		// the pillar's first duty hours relate to the route's duty hours.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private bool CanInsertIntoRoute(IPillarNode ipn, ILogicEntityRoute iler)
		{
			// A route already holding the pillar is accepted so dropSinglePillarInRoutes can
			// detect it and report success.
			if (iler.getRoutePillars().contains(ipn))
			{
				return true;
			}
			int num;
			// An attached pillar only fits the route of its own resource; unattached pillars fit
			// any resource.
			if (ipn.isResourceAttached())
			{
				num = (string.Equals(((IOptimizationElement)iler.getCurrentVisitingResource()).getId(), ipn.getAttachedResourceId()) ? 1 : 0);
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				return false;
			}
			// num2 is the allowed pillar time past route hours and num3 the allowed start
			// reduction, preferring the pillar-specific value over the general one; both default
			// to 0.
			long num2 = 0L;
			if (iler.getMaxPillarAfterHoursTime().isPresent())
			{
				num2 = ((Long)iler.getMaxPillarAfterHoursTime().get()).longValue();
			}
			long num3 = 0L;
			if (iler.getMaxRouteStartReductionTimeMillisPillar().isPresent())
			{
				num3 = ((Long)iler.getMaxRouteStartReductionTimeMillisPillar().get()).longValue();
			}
			else if (iler.getMaxRouteStartReductionTimeMillis().isPresent())
			{
				num3 = ((Long)iler.getMaxRouteStartReductionTimeMillis().get()).longValue();
			}
			// Only the pillar's first duty hours are checked; if it cannot be scheduled before
			// working hours, its window must end after the route's begin.
			if (!ipn.isSchedulableBeforeWorkingHours())
			{
				bool endsAfterRouteBegin = ((IDutyHours)((IOptimizationElement)ipn).getDutyHours().get(0)).getTimeWindow().getHoursEndInMillis() > iler.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
				if (!endsAfterRouteBegin)
				{
					return false;
				}
			}
			// Likewise, a pillar that cannot be scheduled after working hours needs its window to
			// begin before the route's end.
			if (!ipn.isSchedulableAfterWorkingHours())
			{
				bool beginsBeforeRouteEnd = ((IDutyHours)((IOptimizationElement)ipn).getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis() < iler.getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
				if (!beginsBeforeRouteEnd)
				{
					return false;
				}
			}
			// The overlap accounts for the route extensions from num3 and num2.
			mydhcr.setCorrelationInput(iler.getRouteDutyHours(), (IDutyHours)((IOptimizationElement)ipn).getDutyHours().get(0), num3, num2);
			long overlap = mydhcr.getOverlap();
			int num4;
			// If the visit must fit inside the duty hours the overlap must cover the whole visit
			// in ms; otherwise any non-negative overlap is accepted.
			if (((INode)ipn).isDutyHoursIncludesVisitDuration())
			{
				num4 = ((overlap >= ((INode)ipn).getVisitDuration(iler) * 1000L) ? 1 : 0);
			}
			else
			{
				num4 = ((overlap >= 0) ? 1 : 0);
			}
			if (num4 != 0)
			{
				return true;
			}
			return false;
		}

		// Returns the route's pillars plus its termination when that is a pillar, keeping only
		// those present in pillars.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static List GetRoutePillarsOf(List pillars, ILogicEntityRoute iler)
		{
			ArrayList arrayList = new java.util.ArrayList((Collection)iler.getRoutePillars());
			if ((object)iler.getRouteTermination() is IPillarNode pillarNode)
			{
				((List)arrayList).add(pillarNode);
			}
			((List)arrayList).retainAll((Collection)pillars);
			return arrayList;
		}

		// Pairs the pillar with its optional route index so the index survives through the
		// following stream steps.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static Pair PairWithRouteIndex(IEntity ie, IPillarTimeWindowGeoNode ipn)
		{
			return Pair.create(ipn, getMatchingRouteForedPillarRouteIndex(ie.getRoutes(), ipn));
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool HasRouteIndex(Pair pair)
		{
			return ((Optional)pair.getSecond()).isPresent();
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static Pair UnwrapRouteIndex(Pair pair)
		{
			return Pair.create(pair.getFirst(), ((Optional)pair.getSecond()).get());
		}

		// Links routes at index and index + 1 through the pillar, but only when both have the very
		// same visiting resource object; otherwise nothing changes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static void LinkAdjacentRoutes(IEntity ie, Pair pair)
		{
			IPillarTimeWindowGeoNode timeWindowGeoNode = (IPillarTimeWindowGeoNode)pair.getFirst();
			Integer num = (Integer)pair.getSecond();
			ILogicEntityRoute route = ie.getRoute(num.intValue());
			ILogicEntityRoute route2;
			if ((object)(route2 = ie.getRoute(num.intValue() + 1)).getCurrentVisitingResource() == (object)route.getCurrentVisitingResource())
			{
				route.setRouteTermination((IPillarNode)timeWindowGeoNode);
				route2.setRouteStart((IPillarNode)timeWindowGeoNode);
				// Both routes and the entity are flagged for reassessment because their start or
				// termination changed.
				route.setIsUnassessed(true);
				route2.setIsUnassessed(true);
				ie.setIsUnassessed(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool IsNotOptimizable(IPillarNode ipn)
		{
			if (!((INode)ipn).isOptimizable())
			{
				return true;
			}
			return false;
		}

		// Compares an element's arrival in the other route's details; elements missing there are
		// not treated as changed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
		private static bool HasArrivalChanged(ILogicRouteElementDetailController elementDetailController, ILogicRouteElementDetailItem element)
		{
			ILogicRouteElementDetailItem elementDetails;
			if ((elementDetails = elementDetailController.getElementDetails(element.getElement())) == null)
			{
				return false;
			}
			if (element.getArrivalTime() != elementDetails.getArrivalTime())
			{
				return true;
			}
			return false;
		}

		// Evaluates inserting the pillar at position i on a copy of the route and returns a
		// DropAttempt with the assessed cost, the copy on success, and error codes on failure.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private DropAttempt TryInsertAt(ILogicEntityRoute iler, IEntity ie, IPillarNode ipn, IEntityCostAssessor ieca, long l, int i)
		{
			ILogicEntityRoute val = iler.copy();
			// The partial entity copy holds val in place of iler, so assessing it leaves ie and
			// iler untouched.
			IEntity val2 = ie.partialCopyExchangeExistingRoute(iler, val);
			// Optimizable elements are cleared so only the pillars and fixed elements shape the
			// copy's timing.
			val.clearOptimizableElements();
			val.addRoutePillar(ipn, i);
			if (ipn is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode)ipn).isOverwritingRouteStart())
			{
				val.setRouteStart(ipn);
			}
			if (ipn.isOverwritingRouteTermination())
			{
				val.setRouteTermination(ipn);
			}
			val.setIsUnassessed(true);
			// Element details are requested so validation and arrival comparison can read
			// per-element times after assessment.
			val.setRequestElementDetails(true);
			val2.setIsUnassessed(true);
			ieca.assess(val2, true, false);
			bool hasNoneOptimizablePillar = false;
			if (!iler.getRoutePillars().isEmpty())
			{
				hasNoneOptimizablePillar = ((Collection)iler.getRoutePillars()).stream().anyMatch((Predicate)new PillarDroper.NotOptimizableFilter());
			}
			List list;
			// When the real route has fixed elements, the insertion must not move any of them; the
			// real route is reassessed to compare arrivals against the copy.
			if (!iler.getRouteNoneOptimizableElements().isEmpty() || hasNoneOptimizablePillar)
			{
				iler.setIsUnassessed(true);
				iler.setRequestElementDetails(true);
				ie.setIsUnassessed(true);
				ieca.assess(ie, true, false);
				// Elements are scanned in arrival order, so firstChanged is the earliest fixed
				// element the insertion shifted.
				list = iler.getRouteElementsDetailController().getAsSortedListByArrival();
				ILogicRouteElementDetailController routeElementsDetailController = val.getRouteElementsDetailController();
				Optional firstChanged = ((Collection)list).stream().filter((Predicate)new PillarDroper.ArrivalChangedFilter(routeElementsDetailController)).findFirst();
				if (firstChanged.isPresent())
				{
					// The block variant of the code is used when the shifted element is an
					// IPillarExtendableNode.
					int num = ((((ILogicRouteElementDetailItem)firstChanged.get()).getElement() is IPillarExtendableNode) ? 1 : 0);
					ArrayList arrayList = new java.util.ArrayList();
					if (num == 0)
					{
						((List)arrayList).add(ErrorCode.PillarDropLockdownMovingNoneOptimizableCode);
					}
					else
					{
						((List)arrayList).add(ErrorCode.PillarDropLockdownMovingNoneOptimizableBlockCode);
					}
					(list = validateRoute(val, ipn, l)).addAll((Collection)arrayList);
					// A shifted fixed element fails the attempt with the validation errors plus
					// the lockdown code.
					return new DropAttempt(this, null, iler, false, list, val.getRouteCostAndViolationController().getCost());
				}
			}
			// Without shifted elements the attempt succeeds exactly when validation finds no
			// errors.
			if ((list = validateRoute(val, ipn, l)).isEmpty())
			{
				return new DropAttempt(this, val, iler, true, list, val.getRouteCostAndViolationController().getCost());
			}
			return new DropAttempt(this, null, iler, false, list, val.getRouteCostAndViolationController().getCost());
		}

		// Reorders the arguments: the route pillar being checked comes second and the dropped
		// pillar third.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private List ValidatePillar(ILogicEntityRoute iler, IPillarNode ipn, long l, IPillarNode ipn2)
		{
			return validateSinglePillarInSingleRoute(iler, ipn2, ipn, l);
		}

		// Validates every pillar of the route against the dropped pillar and lockdown time,
		// returning the distinct error codes in encounter order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/IPillarNode;J)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		private List validateRoute(ILogicEntityRoute iler, IPillarNode ipn, long l)
		{
			return (List)((Collection)iler.getRoutePillars()).stream().map((Function)new PillarDroper.SinglePillarValidator(this, iler, ipn, l)).flatMap((Function)new PillarDroper.RouteStreamMapper()).distinct().collect(Collectors.toList());
		}

		// Checks pillar ipn of the route, with ipn2 the pillar being dropped and l its lockdown
		// time; returns error codes, empty when ipn passes.
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/IPillarNode;Lcom/draravan/jopt/member/unit/node/IPillarNode;J)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List validateSinglePillarInSingleRoute(ILogicEntityRoute iler, IPillarNode ipn, IPillarNode ipn2, long l)
		{
			ArrayList arrayList = new java.util.ArrayList();
			// Relies on details having been requested before assessment; ipn must be part of the
			// assessed route.
			ILogicRouteElementDetailItem elementDetails = iler.getRouteElementsDetailController().getElementDetails(ipn);
			int num = (iler.isLockedDown() ? 1 : 0);
			int num2 = (iler.isInactive() ? 1 : 0);
			int num3 = (elementDetails.getScheduleStatus().equals(ILogicRouteElementDetailItem.ScheduleStatus.InTimeStatus) ? 1 : 0);
			int num4 = 0;
			int num5 = 0;
			// Lockdown timing is checked only for the dropped pillar itself, not for pillars
			// already in the route.
			if ((object)ipn == (object)ipn2)
			{
				// A negative late deviation is clamped to 0 so it never pushes the window later.
				long num6 = elementDetails.getLateDeviation();
				if (num6 < 0)
				{
					num6 = 0L;
				}
				// Service begins at arrival plus idle and ends at departure, both moved earlier by
				// the late deviation.
				long num7 = elementDetails.getArrivalTime() + elementDetails.getIdleTime() - num6;
				long num8 = elementDetails.getDepatureTime() - num6;
				// Partial lockdown when l falls strictly inside the service span; e.g. begin 1200,
				// end 1500, l 1300 gives partial.
				int num9 = ((num7 >= l || num8 <= l) ? 0 : 1);
				num4 = num9;
				if (num9 == 0)
				{
					// Within lockdown when the service ends at or before l; e.g. end 1500, l 1600.
					// With l = 0 neither case applies unless the times are not positive.
					num5 = ((num8 <= l) ? 1 : 0);
				}
			}
			List routePillars = iler.getRoutePillars();
			int num10 = -1;
			int num11 = -1;
			// The scan stops at the first non-optimizable pillar, so num11 is set only when ipn
			// appears before it.
			if (routePillars.size() > 1)
			{
				for (int i = 0; i < routePillars.size(); i++)
				{
					IPillarNode val = (IPillarNode)routePillars.get(i);
					if (!((INode)val).isOptimizable())
					{
						num10 = i;
						break;
					}
					if ((object)val == (object)ipn)
					{
						num11 = i;
					}
				}
			}
			// An optimizable pillar placed ahead of the first fixed pillar is rejected.
			if (num10 >= 0 && num11 >= 0)
			{
				((List)arrayList).add(ErrorCode.PillarDropBeforeFirstNoneOptimizablePillarCode);
			}
			if (num4 != 0)
			{
				((List)arrayList).add(ErrorCode.PillarDropPartialLockdownCode);
			}
			if (num5 != 0)
			{
				((List)arrayList).add(ErrorCode.PillarDropWithinLockdownCode);
			}
			if (num != 0)
			{
				((List)arrayList).add(ErrorCode.PillarDropFinalizedCode);
			}
			if (num2 != 0)
			{
				((List)arrayList).add(ErrorCode.PillarDropInactiveCode);
			}
			// Any schedule status other than in time yields the late code.
			if (num3 == 0)
			{
				((List)arrayList).add(ErrorCode.PillarDropLateCode);
			}
			return arrayList;
		}

		// Drops all pillars with a lockdown time of 0 for each.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Z")]
		public virtual bool dropPillars(IEntity ie, List l, IEntityCostAssessor ieca)
		{
			ArrayList arrayList = new java.util.ArrayList((Collection)java.util.Collections.nCopies(l.size(), Long.valueOf(0L)));
			return dropPillars(ie, l, arrayList, ieca);
		}

		// Builds the shared cost comparator and watchdog once for all instances.
		static PillarDroper()
		{
			HELPER_ITEM_COST = Comparator.comparingDouble((ToDoubleFunction)new PillarDroper.CostComparerKey());
			watchDog = new ConditionWatchdog();
		}

		// Writes this object's fields through the IKVM serialization helper.
		[HideFromJava]
		[global::System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		// Deserialization constructor; restores fields through the IKVM serialization helper
		// instead of running the normal constructor.
		[HideFromJava]
		protected PillarDroper(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}

		// Outcome of one insertion attempt; failed attempts carry errors and a null result route,
		// but still a cost used for sorting.
		internal sealed class DropAttempt : Object
		{
			public bool Succeeded;

			/// <summary>
			/// Assessed copy holding the pillar; set only on success and used as the key back to
			/// OriginalRoute.
			/// </summary>
			public ILogicEntityRoute ResultRoute;

			/// <summary>
			/// The real route the copy was made from, to which a winning placement is applied.
			/// </summary>
			public ILogicEntityRoute OriginalRoute;
			[Signature("Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
			public List Errors;

			/// <summary>
			/// Cost of the assessed copy, read through GetCost by the cost comparator.
			/// </summary>
			private double cost;
			[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
			private PillarDroper outer;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;ZLjava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;D)V")]
			public DropAttempt(PillarDroper pillarDroper, ILogicEntityRoute resultRoute, ILogicEntityRoute originalRoute, bool succeeded, List errors, double attemptCost)
			{
				outer = pillarDroper;
				Succeeded = succeeded;
				ResultRoute = resultRoute;
				OriginalRoute = originalRoute;
				Errors = errors;
				cost = attemptCost;
			}

			public double GetCost()
			{
				return cost;
			}
		}

		// Maps a route to those of the captured pillars it holds, via GetRoutePillarsOf.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class RoutePillarsMapper : Function
		{
			private readonly List pillars;

			[Modifiers(Modifiers.Synthetic)]
			internal RoutePillarsMapper(List list)
			{
				pillars = list;
			}

			public object apply(object o)
			{
				return PillarDroper.GetRoutePillarsOf(pillars, (ILogicEntityRoute)o);
			}

			/// <summary>
			/// Composition methods forward to the Java interface defaults; the other functional
			/// wrappers below do the same.
			/// </summary>
			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Turns any list into a stream for flatMap; used for pillar lists, attempt lists and error
		// lists alike.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class RouteStreamMapper : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal RouteStreamMapper()
			{
			}

			public object apply(object o)
			{
				return ((Collection)(List)o).stream();
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Maps every stream index to the captured lockdown time.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class LongBoxer : Function
		{
			private readonly long value;

			[Modifiers(Modifiers.Synthetic)]
			internal LongBoxer(long num)
			{
				value = num;
			}

			public object apply(object o)
			{
				return PillarDroper.BoxLong(value, (Integer)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Drops null pillars before any cast or method call in the pipelines.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class NonNullPillarFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal NonNullPillarFilter()
			{
			}

			public bool test(object o)
			{
				return Objects.nonNull((IPillarNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Comparator that puts resource-attached pillars ahead of unattached ones.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class AttachmentComparer : Comparator
		{
			[Modifiers(Modifiers.Synthetic)]
			internal AttachmentComparer()
			{
			}

			public int compare(object o1, object o2)
			{
				return PillarDroper.CompareByAttachment((IPillarNode)o1, (IPillarNode)o2);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator comparator)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)(object)this, comparator);
			}

			/// <summary>
			/// Delegates to object equality, so two comparer instances are never equal.
			/// </summary>
			[SpecialName]
			public bool equals(object obj)
			{
				return Equals(obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed((Comparator)(object)this);
			}

			[SpecialName]
			public Comparator thenComparing(Function function, Comparator comparator)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)(object)this, function, comparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function function)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)(object)this, function);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction toIntFunction)
			{
				return Comparator.__DefaultMethods.thenComparingInt((Comparator)(object)this, toIntFunction);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction toLongFunction)
			{
				return Comparator.__DefaultMethods.thenComparingLong((Comparator)(object)this, toLongFunction);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction toDoubleFunction)
			{
				return Comparator.__DefaultMethods.thenComparingDouble((Comparator)(object)this, toDoubleFunction);
			}
		}

		// Passes only IPillarTimeWindowGeoNode pillars, making the following cast valid.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class TimeWindowNodeFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal TimeWindowNodeFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsTimeWindowNode((IPillarNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class TimeWindowNodeCaster : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal TimeWindowNodeCaster()
			{
			}

			public object apply(object o)
			{
				return PillarDroper.AsTimeWindowNode((IPillarNode)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Selects unattached forced-stay pillars for exclusion in dropPillars.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class UnattachedForcedStayFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal UnattachedForcedStayFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsUnattachedForcedStay((IPillarTimeWindowGeoNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class TimeWindowPillarFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal TimeWindowPillarFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsTimeWindowPillar((IPillarNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class TimeWindowPillarCaster : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal TimeWindowPillarCaster()
			{
			}

			public object apply(object o)
			{
				return PillarDroper.AsTimeWindowPillar((IPillarNode)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Selects attached forced-stay pillars for invokeForcedStayPillar.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class AttachedForcedStayFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal AttachedForcedStayFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsAttachedForcedStay((IPillarTimeWindowGeoNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class NonNullTimeWindowFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal NonNullTimeWindowFilter()
			{
			}

			public bool test(object o)
			{
				return Objects.nonNull((IPillarTimeWindowGeoNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Selects attached non-work pillars for removal from the drop loop.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class AttachedNonWorkFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal AttachedNonWorkFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsAttachedNonWork((IPillarTimeWindowGeoNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// True for a route already holding the captured pillar.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class RouteContainsPillarFilter : Predicate
		{
			private readonly IPillarNode pillar;

			[Modifiers(Modifiers.Synthetic)]
			internal RouteContainsPillarFilter(IPillarNode ipn)
			{
				pillar = ipn;
			}

			public bool test(object o)
			{
				return PillarDroper.RouteContainsPillar(pillar, (ILogicEntityRoute)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// True for a route the watchdog finds no conflict in for the captured pillar.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class NoConflictFilter : Predicate
		{
			private readonly IEntityCostAssessor costAssessor;

			private readonly IPillarNode pillar;

			[Modifiers(Modifiers.Synthetic)]
			internal NoConflictFilter(IEntityCostAssessor ieca, IPillarNode ipn)
			{
				costAssessor = ieca;
				pillar = ipn;
			}

			public bool test(object o)
			{
				return PillarDroper.HasNoConflict(costAssessor, pillar, (ILogicEntityRoute)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Maps a route to the list of insertion attempts for the captured pillar.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class InsertionResultMapper : Function
		{
			private readonly PillarDroper dropper;

			private readonly IEntity entity;

			private readonly IPillarNode pillar;

			private readonly IEntityCostAssessor costAssessor;

			/// <summary>
			/// Lockdown time passed through to validation of each attempt.
			/// </summary>
			private readonly long lockdownTime;

			[Modifiers(Modifiers.Synthetic)]
			internal InsertionResultMapper(PillarDroper pillarDroper, IEntity ie, IPillarNode ipn, IEntityCostAssessor ieca, long l)
			{
				dropper = pillarDroper;
				entity = ie;
				pillar = ipn;
				costAssessor = ieca;
				lockdownTime = l;
			}

			public object apply(object o)
			{
				return dropper.CreateInsertionAttempts(entity, pillar, costAssessor, lockdownTime, (ILogicEntityRoute)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Keeps only successful attempts.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class SucceededFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal SucceededFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsSucceeded((DropAttempt)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class ResultRouteMapper : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal ResultRouteMapper()
			{
			}

			public object apply(object o)
			{
				return PillarDroper.GetResultRoute((DropAttempt)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Key function for the result-to-original route map; equals ResultRouteMapper's output.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class ResultRouteKeyMapper : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal ResultRouteKeyMapper()
			{
			}

			public object apply(object o)
			{
				return PillarDroper.GetResultRouteKey((DropAttempt)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Value function for that map, giving the real route of an attempt.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class OriginalRouteMapper : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal OriginalRouteMapper()
			{
			}

			public object apply(object o)
			{
				return PillarDroper.GetOriginalRoute((DropAttempt)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Maps a route pillar to its validation errors against the captured dropped pillar.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class SinglePillarValidator : Function
		{
			private readonly PillarDroper dropper;

			private readonly ILogicEntityRoute route;

			private readonly IPillarNode pillar;

			private readonly long lockdownTime;

			[Modifiers(Modifiers.Synthetic)]
			internal SinglePillarValidator(PillarDroper pillarDroper, ILogicEntityRoute iler, IPillarNode ipn, long l)
			{
				dropper = pillarDroper;
				route = iler;
				pillar = ipn;
				lockdownTime = l;
			}

			public object apply(object o)
			{
				return dropper.ValidatePillar(route, pillar, lockdownTime, (IPillarNode)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Route filter behind getMatchingRoutes.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class CanInsertFilter : Predicate
		{
			private readonly PillarDroper dropper;

			private readonly IPillarNode pillar;

			[Modifiers(Modifiers.Synthetic)]
			internal CanInsertFilter(PillarDroper pillarDroper, IPillarNode ipn)
			{
				dropper = pillarDroper;
				pillar = ipn;
			}

			public bool test(object o)
			{
				return dropper.CanInsertIntoRoute(pillar, (ILogicEntityRoute)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Passes an element only the first time its key is seen; state lives in the captured set,
		// so an instance serves one stream.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class DistinctKeyFilter : Predicate
		{
			private readonly Set seenKeys;

			private readonly ToIntFunction keyExtractor;

			[Modifiers(Modifiers.Synthetic)]
			internal DistinctKeyFilter(Set set, ToIntFunction toIntFunction)
			{
				seenKeys = set;
				keyExtractor = toIntFunction;
			}

			public bool test(object o)
			{
				return PillarDroper.AddKeyIfAbsent(seenKeys, keyExtractor, (Pair)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Pairs a forced-stay pillar with its optional route index.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class RouteIndexPairMapper : Function
		{
			private readonly IEntity entity;

			[Modifiers(Modifiers.Synthetic)]
			internal RouteIndexPairMapper(IEntity ie)
			{
				entity = ie;
			}

			public object apply(object o)
			{
				return PillarDroper.PairWithRouteIndex(entity, (IPillarTimeWindowGeoNode)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Keeps pairs whose optional index is present, before unwrapping.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class HasRouteIndexFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal HasRouteIndexFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.HasRouteIndex((Pair)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Replaces the optional in a pair with its Integer value.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class RouteIndexUnwrapMapper : Function
		{
			[Modifiers(Modifiers.Synthetic)]
			internal RouteIndexUnwrapMapper()
			{
			}

			public object apply(object o)
			{
				return PillarDroper.UnwrapRouteIndex((Pair)o);
			}

			[SpecialName]
			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose((Function)(object)this, function);
			}

			[SpecialName]
			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen((Function)(object)this, function);
			}
		}

		// Reads the route index from an unwrapped pair as the distinct key.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class RouteIndexKeyExtractor : ToIntFunction
		{
			[Modifiers(Modifiers.Synthetic)]
			internal RouteIndexKeyExtractor()
			{
			}

			public int applyAsInt(object o)
			{
				return ((Number)((Pair)o).getSecond()).intValue();
			}
		}

		// Applies LinkAdjacentRoutes to each pillar/index pair.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class AdjacentRouteLinker : Consumer
		{
			private readonly IEntity entity;

			[Modifiers(Modifiers.Synthetic)]
			internal AdjacentRouteLinker(IEntity ie)
			{
				entity = ie;
			}

			public void accept(object o)
			{
				PillarDroper.LinkAdjacentRoutes(entity, (Pair)o);
			}

			[SpecialName]
			public Consumer andThen(Consumer consumer)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)(object)this, consumer);
			}
		}

		// True when one of the pillar's duty hours overlaps the captured working hours; the shared
		// correlator is reset on every test.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class OverlapFilter : Predicate
		{
			private readonly IDutyHourCorrelator correlator;

			private readonly IWorkingHours workingHours;

			[Modifiers(Modifiers.Synthetic)]
			internal OverlapFilter(IDutyHourCorrelator dutyHourCorrelator, IWorkingHours dutyHours)
			{
				correlator = dutyHourCorrelator;
				workingHours = dutyHours;
			}

			public bool test(object o)
			{
				return PillarDroper.HasOverlap(correlator, workingHours, (IDutyHours)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Produces the insertion attempt for one position index.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class InsertionAttemptFactory : IntFunction
		{
			private readonly PillarDroper dropper;

			private readonly ILogicEntityRoute route;

			private readonly IEntity entity;

			private readonly IPillarNode pillar;

			private readonly IEntityCostAssessor costAssessor;

			private readonly long lockdownTime;

			[Modifiers(Modifiers.Synthetic)]
			internal InsertionAttemptFactory(PillarDroper pillarDroper, ILogicEntityRoute iler, IEntity ie, IPillarNode ipn, IEntityCostAssessor ieca, long l)
			{
				dropper = pillarDroper;
				route = iler;
				entity = ie;
				pillar = ipn;
				costAssessor = ieca;
				lockdownTime = l;
			}

			public object apply(int i)
			{
				return dropper.TryInsertAt(route, entity, pillar, costAssessor, lockdownTime, i);
			}
		}

		// Keeps only non-null attempts.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class NonNullAttemptFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal NonNullAttemptFilter()
			{
			}

			public bool test(object o)
			{
				return Objects.nonNull((DropAttempt)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// True for a pillar that is not optimizable; used to detect fixed pillars on the real
		// route.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class NotOptimizableFilter : Predicate
		{
			[Modifiers(Modifiers.Synthetic)]
			internal NotOptimizableFilter()
			{
			}

			public bool test(object o)
			{
				return PillarDroper.IsNotOptimizable((IPillarNode)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Finds elements whose arrival differs between the real route and the copy's details.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class ArrivalChangedFilter : Predicate
		{
			private readonly ILogicRouteElementDetailController controller;

			[Modifiers(Modifiers.Synthetic)]
			internal ArrivalChangedFilter(ILogicRouteElementDetailController elementDetailController)
			{
				controller = elementDetailController;
			}

			public bool test(object o)
			{
				return PillarDroper.HasArrivalChanged(controller, (ILogicRouteElementDetailItem)o);
			}

			[SpecialName]
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and((Predicate)(object)this, predicate);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)(object)this);
			}

			[SpecialName]
			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or((Predicate)(object)this, predicate);
			}
		}

		// Cost key behind HELPER_ITEM_COST.
		[SpecialName]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		private class CostComparerKey : ToDoubleFunction
		{
			[Modifiers(Modifiers.Synthetic)]
			internal CostComparerKey()
			{
			}

			public double applyAsDouble(object o)
			{
				return ((DropAttempt)o).GetCost();
			}
		}
	}
}
