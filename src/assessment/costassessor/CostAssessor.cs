/*
 * Computes an entity's cost and violations. It walks each route node by node, advancing a
 * per-route clock, distance, load and resource depot, and applies restriction objects at four
 * levels: node, route, multi-route and job. assess resets the entity's controllers and calls
 * assessRoute for each route in index order with its predecessor. It then sums the route costs and
 * adds working-hour and relationship costs. assessRoute mixes pillars chosen by the pillar
 * evaluator with fixed, optimizable and slave nodes, hands each step to invokeNodeAssessment, and
 * ends with the termination transit and the route restrictions.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessorrestriction;
using com.draravan.jopt.assessment.costassessorrestriction.Generic;
using com.draravan.jopt.assessment.costassessorrestriction.joblevel;
using com.draravan.jopt.assessment.costassessorrestriction.joblevel.JobRestriction;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.Standard;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance;
using com.draravan.jopt.framework.Ranking;
using com.draravan.jopt.framework.Ranking.b;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.costandviolation;
using com.draravan.jopt.member.bucket.entity.controller.detail;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.depot.resource.simple;
using com.draravan.jopt.member.unit.pnd.util;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.member.unit.violation;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.assessment.costassessor
{
    public partial class CostAssessor : global::java.lang.Object, IEntityCostAssessor
    {
        private static Logger logger;

        /// <summary>
        /// One evaluator instance serves every route. It is consulted at each step of a route that
        /// has pillars, and the element it returns is visited before the current element when the
        /// two differ.
        /// </summary>
        private PillarNodeEvaluator pillarNodeEvaluator;

        /// <summary>
        /// Invoked for every visited node in list order. DistributeRestrictions assigns a new list
        /// here, so references taken earlier go stale after updateRestrictions or
        /// addMissingRestrictions.
        /// </summary>
        private List nodeRestrictions;

        /// <summary>
        /// Invoked once per route, after the termination transit, each receiving the previous route
        /// when there is one.
        /// </summary>
        private List routeRestrictions;

        /// <summary>
        /// Invoked once per assess call on the whole entity, after all routes have been walked.
        /// </summary>
        private List multiRouteRestrictions;

        /// <summary>
        /// Invoked after the multi-route restrictions, each refreshed with updateEntity before it
        /// runs.
        /// </summary>
        private List jobRestrictions;

        private IPropertyProvider propertyProvider;

        /// <summary>
        /// Handed to every new JoinedEntityDetailController that assess creates.
        /// </summary>
        private INodeUnassigner nodeUnassigner;

        private INodeEdgeConnector nodeConnector;

        /// <summary>
        /// Used only by updateRestrictions and addMissingRestrictions to drop and add restrictions.
        /// </summary>
        private IElementRanker elementRanker;

        /// <summary>
        /// Receives this assessor through SetCostAssessor and does the per-node evaluation and
        /// recording in invokeNodeAssessment.
        /// </summary>
        private ICostAssessorHelper costAssessorHelper;

        private bool firstStateFlag;

        private bool secondStateFlag;

        static CostAssessor()
        {
            logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<CostAssessor>.Value);
        }

        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// The three services are null-checked, throwing IllegalStateException, before any of them
        /// is stored. o1 may carry a helper. o2 to o5 may carry node, route, multi-route and job
        /// restriction collections, and a present one replaces that level's default set entirely
        /// rather than adding to it. An empty Optional gives the defaults built below.
        /// </summary>
        public CostAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu, Optional o1, Optional o2, Optional o3, Optional o4, Optional o5)
        {
            this.pillarNodeEvaluator = new PillarNodeEvaluator();
            this.nodeRestrictions = new ArrayList();
            this.routeRestrictions = new ArrayList();
            this.multiRouteRestrictions = new ArrayList();
            this.jobRestrictions = new ArrayList();
            this.firstStateFlag = false;
            this.secondStateFlag = false;
            if (ipp == null)
            {
                string s = "PropertyProvider can not be null.";
                throw new java.lang.IllegalStateException(s);
            }
            if (inec == null)
            {
                string s2 = "NodeConnector can not be null.";
                throw new java.lang.IllegalStateException(s2);
            }
            if (inu == null)
            {
                string s3 = "UnassignManager can not be null.";
                throw new java.lang.IllegalStateException(s3);
            }
            this.propertyProvider = ipp;
            this.nodeConnector = inec;
            this.nodeUnassigner = inu;
            if (o1.isPresent())
            {
                this.costAssessorHelper = (ICostAssessorHelper)o1.@get();
            }
            // Falls back to RouteNodeCostAssessor when o1 is empty.
            if (this.costAssessorHelper == null)
            {
                this.costAssessorHelper = new RouteNodeCostAssessor();
            }
            // The helper keeps a back reference to this assessor, so it is wired once the helper
            // is chosen and before any assessment.
            this.costAssessorHelper.SetCostAssessor(this);
            this.elementRanker = new CostAssessorRestrictionReport();
            if (o2.isPresent())
            {
                logger.info("Taking over provided node restrictions.");
                // The elements are cast only when used, so each must be an
                // IEntityCostAssesorNodeRestriction or AssessNodeRestrictions fails with a cast
                // error.
                this.nodeRestrictions.addAll((Collection)o2.@get());
            }
            else
            {
                // Default node restrictions, run in this order for each visited node.
                this.nodeRestrictions.@add(new EntityCostAssessorNodeRestriction(ipp));
                this.nodeRestrictions.@add(new CapacityNodeRestriction(ipp));
                this.nodeRestrictions.@add(new CapacityRestriction(ipp));
                this.nodeRestrictions.@add(new NodeTypeRestriction(ipp));
                this.nodeRestrictions.@add(new StandardNodeRestriction(ipp));
                this.nodeRestrictions.@add(new com.draravan.jopt.assessment.costassessorrestriction.a.AutoFilterRestriction(ipp, inec));
                this.nodeRestrictions.@add(new NodeRadiusRestriction(ipp));
            }
            if (o3.isPresent())
            {
                logger.info("Taking over provided route restrictions.");
                this.routeRestrictions.addAll((Collection)o3.@get());
            }
            else
            {
                // Default route restrictions, run in this order when a route is finished.
                this.routeRestrictions.@add(new RouteDistanceRestriction(ipp));
                this.routeRestrictions.@add(new RouteTimeRestriction2(ipp));
                this.routeRestrictions.@add(new ResourceFixCostRestriction(ipp));
                this.routeRestrictions.@add(new ElementCountCompactnessRestriction(ipp));
                this.routeRestrictions.@add(new CapacityRouteRestriction(ipp));
                this.routeRestrictions.@add(new ColorCapacityRouteRestriction(ipp));
                this.routeRestrictions.@add(new ResourceDepotRestriction(ipp));
                this.routeRestrictions.@add(new DistancePatternRestriction(ipp));
                this.routeRestrictions.@add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteNestedRestriction(ipp));
            }
            if (o4.isPresent())
            {
                logger.info("Taking over provided multi-route restrictions.");
                this.multiRouteRestrictions.addAll((Collection)o4.@get());
            }
            else
            {
                // A single multi-route restriction is the default at entity level.
                this.multiRouteRestrictions.@add(new MultiRouteRestriction(ipp));
            }
            if (o5.isPresent())
            {
                this.jobRestrictions.addAll((Collection)o5.@get());
                // Returning here skips the default job restriction; all other setup is already
                // done at this point.
                return;
            }
            this.jobRestrictions.@add(new JobRestrictionAssessor(ipp));
        }

        /// <summary>
        /// Uses the default helper and every default restriction set.
        /// </summary>
        public CostAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu)
            : this(ipp, inec, inu, Optional.empty(), Optional.empty(), Optional.empty(), Optional.empty(), Optional.empty())
        {
        }

        /// <summary>
        /// Uses the given helper with default restrictions; Optional.of throws on a null helper.
        /// </summary>
        private CostAssessor(IPropertyProvider provider, INodeEdgeConnector connector, INodeUnassigner unassigner, ICostAssessorHelper helper)
            : this(provider, connector, unassigner, Optional.of(helper), Optional.empty(), Optional.empty(), Optional.empty(), Optional.empty())
        {
        }

        /// <summary>
        /// Used by JobRestrictionMapper only after JobRestrictionFilter has passed the element, so
        /// the cast holds.
        /// </summary>
        private static IEntityCostAssessorJobRestriction ToJobRestriction(IEntityCostAssessorRestriction restriction)
        {
            return (IEntityCostAssessorJobRestriction)restriction;
        }

        /// <summary>
        /// Appends all violations of source to target, which keeps any violations it already had.
        /// </summary>
        private static void MergeViolations(IEntityRestrictionResult target, IEntityRestrictionResult source)
        {
            target.addViolations(source.getViolations());
        }

        /// <summary>
        /// Every node restriction is invoked whether or not withDetails is set; only the gathering
        /// of violations depends on it. With details, the gathered list, possibly empty, is passed
        /// to setNodeViolations under the node's id.
        /// </summary>
        private void AssessNodeRestrictions(IEntity entity, ILogicEntityRoute route, INode node, IOptimizationElement lastGeoElement, IOptimizationElement previousElement, EvaluatedNodeDataHolder holder, bool withDetails)
        {
            ArrayList arrayList = new ArrayList(5);
            Iterator iterator = this.nodeRestrictions.iterator();
            while (iterator.hasNext())
            {
                IEntityRestrictionResult restrictionResult = ((IEntityCostAssesorNodeRestriction)iterator.next()).invokeRestriction(entity, route, node, lastGeoElement, previousElement, holder, this, withDetails);
                // A restriction may return null; that is tolerated only through this check.
                if (withDetails && restrictionResult != null)
                {
                    arrayList.addAll((Collection)restrictionResult.getViolations());
                }
            }
            if (withDetails)
            {
                route.getRouteCostAndViolationController().setNodeViolations(arrayList, ((IOptimizationElement)node).getId());
            }
        }

        /// <summary>
        /// Each multi-route restriction returns a list of results. With details, the violations of
        /// every result are merged into one result. Without details the returned list is ignored
        /// and an empty result comes back.
        /// </summary>
        private IEntityRestrictionResult AssessMultiRouteRestrictions(IEntity entity, bool withDetails)
        {
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            Iterator iterator = this.multiRouteRestrictions.iterator();
            while (iterator.hasNext())
            {
                List violations = ((IGenericEntityRestriction)iterator.next()).invokeRestriction(entity, withDetails);
                if (withDetails)
                {
                    ((Collection)violations).stream().forEach(new ViolationMerger(entityRestrictionResult));
                }
            }
            return entityRestrictionResult;
        }

        /// <summary>
        /// Every job restriction is refreshed and invoked. Invalid nodes are always collected,
        /// violations only when withDetails is set.
        /// </summary>
        private IEntityRestrictionResult AssessJobRestrictions(IEntity entity, bool withDetails)
        {
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            Iterator iterator = this.jobRestrictions.iterator();
            while (iterator.hasNext())
            {
                IEntityCostAssessorJobRestriction restriction = (IEntityCostAssessorJobRestriction)iterator.next();
                restriction.updateEntity(entity);
                IEntityRestrictionResult restrictionResult = restriction.invokeRestriction(entity, withDetails);
                ((Collection)restrictionResult.getInvalidNodes()).stream().forEach(new InvalidNodeCollector(entityRestrictionResult));
                if (withDetails)
                {
                    MergeViolations(entityRestrictionResult, restrictionResult);
                }
            }
            return entityRestrictionResult;
        }

        /// <summary>
        /// Applied to every route of the entity at the end of assess.
        /// </summary>
        private static void MarkRouteAssessed(ILogicEntityRoute route)
        {
            route.setIsUnassessed(false);
        }

        /// <summary>
        /// A zero or negative distance leaves the stored termination distance as it was.
        /// </summary>
        private static void SetTerminationTransitDistance(ILogicEntityRoute route, double distance)
        {
            if (distance > 0.0)
            {
                route.getJoinedDetailController().setTerminationTransitDistance(distance);
            }
        }

        /// <summary>
        /// Adds the smaller of the transit time and the free post-work driving allowance to the
        /// post flex usage. With an allowance of 600000 and a transit of 900000, 600000 is added.
        /// With no allowance present the maximum is 0, so 0 is added. A non-positive time adds
        /// nothing.
        /// </summary>
        private static void AddPostFlexTimeUsage(ILogicEntityRoute route, long time)
        {
            long maxFreeTime = 0L;
            Optional maxFreePostWorkDrivingTerminationTimeMillis = route.getMaxFreePostWorkDrivingTerminationTimeMillis();
            if (maxFreePostWorkDrivingTerminationTimeMillis.isPresent())
            {
                maxFreeTime = ((java.lang.Long)maxFreePostWorkDrivingTerminationTimeMillis.@get()).longValue();
            }
            long usage;
            if (maxFreeTime >= time)
            {
                usage = time;
            }
            else
            {
                usage = maxFreeTime;
            }
            if (time > 0L)
            {
                route.getJoinedDetailController().addCurPostFlexTimeUsage(usage);
            }
        }

        /// <summary>
        /// Only a positive time is stored. The clock is advanced by updateRouteTimes, not here.
        /// </summary>
        private static void SetTerminationTransitTime(ILogicEntityRoute route, long time)
        {
            if (time > 0L)
            {
                route.getJoinedDetailController().setTerminationTransitTime(time);
            }
        }

        /// <summary>
        /// Distance and time are taken at the route's current clock, so this must run after every
        /// node has advanced the clock. The termination transit goes into the clock once, through
        /// updateRouteTimes below.
        /// </summary>
        private void AssessTerminationTransit(ILogicEntityRoute route, IOptimizationElement termination, IOptimizationElement lastGeoElement)
        {
            // Measured from the last element with a real location, so a non-geo element visited
            // last adds no extra leg.
            INodeConnectorItem nodeConnection = this.getNodeConnector().getNodeConnection(lastGeoElement, termination, route.getCurrentVisitingResource());
            Instant instance = Instant.ofEpochMilli(route.getJoinedDetailController().getCurAbsoluteClockTime());
            double meter = (double)nodeConnection.getDistanceMeter(instance);
            this.updateRouteDistances(termination, route, meter);
            // Both distance and time are queried at the clock before the transit is added, since
            // the connection can depend on the instant.
            long time = nodeConnection.getTimeMillis(route.getCurrentVisitingResource(), instance);
            SetTerminationTransitDistance(route, meter);
            SetTerminationTransitTime(route, time);
            AddPostFlexTimeUsage(route, time);
            this.updateRouteTimes(termination, route, time, 0L, 0L, 0L, 0L, 0L);
        }

        /// <summary>
        /// Each route listed as an actor of the violation gets it added to its own route
        /// violations.
        /// </summary>
        private static void RegisterViolationAtActors(IViolation violation)
        {
            ((Collection)violation.getViolationActorRoutes()).stream().forEach(new RouteViolationRegistrar(violation));
        }

        private static void AddRouteViolation(IViolation violation, ILogicEntityRoute route)
        {
            route.getRouteCostAndViolationController().addRouteViolation(violation);
        }

        /// <summary>
        /// Rebuilds all four lists from one mixed list by interface type. A restriction
        /// implementing several of the interfaces lands in each matching list, and one implementing
        /// none of them is left out. Order within each level follows the input order.
        /// </summary>
        private void DistributeRestrictions(List restrictions)
        {
            this.nodeRestrictions = (List)((Collection)restrictions).stream().filter(new NodeRestrictionFilter()).map(new NodeRestrictionMapper()).collect(Collectors.toList());
            this.routeRestrictions = (List)((Collection)restrictions).stream().filter(new RouteRestrictionFilter()).map(new RouteRestrictionMapper()).collect(Collectors.toList());
            this.multiRouteRestrictions = (List)((Collection)restrictions).stream().filter(new MultiRouteRestrictionFilter()).map(new MultiRouteRestrictionMapper()).collect(Collectors.toList());
            this.jobRestrictions = (List)((Collection)restrictions).stream().filter(new JobRestrictionFilter()).map(new JobRestrictionMapper()).collect(Collectors.toList());
        }

        /// <summary>
        /// Assesses the route at index with its predecessor, which is null for index 0, and returns
        /// its cost. If assessRoute skips the route because it is already assessed and b2 is false,
        /// the cost already held by the route's controller is returned. Only with b2 is the
        /// entity's base value updated from the route.
        /// </summary>
        private java.lang.Double AssessRouteAtIndex(List routes, IEntity entity, bool b1, bool b2, java.lang.Integer index)
        {
            ILogicEntityRoute previousRoute = null;
            if (index.intValue() > 0)
            {
                previousRoute = (ILogicEntityRoute)routes.@get(index.intValue() - 1);
            }
            ILogicEntityRoute route = (ILogicEntityRoute)routes.@get(index.intValue());
            this.assessRoute(previousRoute, route, entity, b1, b2);
            if (b2)
            {
                entity.updateJointEntityBaseValueWithRoute(route);
            }
            return java.lang.Double.valueOf(route.getRouteCostAndViolationController().getCost());
        }

        /// <summary>
        /// previousRoute is empty for an entity's first route and for assessRouteIgnoreEntity.
        /// </summary>
        private void AssessRouteRestrictions(Optional previousRoute, ILogicEntityRoute route, bool withDetails)
        {
            ArrayList violations = new ArrayList(10);
            Iterator iterator = this.routeRestrictions.iterator();
            while (iterator.hasNext())
            {
                IEntityRestrictionResult restrictionResult = ((IEntityCostAssessorRouteRestriction)iterator.next()).invokeRestriction(previousRoute, route, this, withDetails);
                if (withDetails)
                {
                    violations.addAll((Collection)restrictionResult.getViolations());
                }
            }
            if (withDetails)
            {
                // With details, the route's violation list is set from all route restrictions
                // together.
                route.getRouteCostAndViolationController().setRouteViolations(violations);
            }
        }

        /// <summary>
        /// Defaults b1 to false.
        /// </summary>
        public virtual void assess(IEntity ie, bool b)
        {
            this.assess(ie, false, b);
        }

        /// <summary>
        /// Defaults b3 to false.
        /// </summary>
        public virtual void assess(IEntity ie, bool b1, bool b2)
        {
            this.assess(ie, b1, b2, false);
        }

        /// <summary>
        /// b2 forces a run on an entity not marked unassessed. Like b3, it turns on detail
        /// collection for multi-route and job results, and only b2 reaches assessRoute as the force
        /// flag. Controllers and the relationship map are reset before the routes are walked. Node
        /// assessment adds relationship details to that map, and the relationship cost is read only
        /// after all routes and restrictions have run.
        /// </summary>
        public virtual void assess(IEntity ie, bool b1, bool b2, bool b3)
        {
            if (!ie.isUnassessed() && !b2)
            {
                // An already assessed entity keeps its previous cost and controllers.
                return;
            }
            JoinedEntityDetailController detailController = new JoinedEntityDetailController();
            detailController.setUnassignNodeManager(this.nodeUnassigner);
            ie.setJoinedDetailController(detailController);
            ie.setEntityCostAndViolationController(new EntityCostAndViolationController());
            ie.setJoinedCost(0.0);
            ie.getRelationshipController().setRelationShipDetailMap(new HashMap());
            List routes = ie.getRoutes();
            int routeCount = routes.size();
            // IntStream.range yields a sequential stream, so routes are assessed in index order
            // and each sees its predecessor's finished state. With no routes the sum is 0.
            double routeCost = IntStream.range(0, routeCount).boxed().map(new RouteIndexAssessor(this, routes, ie, b1, b2)).mapToDouble(new CostToDoubleConverter()).sum();
            ie.setJoinedCost(routeCost);
            IEntityRestrictionResult result = this.AssessMultiRouteRestrictions(ie, b2 || b3);
            double workingHourCost = ie.getMultiWorkingHoursConstraintController().getWorkingHourConstraintCost();
            // Example: route costs of 100 and 50 give 150, and a working-hour cost of 20 makes
            // 170. A relationship cost of 5, added below, makes 175.
            ie.setJoinedCost(ie.getJoinedCost() + workingHourCost);
            if (b2 || b3)
            {
                ie.getEntityCostAndViolationController().setCostMultiRouteRestriction(workingHourCost);
                ((Collection)result.getViolations()).stream().forEach(new ViolationActorRegistrar());
            }
            result = this.AssessJobRestrictions(ie, b3 || b2);
            ie.setJoinedCost(ie.getJoinedCost() + ie.getRelationshipController().getRelationShipCost());
            // Invalid nodes from the job restrictions reach the bucket only when one is
            // configured.
            if (this.getPropertyProvider().getInvalidNodeBucket() != null)
            {
                this.getPropertyProvider().getInvalidNodeBucket().AddNodes(result.getInvalidNodes());
            }
            if (b2 || b3)
            {
                ie.getEntityCostAndViolationController().setCostRelationship(ie.getRelationshipController().getRelationShipCost());
                ie.getEntityCostAndViolationController().setJobViolations(result.getViolations());
            }
            ((Collection)ie.getRoutes()).stream().forEach(new RouteUnassessedResetter());
            // Records the final joined cost, after working-hour and relationship costs, for the
            // invoked operator.
            ie.getEntityInvokedOperatorController().setCostAfterInvocation(ie.getJoinedCost());
            ie.setIsUnassessed(false);
        }

        /// <summary>
        /// Returns false without touching the route when it is not marked unassessed and b2 is
        /// false. iler1 is the preceding route or null, and ie may be null. b1 forces node
        /// assessment on a route made only of company pillars. b2 forces the run and turns on
        /// detail collection for route restrictions.
        /// </summary>
        public virtual bool assessRoute(ILogicEntityRoute iler1, ILogicEntityRoute iler2, IEntity ie, bool b1, bool b2)
        {
            if (!PrepareRouteForAssessment(iler2, b2))
            {
                return false;
            }
            ListIterator optimizableIterator = iler2.getOptimizableElementIterator();
            ListIterator noneOptimizableIterator = iler2.getNoneOptimizableElementIterator();
            IOptimizationElement firstGeoElement = null;
            IOptimizationElement previousElement = (IOptimizationElement)iler2.getRouteStart();
            // The clock starts at the route start time. Each transit, idle time and visit advances
            // it, and every later time lookup reads it.
            iler2.getJoinedDetailController().setCurAbsoluteClockTime(iler2.getRouteStartTime());
            iler2.getJoinedDetailController().setEndAnchorDeparture(0L);
            if (iler2.getCurrentVisitingResource().getInitialLoad() != null)
            {
                // The initial load array is cloned so that load changes during the walk leave the
                // resource's own array alone. Without an initial load, the controller's current
                // load is not set here.
                iler2.getJoinedDetailController().setCurVisitorLoad((double[])iler2.getCurrentVisitingResource().getInitialLoad().Clone());
            }
            Optional resourceDepot = iler2.getResourceDepot();
            if (resourceDepot.isPresent())
            {
                // The running resource depot starts at the route's depot; ApplyNodeDepot replaces
                // it after each node that has a node depot.
                iler2.getJoinedDetailController().setCurResourceDepot((IResourceDepot)resourceDepot.@get());
            }
            bool advance = true;
            IOptimizationElement currentElement = previousElement;
            IOptimizationElement lastGeoElement = previousElement;
            // Example: 1 pillar, 3 optimizable and 0 fixed elements give 4.
            int elementCount = iler2.getRoutePillars().size() + iler2.getRouteOptimizableElements().size() + iler2.getRouteNoneOptimizableElements().size();
            bool hasElements = elementCount > 0;
            // False only when the route both starts and ends at the visiting resource itself.
            bool hasSeparateAnchors = !((object)iler2.getRouteStart() == (object)iler2.getCurrentVisitingResource() && (object)iler2.getRouteTermination() == (object)iler2.getCurrentVisitingResource());
            // True only when every element is a pillar marked as only scheduled in company; a
            // single other element makes the count fall short. Example: 2 such pillars and nothing
            // else give 2 == 2.
            bool onlyCompanyPillars = (int)((Collection)iler2.getRoutePillars()).stream().filter(new ScheduledPillarFilter()).count() == elementCount && elementCount > 0;
            // A route of only company pillars, with no separate anchors and no b1, still runs the
            // loop to consume its elements, but no node is assessed.
            bool assessNodes = !onlyCompanyPillars || hasSeparateAnchors || b1;
            bool hasMoreElements = true;
            bool isFirstNode = true;
            // Working copy of the pillars. Each is removed once placed so that none is visited
            // twice, and any left over are visited after all other elements.
            ArrayList remainingPillars = new ArrayList((Collection)iler2.getRoutePillars());
            // Slave nodes of the last fetched optimizable node, visited right after it and before
            // the next optimizable element.
            ArrayList pendingSlaveNodes = new ArrayList();
            bool detailsRequested = false;
            // Fixed elements come first, then optimizable elements with their slave nodes, then
            // the remaining pillars. advance is false after an iteration that visited a pillar in
            // place of currentElement, so that element is offered again.
            while (hasElements)
            {
                bool elementConsumed = false;
                if (advance)
                {
                    if (noneOptimizableIterator.hasNext())
                    {
                        currentElement = (IOptimizationElement)noneOptimizableIterator.next();
                    }
                    else if (optimizableIterator.hasNext() || !pendingSlaveNodes.isEmpty())
                    {
                        if (!pendingSlaveNodes.isEmpty())
                        {
                            currentElement = (IOptimizationElement)pendingSlaveNodes.@get(0);
                            pendingSlaveNodes.@remove(0);
                        }
                        else
                        {
                            currentElement = (IOptimizationElement)optimizableIterator.next();
                        }
                        if (currentElement is INode && !((INode)currentElement).getSubsequentSlaveNodes().isEmpty())
                        {
                            // A new list replaces the pending one rather than being appended to
                            // it.
                            pendingSlaveNodes = new ArrayList((Collection)((INode)currentElement).getSubsequentSlaveNodes());
                        }
                    }
                    else
                    {
                        // Once this is false only pillars can remain to be visited.
                        hasMoreElements = false;
                    }
                }
                IOptimizationElement nextElement;
                if (iler2.hasRoutePillars())
                {
                    if (hasMoreElements)
                    {
                        // The evaluator returns the element to visit now: either currentElement
                        // itself or a pillar to place before it.
                        nextElement = (IOptimizationElement)this.pillarNodeEvaluator.EvaluateRoute(this.getPropertyProvider(), iler2, this.getNodeConnector(), this.getEntityCostAssessorHelper(), currentElement, lastGeoElement, remainingPillars, this.propertyProvider.getPropertyProviderHelper().isUnlocatedIdleTime(), isFirstNode, b2).getNode();
                    }
                    else
                    {
                        if (remainingPillars.isEmpty())
                        {
                            // No element and no pillar is left, so the walk ends.
                            break;
                        }
                        nextElement = (IOptimizationElement)remainingPillars.@get(0);
                    }
                    // A different element means a pillar goes first: it is removed from the
                    // remaining pillars and currentElement waits. A pillar route start returned by
                    // the evaluator is handled the same way even if its id matches.
                    if (!nextElement.getId().Equals(currentElement.getId()) || (iler2.getRouteStart() is IPillarNode && (object)iler2.getRouteStart() == (object)nextElement))
                    {
                        advance = false;
                        remainingPillars.@remove(nextElement);
                    }
                    else
                    {
                        // The evaluator chose currentElement itself, so it is consumed and the
                        // next element will be fetched.
                        nextElement = currentElement;
                        elementConsumed = true;
                        advance = true;
                    }
                }
                else
                {
                    // Without pillars every fetched element is visited directly and advance stays
                    // true.
                    nextElement = currentElement;
                    elementConsumed = true;
                }
                // lastGeoElement tracks the most recent element with a real location; the next
                // transit is measured from it.
                if (previousElement.hasRealGeoLocation())
                {
                    lastGeoElement = previousElement;
                }
                // Marks the final step so invokeNodeAssessment receives isLast. This needs every
                // source exhausted and the current element consumed, since a pillar placed before
                // it means another step follows.
                if (!optimizableIterator.hasNext() && pendingSlaveNodes.isEmpty() && !noneOptimizableIterator.hasNext() && remainingPillars.isEmpty() && elementConsumed)
                {
                    hasElements = false;
                }
                if (assessNodes)
                {
                    // The first geo element is taken from the last located element seen at the
                    // start of a step, ignoring the route start.
                    if ((object)lastGeoElement != (object)iler2.getRouteStart() && firstGeoElement == null)
                    {
                        firstGeoElement = lastGeoElement;
                    }
                    // detailsRequested is overwritten at each step, so after the loop it holds the
                    // last node's answer.
                    detailsRequested = this.invokeNodeAssessment(this.getPropertyProvider(), iler2, previousElement, nextElement, lastGeoElement, ie, isFirstNode, !hasElements, b2);
                    isFirstNode = false;
                    previousElement = nextElement;
                    if (nextElement.hasRealGeoLocation())
                    {
                        lastGeoElement = nextElement;
                    }
                }
            }
            // The last visited element becomes lastGeoElement if it is located, so the termination
            // transit starts from it.
            if (previousElement.hasRealGeoLocation())
            {
                lastGeoElement = previousElement;
            }
            if (lastGeoElement == null)
            {
                lastGeoElement = previousElement;
            }
            // A route counts as scheduled when it holds anything besides company-only pillars, or
            // when it has separate anchors; otherwise it is unscheduled.
            if (elementCount > 0 && !onlyCompanyPillars)
            {
                iler2.setIsScheduled(true);
            }
            else if (hasSeparateAnchors)
            {
                iler2.setIsScheduled(true);
            }
            else if (onlyCompanyPillars || elementCount == 0)
            {
                iler2.setIsScheduled(false);
            }
            iler2.setFirstGeoElementWithinRoute(firstGeoElement);
            iler2.setLastGeoElementWithinRoute(lastGeoElement);
            // iler1 may be null, hence ofNullable. Route restrictions collect violations when the
            // last node asked for details or when b2 is set.
            this.FinishRoute(Optional.ofNullable(iler1), iler2, lastGeoElement, detailsRequested || b2);
            return true;
        }

        /// <summary>
        /// Type tests used by the filter classes in DistributeRestrictions; the matching To casts
        /// are used by the mapper classes after the filters have passed.
        /// </summary>
        private static bool IsJobRestriction(IEntityCostAssessorRestriction restriction)
        {
            return restriction is IEntityCostAssessorJobRestriction;
        }

        private List GetAllRestrictions()
        {
            ArrayList restrictions = new ArrayList();
            restrictions.addAll((Collection)this.nodeRestrictions);
            restrictions.addAll((Collection)this.routeRestrictions);
            restrictions.addAll((Collection)this.multiRouteRestrictions);
            restrictions.addAll((Collection)this.jobRestrictions);
            return restrictions;
        }

        private static IGenericEntityRestriction ToMultiRouteRestriction(IEntityCostAssessorRestriction restriction)
        {
            return (IGenericEntityRestriction)restriction;
        }

        private static bool IsMultiRouteRestriction(IEntityCostAssessorRestriction restriction)
        {
            return restriction is IGenericEntityRestriction;
        }

        private static IEntityCostAssessorRouteRestriction ToRouteRestriction(IEntityCostAssessorRestriction restriction)
        {
            return (IEntityCostAssessorRouteRestriction)restriction;
        }

        private static bool IsRouteRestriction(IEntityCostAssessorRestriction restriction)
        {
            return restriction is IEntityCostAssessorRouteRestriction;
        }

        private static IEntityCostAssesorNodeRestriction ToNodeRestriction(IEntityCostAssessorRestriction restriction)
        {
            return (IEntityCostAssesorNodeRestriction)restriction;
        }

        private static bool IsNodeRestriction(IEntityCostAssessorRestriction restriction)
        {
            return restriction is IEntityCostAssesorNodeRestriction;
        }

        public virtual ICostAssessorHelper getEntityCostAssessorHelper()
        {
            return this.costAssessorHelper;
        }

        public virtual INodeEdgeConnector getNodeConnector()
        {
            return this.nodeConnector;
        }

        public virtual IPropertyProvider getPropertyProvider()
        {
            return this.propertyProvider;
        }

        /// <summary>
        /// Advances the route by one node. ioe1 is the previous element, ioe2 the node now visited,
        /// and ioe3 the last located element the transit starts from. b1 marks the first node, b2
        /// the last, and b3 asks for details. Returns whether a detail item was built. ioe2 is cast
        /// to INode, so every visited element must be a node.
        /// </summary>
        public virtual bool invokeNodeAssessment(IPropertyProvider ipp, ILogicEntityRoute iler, IOptimizationElement ioe1, IOptimizationElement ioe2, IOptimizationElement ioe3, IEntity ie, bool b1, bool b2, bool b3)
        {
            // The transit is added to distance and clock first, so the clock that EvaluateNode
            // receives is the arrival time at ioe2.
            INodeConnectorItem nodeConnection = this.getNodeConnector().getNodeConnection(ioe3, ioe2, iler.getCurrentVisitingResource());
            Instant instance = Instant.ofEpochMilli(iler.getJoinedDetailController().getCurAbsoluteClockTime());
            double distance = (double)nodeConnection.getDistanceMeter(instance);
            long time = nodeConnection.getTimeMillis(iler.getCurrentVisitingResource(), instance);
            this.updateRouteDistances(ioe2, iler, distance);
            this.updateRouteTimes(ioe2, iler, time, 0L, 0L, 0L, 0L, 0L);
            EvaluatedNodeDataHolder holder = new EvaluatedNodeDataHolder();
            holder.setIsFirstNode(b1);
            holder.setIsLastNode(b2);
            holder.setVisitorId(((IOptimizationElement)iler.getCurrentVisitingResource()).getId());
            holder.setIsDelocatedIdleTime(this.propertyProvider.getPropertyProviderHelper().isUnlocatedIdleTime());
            // EvaluateNode fills the holder with idle, visit and departure data. The transition
            // values are set only afterwards and then recorded together.
            this.getEntityCostAssessorHelper().EvaluateNode(ipp, iler, distance, time, (INode)ioe2, holder, iler.getJoinedDetailController().getCurAbsoluteClockTime(), b1);
            holder.setTransitionDistance(distance);
            holder.setTransitionTime(time);
            this.getEntityCostAssessorHelper().RecordNodeEvaluation(iler, (INode)ioe2, holder);
            // Depot resolution may read the holder's arrival time, so it must follow EvaluateNode.
            this.ApplyNodeDepot(iler, (INode)ioe2, holder, b3);
            bool detailsRequested = false;
            ILogicRouteElementDetailItem detailItem = null;
            // A detail item is built when details are asked for, when the node has full job-level
            // relations, or when the route requested element details, a request that FinishRoute
            // clears.
            if (b3 || ((INode)ioe2).hasFullJobLevelRelations() || iler.isRequestElementDetails())
            {
                detailsRequested = true;
                detailItem = iler.getRouteElementsDetailController().invokeNodeDataHolder(holder);
            }
            // Relationship details are gathered only with an entity and a detail item, and only
            // for geo, event and pillar node instances.
            if (((INode)ioe2).hasRelations() && ie != null && detailItem != null)
            {
                if ((object)ioe2.getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance || (object)ioe2.getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.EventNodeInstance || (object)ioe2.getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.PillarInstance)
                {
                    ie.getRelationshipController().addRelationShipDetails(detailItem);
                }
            }
            long inducedIdleTime = 0L;
            if (ioe2 is InducedIdleEventNode)
            {
                // The visit duration is scaled by 1000; for example 90 becomes 90000.
                // updateRouteTimes records it as induced idle but leaves it out of the clock.
                inducedIdleTime = ((InducedIdleEventNode)ioe2).getVisitDuration(iler) * 1000L;
            }
            // Second time update: transit is 0 here because it was already added. Idle,
            // white-space idle, productive time and flex usage now advance the clock to the
            // departure.
            this.updateRouteTimes(ioe2, iler, 0L, holder.getIdleTime(), holder.getWhiteSpaceIdleTime(), inducedIdleTime, holder.getProductiveVisitDuration(), holder.getFlexTimeUsage());
            // Node restrictions see the clock after the visit, with ioe3 as the last located
            // element and ioe1 as the previous element.
            this.AssessNodeRestrictions(ie, iler, (INode)ioe2, ioe3, ioe1, holder, detailsRequested);
            if (ioe2 is IPillarNode)
            {
                // Only the first pillar that overwrites the route termination sets the end anchor
                // departure.
                if (((IPillarNode)ioe2).isOverwritingRouteTermination() && !iler.getJoinedDetailController().getEndAnchorDepature().isPresent())
                {
                    iler.getJoinedDetailController().setEndAnchorDeparture(holder.getDepartureTime());
                }
            }
            return detailsRequested;
        }

        /// <summary>
        /// Resolves how the node's depot exchanges with the route's current resource depot, and
        /// does nothing for a node without a depot. A flex-load depot already stored for the same
        /// depot id replaces the node's own, so later visits see the accumulated flex state.
        /// Without a resource depot, a temporary one with 0.0 is used and its result is not stored
        /// on the route.
        /// </summary>
        private void ApplyNodeDepot(ILogicEntityRoute route, INode node, EvaluatedNodeDataHolder holder, bool withDetails)
        {
            ILoadController loadController = route.getLoadController();
            Optional nodeDepotOptional = node.getNodeDepot();
            if (!nodeDepotOptional.isPresent())
            {
                return;
            }
            INodeDepot nodeDepot = (INodeDepot)nodeDepotOptional.@get();
            Optional flexLoadNodeDepot = loadController.getFlexLoadNodeDepot(nodeDepot.getDepotId());
            if (flexLoadNodeDepot.isPresent())
            {
                nodeDepot = (INodeDepot)flexLoadNodeDepot.@get();
            }
            IResource resource = route.getCurrentVisitingResource();
            Optional curResourceDepot = route.getJoinedDetailController().getCurResourceDepot();
            bool isDummyDepot = false;
            IResourceDepot resourceDepot;
            if (!curResourceDepot.isPresent())
            {
                resourceDepot = new SimpleResourceDepot("DummyResourceDepot::" + ((IOptimizationElement)resource).getId(), 0.0);
                isDummyDepot = true;
            }
            else
            {
                resourceDepot = (IResourceDepot)curResourceDepot.@get();
            }
            long arrivalTime;
            if (nodeDepot.hasTimedLoad())
            {
                arrivalTime = holder.getArrivalTime();
            }
            else
            {
                arrivalTime = 0L;
            }
            DepotSearch depotSearch = resourceDepot.ResolveNodeMatch(nodeDepot, route, arrivalTime);
            // The holder keeps the search result for later use by node restrictions and detail
            // items.
            holder.SetDepotExchangeHelper(depotSearch);
            if (withDetails)
            {
                holder.setNodeDepotBeforeVisit(nodeDepot);
            }
            if (!isDummyDepot)
            {
                route.getJoinedDetailController().setCurResourceDepot(depotSearch.GetResourceDepot());
            }
            // The node depot, possibly the stored flex one, is kept for later visits with the same
            // depot id.
            if (nodeDepot.hasFlexLoad())
            {
                loadController.putFlexLoadNodeDepot(nodeDepot);
            }
        }

        /// <summary>
        /// Only positive distances are added; zero or negative values leave the running distance
        /// unchanged.
        /// </summary>
        public virtual void updateRouteDistances(IOptimizationElement ioe, ILogicEntityRoute iler, double d)
        {
            if (d > 0.0)
            {
                iler.getJoinedDetailController().addCurDistance(d);
            }
        }

        /// <summary>
        /// l1 is transit, l2 idle, l3 white-space idle, l4 induced idle, l5 productive time for a
        /// node and l6 flex usage. Each positive amount is added to its own total, and l6 is added
        /// whenever it is nonzero, so it may be negative. The clock moves by l1+l3+l2+l6+l5,
        /// leaving out l4. Example: 300000, 60000, 0, -30000 flex and 600000 productive move it by
        /// 930000.
        /// </summary>
        public virtual void updateRouteTimes(IOptimizationElement ioe, ILogicEntityRoute iler, long l1, long l2, long l3, long l4, long l5, long l6)
        {
            if (l1 > 0L)
            {
                iler.getJoinedDetailController().addCurTransitTime(l1);
            }
            if (l2 > 0L)
            {
                iler.getJoinedDetailController().addCurIdleTime(l2);
            }
            if (l3 > 0L)
            {
                iler.getJoinedDetailController().addCurWhiteSpaceIdleTime(l3);
            }
            if (l4 > 0L)
            {
                iler.getJoinedDetailController().addCurInducedIdleTime(l4);
            }
            if (l5 > 0L && ioe is INode)
            {
                iler.getJoinedDetailController().addCurProductiveTime((INode)ioe, l5);
            }
            if (l6 != 0L)
            {
                iler.getJoinedDetailController().addCurFlexTimeUsage(l6);
            }
            iler.getJoinedDetailController().addCurAbsoluteClockTime(l1 + l3 + l2 + l6 + l5);
        }

        private void SetNodeUnassigner(INodeUnassigner unassigner)
        {
            this.nodeUnassigner = unassigner;
        }

        private INodeUnassigner GetNodeUnassigner()
        {
            return this.nodeUnassigner;
        }

        private void SetNodeConnector(INodeEdgeConnector connector)
        {
            this.nodeConnector = connector;
        }

        /// <summary>
        /// Appended after the existing node restrictions, so it runs last for each node. A later
        /// DistributeRestrictions keeps it in the node list only if it is an
        /// IEntityCostAssesorNodeRestriction.
        /// </summary>
        public virtual void attachCustomNodeLevelRestriction(ICustomNodeLevelRestriction icnlr)
        {
            if (icnlr == null)
            {
                string message = "Custom node level restriction cannot be null.";
                throw new java.lang.IllegalArgumentException(message);
            }
            this.nodeRestrictions.@add(icnlr);
        }

        /// <summary>
        /// Appended after the existing route restrictions, so it runs last for each route. A later
        /// DistributeRestrictions keeps it only if it is an IEntityCostAssessorRouteRestriction.
        /// </summary>
        public virtual void attachCustomRouteLevelRestriction(ICustomRouteLevelRestriction icrlr)
        {
            if (icrlr == null)
            {
                string message = "Custom route level restriction cannot be null.";
                throw new java.lang.IllegalArgumentException(message);
            }
            this.routeRestrictions.@add(icrlr);
        }

        private IElementRanker GetElementRanker()
        {
            return this.elementRanker;
        }

        /// <summary>
        /// Gathers all restrictions, lets the ranker drop those it reports as pointless for this
        /// entity and add those it reports missing, then rebuilds the four lists. Removal comes
        /// first, so the collect step sees the reduced list.
        /// </summary>
        public virtual void updateRestrictions(IEntity ie)
        {
            List restrictions = this.GetAllRestrictions();
            List pointlessRestrictions = this.elementRanker.RankEntityElements(this, ie, restrictions);
            restrictions.removeAll((Collection)pointlessRestrictions);
            List missingRestrictions = this.elementRanker.CollectEntityElements(this, ie, restrictions);
            restrictions.addAll((Collection)missingRestrictions);
            this.DistributeRestrictions(restrictions);
        }

        /// <summary>
        /// The ranker turns l into the restrictions to add, given the current ones. The result is
        /// appended and everything is redistributed by type.
        /// </summary>
        public virtual void addMissingRestrictions(List l)
        {
            List restrictions = this.GetAllRestrictions();
            l = this.elementRanker.CreateMissingElements(this, l, restrictions);
            restrictions.addAll((Collection)l);
            this.DistributeRestrictions(restrictions);
        }

        private void SetPropertyProvider(IPropertyProvider provider)
        {
            this.propertyProvider = provider;
        }

        private List GetNodeRestrictions()
        {
            return this.nodeRestrictions;
        }

        private List GetRouteRestrictions()
        {
            return this.routeRestrictions;
        }

        private List GetJobRestrictions()
        {
            return this.jobRestrictions;
        }

        private List GetMultiRouteRestrictions()
        {
            return this.multiRouteRestrictions;
        }

        /// <summary>
        /// Synchronized on this instance. Only this entry point takes the lock, so direct calls to
        /// assess are not serialized against it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void synchronizedAssess(IEntity ie, bool b)
        {
            this.assess(ie, b);
        }

        private PillarNodeEvaluator GetPillarNodeEvaluator()
        {
            return this.pillarNodeEvaluator;
        }

        /// <summary>
        /// force marks the route unassessed and always proceeds; otherwise only a route already
        /// marked unassessed proceeds.
        /// </summary>
        private static bool PrepareRouteForAssessment(ILogicEntityRoute route, bool force)
        {
            if (!force && !route.isUnassessed())
            {
                return false;
            }
            if (force)
            {
                route.setIsUnassessed(true);
            }
            return true;
        }

        /// <summary>
        /// There is no previous route and no entity. Route restrictions get an empty previous
        /// route, node restrictions get a null entity, and no relationship details are gathered.
        /// </summary>
        public virtual bool assessRouteIgnoreEntity(ILogicEntityRoute iler, bool b1, bool b2)
        {
            return this.assessRoute(null, iler, null, b1, b2);
        }

        /// <summary>
        /// Same, but company-only pillar routes skip node assessment and the run is not forced.
        /// </summary>
        public virtual bool assessRouteIgnoreEntity(ILogicEntityRoute iler)
        {
            return this.assessRoute(null, iler, null, false, false);
        }

        /// <summary>
        /// The termination transit is added for closed routes and for routes ending somewhere other
        /// than the visiting resource. This happens before the route restrictions so they see the
        /// full distance and time. The element-details request is cleared last.
        /// </summary>
        private void FinishRoute(Optional previousRoute, ILogicEntityRoute route, IOptimizationElement lastGeoElement, bool withDetails)
        {
            if (route.isClosedRoute() || (object)route.getRouteTermination() != (object)route.getCurrentVisitingResource())
            {
                this.AssessTerminationTransit(route, route.getRouteTermination(), lastGeoElement);
            }
            this.AssessRouteRestrictions(previousRoute, route, withDetails);
            route.setRequestElementDetails(false);
        }

        /// <summary>
        /// Stream predicate wrapping IsNodeRestriction; and, negate and or delegate to the
        /// interface defaults.
        /// </summary>
        private sealed class NodeRestrictionFilter : Predicate
        {
            internal NodeRestrictionFilter()
            {
            }

            bool Predicate.test(object object_0)
            {
                return CostAssessor.IsNodeRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and(this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or(this, predicate);
            }
        }

        /// <summary>
        /// Casts each filtered element to the node restriction interface for the new node list.
        /// </summary>
        private sealed class NodeRestrictionMapper : Function
        {
            internal NodeRestrictionMapper()
            {
            }

            object Function.apply(object object_0)
            {
                return CostAssessor.ToNodeRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Function compose(Function function)
            {
                return Function.__DefaultMethods.compose(this, function);
            }

            public Function andThen(Function function)
            {
                return Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Stream predicate wrapping IsRouteRestriction.
        /// </summary>
        private sealed class RouteRestrictionFilter : Predicate
        {
            internal RouteRestrictionFilter()
            {
            }

            bool Predicate.test(object object_0)
            {
                return CostAssessor.IsRouteRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and(this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or(this, predicate);
            }
        }

        /// <summary>
        /// Casts each filtered element to the route restriction interface.
        /// </summary>
        private sealed class RouteRestrictionMapper : Function
        {
            internal RouteRestrictionMapper()
            {
            }

            object Function.apply(object object_0)
            {
                return CostAssessor.ToRouteRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Function compose(Function function)
            {
                return Function.__DefaultMethods.compose(this, function);
            }

            public Function andThen(Function function)
            {
                return Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Stream predicate wrapping IsMultiRouteRestriction.
        /// </summary>
        private sealed class MultiRouteRestrictionFilter : Predicate
        {
            internal MultiRouteRestrictionFilter()
            {
            }

            bool Predicate.test(object object_0)
            {
                return CostAssessor.IsMultiRouteRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and(this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or(this, predicate);
            }
        }

        /// <summary>
        /// Casts each filtered element to IGenericEntityRestriction for the multi-route list.
        /// </summary>
        private sealed class MultiRouteRestrictionMapper : Function
        {
            internal MultiRouteRestrictionMapper()
            {
            }

            object Function.apply(object object_0)
            {
                return CostAssessor.ToMultiRouteRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Function compose(Function function)
            {
                return Function.__DefaultMethods.compose(this, function);
            }

            public Function andThen(Function function)
            {
                return Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Stream predicate wrapping IsJobRestriction.
        /// </summary>
        private sealed class JobRestrictionFilter : Predicate
        {
            internal JobRestrictionFilter()
            {
            }

            bool Predicate.test(object object_0)
            {
                return CostAssessor.IsJobRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and(this, predicate);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or(this, predicate);
            }
        }

        /// <summary>
        /// Casts each filtered element to the job restriction interface.
        /// </summary>
        private sealed class JobRestrictionMapper : Function
        {
            internal JobRestrictionMapper()
            {
            }

            object Function.apply(object object_0)
            {
                return CostAssessor.ToJobRestriction((IEntityCostAssessorRestriction)object_0);
            }

            public Function compose(Function function)
            {
                return Function.__DefaultMethods.compose(this, function);
            }

            public Function andThen(Function function)
            {
                return Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Binds the arguments of one assess call so that the index stream can assess each route
        /// with the same entity and flags. It returns each route's cost as a boxed Double.
        /// </summary>
        private sealed class RouteIndexAssessor : Function
        {
            private readonly CostAssessor assessor;

            private readonly List routes;

            private readonly IEntity entity;

            private readonly bool firstFlag;

            private readonly bool secondFlag;

            internal RouteIndexAssessor(CostAssessor assessor, List routes, IEntity entity, bool firstFlag, bool secondFlag)
            {
                this.assessor = assessor;
                this.routes = routes;
                this.entity = entity;
                this.firstFlag = firstFlag;
                this.secondFlag = secondFlag;
            }

            object Function.apply(object object_0)
            {
                return this.assessor.AssessRouteAtIndex(this.routes, this.entity, this.firstFlag, this.secondFlag, (java.lang.Integer)object_0);
            }

            public Function compose(Function function)
            {
                return Function.__DefaultMethods.compose(this, function);
            }

            public Function andThen(Function function)
            {
                return Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Unboxes each route cost so the stream can sum them.
        /// </summary>
        private sealed class CostToDoubleConverter : ToDoubleFunction
        {
            internal CostToDoubleConverter()
            {
            }

            double ToDoubleFunction.applyAsDouble(object object_0)
            {
                return ((java.lang.Double)object_0).doubleValue();
            }
        }

        /// <summary>
        /// Applied to each multi-route violation only when details are collected.
        /// </summary>
        private sealed class ViolationActorRegistrar : Consumer
        {
            internal ViolationActorRegistrar()
            {
            }

            void Consumer.accept(object object_0)
            {
                CostAssessor.RegisterViolationAtActors((IViolation)object_0);
            }

            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen(this, consumer);
            }
        }

        /// <summary>
        /// Applied to every route of the entity at the end of assess.
        /// </summary>
        private sealed class RouteUnassessedResetter : Consumer
        {
            internal RouteUnassessedResetter()
            {
            }

            void Consumer.accept(object object_0)
            {
                CostAssessor.MarkRouteAssessed((ILogicEntityRoute)object_0);
            }

            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen(this, consumer);
            }
        }

        /// <summary>
        /// Counts pillars that are only scheduled in company; the cast requires every route pillar
        /// to be an IPillarNode.
        /// </summary>
        private sealed class ScheduledPillarFilter : Predicate
        {
            internal ScheduledPillarFilter()
            {
            }

            bool Predicate.test(object object_0)
            {
                return ((IPillarNode)object_0).isOnlyScheduledInCompany();
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or(this, predicate);
            }

            public Predicate @and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and(this, predicate);
            }
        }

        /// <summary>
        /// Each element passed in must be an IEntityRestrictionResult, and its violations go into
        /// the shared result.
        /// </summary>
        private sealed class ViolationMerger : Consumer
        {
            private readonly IEntityRestrictionResult mergedResult;

            internal ViolationMerger(IEntityRestrictionResult mergedResult)
            {
                this.mergedResult = mergedResult;
            }

            void Consumer.accept(object object_0)
            {
                CostAssessor.MergeViolations(this.mergedResult, (IEntityRestrictionResult)object_0);
            }

            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen(this, consumer);
            }
        }

        /// <summary>
        /// Adds each invalid node to the result shared by all job restrictions of one call.
        /// </summary>
        private sealed class InvalidNodeCollector : Consumer
        {
            private readonly IEntityRestrictionResult invalidNodeResult;

            internal InvalidNodeCollector(IEntityRestrictionResult invalidNodeResult)
            {
                this.invalidNodeResult = invalidNodeResult;
            }

            void Consumer.accept(object object_0)
            {
                this.invalidNodeResult.addInvalidNode((INode)object_0);
            }

            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen(this, consumer);
            }
        }

        /// <summary>
        /// Holds one violation and adds it to every actor route passed in.
        /// </summary>
        private sealed class RouteViolationRegistrar : Consumer
        {
            private readonly IViolation violation;

            internal RouteViolationRegistrar(IViolation violation)
            {
                this.violation = violation;
            }

            void Consumer.accept(object object_0)
            {
                CostAssessor.AddRouteViolation(this.violation, (ILogicEntityRoute)object_0);
            }

            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen(this, consumer);
            }
        }
    }
}
