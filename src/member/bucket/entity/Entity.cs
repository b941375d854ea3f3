/*
 * Holds an ordered list of routes together with a set of controllers for cost, violations,
 * relationships, invoked operators, working hours and joined totals. Routes are added, inserted,
 * removed, swapped or replaced by copies, and the entity can be copied whole or in part, with
 * chosen routes duplicated and the rest shared. Queries gather elements, resource ids and routes
 * across all routes, and small nested adapters carry the per-route work into Java streams and
 * forEach calls. Reporting first rebuilds the joined totals from the assessed routes, then formats
 * cost, time, distance, violation and unassigned-node figures. Route counts come from a separate
 * counter, not from the list size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;

using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity.controller.costandviolation;
using com.draravan.jopt.member.bucket.entity.controller.detail;
using com.draravan.jopt.member.bucket.entity.controller.invokedoperator;
using com.draravan.jopt.member.bucket.entity.controller.multiroute;
using com.draravan.jopt.member.bucket.entity.controller.relationship;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;
using IKVM.Attributes;
using IKVM.Runtime;
using Object = java.lang.Object;
using String = java.lang.String;


namespace com.draravan.jopt.member.bucket.entity
{
	[Implements(new string[] { "com.draravan.jopt.member.bucket.entity.IEntity" })]
	[Serializable]
	[SourceFile(null)]
	public class Entity : Object, IEntity, Serializable.__Interface, Cloneable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization version id; changing it makes streams written with the old value
		// unreadable by this class.
		private const long serialVersionUID = 1680356303506956214L;

		private IEntityCostAndViolationController entityCostAndViolationController;

		// Route order matters: insertion renumbers the route ids after the insertion point, and
		// the index map and reports follow this order.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private List routes;

		// Used only as the starting capacity of new route lists here and in the copies; the list
		// still grows past it.
		private int initialExpectedNumberOfRoutes;

		// Changed only by addRoute and removeRoute; setRoutes and the exchange methods leave it
		// alone, and getRouteCount returns this value rather than the list size.
		private int currentNumberOfRoutes;

		// Holds the summed distance and time figures over the routes; replaced by a fresh
		// controller each time updateJointEntityBaseValueWithOwnRoutes runs.
		private IJoinedEntityDetailController joinedEntityDetailController;

		private IEntityArranger entityArranger;

		// Set only from outside through setJoinedCost; it is printed in the reports but never
		// computed here.
		private double joinedCost;

		// Starts true and is set back to true by every copy method and by
		// setIsRequestAllRoutesElementDetails; nothing in this class sets it to false.
		private bool unassessed;

		private IRelationshipController myRelationShipController;

		private IMultiWorkingHoursConstraintController multiWorkingHoursConstraintController;

		private IEntityInvokedOperatorController opc;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Entity()
		{
			// The fields get their starting values before the setters run, so the route list
			// exists before any controller is attached.
			initialExpectedNumberOfRoutes = 1000;
			currentNumberOfRoutes = 0;
			joinedCost = 0.0;
			unassessed = true;
			routes = new ArrayList(initialExpectedNumberOfRoutes);
			// A new entity gets its own fresh controller of each kind; the entity arranger is the
			// only collaborator left null.
			setJoinedDetailController(new JoinedEntityDetailController());
			setEntityCostAndViolationController(new EntityCostAndViolationController());
			setRelationShipController(new RelationshipController());
			setEntityInvokedOperatorController(new EntityInvokedOperatorController());
			setMultiWorkingHoursConstraintController(new MultiWorkingHoursConstraintController());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRoute(ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				string text = "Route to be added is null";
				throw new IllegalArgumentException(text);
			}
			// The counter is raised before the list add; a null route is rejected first, so the
			// count never grows for a refused route.
			currentNumberOfRoutes++;
			routes.add(iler);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILogicEntityRoute exchangeExistingRouteWithClone(ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				return null;
			}
			// indexOf matches by equals, so the first route equal to the argument is the one
			// replaced.
			int num = getRoutes().indexOf(iler);
			if (num < 0)
			{
				return null;
			}
			// The copy takes the old route's slot, so the route order and the route count stay the
			// same while the original drops out of this entity.
			iler = iler.copy();
			getRoutes().remove(num);
			getRoutes().add(num, iler);
			return iler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getAllEntityElements()
		{
			// The linked set drops elements that appear in more than one route while keeping
			// first-seen order; with routes [a,b] and [b,c] the result is [a,b,c].
			LinkedHashSet linkedHashSet = new LinkedHashSet();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
				linkedHashSet.addAll(iLogicEntityRoute.getAllElements());
			}
			return new ArrayList(linkedHashSet);
		}

		public virtual IEntityCostAndViolationController getEntityCostAndViolationController()
		{
			return entityCostAndViolationController;
		}

		public virtual IEntityInvokedOperatorController getEntityInvokedOperatorController()
		{
			return opc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual Optional getFirstMatchingRoute(INode @in)
		{
			// Returns the first route in list order that holds the node in any of its element
			// lists or as its start or end; empty when none does.
			return getRoutes().stream().filter(new NodeInRoutePredicate(@in)).findFirst();
		}

		public virtual double getJoinedCost()
		{
			return joinedCost;
		}

		public virtual IJoinedEntityDetailController getJoinedDetailController()
		{
			return joinedEntityDetailController;
		}

		public virtual IMultiWorkingHoursConstraintController getMultiWorkingHoursConstraintController()
		{
			return multiWorkingHoursConstraintController;
		}

		public virtual IRelationshipController getRelationshipController()
		{
			return myRelationShipController;
		}

		// Reports the add/remove counter, which can differ from getRoutes().size() after
		// setRoutes.
		public virtual int getRouteCount()
		{
			return currentNumberOfRoutes;
		}

		// The lock covers only the read of the field; iterating or changing the returned list
		// happens outside it, and several methods use the routes field without this lock.
		[MethodImpl(MethodImplOptions.Synchronized)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List getRoutes()
		{
			return routes;
		}

		// Used by RouteCloneMapper so a stream can swap each route for its copy; yields null for a
		// route not in this entity.
		private ILogicEntityRoute cloneRoute(ILogicEntityRoute iler)
		{
			return exchangeExistingRouteWithClone(iler);
		}

		private static bool hasOverriddenEndpoint(ILogicEntityRoute iler)
		{
			if (iler.hasOverriddenRouteStart() || iler.hasOverriddenRouteTermination())
			{
				return true;
			}
			return false;
		}

		// Exact, case-sensitive match of the element id against the given string.
		private static bool hasMatchingId(string str, IOptimizationElement e)
		{
			return String.instancehelper_equals(e.getId(), str);
		}

		// List membership uses contains, so equals decides; start and termination are compared by
		// reference only. Optional elements count here, unlike in hasNode.
		private static bool containsNode(INode inode, ILogicEntityRoute iler)
		{
			if (iler.getRouteNoneOptimizableElements().contains(inode) || iler.getRouteOptimizableElements().contains(inode) || iler.getRoutePillars().contains(inode) || iler.getRouteOptionalOptimizableElements().contains(inode) || iler.getRouteStart() == inode || iler.getRouteTermination() == inode)
			{
				return true;
			}
			return false;
		}

		// Reference comparison, so an equal but distinct resource object does not match.
		private static bool isVisitingResource(IResource @in, ILogicEntityRoute iler)
		{
			if (iler.getCurrentVisitingResource() == @in)
			{
				return true;
			}
			return false;
		}

		// Gathers lowercased ids from non-optimizable, optimizable and pillar elements only;
		// optional elements, start and termination are left out, so hasNode does not see them.
		private static void addRouteElementIds(List ar, ILogicEntityRoute iler)
		{
			iler.getRouteNoneOptimizableElements().forEach(new NoneOptimizableIdCollector(ar));
			iler.getRouteOptimizableElements().forEach(new OptimizableIdCollector(ar));
			iler.getRoutePillars().forEach(new PillarIdCollector(ar));
		}

		// Lowercased so that hasResource can match without regard to case; a route with no current
		// resource would fail here.
		private static void addResourceId(List ar, ILogicEntityRoute iler)
		{
			ar.add(String.instancehelper_toLowerCase(iler.getCurrentVisitingResource().getId()));
		}

		private static void addPillarId(List ar, IPillarNode ipn)
		{
			ar.add(String.instancehelper_toLowerCase(ipn.getId()));
		}

		private static void addNoneOptimizableId(List ar, IOptimizationElement ioe)
		{
			ar.add(String.instancehelper_toLowerCase(ioe.getId()));
		}

		private static void addOptimizableId(List ar, IOptimizationElement ioe)
		{
			ar.add(String.instancehelper_toLowerCase(ioe.getId()));
		}

		// Marks the route unassessed as well as setting the flag, so the route is assessed again
		// before its details are read.
		private static void requestElementDetails(bool requestDetails, ILogicEntityRoute iler)
		{
			iler.setIsUnassessed(true);
			iler.setRequestElementDetails(requestDetails);
		}

		// Used to keep unassessed routes out of the joined totals.
		private static bool isAssessed(ILogicEntityRoute iler)
		{
			if (!iler.isUnassessed())
			{
				return true;
			}
			return false;
		}

		public virtual void setEntityCostAndViolationController(IEntityCostAndViolationController iecavc)
		{
			entityCostAndViolationController = iecavc;
		}

		public virtual void setEntityInvokedOperatorController(IEntityInvokedOperatorController ieioc)
		{
			opc = ieioc;
		}

		public virtual void setIsUnassessed(bool b)
		{
			unassessed = b;
		}

		public virtual void setJoinedDetailController(IJoinedEntityDetailController ijedc)
		{
			joinedEntityDetailController = ijedc;
		}

		public virtual void setMultiWorkingHoursConstraintController(IMultiWorkingHoursConstraintController imwhcc)
		{
			multiWorkingHoursConstraintController = imwhcc;
		}

		public virtual void setRelationShipController(IRelationshipController irc)
		{
			myRelationShipController = irc;
		}

		// Builds the full text report; with b true, routes that are not scheduled are also listed
		// with their status, id, resource and duty hours.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string toString(bool b)
		{
			int num = (b ? 1 : 0);
			// Rebuilds the joined totals first, so the figures below reflect the assessed routes
			// at the time of the call.
			updateJointEntityBaseValueWithOwnRoutes();
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			// Total time is transit plus idle plus productive time taken from the joined
			// controller.
			long num2 = ((IJoinedDetailController)getJoinedDetailController()).getCurTransitTime() + ((IJoinedDetailController)getJoinedDetailController()).getCurIdleTime() + getJoinedDetailController().getCurProductiveTime();
			double num3 = 0.0;
			// Guards against division by zero; utilization stays 0 when no time is recorded.
			// Example: productive 6 h, transit 3 h, idle 1 h gives 6/10, printed as 60.
			if (num2 > 0)
			{
				num3 = (double)getJoinedDetailController().getCurProductiveTime() / (double)num2;
			}
			// Starts from the counter and drops one for each route that is not scheduled; 5 routes
			// with 2 unscheduled print 3.
			int num4 = getRouteCount();
			stringBuilder2.append("\n\n----------------------- -----------------------------------");
			stringBuilder2.append("\n--------------------- ROUTES ------------------------------");
			stringBuilder2.append("\n---------------------- ------------------------------------\n");
			ArrayList arrayList = new ArrayList();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
				// Scheduled routes print their own text in the routes section; the others are set
				// aside for the optional non-scheduled listing.
				if (iLogicEntityRoute.isScheduled())
				{
					stringBuilder2.append(iLogicEntityRoute.toString());
					continue;
				}
				num4--;
				((List)arrayList).add(iLogicEntityRoute);
			}
			StringBuilder stringBuilder3 = new StringBuilder();
			stringBuilder3.append("\n-------------------------------- --------------------------");
			stringBuilder3.append("\n--------------------- RESULTS -----------------------------");
			stringBuilder3.append("\n----------------- -----------------------------------------");
			stringBuilder3.append("\n Number of Route         : " + getRouteCount());
			stringBuilder3.append("\n Number of Route (sched.): " + num4);
			stringBuilder3.append("\n Total Route Elements    : " + getAllEntityElements().size());
			stringBuilder3.append("\n Total cost              : " + String.valueOf(getJoinedCost()));
			stringBuilder3.append("\n-----------------------------------------------------------");
			// Times are divided by 1000 and then by 3600, so they are taken as milliseconds and
			// shown as whole hours; integer division truncates, so 5,399,999 gives 1.
			stringBuilder3.append("\n Total time        [h]   : " + (int)(num2 / 1000 / 3600));
			stringBuilder3.append("\n Total idle time   [h]   : " + (int)(((IJoinedDetailController)getJoinedDetailController()).getCurIdleTime() / 1000 / 3600));
			stringBuilder3.append("\n Total prod. time  [h]   : " + (int)(getJoinedDetailController().getCurProductiveTime() / 1000 / 3600));
			stringBuilder3.append("\n Total tran. time  [h]   : " + (int)(((IJoinedDetailController)getJoinedDetailController()).getCurTransitTime() / 1000 / 3600));
			// Ratio times 100, truncated to an int; 0.599 shows as 59.
			stringBuilder3.append("\n Total utilization [%]   : " + ByteCodeHelper.d2i(num3 * 100.0));
			// Distances are divided by 1000 and shown as whole kilometres, truncated.
			stringBuilder3.append("\n Total distance    [km]  : " + ByteCodeHelper.d2i(((IJoinedDetailController)getJoinedDetailController()).getCurDistance() / 1000.0));
			stringBuilder3.append("\n Termi. time       [h]   : " + ByteCodeHelper.d2i(((IJoinedDetailController)getJoinedDetailController()).getTerminationTransitTime() / 1000.0 / 3600.0));
			stringBuilder3.append("\n Termi. distance   [km]  : " + ByteCodeHelper.d2i(((IJoinedDetailController)getJoinedDetailController()).getTerminationTransitDistance() / 1000.0));
			if (getEntityCostAndViolationController().getNumJobConstraintViolations() > 0)
			{
				stringBuilder3.append("\n\n------------------------ ----------------------------------");
				stringBuilder3.append("\n--------------------- Job-Violations ----------------------");
				stringBuilder3.append("\n------- ---------------------------------------------------\n");
				stringBuilder3.append(getEntityCostAndViolationController().getViolationSummary());
				for (Iterator iterator2 = getEntityCostAndViolationController().getJobViolations().iterator(); iterator2.hasNext(); )
				{
					IViolation iViolation = (IViolation)iterator2.next();
					stringBuilder3.append("\n\n" + iViolation.toString());
				}
				stringBuilder3.append("\n-------------------------------------");
			}
			if (((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager().hasUnassignedNodes())
			{
				stringBuilder3.append("\n\n-----------------------------------------------------------");
				stringBuilder3.append("\n--------------------- Unassigned nodes --------------------");
				stringBuilder3.append("\n------------------------------------------ ----------------\n");
				stringBuilder3.append("\nNumber of unassigned nodes: " + ((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodesCount() + "\n");
				for (Iterator iterator3 = ((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodes().iterator(); iterator3.hasNext(); )
				{
					IOptimizationElement iOptimizationElement = (IOptimizationElement)iterator3.next();
					stringBuilder3.append("\n" + iOptimizationElement.getId());
					// Every unassigned element is cast to INode here, so the list is expected to
					// hold nodes only.
					if (((INode)iOptimizationElement).isUseJointVisitDuration())
					{
						stringBuilder3.append(" (jointVisitDuration active)");
					}
				}
				stringBuilder3.append("\n-----------  ------------------------");
			}
			// The non-scheduled section is written only when the flag was true and at least one
			// route is unscheduled.
			if (!((List)arrayList).isEmpty() && num != 0)
			{
				stringBuilder2.append("\n\n--------------------------------------------------------");
				stringBuilder2.append("\n--------------------- Non-Scheduled Resources ------------");
				stringBuilder2.append("\n------------------------------------------ ----------------\n");
				for (Iterator iterator2 = ((List)arrayList).iterator(); iterator2.hasNext(); )
				{
					ILogicEntityRoute iLogicEntityRoute2 = (ILogicEntityRoute)iterator2.next();
					stringBuilder2.append("\n-----------------------------------------------------------");
					stringBuilder2.append("\nNon-Scheduled Route information");
					if (iLogicEntityRoute2.isFinalized())
					{
						stringBuilder2.append("\nRoute Status           : Finalized");
					}
					else
					{
						stringBuilder2.append("\nRoute Status           : Optimizable");
					}
					stringBuilder2.append("\nRouteId                : " + iLogicEntityRoute2.getRouteId());
					stringBuilder2.append("\nResource               : " + iLogicEntityRoute2.getCurrentVisitingResource().getId());
					stringBuilder2.append("\nDefined WorkingHours   : " + iLogicEntityRoute2.getRouteDutyHours());
				}
			}
			// The results block comes before the routes block in the output.
			stringBuilder.append(stringBuilder3.toString() + stringBuilder2.toString());
			if (num4 > 20)
			{
				stringBuilder.append(stringBuilder3.toString());
			}
			return stringBuilder.toString();
		}

		// Replaces the joined controller with a fresh one and sums into it the figures of every
		// assessed route; the unassign node manager is carried over so unassigned nodes survive
		// the reset.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void updateJointEntityBaseValueWithOwnRoutes()
		{
			INodeUnassigner unassignNodeManager = ((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager();
			JoinedEntityDetailController joinedEntityDetailController;
			((IJoinedDetailController)(joinedEntityDetailController = new JoinedEntityDetailController())).setUnassignNodeManager(unassignNodeManager);
			setJoinedDetailController(joinedEntityDetailController);
			// Unassessed routes are skipped, so their distance and time are missing from the
			// totals until they are assessed.
			getRoutes().stream().filter(new AssessedRoutePredicate()).forEach(new JointValueUpdater(this));
		}

		// Adds one route's distance, idle, productive, transit and termination figures onto the
		// current joined controller; calling it twice for the same route counts that route twice.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void updateJointEntityBaseValueWithRoute(ILogicEntityRoute iler)
		{
			IJoinedRouteDetailController joinedDetailController = iler.getJoinedDetailController();
			((IJoinedDetailController)getJoinedDetailController()).addCurDistance(((IJoinedDetailController)joinedDetailController).getCurDistance());
			((IJoinedDetailController)getJoinedDetailController()).addCurIdleTime(((IJoinedDetailController)joinedDetailController).getCurIdleTime());
			getJoinedDetailController().addCurProductiveTime(((IJoinedDetailController)joinedDetailController).getCurProductiveTime());
			((IJoinedDetailController)getJoinedDetailController()).addCurTransitTime(((IJoinedDetailController)joinedDetailController).getCurTransitTime());
			((IJoinedDetailController)getJoinedDetailController()).addTerminationTransitDistance(((IJoinedDetailController)joinedDetailController).getTerminationTransitDistance());
			((IJoinedDetailController)getJoinedDetailController()).addTerminationTransitTime(((IJoinedDetailController)joinedDetailController).getTerminationTransitTime());
		}

		public virtual bool isUnassessed()
		{
			return unassessed;
		}

		public virtual void setJoinedCost(double d)
		{
			joinedCost = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRoute(int i, ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				string text = "Route to be added is null";
				throw new IllegalArgumentException(text);
			}
			// Valid positions run from 0 to the current size inclusive; size means append at the
			// end.
			if (i < 0)
			{
				string text2 = "Route can not be added at an index position smaller than zero.";
				throw new IllegalArgumentException(text2);
			}
			if (i > routes.size())
			{
				string text3 = "Route can not be added at an index position that is bigger than the routes vector.";
				throw new IllegalArgumentException(text3);
			}
			if (i == routes.size())
			{
				routes.add(iler);
			}
			else
			{
				routes.add(i, iler);
			}
			// The counter is raised only after all checks pass and the route is in the list.
			currentNumberOfRoutes++;
			// Every route after the inserted one gets its route id raised by one. Example: ids
			// 0,1,2 with an insert at 1 leave the old routes with ids 0,2,3; the inserted route's
			// own id is not set here.
			i++;
			while (i < routes.size())
			{
				((ILogicEntityRoute)routes.get(i)).setRouteId(((ILogicEntityRoute)routes.get(i)).getRouteId() + 1);
				i++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeRoute(ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				string text = "Route to be removed is null";
				throw new IllegalArgumentException(text);
			}
			// The counter drops only if a route equal to the argument was in the list; no route
			// ids are renumbered on removal.
			if (routes.remove(iler))
			{
				currentNumberOfRoutes--;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeRoute(int i)
		{
			// The counter drops only when the removed entry is not null; an index outside the list
			// follows the List.remove contract.
			if ((ILogicEntityRoute)routes.remove(i) != null)
			{
				currentNumberOfRoutes--;
			}
		}

		// With true, every route is marked unassessed and asked for element details, and the
		// entity itself is marked unassessed; false changes no route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsRequestAllRoutesElementDetails(bool b)
		{
			int num = (b ? 1 : 0);
			if (num != 0)
			{
				getRoutes().forEach(new RequestDetailsSetter(num != 0));
				setIsUnassessed(true);
			}
			// Runs for both true and false: the relationship controller always gets a new empty
			// persistent detail map.
			getRelationshipController().setPersistentRelationShipDetailMap(new ConcurrentHashMap());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/ListIterator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual ListIterator getRouteIterator()
		{
			// The list iterator works on the live list, so changes through it bypass the route
			// counter.
			return routes.listIterator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILogicEntityRoute getRoute(int i)
		{
			return (ILogicEntityRoute)routes.get(i);
		}

		// Swaps in the list as given, without copying it and without updating the route counter.
		[MethodImpl(MethodImplOptions.Synchronized)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		public virtual void setRoutes(List l)
		{
			routes = l;
		}

		// Sums each route's own optimizable element count, so an element held by two routes counts
		// twice, unlike getTotalRoutesDistinctElementsCount.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getTotalRoutesOptimizableElementsCount()
		{
			return getRoutes().stream().mapToInt(new OptimizableElementCounter()).sum();
		}

		// Counts each element once across all routes, using the deduplicated list from
		// getAllEntityElements.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getTotalRoutesDistinctElementsCount()
		{
			return getAllEntityElements().size();
		}

		// Puts iler2 itself, not a copy, at iler1's position; returns false when either is null or
		// iler1 is not found by equals.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool exchangeExistingRouteWithExistingRoute(ILogicEntityRoute iler1, ILogicEntityRoute iler2)
		{
			if (iler1 == null || iler2 == null)
			{
				return false;
			}
			int num = getRoutes().indexOf(iler1);
			if (num < 0)
			{
				return false;
			}
			getRoutes().remove(num);
			getRoutes().add(num, iler2);
			return true;
		}

		// Null or empty input gives a new empty list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List exchangeExistingRoutesWithClones(List l)
		{
			if (l == null)
			{
				return new ArrayList();
			}
			if (l.isEmpty())
			{
				return new ArrayList();
			}
			// Each route in the input is replaced by its copy inside this entity; routes not found
			// give null and are filtered out, so the result holds only the copies made, in input
			// order.
			return (List)l.stream().map(new RouteCloneMapper(this)).filter(new NonNullRoutePredicate())
				.collect(Collectors.toList());
		}

		// Copies the entity but duplicates only the routes listed in l (matched by equals); other
		// routes are shared with the original.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		public virtual IEntity partialCopy(List l)
		{
			IEntity entity = null;
			try
			{
				// Object clone copies the fields, so the joined detail controller, cost and
				// violation controller, entity arranger, route counter and joined cost are shared
				// or equal values until replaced below.
				entity = (IEntity)base.clone();
				ArrayList vector = new ArrayList(initialExpectedNumberOfRoutes);
				// The relationship controller gets a partial copy here, while copy() uses a full
				// copy.
				entity.setRelationShipController(getRelationshipController().partialCopy());
				entity.setEntityInvokedOperatorController(getEntityInvokedOperatorController().copy());
				entity.setMultiWorkingHoursConstraintController(getMultiWorkingHoursConstraintController().copy());
				for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
				{
					ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
					if (l.contains(iLogicEntityRoute))
					{
						iLogicEntityRoute = iLogicEntityRoute.copy();
					}
					vector.add(iLogicEntityRoute);
				}
				// The copy gets its own list, so adding or removing routes in it does not change
				// the original's list.
				entity.setRoutes(vector);
				entity.setIsUnassessed(true);
			}
			catch (CloneNotSupportedException ex)
			{
				// On a clone failure the error is logged and null is returned.
				LogManager.getLogger(ClassLiteral<Entity>.Value).error("Route was not copied succesfully!", ex.getCause());
			}
			return entity;
		}

		// Copies the entity with iler1 replaced by iler2 at its position; matching is by reference
		// and iler2 is used as given, not copied.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntity partialCopyExchangeExistingRoute(ILogicEntityRoute iler1, ILogicEntityRoute iler2)
		{
			IEntity entity = null;
			try
			{
				entity = (IEntity)base.clone();
				ArrayList vector = new ArrayList(initialExpectedNumberOfRoutes);
				entity.setRelationShipController(getRelationshipController().partialCopy());
				entity.setEntityInvokedOperatorController(getEntityInvokedOperatorController().copy());
				entity.setMultiWorkingHoursConstraintController(getMultiWorkingHoursConstraintController().copy());
				for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
				{
					ILogicEntityRoute iLogicEntityRoute;
					// Every route identical to iler1 is replaced; all other routes are shared with
					// the original.
					if ((iLogicEntityRoute = (ILogicEntityRoute)iterator.next()) == iler1)
					{
						iLogicEntityRoute = iler2;
					}
					vector.add(iLogicEntityRoute);
				}
				entity.setRoutes(vector);
				entity.setIsUnassessed(true);
			}
			catch (CloneNotSupportedException ex)
			{
				LogManager.getLogger(ClassLiteral<Entity>.Value).error("Route was not copied succesfully!", ex.getCause());
			}
			return entity;
		}

		// Full copy: every route is copied and the relationship controller is fully copied, while
		// the controllers not set below stay shared with the original.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntity copy()
		{
			IEntity entity = null;
			try
			{
				entity = (IEntity)base.clone();
				ArrayList vector = new ArrayList(initialExpectedNumberOfRoutes);
				// Returns null after logging if the clone fails.
				entity.setRelationShipController(getRelationshipController().copy());
				entity.setMultiWorkingHoursConstraintController(getMultiWorkingHoursConstraintController().copy());
				entity.setEntityInvokedOperatorController(getEntityInvokedOperatorController().copy());
				for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
				{
					ILogicEntityRoute iLogicEntityRoute = ((ILogicEntityRoute)iterator.next()).copy();
					vector.add(iLogicEntityRoute);
				}
				entity.setRoutes(vector);
				entity.setIsUnassessed(true);
			}
			catch (CloneNotSupportedException ex)
			{
				LogManager.getLogger(ClassLiteral<Entity>.Value).error("Entity was not copied succesfully!", ex.getCause());
			}
			return entity;
		}

		// Same results block as toString, without the per-route text and the non-scheduled
		// section.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string toOverviewResult()
		{
			updateJointEntityBaseValueWithOwnRoutes();
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			long num = ((IJoinedDetailController)getJoinedDetailController()).getCurTransitTime() + ((IJoinedDetailController)getJoinedDetailController()).getCurIdleTime() + getJoinedDetailController().getCurProductiveTime();
			double num2 = 0.0;
			if (num > 0)
			{
				num2 = (double)getJoinedDetailController().getCurProductiveTime() / (double)num;
			}
			// Starts from the counter and drops one for each route that is not scheduled.
			int num3 = getRouteCount();
			ArrayList arrayList = new ArrayList();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute;
				if (!(iLogicEntityRoute = (ILogicEntityRoute)iterator.next()).isScheduled())
				{
					num3--;
					((List)arrayList).add(iLogicEntityRoute);
				}
			}
			StringBuilder stringBuilder3 = new StringBuilder();
			stringBuilder3.append("\n-------------------------------- --------------------------");
			stringBuilder3.append("\n--------------------- RESULTS -----------------------------");
			stringBuilder3.append("\n----------------- -----------------------------------------");
			stringBuilder3.append("\n Number of Route         : " + getRouteCount());
			stringBuilder3.append("\n Number of Route (sched.): " + num3);
			stringBuilder3.append("\n Total Route Elements    : " + getAllEntityElements().size());
			stringBuilder3.append("\n Total cost              : " + String.valueOf(getJoinedCost()));
			stringBuilder3.append("\n-----------------------------------------------------------");
			stringBuilder3.append("\n Total time        [h]   : " + (int)(num / 1000 / 3600));
			stringBuilder3.append("\n Total idle time   [h]   : " + (int)(((IJoinedDetailController)getJoinedDetailController()).getCurIdleTime() / 1000 / 3600));
			stringBuilder3.append("\n Total prod. time  [h]   : " + (int)(getJoinedDetailController().getCurProductiveTime() / 1000 / 3600));
			stringBuilder3.append("\n Total tran. time  [h]   : " + (int)(((IJoinedDetailController)getJoinedDetailController()).getCurTransitTime() / 1000 / 3600));
			stringBuilder3.append("\n Total utilization [%]   : " + ByteCodeHelper.d2i(num2 * 100.0));
			stringBuilder3.append("\n Total distance    [km]  : " + ByteCodeHelper.d2i(((IJoinedDetailController)getJoinedDetailController()).getCurDistance() / 1000.0));
			stringBuilder3.append("\n Termi. time       [h]   : " + ByteCodeHelper.d2i(((IJoinedDetailController)getJoinedDetailController()).getTerminationTransitTime() / 1000.0 / 3600.0));
			stringBuilder3.append("\n Termi. distance   [km]  : " + ByteCodeHelper.d2i(((IJoinedDetailController)getJoinedDetailController()).getTerminationTransitDistance() / 1000.0));
			if (getEntityCostAndViolationController().getNumJobConstraintViolations() > 0)
			{
				stringBuilder3.append("\n\n------------------------ ----------------------------------");
				stringBuilder3.append("\n--------------------- Job-Violations ----------------------");
				stringBuilder3.append("\n------- ---------------------------------------------------\n");
				stringBuilder3.append(getEntityCostAndViolationController().getViolationSummary());
				for (Iterator iterator2 = getEntityCostAndViolationController().getJobViolations().iterator(); iterator2.hasNext(); )
				{
					IViolation iViolation = (IViolation)iterator2.next();
					stringBuilder3.append("\n\n" + iViolation.toString());
				}
				stringBuilder3.append("\n-------------------------------------");
			}
			if (((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager().hasUnassignedNodes())
			{
				stringBuilder3.append("\n\n-----------------------------------------------------------");
				stringBuilder3.append("\n--------------------- Unassigned nodes --------------------");
				stringBuilder3.append("\n------------------------------------------ ----------------\n");
				stringBuilder3.append("\nNumber of unassigned nodes: " + ((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodesCount() + "\n");
				for (Iterator iterator2 = ((IJoinedDetailController)getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodes().iterator(); iterator2.hasNext(); )
				{
					IOptimizationElement iOptimizationElement = (IOptimizationElement)iterator2.next();
					stringBuilder3.append("\n" + iOptimizationElement.getId());
					if (((INode)iOptimizationElement).isUseJointVisitDuration())
					{
						stringBuilder3.append(" (jointVisitDuration active)");
					}
				}
				stringBuilder3.append("\n-----------  ------------------------");
			}
			// The second builder is never filled here, so only the results block is returned.
			stringBuilder.append(stringBuilder3.toString() + stringBuilder2.toString());
			return stringBuilder.toString();
		}

		// Defaults to the full report with non-scheduled routes listed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return toString(true);
		}

		// One summary per route, in route order, taken from each route's cost and violation
		// controller.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public virtual List getRouteViolationSummaries()
		{
			ArrayList arrayList = new ArrayList();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
				((List)arrayList).add(iLogicEntityRoute.getRouteCostAndViolationController().getViolationSummary());
			}
			return arrayList;
		}

		public virtual void setEntityArranger(IEntityArranger iea)
		{
			entityArranger = iea;
		}

		public virtual IEntityArranger getEntityArranger()
		{
			return entityArranger;
		}

		// Collects elements only from routes whose current resource id equals str exactly,
		// case-sensitive, deduplicated in first-seen order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getAllRoutesElements(string str)
		{
			LinkedHashSet linkedHashSet = new LinkedHashSet();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute;
				if (String.instancehelper_equals(((IOptimizationElement)(iLogicEntityRoute = (ILogicEntityRoute)iterator.next()).getCurrentVisitingResource()).getId(), str))
				{
					linkedHashSet.addAll(iLogicEntityRoute.getAllElements());
				}
			}
			return new ArrayList(linkedHashSet);
		}

		// Maps each resource to the index where a run of consecutive routes with that resource
		// starts; resources are compared by reference. Example: resources A,A,B give A→0 and B→2.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/resource/IResource;Ljava/lang/Integer;>;")]
		public virtual Map getResourceFirstOccurenceAbsoluteIndexMap()
		{
			IResource iResource = null;
			HashMap hashMap = new HashMap();
			int num = 0;
			while (num < getRoutes().size())
			{
				IResource iResource2;
				// A new entry is written only when the resource differs from the previous route's
				// resource.
				if ((iResource2 = ((ILogicEntityRoute)getRoutes().get(num)).getCurrentVisitingResource()) != iResource)
				{
					hashMap.put(iResource2, Integer.valueOf(num));
				}
				iResource = iResource2;
				num++;
			}
			return hashMap;
		}

		// Looks up the element by exact id across all routes, then searches routes for it only
		// when it is a node or pillar instance; other kinds give empty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual Optional getFirstMatchingRoute(string str)
		{
			Optional optional;
			if ((optional = getAllEntityElements().stream().filter(new ElementIdMatchPredicate(str)).findFirst()).isPresent())
			{
				IOptimizationElement iOptimizationElement = (IOptimizationElement)optional.get();
				IOptimizationElement iOptimizationElement2 = iOptimizationElement;
				// Only these three kinds may be cast to INode for the route search below.
				if (iOptimizationElement.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance || iOptimizationElement2.getFlavour() == IOptimizationElement.OptimizationElementFlavour.EventNodeInstance || iOptimizationElement2.getFlavour() == IOptimizationElement.OptimizationElementFlavour.PillarInstance)
				{
					return getFirstMatchingRoute((INode)iOptimizationElement2);
				}
				return Optional.empty();
			}
			return Optional.empty();
		}

		// Keeps routes whose current resource is the same object as ir, in route order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List getRoutesByResource(IResource ir)
		{
			return (List)getRoutes().stream().filter(new ResourceMatchPredicate(ir))
				.collect(Collectors.toList());
		}

		// Keeps routes with an overridden start or an overridden termination.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List getAnchoredRoutes()
		{
			return (List)getRoutes().stream().filter(new OverriddenEndpointPredicate()).collect(Collectors.toList());
		}

		// Compares lowercased resource ids against the lowercased argument, so the match ignores
		// case.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasResource(string str)
		{
			ArrayList arrayList = new ArrayList(getRoutes().size());
			getRoutes().forEach(new ResourceIdCollector(arrayList));
			return ((List)arrayList).contains(String.instancehelper_toLowerCase(str));
		}

		// Case-insensitive id check over non-optimizable, optimizable and pillar elements of every
		// route; start, termination and optional elements are not searched.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasNode(string str)
		{
			ArrayList arrayList = new ArrayList();
			getRoutes().forEach(new RouteElementIdCollector(arrayList));
			return ((List)arrayList).contains(String.instancehelper_toLowerCase(str));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getNoneOptimizableElements()
		{
			LinkedHashSet linkedHashSet = new LinkedHashSet();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
				linkedHashSet.addAll(iLogicEntityRoute.getRouteNoneOptimizableElements());
			}
			return new ArrayList(linkedHashSet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getOptimizableElements()
		{
			LinkedHashSet linkedHashSet = new LinkedHashSet();
			for (Iterator iterator = getRoutes().iterator(); iterator.hasNext(); )
			{
				ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)iterator.next();
				linkedHashSet.addAll(iLogicEntityRoute.getRouteOptimizableElements());
			}
			return new ArrayList(linkedHashSet);
		}

		// Lets an Entity be passed where the Serializable wrapper type is expected, by storing the
		// reference in it.
		[HideFromJava]
		public static implicit operator Serializable(Entity entity)
		{
			Serializable result = default(Serializable);
			result.__ref = entity;
			return result;
		}

		[HideFromJava]
		public static implicit operator Cloneable(Entity entity)
		{
			Cloneable result = default(Cloneable);
			result.__ref = entity;
			return result;
		}

		// .NET serialization goes through Serialization.writeObject, which writes the object's
		// fields into info.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}

		// Rebuilds an entity from serialized data through Serialization.readObject instead of
		// running the public constructor.
		[HideFromJava]
		protected Entity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			Serialization.readObject(this, info);
		}

		// Per-route action for forEach: marks the route unassessed and sets its request-details
		// flag.
		private sealed class RequestDetailsSetter : Consumer
		{
			private readonly bool requestDetails;

			internal RequestDetailsSetter(bool requestDetails)
			{
				this.requestDetails = requestDetails;
			}

			public void accept(object p0)
			{
				Entity.requestElementDetails(requestDetails, (ILogicEntityRoute)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}

		// Maps a route to its optimizable element count for summing.
		private sealed class OptimizableElementCounter : ToIntFunction
		{
			internal OptimizableElementCounter()
			{
			}

			public int applyAsInt(object p0)
			{
				return ((ILogicEntityRoute)p0).getRouteOptimizableElementCount();
			}
		}

		// Maps a route to its copy, swapped into the owning entity's list; gives null for a route
		// not found there.
		private sealed class RouteCloneMapper : Function
		{
			private readonly Entity entity;

			internal RouteCloneMapper(Entity entity)
			{
				this.entity = entity;
			}

			public object apply(object p0)
			{
				return entity.cloneRoute((ILogicEntityRoute)p0);
			}

			public Function compose(Function p0)
			{
				return Function.__DefaultMethods.compose(this, p0);
			}

			public Function andThen(Function p0)
			{
				return Function.__DefaultMethods.andThen(this, p0);
			}
		}

		// Drops the null results of RouteCloneMapper.
		private sealed class NonNullRoutePredicate : Predicate
		{
			internal NonNullRoutePredicate()
			{
			}

			public bool test(object p0)
			{
				return Objects.nonNull((ILogicEntityRoute)p0);
			}

			public Predicate @and(Predicate p0)
			{
				return Predicate.__DefaultMethods.@and(this, p0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate p0)
			{
				return Predicate.__DefaultMethods.@or(this, p0);
			}
		}

		// Passes only routes that are not unassessed.
		private sealed class AssessedRoutePredicate : Predicate
		{
			internal AssessedRoutePredicate()
			{
			}

			public bool test(object p0)
			{
				return Entity.isAssessed((ILogicEntityRoute)p0);
			}

			public Predicate @and(Predicate p0)
			{
				return Predicate.__DefaultMethods.@and(this, p0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate p0)
			{
				return Predicate.__DefaultMethods.@or(this, p0);
			}
		}

		// Adds each route's figures onto the owning entity's joined controller.
		private sealed class JointValueUpdater : Consumer
		{
			private readonly Entity entity;

			internal JointValueUpdater(Entity entity)
			{
				this.entity = entity;
			}

			public void accept(object p0)
			{
				entity.updateJointEntityBaseValueWithRoute((ILogicEntityRoute)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}

		// Matches elements whose id equals the stored id exactly.
		private sealed class ElementIdMatchPredicate : Predicate
		{
			private readonly string id;

			internal ElementIdMatchPredicate(string id)
			{
				this.id = id;
			}

			public bool test(object p0)
			{
				return Entity.hasMatchingId(id, (IOptimizationElement)p0);
			}

			public Predicate @and(Predicate p0)
			{
				return Predicate.__DefaultMethods.@and(this, p0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate p0)
			{
				return Predicate.__DefaultMethods.@or(this, p0);
			}
		}

		// Matches routes whose current resource is the stored resource, by reference.
		private sealed class ResourceMatchPredicate : Predicate
		{
			private readonly IResource resource;

			internal ResourceMatchPredicate(IResource resource)
			{
				this.resource = resource;
			}

			public bool test(object p0)
			{
				return Entity.isVisitingResource(resource, (ILogicEntityRoute)p0);
			}

			public Predicate @and(Predicate p0)
			{
				return Predicate.__DefaultMethods.@and(this, p0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate p0)
			{
				return Predicate.__DefaultMethods.@or(this, p0);
			}
		}

		// Matches routes with an overridden start or termination.
		private sealed class OverriddenEndpointPredicate : Predicate
		{
			internal OverriddenEndpointPredicate()
			{
			}

			public bool test(object p0)
			{
				return Entity.hasOverriddenEndpoint((ILogicEntityRoute)p0);
			}

			public Predicate @and(Predicate p0)
			{
				return Predicate.__DefaultMethods.@and(this, p0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate p0)
			{
				return Predicate.__DefaultMethods.@or(this, p0);
			}
		}

		// Matches routes that hold the stored node anywhere, as checked by containsNode.
		private sealed class NodeInRoutePredicate : Predicate
		{
			private readonly INode node;

			internal NodeInRoutePredicate(INode node)
			{
				this.node = node;
			}

			public bool test(object p0)
			{
				return Entity.containsNode(node, (ILogicEntityRoute)p0);
			}

			public Predicate @and(Predicate p0)
			{
				return Predicate.__DefaultMethods.@and(this, p0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate p0)
			{
				return Predicate.__DefaultMethods.@or(this, p0);
			}
		}

		// Appends each route's lowercased resource id to the shared list.
		private sealed class ResourceIdCollector : Consumer
		{
			private readonly List ids;

			internal ResourceIdCollector(List ids)
			{
				this.ids = ids;
			}

			public void accept(object p0)
			{
				Entity.addResourceId(ids, (ILogicEntityRoute)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}

		// Appends lowercased element ids of each route to the shared list through the three
		// collectors below.
		private sealed class RouteElementIdCollector : Consumer
		{
			private readonly List ids;

			internal RouteElementIdCollector(List ids)
			{
				this.ids = ids;
			}

			public void accept(object p0)
			{
				Entity.addRouteElementIds(ids, (ILogicEntityRoute)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}

		// Appends the lowercased id of each non-optimizable element.
		private sealed class NoneOptimizableIdCollector : Consumer
		{
			private readonly List ids;

			internal NoneOptimizableIdCollector(List ids)
			{
				this.ids = ids;
			}

			public void accept(object p0)
			{
				Entity.addNoneOptimizableId(ids, (IOptimizationElement)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}

		// Appends the lowercased id of each optimizable element.
		private sealed class OptimizableIdCollector : Consumer
		{
			private readonly List ids;

			internal OptimizableIdCollector(List ids)
			{
				this.ids = ids;
			}

			public void accept(object p0)
			{
				Entity.addOptimizableId(ids, (IOptimizationElement)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}

		// Appends the lowercased id of each pillar.
		private sealed class PillarIdCollector : Consumer
		{
			private readonly List ids;

			internal PillarIdCollector(List ids)
			{
				this.ids = ids;
			}

			public void accept(object p0)
			{
				Entity.addPillarId(ids, (IPillarNode)p0);
			}

			public Consumer andThen(Consumer p0)
			{
				return Consumer.__DefaultMethods.andThen(this, p0);
			}
		}
	}
}
