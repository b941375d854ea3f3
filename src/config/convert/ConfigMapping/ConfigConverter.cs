/*
 * Converts an OptimizationConfig into a Result that, on success, holds a Consumer which loads
 * converted resources, nodes, relations, connections, extension data and an optional start
 * solution into an IOptimization. Resources are converted first and indexed by id. Nodes are then
 * converted against that resource map, and both maps form an ElementRegistry in which relations,
 * connections, routes and route details look up ids. Most unknown config subtypes become failure
 * Results carrying the item's string form. The many nested classes adapt static methods to
 * Java-style Function, Consumer, Supplier and Predicate interfaces for streams, Optional and
 * Result, while a few instance fields with getters and setters stand apart from the static
 * conversion.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.condition.typewithexpertise;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using com.draravan.jopt.member.unit.condition.workinghour.b;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.TimeIndexing;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.relation.node2node.tempus;
using com.draravan.jopt.member.unit.relation.node2node.visitor;
using com.draravan.jopt.member.unit.resource;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using javax.measure;
using org.apache.commons.lang3.tuple;
using tec.units.ri.unit;
using BindingResourceConstraint = com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint;
using ExcludingResourceConstraint = com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint;
using TypeConstraint = com.draravan.jopt.member.unit.condition.type.TypeConstraint;
using TypeQualification = com.draravan.jopt.member.unit.condition.type.TypeQualification;
using TypeWithExpertiseConstraint = com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint;
using TypeWithExpertiseQualification = com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification;
using TypeWithExpertise = com.draravan.jopt.config.types.TypeWithExpertise;

namespace com.draravan.jopt.config.convert.ConfigMapping {
    public partial class ConfigConverter : java.lang.Object {
        /// <summary>
        /// Instance state that the static conversion methods do not read. Label, id, weight and
        /// description are written only by their public setters, which the public constructors
        /// call, and are read back by the matching getters.
        /// </summary>
        private string label;

        private string id;

        private double weight;

        private string description;

        /// <summary>
        /// False after either public constructor; afterwards only SetEnabled changes it.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Both public constructors start it as a new empty HashMap. GetProperties returns this
        /// same reference, so a caller that changes the returned map changes this instance's map.
        /// SetProperties replaces the reference outright, and the private constructor leaves it
        /// null.
        /// </summary>
        private java.util.Map properties;

        /// <summary>
        /// Shows which public constructor ran: the four-argument one ends with MarkAsSet(true), the
        /// three-argument one leaves it false, and MarkAsSet can change it later.
        /// </summary>
        private bool marked;

        /// <summary>
        /// Public entry point. Every config resource goes through ToResource, and the sequenced
        /// list of converted resources is passed through ConfigManifestMapper to
        /// BuildFromResources. That step converts the nodes and ends in a Result whose value is the
        /// Consumer built by CreateInitializer. Resources come before nodes because pillar nodes
        /// attach their resource by looking its id up in the resource map.
        /// </summary>
        public static Result ToOptimizationInitializer(OptimizationConfig oc, IConfigExtensionManifest icem) {
            return Result.sequence(oc.resources().stream().map(new ResourceMapper()))
                         .flatMap(new ConfigManifestMapper(oc, icem));
        }

        public virtual void SetWeight(double d) {
            this.weight = d;
        }

        /// <summary>
        /// Target of ResultOptionMapper. Together with PresentFilter and QualificationUnwrapper it
        /// forms a map, filter and unwrap trio for streams of Result values. Which results survive
        /// the filter depends on what Result.toOption returns for each one.
        /// </summary>
        private static Optional ToOption(Result h) {
            return h.toOption();
        }

        /// <summary>
        /// Turns a config ElementConnection into a NodeEdgeConnectorItem linked to its two elements
        /// from the registry. Only the EdgeElementConnection subtype is handled; any other type
        /// returns a failure Result and builds nothing. ElementConnectionMapper calls this from
        /// BuildFromNodes, and the overload that takes the connection first does the same work.
        /// </summary>
        private static Result ToConnectionItem(ElementRegistry h, ElementConnection i) {
            // q and k both alias the connection i, and j aliases the registry h; the copies do not
            // change the result.
            ElementConnection q = i;
            ElementRegistry   j = h;
            ElementConnection k = q;

            EdgeElementConnection l;
            NodeEdgeConnectorItem m;
            // The value of type() selects the kind of item. An EdgeElementConnection is cast and
            // read for its distance, optional time and optional time profile.
            if (q.type() is EdgeElementConnection) {
                l = (EdgeElementConnection) (object) k.type();
                ((INodeConnectorItem) (m = new NodeEdgeConnectorItem())).setDistance(l.distance());
                Optional n;
                // A present time becomes a fixed driving time. When it is absent, the item is
                // switched to auto-calculated time, so each item gets exactly one of the two
                // settings.
                if ((n = l.time()).isPresent()) {
                    ((INodeConnectorItem) m).setDrivingTime(
                        (Duration) n.get()
                    );
                }
                else {
                    ((INodeConnectorItem) m).doAutoCalculateTime(true);
                }

                Optional o;
                // This is the optional time-dependent profile. The time definitions feed a
                // TimeIndexer, and that indexer together with the timeMillis and distanceMeters
                // values forms the BucketedProfile stored on the item. Without a profile nothing
                // is set here.
                if ((o = l.connectionByTime()).isPresent()) {
                    ConnectionByTime p = (ConnectionByTime) o.get();
                    ((INodeConnectorItem) m).setConnectionByTimeStore(
                        new BucketedProfile(
                            new TimeIndexer((List) p.timeDefinitions()),
                            p.timeMillis(),
                            p.distanceMeters()
                        )
                    );
                }
            }
            else {
                // The failure text is the fixed prefix followed by the connection's string form,
                // that is "Unknown ElementConnection type in config: " plus k's toString.
                return
                    Result.failure(
                        new java.lang.StringBuilder("Unknown ElementConnection type in config: ")
                            .append((object) k)
                            .toString()
                    );
            }

            ((INodeConnectorItem) m).setFromOptimizationElement(
                (IOptimizationElement)
                j.Elements.get(k.fromElementId())
            );
            ((INodeConnectorItem) m).setToOptimizationElement(
                (IOptimizationElement)
                j.Elements.get(k.toElementId())
            );

            // Both ends come from the registry's Elements map, keyed by the config's from and to
            // ids. The item is not registered on its from element here; RegisterConnection, driven
            // by NodeEdgeConnectorApplier, does that through putNodeConnectionFromElement.
            return Result.success(m);
        }

        /// <summary>
        /// Builds the engine relation between two nodes from a config NodeRelation. A
        /// TimeWindowNodeRelation becomes a RelativeTimeWindow2RelatedNodeRelation. SameVisitor and
        /// DifferentVisitor relations both become a RelativeVisitor2RelatedNodeRelation with the
        /// matching forced flag, and any other type returns a failure. The relation is linked to
        /// its nodes but not added to them; RegisterRelation does that.
        /// </summary>
        private static Result ToNodeRelation(ElementRegistry h, NodeRelation i) {
            // p and k alias the relation i, and j aliases the registry h.
            NodeRelation    p = i;
            ElementRegistry j = h;
            NodeRelation    k = p;

            TimeWindowNodeRelation twnr;

            RelativeTimeWindow2RelatedNodeRelation rtw2rnr;
            AbstracNode2NodeRelation               n2nr;
            // The minimum and maximum time deviation go to the constructor. The two juncture flags
            // are then passed master first and related second, and choose for each side whether
            // its working start is the compared point.
            if (p.type() is TimeWindowNodeRelation) {
                twnr = (TimeWindowNodeRelation) (object) k.type();

                (rtw2rnr = new RelativeTimeWindow2RelatedNodeRelation(
                     twnr.minTimeDeviation(),
                     twnr.maxTimeDeviation()
                 )).setTimeComparisonJuncture(
                    twnr.timeComparisonJuncture()
                        .isMasterNodeWorkingStart(),
                    twnr.timeComparisonJuncture()
                        .isRelatedNodeWorkingStart()
                );

                n2nr = rtw2rnr;
            }
            else {
                RelativeVisitor2RelatedNodeRelation rv2rnr;
                // Same-visitor and different-visitor relations share one class and differ only in
                // which forcing setter is called.
                if (k.type() is SameVisitorNodeRelation) {
                    (rv2rnr = new RelativeVisitor2RelatedNodeRelation()).setIsForcedSameVisitor();
                    n2nr = rv2rnr;
                }
                else if (k.type() is DifferentVisitorNodeRelation) {
                    (rv2rnr = new RelativeVisitor2RelatedNodeRelation()).setIsForcedDifferentVisitor();
                    n2nr = rv2rnr;
                }
                else {
                    // The failure text is "Unknown Relation type in Config: " followed by the
                    // relation's string form.
                    return
                        Result.failure(
                            new java.lang.StringBuilder("Unknown Relation type in Config: ")
                                .append((object) k)
                                .toString()
                        );
                }
            }

            ((INode2NodeRelation) n2nr).setMasterNode(
                (INode)
                j.Nodes.get(k.masterNodeId())
            );
            ((INode2NodeRelation) n2nr).setRelatedNode(
                (INode)
                j.Nodes.get(k.relatedNodeId())
            );
            ((INode2NodeRelation) n2nr).setRelationMode(
                k.relationMode()
            );

            // Master and related nodes come from the registry's Nodes map by id. The relation mode
            // is copied unchanged for every accepted kind before success is returned.
            return Result.success(n2nr);
        }

        /// <summary>
        /// Converts a stored route into the value built by ToEntityRoute. Three inputs are
        /// combined: the index of the resource's duty hours whose begin equals the route start, the
        /// converted element details, and a curried builder. The builder takes the index first and
        /// the detail list second, matching the order of the first two arguments.
        /// </summary>
        private static Result ToRoute(ElementRegistry h, Route i) {
            Route           m = i;
            ElementRegistry j = h;
            Route           k = m;
            // The resource is found by the route's resourceId and cast to IResource. Its
            // getDutyHours list is then searched for the start time.
            IResource       l = (IResource) j.Resources.get(k.resourceId());

            // If no duty hours begin exactly at the route's start, the first argument is a failure
            // whose text names both values: "Cannot find working hour with begin '<startTime>' for
            // resource '<resourceId>'".
            return Result.map(
                Result.fromOption(
                    FindHoursIndex(k.startTime(), ((IOptimizationElement) l).getDutyHours()),
                    java.lang.String.format(
                        "Cannot find working hour with begin '%s' for resource '%s'",
                        new object[] { k.startTime(), k.resourceId() }
                    )
                ),
                Result.sequence(k.elementDetails().stream().map(new RouteElementDetailConverter(j))),
                new RouteResultBuilder(k, l, j)
            );
        }

        /// <summary>
        /// Converts one route element detail. The element is found by elementId and its duty hours
        /// are searched for a begin equal to the detail's startTime. ElementDetailIndexMapper then
        /// passes the index found, together with the detail and the element, to CreateDetailItem. A
        /// start time that matches no duty hours gives a failure naming the start and the element
        /// id.
        /// </summary>
        private static Result ToDetailItem(ElementRegistry h, RouteElementDetail i) {
            RouteElementDetail   m = i;
            ElementRegistry      j = h;
            RouteElementDetail   k = m;
            IOptimizationElement l = (IOptimizationElement) j.Elements.get(k.elementId());

            return Result.fromOption(
                             FindHoursIndex(k.startTime(), l.getDutyHours()),
                             java.lang.String.format(
                                 "Cannot find working hour with begin '%s' for element '%s'",
                                 new object[] { k.startTime(), k.elementId() }
                             )
                         )
                         .map(new ElementDetailIndexMapper(k, l));
        }

        /// <summary>
        /// Solution conversion, used by BuildFromNodes through SolutionMapper. Each route becomes a
        /// Result through ToRoute, and the collected list of Results is sequenced. The route list
        /// then becomes an entity through ToEntity(List) and is wrapped in Optional.of. The
        /// wrapping gives it the same type as the Result.success(Optional.empty()) fallback used
        /// when the config has no solution.
        /// </summary>
        private static Result ToOptionalEntity(ElementRegistry h, Solution i) {
            Solution        k = i;
            ElementRegistry j = h;

            return Result.sequence(
                             (List) k.routes()
                                     .stream()
                                     .map(new RouteMapperWrapper(j))
                                     .collect(Collectors.toList())
                         )
                         .map(new EntityFromRoutesMapper())
                         .map(new EntityOptionalWrapper());
        }

        /// <summary>
        /// Builds the node used when an IdleEventNode has no pillar definition. The partial node id
        /// is derived from the master and related ids, each replaced by an empty string when
        /// absent. The node takes the first converted opening hours of the config node, its visit
        /// duration, a creation time stamp that defaults to 0, and the same master and related ids.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.@event.EventNode ToInducedIdleEventNode(
            com.draravan.jopt.config.types.IdleEventNode h,
            com.draravan.jopt.config.types.Node i
        ) {
            string partialNodeId = InducedIdleEventNode.getPartialNodeId(
                !h.masterId().isPresent()
                    ? ""
                    : (string) h.masterId().get(),
                !h.relatedId().isPresent()
                    ? ""
                    : (string) h.relatedId().get()
            );
            // Static setup hook of InducedIdleEventNode, called before its constructor. The pillar
            // and time-window builders call similar hooks before they construct their nodes.
            InducedIdleEventNode.EnsureInitialized2();

            // Only entry 0 of the converted opening hours list is used. A config node with no
            // opening hours therefore makes get(0) throw instead of returning a failure Result.
            InducedIdleEventNode inen;
            (inen = new InducedIdleEventNode(
                 partialNodeId,
                 (IOpeningHours) ToOpeningHoursList((List) i.openingHours()).get(0),
                 i.visitDuration()
             )).setCreationTimeStamp(
                !h.creationTimeStamp().isPresent()
                    ? 0L
                    : ((java.lang.Long) h.creationTimeStamp().get()).longValue()
            );
            // The master and related ids are stored on the node as well as folded into its partial
            // id, with the same empty-string default as above.
            inen.setMasterNodeId(
                !h.masterId().isPresent()
                    ? ""
                    : (string) h.masterId().get()
            );
            inen.setRelatedNodeId(
                !h.relatedId().isPresent()
                    ? ""
                    : (string) h.relatedId().get()
            );

            return inen;
        }

        /// <summary>
        /// Copies a LongLongPair into a commons-lang3 Pair with the same left and right values.
        /// LongLongPairMapper uses it for the service hour offsets in ToOpeningHours.
        /// </summary>
        private static Pair ToPair(LongLongPair h) {
            return Pair.of(h.left(), h.right());
        }

        /// <summary>
        /// Builds a PillarTimeWindowGeoNode for a GeoNode that carries a pillar definition.
        /// Position comes from the GeoNode, while identity, first opening hours, visit duration and
        /// priorities come from the common Node part. Scheduling flags come from the GeoPillarNode
        /// k, and an attached resource named there is fetched from the resource map j by id.
        /// </summary>
        private static TimeWindowGeoNode ToPillarGeoNode(
            com.draravan.jopt.config.types.Node    h,
            com.draravan.jopt.config.types.GeoNode i,
            Map                               j,
            GeoPillarNode                     k
        ) {
            // Static setup of the pillar node class, run before each construction.
            PillarTimeWindowGeoNode.InitializePillarData();

            // The last constructor argument tells whether the opening hours already include the
            // visit duration. Only the first opening hours entry is used, whereas the plain
            // TimeWindowGeoNode takes the whole list.
            PillarTimeWindowGeoNode ptwgn;
            (ptwgn = new PillarTimeWindowGeoNode(
                 h.id(),
                 i.position().latitude(),
                 i.position().longitude(),
                 (IOpeningHours) ToOpeningHoursList((List) h.openingHours()).get(0),
                 h.visitDuration(),
                 h.isOpeningHoursIncludesDuration()
             )).setImportance(
                h.priority()
            );
            // Separate importance values apply when the node is first or last in a route, next to
            // the general priority set above.
            ptwgn.setFirstNodeInRouteImportance(
                h.priorityFirst()
            );
            ptwgn.setLastNodeInRouteImportance(
                h.priorityLast()
            );

            // An absent attachedResourceId leaves the node without an attached resource. A present
            // one goes through GeoPillarResourceAttacher to AttachResource, which looks the id up
            // in j.
            k.attachedResourceId().ifPresent(
                new GeoPillarResourceAttacher(
                    ptwgn,
                    j
                )
            );

            ptwgn.setIsOnlyScheduledInCompany(
                k.onlyScheduledInCompany()
            );
            // The outside-working-hours flags are passed together, the before flag first.
            ptwgn.setIsSchedulableOutsideWorkingHours(
                k.isSchedulableBeforeWorkingHours(),
                k.isSchedulableAfterWorkingHours()
            );
            // The route termination overwrite and the route start overwrite each get the same
            // isTimeAdjustableAnchor flag as their second argument.
            ptwgn.setIsOverwritingRouteTermination(
                k.isOverwritingRouteTermination(),
                k.isTimeAdjustableAnchor()
            );
            ptwgn.setIsOverwritingRouteStart(
                k.isOverwritingRouteStart(),
                k.isTimeAdjustableAnchor()
            );

            // The remaining pillar flags are copied one to one. Unlike ToPillarEventNode, this
            // builder also sets the route start overwrite, the auto transformation to a start
            // anchor and the forced stay.
            ptwgn.setAutoTransformable2StartAnchor(
                k.isAutoTransformable2StartAnchor()
            );
            ptwgn.setIsForcedStayNode(
                k.isForcedStayNode()
            );

            return ptwgn;
        }

        /// <summary>
        /// Second phase of node conversion, reached after the node's qualifications are sequenced.
        /// The config constraints become Results through ToNodeConstraint and are sequenced.
        /// NodeConstraintApplier then gives ApplyNode the engine node, config node, qualification
        /// list and constraint list. Because this uses map, the value ApplyNode returns becomes the
        /// success value.
        /// </summary>
        private static Result ApplyNodeConstraints(com.draravan.jopt.config.types.Node h, INode i, List j) {
            return Result.sequence(h.constraints().stream().map(new NodeConstraintMapper()))
                         .map(new NodeConstraintApplier(i, h, j));
        }

        /// <summary>
        /// Builds a pillar event node from an EventPillarNode. An extendable end selects
        /// PillarExtenbdableEventNode, whose constructor takes no visit duration; otherwise a
        /// PillarEventNode gets the node's visit duration. Both take only the first converted
        /// opening hours.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.@event.EventNode ToPillarEventNode(
            com.draravan.jopt.config.types.Node h,
            Map                            i,
            EventPillarNode                j
        ) {
            PillarEventNode pen;
            if (j.isExtendableEnd()) {
                PillarExtenbdableEventNode.InitializeExtendableType();
                pen = new PillarExtenbdableEventNode(h.id(),
                                                     (IOpeningHours)
                                                     ToOpeningHoursList((List) h.openingHours())
                                                         .get(0));
            }
            else {
                PillarEventNode.EnsureInitialized3();
                pen = new PillarEventNode(h.id(), (IOpeningHours)
                                              ToOpeningHoursList((List) h.openingHours()).get(0),
                                          h.visitDuration());
            }

            // peno and pen name the same object, so a setter has the same effect through either
            // reference.
            PillarEventNode peno = pen;
            pen.setImportance(h.priority());
            peno.setFirstNodeInRouteImportance(h.priorityFirst());
            peno.setLastNodeInRouteImportance(h.priorityLast());
            // The engine NodeColor is rebuilt from the config color's code and id.
            peno.setNodeColor(new com.draravan.jopt.member.unit.color.NodeColor(h.nodeColor()
                                                                            .colorCode(), h.nodeColor()
                                                                                           .colorId()));

            // When an id is present, PillarEventResourceAttacher attaches the resource it names
            // from the map i.
            j.attachedResourceId().ifPresent(
                new PillarEventResourceAttacher(
                    peno,
                    i
                )
            );

            peno.setIsOnlyScheduledInCompany(
                j.onlyScheduledInCompany()
            );

            peno.setIsOnlyScheduledInCompany(
                j.onlyScheduledInCompany()
            );
            // The outside-working-hours flags are passed before first, then after. The route
            // termination overwrite takes isTimeAdjustableAnchor as its second argument. No route
            // start overwrite is set on event pillars here.
            peno.setIsSchedulableOutsideWorkingHours(
                j.isSchedulableBeforeWorkingHours(),
                j.isSchedulableAfterWorkingHours()
            );
            peno.setIsOverwritingRouteTermination(
                j.isOverwritingRouteTermination(),
                j.isTimeAdjustableAnchor()
            );

            return peno;
        }

        /// <summary>
        /// Public helper, also used by NodeColorCapacityMapper. A NodeColorCapacity becomes a
        /// NodeColorLimit whose color is rebuilt from code and id and whose limit is maxUsage.
        /// </summary>
        public static NodeColorLimit ToNodeColorLimit(NodeColorCapacity ncc) {

            return new NodeColorLimit(new com.draravan.jopt.member.unit.color.NodeColor(ncc.nodeColor()
                                                                                     .colorCode(), ncc.nodeColor()
                                                                                                      .colorId()),
                                      ncc.maxUsage()
                   );
        }

        /// <summary>
        /// Converts config opening hours to the engine type. Begin, end and zone id go to the
        /// constructor; then the preferred flag, the solo-access flag and the converted service
        /// hour offsets are set.
        /// </summary>
        private static com.draravan.jopt.member.unit.hours.OpeningHours ToOpeningHours(
            com.draravan.jopt.config.types.OpeningHours h
        ) {
            // Static setup of the engine OpeningHours class, run before the constructor.
            com.draravan.jopt.member.unit.hours.OpeningHours.TouchStatics();
            com.draravan.jopt.member.unit.hours.OpeningHours ojo;

            (ojo = new com.draravan.jopt.member.unit.hours.OpeningHours(
                 h.begin(),
                 h.end(),
                 h.zoneId()
             )).setIsPrefferedHour(h.isPreffered());
            ojo.setIsSoloAccessHour(
                h.isSoloAccessHours()
            );

            // Each LongLongPair offset becomes a Pair of its left and right values. An empty
            // offset list produces an empty list, and the setter below is still called.
            List sho = (List) ((Collection) h.serviceHoursOffsets()).stream()
                                                                   .map(new LongLongPairMapper())
                                                                   .collect(Collectors.toList());
            ojo.setServiceHoursOffsets(sho);

            return ojo;
        }

        /// <summary>
        /// Second stage after resources. The converted resources are indexed by element id in a
        /// ConfigMap, and every config node is converted with ToNode against that map. The node
        /// list and the resource map then go on to BuildFromNodes.
        /// </summary>
        private static Result BuildFromResources(OptimizationConfig h, IConfigExtensionManifest i, List j) {
            // Collectors.toMap without a merge function throws IllegalStateException when two
            // resources share an id. Duplicate ids therefore end the conversion with an exception
            // instead of a failure Result.
            ConfigMap k =
                new ConfigMap(
                    (Map) ((Collection) j).stream().collect(
                        Collectors.toMap(
                            new ResourceIdSelector(),
                            Function.identity()
                        )
                    )
                );

            // NodeMapper passes the resource map to every ToNode call so that pillar nodes can
            // attach their resources. NodeListHandler receives the sequenced node list.
            return Result.sequence(h.nodes().stream().map(new NodeMapper(k)))
                         .flatMap(new NodeListHandler(k, h, i));
        }

        /// <summary>
        /// Converts one config resource. Only the CapacityResource subtype is handled; anything
        /// else returns a failure holding the resource's string form. After construction, the
        /// qualifications are sequenced and handed with both resources to ApplyResourceConstraints.
        /// </summary>
        public static Result ToResource(Resource r) {
            com.draravan.jopt.member.unit.resource.CapacityResource capr;
            if (r.type() is com.draravan.jopt.config.types.CapacityResource) {
                // Static setup before construction, as with the other engine types.
                com.draravan.jopt.member.unit.resource.CapacityResource.InitializeStatics();
                // Every working hours entry is converted eagerly with ToWorkingHours, so each
                // entry's optional settings are applied before the resource is constructed.
                capr = new com.draravan.jopt.member.unit.resource.CapacityResource(
                    r.id(),
                    r.position().latitude(),
                    r.position().longitude(),
                    r.maxTime(),
                    r.maxDistance(),
                    (List) ((Collection) r.workingHours()).stream()
                                                          .map(new WorkingHoursMapper())
                                                          .collect(Collectors.toList())
                );
            }
            else {
                // The failure text is "Unknown Resource type in Config: " followed by the
                // resource's string form.
                return
                    Result.failure(
                        new java.lang.StringBuilder("Unknown Resource type in Config: ")
                            .append((object) r)
                            .toString()
                    );
            }

            // flatMap is used because ApplyResourceConstraints itself returns a Result.
            return Result.sequence(r.qualifications().stream().map(new QualificationMapper()))
                         .flatMap(new ResourceQualificationApplier(r, capr));
        }

        /// <summary>
        /// Converts the resource's constraints with ToResourceLevelConstraint and sequences them.
        /// ResourceConstraintApplier then maps the list by calling ApplyResource with the engine
        /// resource, config resource, qualifications and constraints.
        /// </summary>
        private static Result ApplyResourceConstraints(Resource h, IResource i, List j) {
            return Result.sequence(((Collection) h.constraints()).stream().map(new ResourceConstraintMapper()))
                         .map(new ResourceConstraintApplier(i, h, j));
        }

        /// <summary>
        /// First half of the curried route builder. It binds the route, the resource, the registry
        /// and the duty hours index k, and returns a RouteIndexMapper that still waits for the
        /// converted detail list before it calls ToEntityRoute.
        /// </summary>
        private static Function CreateRouteBuilder(
            Route               h,
            IResource           i,
            ElementRegistry     j,
            java.lang.Integer   k
        ) {
            return new RouteIndexMapper(h, i, k, j);
        }

        /// <summary>
        /// Turns a stored route detail into the engine's detail item. Instants become epoch
        /// milliseconds and durations become milliseconds. The distance is converted to the unit
        /// Units.METRE before its double value is taken. The depot snapshots before and after the
        /// visit stay null when they are absent.
        /// </summary>
        private static ILogicRouteElementDetailItem CreateDetailItem(
            RouteElementDetail   h,
            IOptimizationElement i,
            java.lang.Integer    j
        ) {
            INodeDepot k = null, l = null;

            Optional m = h.beforeVisitNodeDepot();
            Optional n = h.afterVisitNodeDepot();
            if (m.isPresent()) {
                k = (INodeDepot) m.get();
            }

            if (n.isPresent()) {
                l = (INodeDepot) n.get();
            }

            // j is the duty hours index that FindHoursIndex found for the detail's start time. It
            // is passed as a plain int just before the detail's own choosenWorkingHoursIndex; the
            // two come from different sources and need not be equal.
            return new LogicRouteElementDetailItem(
                i,
                h.arrivalTime().toEpochMilli(),
                h.departureTime().toEpochMilli(),
                h.transitionTime().toMillis(),
                h.idleTime().toMillis(),
                h.isUnlocatedIdleTime(),
                h.whiteSpaceIdleTime().toMillis(),
                h.durationTime().toMillis(),
                h.transitionDistance()
                 .to(Units.METRE)
                 .getValue()
                 .doubleValue(),
                h.earlyDeviation()
                 .toMillis(),
                h.lateDeviation()
                 .toMillis(),
                j.intValue(),
                h.choosenWorkingHoursIndex(),
                h.visitorId(),
                h.scheduleStatus(),
                h.loadChange(),
                k,
                l
            );
        }

        /// <summary>
        /// Copies a StringIntegerPair into a Pair with the same left and right values;
        /// StringIntegerPairMapper is its adapter.
        /// </summary>
        private static Pair ToPair(StringIntegerPair h) {
            return Pair.of(h.left(), h.right());
        }

        /// <summary>
        /// Builds an engine UK post code from the area and the three optional finer parts, passed
        /// in the order district, sector, unit. ToExtraUKPostCode performs the same conversion for
        /// UKPostCodeMapper.
        /// </summary>
        private static com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ToUKPostCode(
            com.draravan.jopt.config.types.UKPostCode h
        ) {
            return new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode(
                h.areaIdent(),
                h.districtIdentOpt(),
                h.sectorIdentOpt(),
                h.unitIdentOpt()
            );
        }

        /// <summary>
        /// Converts config working hours. Begin, end, zone, maxTime and maxDistance go to the
        /// constructor, and each optional part is applied only when present, through its own
        /// Consumer.
        /// </summary>
        private static com.draravan.jopt.member.unit.hours.WorkingHours ToWorkingHours(
            com.draravan.jopt.config.types.WorkingHours h
        ) {
            // Static setup of WorkingHours, run before construction.
            com.draravan.jopt.member.unit.hours.WorkingHours.__clinit();

            com.draravan.jopt.member.unit.hours.WorkingHours applyingWorkingHoursConfig;
            (applyingWorkingHoursConfig = new com.draravan.jopt.member.unit.hours.WorkingHours(
                 h.begin(),
                 h.end(),
                 h.zoneId(),
                 h.maxTime(),
                 h.maxDistance()
             )).setIsAvailableForStay(
                h.isAvailableForStay()
            );
            // The stay-available and closed-route flags are copied unconditionally, before any
            // optional part.
            applyingWorkingHoursConfig.setIsClosedRoute(
                h.isClosedRoute()
            );

            // Each present definition is applied with the local setters of this hours object
            // (setLocal...). These are separate from the resource-wide setters used by the
            // IResource overloads of ApplyDefinition.
            h.stayOutCycleDefinition()
             .ifPresent(new StayOutCycleApplier(applyingWorkingHoursConfig));
            h.startReductionTimeDefinition()
             .ifPresent(new StartReductionApplier(applyingWorkingHoursConfig));
            h.startReductionTimePillarDefinition()
             .ifPresent(new StartReductionPillarApplier(applyingWorkingHoursConfig));
            h.startReductionTimeIncludeDefinition()
             .ifPresent(new StartReductionIncludeApplier(applyingWorkingHoursConfig));
            // Flex time and post-flex time reach setLocalFlexTime and
            // setLocalMaxFreePostWorkDrivingTerminationTime through FlexTimeApplier and
            // PostFlexTimeApplier.
            h.localFlexTime()
             .ifPresent(new FlexTimeApplier(applyingWorkingHoursConfig));

            h.localPostFlexTime()
             .ifPresent(new PostFlexTimeApplier(applyingWorkingHoursConfig));
            h.maxLocalPillarAfterHoursTime()
             .ifPresent(new PillarAfterHoursApplier(applyingWorkingHoursConfig));

            // List-valued parts are handed on whole. Color capacities, working hours constraints,
            // multi working hours constraints and qualifications go to ApplyNodeColorCapacities,
            // ApplyWorkingHoursConstraints, ApplyMultiWorkingHoursConstraints and
            // ApplyWorkingHoursQualifications.
            h.nodeColorCapacities()
             .ifPresent(new NodeColorCapacitiesApplier(applyingWorkingHoursConfig));
            h.workingHoursConstraints()
             .ifPresent(new WorkingHoursConstraintsApplier(applyingWorkingHoursConfig));
            h.multiWorkingHoursConstraints()
             .ifPresent(new MultiWorkingHoursConstraintsApplier(applyingWorkingHoursConfig));
            h.qualifications()
             .ifPresent(new WorkingHoursQualificationsApplier(applyingWorkingHoursConfig));

            return applyingWorkingHoursConfig;
        }

        /// <summary>
        /// Wraps a config zone number in the engine ZoneNumber; ZoneNumberConstraintMapper uses it
        /// for ZoneNumberConstraint entries.
        /// </summary>
        private static com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber ToZoneNumber(
            com.draravan.jopt.config.types.ZoneNumber h
        ) {
            return new
                com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber(
                    h.zoneNumber()
                );
        }

        /// <summary>
        /// Builds the engine ZoneNumber from i's zone number. ZoneNumberQualificationMapper binds h
        /// and supplies each i.
        /// </summary>
        private static com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber ToQualificationZoneNumber(
            com.draravan.jopt.config.types.ZoneNumberQualification h,
            com.draravan.jopt.config.types.ZoneNumber              i
        ) {
            return new
                com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber(
                    i.zoneNumber()
                );
        }

        /// <summary>
        /// Puts one converted detail into the route's element detail controller; RouteDetailSetter
        /// is its Consumer adapter.
        /// </summary>
        private static void SetDetails(ILogicEntityRoute h, ILogicRouteElementDetailItem i) {
            h.getRouteElementsDetailController()
             .setDetails(i);
        }

        /// <summary>
        /// Plain cast used by PillarNodeCaster. An element that is not an IPillarNode makes the
        /// cast throw.
        /// </summary>
        private static IPillarNode ToPillarNode(IOptimizationElement h) {
            return (IPillarNode) h;
        }

        /// <summary>
        /// Adds a resource id and its priority to a binding constraint; ResourceWithPriorityBinder
        /// adapts it.
        /// </summary>
        private static void AddResource(BindingResourceConstraint h, ResourceWithPriority i) {
            h.addResource(i.resourceId(), i.priority());
        }

        /// <summary>
        /// Adds the same two values to an excluding constraint; ResourceWithPriorityExcluder adapts
        /// it.
        /// </summary>
        private static void AddResource(ExcludingResourceConstraint h, ResourceWithPriority i) {
            h.addResource(i.resourceId(), i.priority());
        }

        /// <summary>
        /// Passes the type, the level and the isMin flag unchanged to a constraint;
        /// TypeWithExpertiseConstraintBinder adapts it.
        /// </summary>
        private static void AddType(TypeWithExpertiseConstraint h, TypeWithExpertise i) {
            h.addType(i.type(), i.level(), i.isMin());
        }

        /// <summary>
        /// Passes the same three values to a qualification; TypeWithExpertiseQualificationBinder
        /// adapts it.
        /// </summary>
        private static void AddType(TypeWithExpertiseQualification h, TypeWithExpertise i) {
            h.addType(i.type(), i.level(), i.isMin());
        }

        /// <summary>
        /// Adds one converted post code to a UKPostCodeConstraint; UKPostCodeConstraintBinder uses
        /// it inside ToWorkingHoursConstraint.
        /// </summary>
        private static void AddZoneCode(
            com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint h,
            com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode           i
        ) {
            h.addZoneCode(i);
        }

        /// <summary>
        /// Zone number counterpart of the method above, used by ZoneNumberConstraintBinder.
        /// </summary>
        private static void AddZoneCode(
            com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint h,
            com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber           i
        ) {
            h.addZoneCode(i);
        }

        /// <summary>
        /// Local start reduction for one working hours entry: the maximum reduction time, plus
        /// whether the reduction is used for driving only.
        /// </summary>
        private static void ApplyDefinition(com.draravan.jopt.member.unit.hours.WorkingHours h, StartReductionTimeDefinition i) {
            h.setLocalMaxRouteStartReductionTime(
                i.maxRouteStartReductionTime(),
                i.isReductionTimeOnlyUsedForDriving()
            );
        }

        /// <summary>
        /// Local flag for whether the start reduction counts as working time.
        /// </summary>
        private static void ApplyDefinition(com.draravan.jopt.member.unit.hours.WorkingHours h, StartReductionTimeIncludeDefinition i) {
            h.setLocalReductionTimeIsIncludedInWorkingTime(
                i.isReductionTimeIncludedInWorkingTime()
            );
        }

        /// <summary>
        /// Pillar variant of the local start reduction, taking the same two kinds of values.
        /// </summary>
        private static void ApplyDefinition(com.draravan.jopt.member.unit.hours.WorkingHours h, StartReductionTimePillarDefinition i) {
            h.setLocalMaxRouteStartReductionTimePillar(
                i.maxRouteStartReductionTimePillar(),
                i.isReductionTimeOnlyUsedForDrivingPillar()
            );
        }

        /// <summary>
        /// Local stay-out cycle, passed as cycle length first and cycle start second.
        /// </summary>
        private static void ApplyDefinition(com.draravan.jopt.member.unit.hours.WorkingHours h, StayOutCycleDefinition i) {
            h.setLocalStayOutCycleDefinition(
                i.cycleLenght(),
                i.cycleStart()
            );
        }

        /// <summary>
        /// Local limit on pillar after-hours time, called by PillarAfterHoursApplier.
        /// </summary>
        private static void SetMaxPillarAfterHoursTime(com.draravan.jopt.member.unit.hours.WorkingHours h, Duration i) {
            h.setLocalMaxPillarAfterHoursTime(i);
        }

        /// <summary>
        /// Copies the unload-all flag, then the unload-all dimension together with the total load
        /// dimension; LoadDimensionApplier adapts it.
        /// </summary>
        private static void ApplyLoadDimension(INode h, LoadDimension i) {
            h.setUnloadAll(
                i.unloadAll()
            );
            h.setUnloadAllDimension(
                i.unloadAllDimension(),
                i.totalLoadDimension()
            );
        }

        /// <summary>
        /// Marks the node as offered and copies its individual multiplier; OfferedNodeApplier
        /// adapts it.
        /// </summary>
        private static void ApplyOfferedNode(INode h, OfferedNode i) {
            h.setIsOfferedNode(true);
            h.setIndividualOfferedNodeMultiplier(
                i.individualMultiplier()
            );
        }

        /// <summary>
        /// Unboxes the lockdown time for setLockdownTime; LockdownTimeApplier adapts it.
        /// </summary>
        private static void ApplyLockdownTime(INode h, java.lang.Long i) {
            h.setLockdownTime(
                i.longValue()
            );
        }

        /// <summary>
        /// Looks the id up in the resource map and attaches the result to the pillar event node;
        /// PillarEventResourceAttacher adapts it.
        /// </summary>
        private static void AttachResource(PillarEventNode h, Map i, string j) {
            h.attachResource(
                (IResource) i.get((object) j)
            );
        }

        /// <summary>
        /// Same lookup and attach for a pillar time-window geo node, used by
        /// GeoPillarResourceAttacher.
        /// </summary>
        private static void AttachResource(PillarTimeWindowGeoNode h, Map i, string j) {
            h.attachResource(
                (IResource) i.get((object) j)
            );
        }

        /// <summary>
        /// Stores the connection on its from element, the element set by ToConnectionItem. Only the
        /// from side receives the connection here.
        /// </summary>
        private static void RegisterConnection(INodeConnectorItem h) {
            h.getFromOptimizationElement()
             .putNodeConnectionFromElement(h);
        }

        /// <summary>
        /// Adds the same relation object to both its master node and its related node, so each end
        /// can see it.
        /// </summary>
        private static void RegisterRelation(INode2NodeRelation h) {
            h.getMasterNode()
             .addNode2NodeRelation(h);
            h.getRelatedNode()
             .addNode2NodeRelation(h);
        }

        /// <summary>
        /// Switches on the alternate destination, then sets its position; DestinationApplier adapts
        /// it.
        /// </summary>
        private static void SetDestination(IResource h, Position i) {
            ((IBasicResource) h).setAlternateDestination(
                true
            );
            ((IBasicResource) h).setDestinationPosition(i);
        }

        /// <summary>
        /// Resource-wide start reduction, the IResource counterpart of the local working hours
        /// overload above.
        /// </summary>
        private static void ApplyDefinition(IResource h, StartReductionTimeDefinition i) {
            h.setMaxRouteStartReductionTime(
                i.maxRouteStartReductionTime(),
                i.isReductionTimeOnlyUsedForDriving()
            );
        }

        /// <summary>
        /// Resource-wide flag for whether the start reduction counts as working time.
        /// </summary>
        private static void ApplyDefinition(IResource h, StartReductionTimeIncludeDefinition i) {
            h.setReductionTimeIsIncludedInWorkingTime(
                i.isReductionTimeIncludedInWorkingTime()
            );
        }

        /// <summary>
        /// Resource-wide pillar start reduction, taking the reduction time and the driving-only
        /// flag.
        /// </summary>
        private static void ApplyDefinition(IResource h, StartReductionTimePillarDefinition i) {
            h.setMaxRouteStartReductionTimePillar(
                i.maxRouteStartReductionTimePillar(),
                i.isReductionTimeOnlyUsedForDrivingPillar()
            );
        }

        /// <summary>
        /// Resource-wide stay-out cycle, passed as length and then start, like the local version.
        /// </summary>
        private static void ApplyDefinition(IResource h, StayOutCycleDefinition i) {
            h.setStayOutCycleDefinition(
                i.cycleLenght(),
                i.cycleStart()
            );
        }

        /// <summary>
        /// Sets the stay-out limits: total stays, stays in a row, and minimum recovery in whole
        /// hours. Duration.toHours truncates, so a 90-minute recovery becomes 1 and a 59-minute one
        /// becomes 0.
        /// </summary>
        private static void ApplyDefinition(IResource h, StayOutDefinition i) {
            h.setStaysOut(
                i.maxTotalStaysOut(),
                i.maxStaysOutInRow(),
                (int) i.minRecovery()
                       .toHours()
            );
        }

        /// <summary>
        /// Activates the stay-out return time policy before setting its value.
        /// </summary>
        private static void SetStayOutReturnTime(IResource h, Duration i) {
            h.setStayOutPolicyReturnTimeActive(
                true
            );
            h.setStayOutPolicyReturnTime(
                i
            );
        }

        /// <summary>
        /// Activates the stay-out return distance policy before setting the distance.
        /// </summary>
        private static void SetStayOutReturnDistance(IResource h, Quantity i) {
            h.setStayOutPolicyReturnDistanceActive(
                true
            );
            h.setStayOutPolicyReturnDistance(
                i
            );
        }

        /// <summary>
        /// Unboxes a Double for DoubleValueExtractorAlt. ExtractValue and ExtractCost do the same
        /// for their own extractors.
        /// </summary>
        private static double ExtractValueAlt(java.lang.Double h) {
            return h.doubleValue();
        }

        public virtual void SetId(string str) {
            this.id = str;
        }

        /// <summary>
        /// Linear search for the first duty hours whose time window begins exactly at h. It returns
        /// the zero-based index, or empty when nothing matches, including for an empty list.
        /// Example: begins at 08:00, 12:00 and 16:00 with h = 12:00 give Optional.of(1), while h =
        /// 12:00:01 gives empty.
        /// </summary>
        private static Optional FindHoursIndex(Instant h, List i) {
            int j = 0;
            while (true) {
                if (j >= i.size()) {
                    return Optional.empty();
                }

                // The test is equality of the begin instant, not containment, so a start that
                // falls inside a window does not match.
                if (((IDutyHours) i.get(j)).getTimeWindow()
                                           .getBegin()
                                           .equals((object) h)) {
                    break;
                }

                j++;
            }

            return Optional.of(java.lang.Integer.valueOf(j));
        }

        /// <summary>
        /// Converts each opening hours entry with ToOpeningHours in list order, so index 0 is the
        /// first config entry, which the pillar and idle builders use.
        /// </summary>
        private static List ToOpeningHoursList(List h) {
            return (List) ((Collection) h).stream()
                                          .map(new OpeningHoursMapper())
                                          .collect(Collectors.toList());
        }

        /// <summary>
        /// Second link of the curried initializer chain. It takes the relation list l and returns a
        /// ConnectionsStep that expects the connection list next. The constructor takes relations
        /// before config, hence the reordered arguments.
        /// </summary>
        private static Function CreateConnectionsStep(List h, Map i, Map j, OptimizationConfig k, List l) {
            return new ConnectionsStep(h, i, j, l, k);
        }

        /// <summary>
        /// Third link. It adds the connection list m and returns an ExtensionStep that expects the
        /// extension Consumer next. The constructor again takes connections before config.
        /// </summary>
        private static Function CreateExtensionStep(List h, Map i, Map j, List k, OptimizationConfig l, List m) {
            return new ExtensionStep(h, i, j, k, m, l);
        }

        /// <summary>
        /// Fourth link. With the extension Consumer n bound, it returns a SolutionStep that still
        /// waits for the optional initial entity.
        /// </summary>
        private static Function CreateSolutionStep(
            List               h,
            Map                i,
            Map                j,
            List               k,
            List               l,
            OptimizationConfig m,
            Consumer           n
        ) {
            return new SolutionStep(h, i, j, k, l, m, n);
        }

        /// <summary>
        /// Last link. It binds the optional entity o and returns the OptimizationInitializer
        /// Consumer. That constructor takes the entity before config and extension, so the
        /// arguments are reordered.
        /// </summary>
        private static Consumer CreateInitializer(
            List               h,
            Map                i,
            Map                j,
            List               k,
            List               l,
            OptimizationConfig m,
            Consumer           n,
            Optional           o
        ) {
            return new OptimizationInitializer(h, i, j, k, l, o, m, n);
        }

        /// <summary>
        /// Converts a config node by subtype. GeoNode, IdleEventNode and EventNode are handled, and
        /// any other type returns a failure. Each subtype uses its pillar builder when a pillar
        /// definition is present and a plain node otherwise. Qualifications are then sequenced and
        /// ApplyNodeConstraints finishes the node. NodeMapper calls this, and the node-first
        /// overload behaves the same.
        /// </summary>
        private static Result ToNode(Map h, com.draravan.jopt.config.types.Node i) {
            // o and k alias the node i, and j aliases the resource map h.
            com.draravan.jopt.config.types.Node o = i;
            Map                            j = h;

            com.draravan.jopt.config.types.Node k = o;

            com.draravan.jopt.config.types.GeoNode gn;
            INode                             inode;
            if (o.type() is com.draravan.jopt.config.types.GeoNode) {
                com.draravan.jopt.config.types.GeoNode p = (com.draravan.jopt.config.types.GeoNode) (object) k.type();
                gn = p;
                // Optional.map runs the pillar builder only when a GeoPillarNode is present.
                Optional q = p.pillarNode()
                              .map(new GeoPillarNodeMapper(k, gn, j));
                // Optional.orElse receives an already evaluated argument, so the TimeWindowGeoNode
                // below is constructed even when the pillar node is used. Its static setup
                // therefore runs unconditionally just before.
                TimeWindowGeoNode.InitializeTimeWindowData();
                // The plain geo node receives the whole converted opening hours list and the
                // priority, while the pillar node takes only entry 0.
                inode = (INode)
                        q.orElse(
                            new TimeWindowGeoNode(
                                k.id(),
                                gn.position().latitude(),
                                gn.position().longitude(),
                                ToOpeningHoursList((List) k.openingHours()),
                                k.visitDuration(),
                                k.priority()
                            )
                        );
            }
            else if (k.type() is com.draravan.jopt.config.types.IdleEventNode) {
                com.draravan.jopt.config.types.IdleEventNode r =
                    (com.draravan.jopt.config.types.IdleEventNode) (object) k.type();
                com.draravan.jopt.config.types.IdleEventNode n = r;
                // orElseGet with a Supplier builds the induced idle node only when there is no
                // pillar definition.
                inode = (INode)
                        r.pillarNode()
                         .map(new IdlePillarNodeMapper(k, j))
                         .orElseGet(new IdleEventNodeFallback(n, k));
            }
            else if (k.type() is com.draravan.jopt.config.types.EventNode) {
                // Event nodes with a pillar go through ToPillarEventNode. As with geo nodes,
                // orElse below still constructs the plain EventNode.
                Optional t =
                    ((com.draravan.jopt.config.types.EventNode) (object) k.type())
                    .pillarNode()
                    .map(new PillarNodeMapper(k, j));
                // Static setup of the plain EventNode, run before it is constructed.
                com.draravan.jopt.member.unit.node.@event.EventNode.EnsureInitialized();
                inode = (INode)
                        t.orElse(
                            new com.draravan.jopt.member.unit.node.@event.EventNode(
                                k.id(),
                                ToOpeningHoursList((List) k.openingHours()),
                                k.visitDuration(),
                                k.priority()
                            )
                        );
            }
            else {
                // The failure text is "Unknown Node type in config: " followed by the node's
                // string form.
                return
                    Result.failure(
                        new java.lang.StringBuilder("Unknown Node type in config: ")
                            .append((object) k)
                            .toString()
                    );
            }

            // Qualifications are sequenced before constraints. NodeConstraintsBuilder passes the
            // engine node, config node and qualification list to ApplyNodeConstraints.
            return Result.sequence(k.qualifications().stream().map(new NodeQualificationMapper()))
                         .flatMap(new NodeConstraintsBuilder(k, inode));
        }

        /// <summary>
        /// Final conversion stage. Nodes are indexed by id, and both maps form the ElementRegistry
        /// used by relations, connections, the extension manifest and the solution. Result.map then
        /// feeds the four results, in argument order, into RelationsStep, whose chain of steps ends
        /// in the Consumer returned by CreateInitializer.
        /// </summary>
        private static Result BuildFromNodes(Map h, OptimizationConfig i, IConfigExtensionManifest j, List k) {
            // As with resources, duplicate node ids make Collectors.toMap throw
            // IllegalStateException.
            ConfigMap l =
                new ConfigMap(
                    (Map) ((Collection) k).stream().collect(
                        Collectors.toMap(
                            new NodeIdSelector(),
                            Function.identity()
                        )
                    )
                );
            // The registry takes the node map first and the resource map second.
            ElementRegistry m = new ElementRegistry((Map) l, h);

            // A config without a solution contributes Result.success(Optional.empty()), so the
            // initializer receives an empty Optional instead of a failure.
            return Result.map(
                Result.sequence(i.nodeRelations().stream().map(new NodeRelationMapper(m))),
                Result.sequence(i.elementConnections().stream().map(new ElementConnectionMapper(m))),
                j.convertFromConfig(i, m),
                (Result) i.solution()
                          .map(new SolutionMapper(m))
                          .orElse(Result.success(Optional.empty())),
                new RelationsStep(k, l, h, i)
            );
        }

        /// <summary>
        /// Unwraps an Optional qualification. Optional.get throws NoSuchElementException when the
        /// Optional is empty, so this belongs after a presence check such as PresentFilter.
        /// </summary>
        private static IQualification ToQualification(Optional h) {
            return (IQualification) h.get();
        }

        /// <summary>
        /// Public converter for resource constraints; ResourceLocationConstraint is the only known
        /// type. Both maxRadiusDistance and maxRadiusTime select the two-argument constructor, one
        /// of them selects the matching single-argument constructor, and neither returns a failure.
        /// Any other type is also a failure. On success, the hard flag is copied from the config
        /// constraint.
        /// </summary>
        public static Result ToResourceLevelConstraint(Constraint c) {
            com.draravan.jopt.config.types.ResourceLocationConstraint h;
            Optional i, j;
            com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint k;
            if (c.type() is com.draravan.jopt.config.types.ResourceLocationConstraint) {
                i = (h = (com.draravan.jopt.config.types.ResourceLocationConstraint) (object) c.type()).maxRadiusDistance();
                j = h.maxRadiusTime();
                if (i.isPresent() && j.isPresent()) {
                    k = new com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint(
                        (Quantity) i.get(),
                        (Duration) j.get()
                    );
                }
                else if (i.isPresent()) {
                    k = new com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint(
                        (Quantity) i.get()
                    );
                }
                else if (j.isPresent()) {
                    k = new com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint(
                        (Duration) j.get()
                    );
                }
                else {
                    // Example failure text: "No valid parameters as argument found: " followed by
                    // the constraint's string form.
                    return
                        Result.failure(
                            new java.lang.StringBuilder("No valid parameters as argument found: ")
                                .append((object) c)
                                .toString()
                        );
                }
            }
            else {
                return
                    Result.failure(
                        new java.lang.StringBuilder("Unknown Constraint type in Config: ")
                            .append((object) c)
                            .toString()
                    );
            }

            ((IConstraint) k).setIsHard(c.isHard());
            return Result.success(k);
        }

        /// <summary>
        /// Pillar event node for an IdleEventNode with a pillar definition, reached through
        /// IdlePillarNodeMapper or PillarEventNodeMapper. Construction, priorities and color match
        /// ToPillarEventNode. Afterwards only the attached resource is set; the company,
        /// outside-hours and termination flags of the pillar definition are not copied here.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.@event.EventNode ToIdlePillarEventNode(
            com.draravan.jopt.config.types.Node h,
            Map                            i,
            EventPillarNode                j
        ) {
            PillarEventNode pen;
            if (j.isExtendableEnd()) {
                PillarExtenbdableEventNode.InitializeExtendableType();
                pen = new PillarExtenbdableEventNode(h.id(),
                                                     (IOpeningHours)
                                                     ToOpeningHoursList((List) h.openingHours())
                                                         .get(0));
            }
            else {
                PillarEventNode.EnsureInitialized3();
                pen = new PillarEventNode(h.id(), (IOpeningHours)
                                              ToOpeningHoursList((List) h.openingHours()).get(0),
                                          h.visitDuration());
            }

            PillarEventNode peno = pen;
            pen.setImportance(h.priority());
            peno.setFirstNodeInRouteImportance(h.priorityFirst());
            peno.setLastNodeInRouteImportance(h.priorityLast());
            peno.setNodeColor(new com.draravan.jopt.member.unit.color.NodeColor(h.nodeColor()
                                                                            .colorCode(), h.nodeColor()
                                                                                           .colorId()));

            // The resource is attached through IdlePillarResourceAttacher and
            // AttachIdlePillarResource, which performs the same map lookup as AttachResource.
            j.attachedResourceId().ifPresent(
                new IdlePillarResourceAttacher(
                    peno,
                    i
                )
            );

            return peno;
        }

        /// <summary>
        /// Same conversion as ToUKPostCode; UKPostCodeMapper calls this one.
        /// </summary>
        private static com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode ToExtraUKPostCode(
            com.draravan.jopt.config.types.UKPostCode h
        ) {
            return new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode(
                h.areaIdent(),
                h.districtIdentOpt(),
                h.sectorIdentOpt(),
                h.unitIdentOpt()
            );
        }

        /// <summary>
        /// Copies a string map into a new Properties object.
        /// </summary>
        private static Properties ToProperties(Map map) {
            Properties properties = new Properties();
            // PropertiesCopier casts each key and value to string, so a map holding non-string
            // entries throws during the copy.
            map.forEach(new PropertiesCopier(properties));
            return properties;
        }

        /// <summary>
        /// Core build options become a Properties object passed to setUserEntityCoreBuildOptions.
        /// SetCoreBuildOptions does the same, and CoreBuildOptionsApplier calls this method.
        /// </summary>
        private static void ApplyCoreBuildOptions(IOptimization h, CoreBuildOptions i) {
            h.setUserEntityCoreBuildOptions(ToProperties((Map) i.buildCoreProperties()));
        }

        /// <summary>
        /// Optimization option properties are added as an element of the optimization.
        /// AddOptimizationOptions does the same, and OptimizationOptionsApplier calls this method.
        /// </summary>
        private static void ApplyOptimizationOptions(IOptimization h, OptimizationOptions i) {
            h.addElement(ToProperties((Map) i.properties()));
        }

        /// <summary>
        /// Local post-work free driving termination time, called by PostFlexTimeApplier.
        /// </summary>
        private static void SetPostFlexTime(com.draravan.jopt.member.unit.hours.WorkingHours h, Duration i) {
            h.setLocalMaxFreePostWorkDrivingTerminationTime(i);
        }

        /// <summary>
        /// Same map lookup and attach as AttachResource, used by IdlePillarResourceAttacher.
        /// </summary>
        private static void AttachIdlePillarResource(PillarEventNode h, Map i, string j) {
            h.attachResource(
                (IResource) i.get((object) j)
            );
        }

        /// <summary>
        /// Resource-wide pillar after-hours limit, called by ResourcePillarAfterHoursApplier.
        /// </summary>
        private static void SetMaxPillarAfterHoursTime(IResource h, Duration i) {
            h.setMaxPillarAfterHoursTime(i);
        }

        private static double ExtractValue(java.lang.Double h) {
            return h.doubleValue();
        }

        public virtual void SetLabel(string str) {
            this.label = str;
        }

        /// <summary>
        /// Predicate body for PresentFilter.
        /// </summary>
        private static bool IsPresent(Optional h) {
            return h.isPresent();
        }

        public virtual void MarkAsSet(bool b) {
            this.marked = b;
        }

        /// <summary>
        /// Converts working-hours-level zone constraints. For UKPostCodeConstraint and
        /// ZoneNumberConstraint, the codes are first collected into a list and then added one by
        /// one to a new engine constraint. Unlike the Result-returning converters, it returns a
        /// plain value: any other type yields null, and no hard flag is set here.
        /// </summary>
        public static IWorkingHoursLevelConstraint ToWorkingHoursConstraint(Constraint c) {
            List h;
            if (c.type() is com.draravan.jopt.config.types.UKPostCodeConstraint) {
                h = (List) ((com.draravan.jopt.config.types.UKPostCodeConstraint) (object) c.type())
                           .zoneCodes()
                           .stream()
                           .map(new UKPostCodeConstraintMapper())
                           .collect(Collectors.toList());
                com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint i =
                    new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint();
                ((Collection) h).stream().forEach(new UKPostCodeConstraintBinder(i));
                return i;
            }

            if (c.type() is com.draravan.jopt.config.types.ZoneNumberConstraint) {
                h = (List) ((com.draravan.jopt.config.types.ZoneNumberConstraint) (object) c.type())
                           .zoneCodes()
                           .stream()
                           .map(new ZoneNumberConstraintMapper())
                           .collect(Collectors.toList());
                com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint j =
                    new com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint();
                ((Collection) h).stream().forEach(new ZoneNumberConstraintBinder(j));
                return j;
            }

            return null;
        }

        /// <summary>
        /// Local flex time for working hours, called by FlexTimeApplier.
        /// </summary>
        private static void SetFlexTime(com.draravan.jopt.member.unit.hours.WorkingHours h, Duration i) {
            h.setLocalFlexTime(i);
        }

        /// <summary>
        /// Resource-wide post-work free driving termination time, called by
        /// ResourcePostFlexTimeApplier.
        /// </summary>
        private static void SetPostFlexTime(IResource h, Duration i) {
            h.setMaxFreePostWorkDrivingTerminationTime(i);
        }

        private static double ExtractCost(java.lang.Double h) {
            return h.doubleValue();
        }

        public virtual void SetDescription(string str) {
            this.description = str;
        }

        /// <summary>
        /// Resource-wide flex time, set through the IBasicResource view; ResourceFlexTimeApplier
        /// calls it.
        /// </summary>
        private static void SetFlexTime(IResource h, Duration i) {
            ((IBasicResource) h).setFlexTime(i);
        }

        /// <summary>
        /// Sets no fields, so properties stays null, the flags stay false and the weight stays 0.
        /// </summary>
        private ConfigConverter() {
        }

        /// <summary>
        /// Same conversion as the registry-first ToConnectionItem with the parameters swapped. Only
        /// EdgeElementConnection is accepted, and the failure text is identical.
        /// </summary>
        private static Result ToConnectionItem(ElementConnection h, ElementRegistry i) {
            EdgeElementConnection j;
            NodeEdgeConnectorItem k;
            if (h.type() is EdgeElementConnection) {
                j = (EdgeElementConnection) (object) h.type();
                ((INodeConnectorItem) (k = new NodeEdgeConnectorItem())).setDistance(j.distance());
                Optional l;
                if ((l = j.time()).isPresent()) {
                    ((INodeConnectorItem) k).setDrivingTime((Duration) l.get());
                }
                else {
                    ((INodeConnectorItem) k).doAutoCalculateTime(true);
                }

                Optional m;
                if ((m = j.connectionByTime()).isPresent()) {
                    ConnectionByTime n = (ConnectionByTime) m.get();
                    ((INodeConnectorItem) k).setConnectionByTimeStore(
                        new BucketedProfile(
                            new TimeIndexer((List) n.timeDefinitions()),
                            n.timeMillis(),
                            n.distanceMeters()
                        )
                    );
                }
            }
            else {
                return
                    Result.failure(
                        new java.lang.StringBuilder("Unknown ElementConnection type in config: ")
                            .append((object) h)
                            .toString()
                    );
            }

            ((INodeConnectorItem) k).setFromOptimizationElement((IOptimizationElement) i.Elements.get(h.fromElementId()));
            ((INodeConnectorItem) k).setToOptimizationElement((IOptimizationElement) i.Elements.get(h.toElementId()));
            return Result.success(k);
        }

        /// <summary>
        /// Same body as ApplyOptimizationOptions.
        /// </summary>
        private static void AddOptimizationOptions(IOptimization h, OptimizationOptions i) {
            h.addElement(ToProperties((Map) i.properties()));
        }

        /// <summary>
        /// Same body as ApplyCoreBuildOptions.
        /// </summary>
        private static void SetCoreBuildOptions(IOptimization h, CoreBuildOptions i) {
            h.setUserEntityCoreBuildOptions(ToProperties((Map) i.buildCoreProperties()));
        }

        /// <summary>
        /// Node-first overload with the same branching as ToNode(Map, Node). Its adapters send an
        /// IdleEventNode pillar to ToIdlePillarEventNode and an EventNode pillar to
        /// ToPillarEventNode, then finish through NodeQualificationApplier into
        /// ApplyNodeConstraints.
        /// </summary>
        private static Result ToNode(com.draravan.jopt.config.types.Node h, Map i) {
            com.draravan.jopt.config.types.GeoNode j;
            INode                             k;
            if (h.type() is com.draravan.jopt.config.types.GeoNode) {
                com.draravan.jopt.config.types.GeoNode m = (com.draravan.jopt.config.types.GeoNode) (object) h.type();
                j = m;
                // As in the other overload, orElse below still builds the plain TimeWindowGeoNode
                // even when a pillar node is returned.
                Optional n = m.pillarNode().map(new PillarGeoNodeMapper(h, j, i));
                TimeWindowGeoNode.InitializeTimeWindowData();
                k = (INode)
                    n.orElse(
                        new TimeWindowGeoNode(
                            h.id(),
                            j.position().latitude(),
                            j.position().longitude(),
                            ToOpeningHoursList((List) h.openingHours()),
                            h.visitDuration(),
                            h.priority()
                        )
                    );
            }
            else if (h.type() is com.draravan.jopt.config.types.IdleEventNode) {
                com.draravan.jopt.config.types.IdleEventNode o =
                    (com.draravan.jopt.config.types.IdleEventNode) (object) h.type();
                com.draravan.jopt.config.types.IdleEventNode l = o;
                // The idle fallback is built lazily, through IdleEventNodeSupplier.
                k = (INode)
                    o.pillarNode()
                     .map(new PillarEventNodeMapper(h, i))
                     .orElseGet(new IdleEventNodeSupplier(l, h));
            }
            else if (h.type() is com.draravan.jopt.config.types.EventNode) {
                Optional q = ((com.draravan.jopt.config.types.EventNode) (object) h.type())
                             .pillarNode()
                             .map(new EventPillarNodeMapper(h, i));
                com.draravan.jopt.member.unit.node.@event.EventNode.EnsureInitialized();
                k = (INode)
                    q.orElse(
                        new com.draravan.jopt.member.unit.node.@event.EventNode(
                            h.id(),
                            ToOpeningHoursList((List) h.openingHours()),
                            h.visitDuration(),
                            h.priority()
                        )
                    );
            }
            else {
                return
                    Result.failure(
                        new java.lang.StringBuilder("Unknown Node type in config: ")
                            .append((object) h)
                            .toString()
                    );
            }

            // QualificationMapper converts each config qualification, and NodeQualificationApplier
            // hands the resulting list to ApplyNodeConstraints.
            return Result.sequence(h.qualifications().stream().map(new QualificationMapper()))
                         .flatMap(new NodeQualificationApplier(h, k));
        }

        /// <summary>
        /// Converts each config working hours entry with ToWorkingHours through
        /// WorkingHoursListMapper, keeping the order.
        /// </summary>
        private static List ToWorkingHoursList(List h) {
            return (List) ((Collection) h).stream()
                                          .map(new WorkingHoursListMapper())
                                          .collect(Collectors.toList());
        }

        /// <summary>
        /// Route-first overload of ToRoute. Details go through RouteElementDetailMapper and the
        /// route through RouteItemMapper, which reach the same methods as the registry-first
        /// version.
        /// </summary>
        private static Result ToRoute(Route h, ElementRegistry i) {
            IResource j = (IResource) i.Resources.get(h.resourceId());
            return
                Result.map(
                    Result.fromOption(
                        FindHoursIndex(
                            h.startTime(),
                            ((IOptimizationElement) j).getDutyHours()
                        ),
                        java.lang.String.format(
                            "Cannot find working hour with begin '%s' for resource '%s'",
                            new object[] { h.startTime(), h.resourceId() }
                        )
                    ),
                    Result.sequence(h.elementDetails().stream().map(new RouteElementDetailMapper(i))),
                    new RouteItemMapper(h, j, i)
                );
        }

        /// <summary>
        /// Detail-first overload. It looks the element up by id and builds the item through
        /// RouteElementDetailItemMapper, which calls CreateDetailItem just as
        /// ElementDetailIndexMapper does.
        /// </summary>
        private static Result ToDetailItem(RouteElementDetail h, ElementRegistry i) {
            IOptimizationElement j = (IOptimizationElement) i.Elements.get(h.elementId());
            return
                Result.fromOption(
                    FindHoursIndex(
                        h.startTime(),
                        j.getDutyHours()
                    ),
                    java.lang.String.format(
                        "Cannot find working hour with begin '%s' for element '%s'",
                        new object[] { h.startTime(), h.elementId() }
                    )
                )
                .map(new RouteElementDetailItemMapper(h, j));
        }

        /// <summary>
        /// Variant for an element that is already known, so no registry lookup happens. The duty
        /// hours of i are searched, and RouteElementDetailWithElementMapper builds the item.
        /// </summary>
        private static Result ToDetailItem(
            RouteElementDetail   h,
            IOptimizationElement i
        ) {
            RouteElementDetail h2 = h;

            return
                Result.fromOption(
                    FindHoursIndex(
                        h2.startTime(),
                        i.getDutyHours()
                    ),
                    java.lang.String.format(
                        "Cannot find working hour with begin '%s' for element '%s'",
                        new object[] { h2.startTime(), h2.elementId() }
                    )
                )
                .map(new RouteElementDetailWithElementMapper(h2, i));
        }

        /// <summary>
        /// Converts each route of a solution with ToRoute and turns the sequenced list into an
        /// entity through ToEntity(List). Unlike ToOptionalEntity, it does not wrap the entity in
        /// an Optional.
        /// </summary>
        private static Result ToEntity(Solution h, ElementRegistry i) {
            Solution        h2 = h;
            ElementRegistry i2 = i;
            return
                Result.sequence(
                    (List) h2.routes()
                             .stream()
                             .map(new RouteMapper(i2))
                             .collect(Collectors.toList())
                )
                .map(new RoutesEntityMapper());
        }

        /// <summary>
        /// Relation-first overload of ToNodeRelation, with the same three accepted types and the
        /// same failure text.
        /// </summary>
        private static Result ToNodeRelation(NodeRelation h, ElementRegistry i) {
            NodeRelation    h2 = h;
            ElementRegistry i2 = i;
            TimeWindowNodeRelation                 twnr;
            RelativeTimeWindow2RelatedNodeRelation rtw2rnr;

            AbstracNode2NodeRelation n2nr;
            if (h2.type() is TimeWindowNodeRelation) {
                twnr = (TimeWindowNodeRelation) (object) h2.type();
                (rtw2rnr =
                     new RelativeTimeWindow2RelatedNodeRelation(
                         twnr.minTimeDeviation(),
                         twnr.maxTimeDeviation()
                     )).setTimeComparisonJuncture(
                    twnr.timeComparisonJuncture()
                        .isMasterNodeWorkingStart(),
                    twnr.timeComparisonJuncture()
                        .isRelatedNodeWorkingStart()
                );
                n2nr = rtw2rnr;
            }
            else {
                RelativeVisitor2RelatedNodeRelation rv2rnr;
                if (h2.type() is SameVisitorNodeRelation) {
                    (rv2rnr = new RelativeVisitor2RelatedNodeRelation()).setIsForcedSameVisitor();
                    n2nr = rv2rnr;
                }
                else if (h2.type() is DifferentVisitorNodeRelation) {
                    (rv2rnr = new RelativeVisitor2RelatedNodeRelation()).setIsForcedDifferentVisitor();
                    n2nr = rv2rnr;
                }
                else {
                    return
                        Result.failure(
                            new java.lang.StringBuilder("Unknown Relation type in Config: ")
                                .append((object) h2)
                                .toString()
                        );
                }
            }

            ((INode2NodeRelation) n2nr).setMasterNode(
                (INode)
                i2.Nodes.get(h2.masterNodeId())
            );
            ((INode2NodeRelation) n2nr).setRelatedNode(
                (INode)
                i2.Nodes.get(h2.relatedNodeId())
            );
            ((INode2NodeRelation) n2nr).setRelationMode(
                h2.relationMode()
            );

            return Result.success(n2nr);
        }

        /// <summary>
        /// Sets the defaults first (disabled, empty properties, not marked), then label, id and
        /// weight through the virtual setters, so a subclass that overrides a setter sees these
        /// calls.
        /// </summary>
        public ConfigConverter(string str1, string str2, double d) {
            this.enabled = false;
            this.properties = new java.util.HashMap();
            this.marked = false;
            this.SetLabel(str1);
            this.SetId(str2);
            this.SetWeight(d);
        }

        /// <summary>
        /// Same defaults and setters as the three-argument constructor, plus the description, and
        /// ends by marking the instance through MarkAsSet(true).
        /// </summary>
        public ConfigConverter(string str1, string str2, double d, string str3) {
            this.enabled = false;
            this.properties = new java.util.HashMap();
            this.marked = false;
            this.SetLabel(str1);
            this.SetId(str2);
            this.SetWeight(d);
            this.SetDescription(str3);
            this.MarkAsSet(true);
        }

        public virtual bool IsEnabled() {
            return this.enabled;
        }

        public virtual void SetEnabled(bool b) {
            this.enabled = b;
        }

        /// <summary>
        /// Returns the stored map itself, not a copy.
        /// </summary>
        public virtual java.util.Map GetProperties() {
            return this.properties;
        }

        public virtual void SetProperties(java.util.Map m) {
            this.properties = m;
        }

        public virtual string GetId() {
            return this.id;
        }

        public virtual double GetWeight() {
            return this.weight;
        }

        public virtual string GetLabel() {
            return this.label;
        }

        public virtual string GetDescription() {
            return this.description;
        }

        public virtual bool IsMarked() {
            return this.marked;
        }

        /// <summary>
        /// Stream adapter that sends each config Resource to ToResource. The compose and andThen
        /// members of this class and of the other Function adapters forward to
        /// Function.__DefaultMethods, giving the usual composition behaviour.
        /// </summary>
        private sealed class ResourceMapper : Function {
            internal ResourceMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToResource((Resource) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Holds the config and manifest so that flatMap over the sequenced resource list can call
        /// BuildFromResources.
        /// </summary>
        private sealed class ConfigManifestMapper : Function {
            private readonly OptimizationConfig config;
            private readonly IConfigExtensionManifest manifest;

            internal ConfigManifestMapper(OptimizationConfig h, IConfigExtensionManifest i) {
                this.config = h;
                this.manifest = i;
            }

            public object apply(object h) {
                return ConfigConverter.BuildFromResources(this.config, this.manifest, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// BiConsumer for Map.forEach in ToProperties. It writes each entry with setProperty after
        /// casting the key and the value to string.
        /// </summary>
        private sealed class PropertiesCopier : BiConsumer {
            private readonly Properties properties;

            internal PropertiesCopier(Properties h) {
                this.properties = h;
            }

            public void accept(object h, object i) {
                this.properties.setProperty((string) h, (string) i);
            }

            public BiConsumer andThen(BiConsumer biFunction) {
                return BiConsumer.__DefaultMethods.andThen((BiConsumer) this, biFunction);
            }
        }

        /// <summary>
        /// Optional.map adapter that binds the common node, the GeoNode and the resource map for
        /// ToPillarGeoNode; the node-first ToNode uses it.
        /// </summary>
        private sealed class PillarGeoNodeMapper : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly com.draravan.jopt.config.types.GeoNode geoNode;
            private readonly Map resources;

            internal PillarGeoNodeMapper(com.draravan.jopt.config.types.Node h, com.draravan.jopt.config.types.GeoNode i, Map j) {
                this.node = h;
                this.geoNode = i;
                this.resources = j;
            }

            public object apply(object h) {
                return ConfigConverter.ToPillarGeoNode(this.node, this.geoNode, this.resources, (GeoPillarNode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Used by the node-first ToNode for IdleEventNode pillars. It calls ToIdlePillarEventNode,
        /// not ToPillarEventNode.
        /// </summary>
        private sealed class PillarEventNodeMapper : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly Map resources;

            internal PillarEventNodeMapper(com.draravan.jopt.config.types.Node h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public object apply(object h) {
                return ConfigConverter.ToIdlePillarEventNode(this.node, this.resources, (EventPillarNode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Lazy fallback for the node-first ToNode: it builds the induced idle node only when get
        /// is called.
        /// </summary>
        private sealed class IdleEventNodeSupplier : Supplier {
            private readonly com.draravan.jopt.config.types.IdleEventNode idleEventNode;
            private readonly com.draravan.jopt.config.types.Node node;

            internal IdleEventNodeSupplier(com.draravan.jopt.config.types.IdleEventNode h, com.draravan.jopt.config.types.Node i) {
                this.idleEventNode = h;
                this.node = i;
            }

            public object @get() {
                return ConfigConverter.ToInducedIdleEventNode(this.idleEventNode, this.node);
            }
        }

        /// <summary>
        /// Used by the node-first ToNode for EventNode pillars; it calls ToPillarEventNode.
        /// </summary>
        private sealed class EventPillarNodeMapper : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly Map resources;

            internal EventPillarNodeMapper(com.draravan.jopt.config.types.Node h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public object apply(object h) {
                return ConfigConverter.ToPillarEventNode(this.node, this.resources, (EventPillarNode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps each config Qualification through the ToQualification overload that takes a
        /// Qualification. ToResource and the node-first ToNode both use it.
        /// </summary>
        private sealed class QualificationMapper : Function {
            internal QualificationMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToQualification((Qualification) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// flatMap step in the node-first ToNode. It receives the qualification list and continues
        /// into ApplyNodeConstraints.
        /// </summary>
        private sealed class NodeQualificationApplier : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly INode target;

            internal NodeQualificationApplier(com.draravan.jopt.config.types.Node h, INode i) {
                this.node = h;
                this.target = i;
            }

            public object apply(object h) {
                return ConfigConverter.ApplyNodeConstraints(this.node, this.target, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Consumer that adds each ResourceWithPriority to a binding constraint through
        /// AddResource.
        /// </summary>
        private sealed class ResourceWithPriorityBinder : Consumer {
            private readonly BindingResourceConstraint constraint;

            internal ResourceWithPriorityBinder(BindingResourceConstraint h) {
                this.constraint = h;
            }

            public void accept(object h) {
                ConfigConverter.AddResource(this.constraint, (ResourceWithPriority) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Excluding-constraint counterpart of ResourceWithPriorityBinder.
        /// </summary>
        private sealed class ResourceWithPriorityExcluder : Consumer {
            private readonly ExcludingResourceConstraint constraint;

            internal ResourceWithPriorityExcluder(ExcludingResourceConstraint h) {
                this.constraint = h;
            }

            public void accept(object h) {
                ConfigConverter.AddResource(this.constraint, (ResourceWithPriority) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds each TypeWithExpertise to a TypeWithExpertiseConstraint through AddType.
        /// </summary>
        private sealed class TypeWithExpertiseConstraintBinder : Consumer {
            private readonly TypeWithExpertiseConstraint constraint;

            internal TypeWithExpertiseConstraintBinder(TypeWithExpertiseConstraint h) {
                this.constraint = h;
            }

            public void accept(object h) {
                ConfigConverter.AddType(this.constraint, (TypeWithExpertise) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds each type name, cast to string, to a TypeConstraint.
        /// </summary>
        private sealed class TypeNameAdder : Consumer {
            private readonly TypeConstraint constraint;

            internal TypeNameAdder(TypeConstraint h) {
                this.constraint = h;
            }

            public void accept(object h) {
                this.constraint.addType((string) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Used by ToResource to convert each working hours entry with ToWorkingHours.
        /// </summary>
        private sealed class WorkingHoursMapper : Function {
            internal WorkingHoursMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToWorkingHours((com.draravan.jopt.config.types.WorkingHours) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// flatMap step in ToResource. It receives the qualification list and calls
        /// ApplyResourceConstraints.
        /// </summary>
        private sealed class ResourceQualificationApplier : Function {
            private readonly Resource resource;
            private readonly IResource target;

            internal ResourceQualificationApplier(Resource h, IResource i) {
                this.resource = h;
                this.target = i;
            }

            public object apply(object h) {
                return ConfigConverter.ApplyResourceConstraints(this.resource, this.target, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each type name, cast to string, to a TypeQualification.
        /// </summary>
        private sealed class TypeQualificationAdder : Consumer {
            private readonly TypeQualification qualification;

            internal TypeQualificationAdder(TypeQualification h) {
                this.qualification = h;
            }

            public void accept(object h) {
                this.qualification.addType((string) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds each TypeWithExpertise to a qualification through AddType.
        /// </summary>
        private sealed class TypeWithExpertiseQualificationBinder : Consumer {
            private readonly TypeWithExpertiseQualification qualification;

            internal TypeWithExpertiseQualificationBinder(TypeWithExpertiseQualification h) {
                this.qualification = h;
            }

            public void accept(object h) {
                ConfigConverter.AddType(this.qualification, (TypeWithExpertise) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps config post codes through ToExtraUKPostCode.
        /// </summary>
        private sealed class UKPostCodeMapper : Function {
            internal UKPostCodeMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToExtraUKPostCode((com.draravan.jopt.config.types.UKPostCode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each converted post code as an extra code of a UK post code qualification.
        /// </summary>
        private sealed class UKPostCodeExtraCodeAdder : Consumer {
            private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification qualification;

            internal UKPostCodeExtraCodeAdder(com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification h) {
                this.qualification = h;
            }

            public void accept(object h) {
                this.qualification.addExtraCode(
                    (com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode) h
                );
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Binds a ZoneNumberQualification so each config ZoneNumber can be converted by
        /// ToQualificationZoneNumber.
        /// </summary>
        private sealed class ZoneNumberQualificationMapper : Function {
            private readonly com.draravan.jopt.config.types.ZoneNumberQualification qualification;

            internal ZoneNumberQualificationMapper(com.draravan.jopt.config.types.ZoneNumberQualification h) {
                this.qualification = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToQualificationZoneNumber(
                    this.qualification,
                    (com.draravan.jopt.config.types.ZoneNumber) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each converted zone number as an extra code of a zone number qualification.
        /// </summary>
        private sealed class ZoneNumberExtraCodeAdder : Consumer {
            private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification qualification;

            internal ZoneNumberExtraCodeAdder(com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification h) {
                this.qualification = h;
            }

            public void accept(object h) {
                this.qualification.addExtraCode(
                    (com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber) h
                );
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Mapping step of ToWorkingHoursConstraint for UK post codes.
        /// </summary>
        private sealed class UKPostCodeConstraintMapper : Function {
            internal UKPostCodeConstraintMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToUKPostCode((com.draravan.jopt.config.types.UKPostCode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each converted post code to the constraint built in ToWorkingHoursConstraint.
        /// </summary>
        private sealed class UKPostCodeConstraintBinder : Consumer {
            private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint constraint;

            internal UKPostCodeConstraintBinder(com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint h) {
                this.constraint = h;
            }

            public void accept(object h) {
                ConfigConverter.AddZoneCode(
                    this.constraint,
                    (com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode) h
                );
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Mapping step of ToWorkingHoursConstraint for zone numbers.
        /// </summary>
        private sealed class ZoneNumberConstraintMapper : Function {
            internal ZoneNumberConstraintMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToZoneNumber((com.draravan.jopt.config.types.ZoneNumber) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each converted zone number to the constraint built in ToWorkingHoursConstraint.
        /// </summary>
        private sealed class ZoneNumberConstraintBinder : Consumer {
            private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint;

            internal ZoneNumberConstraintBinder(com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint h) {
                this.constraint = h;
            }

            public void accept(object h) {
                ConfigConverter.AddZoneCode(
                    this.constraint,
                    (com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber) h
                );
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps NodeColorCapacity entries through ToNodeColorLimit.
        /// </summary>
        private sealed class NodeColorCapacityMapper : Function {
            internal NodeColorCapacityMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToNodeColorLimit((NodeColorCapacity) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps StringIntegerPair entries to Pair through ToPair.
        /// </summary>
        private sealed class StringIntegerPairMapper : Function {
            internal StringIntegerPairMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToPair((StringIntegerPair) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each NodeColorLimit to a NodeColorMultiRouteConstraint2.
        /// </summary>
        private sealed class NodeColorLimitAdder : Consumer {
            private readonly NodeColorMultiRouteConstraint2 constraint;

            internal NodeColorLimitAdder(NodeColorMultiRouteConstraint2 h) {
                this.constraint = h;
            }

            public void accept(object h) {
                this.constraint.AddColor((NodeColorLimit) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Stream step of ToOpeningHoursList.
        /// </summary>
        private sealed class OpeningHoursMapper : Function {
            internal OpeningHoursMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToOpeningHours((com.draravan.jopt.config.types.OpeningHours) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Stream step of ToWorkingHoursList, with the same conversion as WorkingHoursMapper.
        /// </summary>
        private sealed class WorkingHoursListMapper : Function {
            internal WorkingHoursListMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToWorkingHours((com.draravan.jopt.config.types.WorkingHours) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Detail mapper for the route-first ToRoute; it calls the registry-first ToDetailItem.
        /// </summary>
        private sealed class RouteElementDetailMapper : Function {
            private readonly ElementRegistry registry;

            internal RouteElementDetailMapper(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToDetailItem(this.registry, (RouteElementDetail) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Curried builder for the route-first ToRoute. Given the duty hours index, it returns the
        /// RouteIndexMapper produced by CreateRouteBuilder.
        /// </summary>
        private sealed class RouteItemMapper : Function {
            private readonly Route route;
            private readonly IResource resource;
            private readonly ElementRegistry registry;

            internal RouteItemMapper(Route h, IResource i, ElementRegistry j) {
                this.route = h;
                this.resource = i;
                this.registry = j;
            }

            public object apply(object h) {
                return ConfigConverter.CreateRouteBuilder(
                    this.route,
                    this.resource,
                    this.registry,
                    (java.lang.Integer) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Second half of the detail-first ToDetailItem: it turns the index found into the detail
        /// item.
        /// </summary>
        private sealed class RouteElementDetailItemMapper : Function {
            private readonly RouteElementDetail detail;
            private readonly IOptimizationElement element;

            internal RouteElementDetailItemMapper(RouteElementDetail h, IOptimizationElement i) {
                this.detail = h;
                this.element = i;
            }

            public object apply(object h) {
                return ConfigConverter.CreateDetailItem(this.detail, this.element, (java.lang.Integer) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Same as RouteElementDetailItemMapper, used by the ToDetailItem overload that receives
        /// the element directly.
        /// </summary>
        private sealed class RouteElementDetailWithElementMapper : Function {
            private readonly RouteElementDetail detail;
            private readonly IOptimizationElement element;

            internal RouteElementDetailWithElementMapper(RouteElementDetail h, IOptimizationElement i) {
                this.detail = h;
                this.element = i;
            }

            public object apply(object h) {
                return ConfigConverter.CreateDetailItem(this.detail, this.element, (java.lang.Integer) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Route mapper used by ToEntity(Solution, ElementRegistry).
        /// </summary>
        private sealed class RouteMapper : Function {
            private readonly ElementRegistry registry;

            internal RouteMapper(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToRoute(this.registry, (Route) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Turns the converted route list into an entity for ToEntity(Solution, ElementRegistry).
        /// </summary>
        private sealed class RoutesEntityMapper : Function {
            internal RoutesEntityMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToEntity((List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each route to an entity.
        /// </summary>
        private sealed class EntityRouteAdder : Consumer {
            private readonly IEntity entity;

            internal EntityRouteAdder(IEntity h) {
                this.entity = h;
            }

            public void accept(object h) {
                this.entity.addRoute((ILogicEntityRoute) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Detail mapper for the registry-first ToRoute.
        /// </summary>
        private sealed class RouteElementDetailConverter : Function {
            private readonly ElementRegistry registry;

            internal RouteElementDetailConverter(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToDetailItem(this.registry, (RouteElementDetail) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Curried builder for the registry-first ToRoute, identical in behaviour to
        /// RouteItemMapper.
        /// </summary>
        private sealed class RouteResultBuilder : Function {
            private readonly Route route;
            private readonly IResource resource;
            private readonly ElementRegistry registry;

            internal RouteResultBuilder(Route h, IResource i, ElementRegistry j) {
                this.route = h;
                this.resource = i;
                this.registry = j;
            }

            public object apply(object h) {
                return ConfigConverter.CreateRouteBuilder(
                    this.route,
                    this.resource,
                    this.registry,
                    (java.lang.Integer) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Holds everything ToEntityRoute needs except the converted details, which arrive as the
        /// argument of apply.
        /// </summary>
        private sealed class RouteIndexMapper : Function {
            private readonly Route route;
            private readonly IResource resource;
            private readonly java.lang.Integer index;
            private readonly ElementRegistry registry;

            internal RouteIndexMapper(Route h, IResource i, java.lang.Integer j, ElementRegistry k) {
                this.route = h;
                this.resource = i;
                this.index = j;
                this.registry = k;
            }

            public object apply(object h) {
                return ConfigConverter.ToEntityRoute(
                    this.route,
                    this.resource,
                    this.index,
                    this.registry,
                    (List) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Looks an element up by string id in the bound map; the result is whatever the map holds
        /// for that key.
        /// </summary>
        private sealed class ElementLookup : Function {
            private readonly Map elements;

            internal ElementLookup(Map h) {
                this.elements = h;
            }

            public object apply(object h) {
                return (IOptimizationElement) this.elements.get((object) (string) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Applies the ToPillarNode cast to each element.
        /// </summary>
        private sealed class PillarNodeCaster : Function {
            internal PillarNodeCaster() {
            }

            public object apply(object h) {
                return ConfigConverter.ToPillarNode((IOptimizationElement) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each LogicEntityRouteFlag to the bound route.
        /// </summary>
        private sealed class RouteFlagAdder : Consumer {
            private readonly ILogicEntityRoute route;

            internal RouteFlagAdder(ILogicEntityRoute h) {
                this.route = h;
            }

            public void accept(object h) {
                this.route.addFlag((LogicEntityRouteFlag) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Puts each detail item into the bound route through SetDetails.
        /// </summary>
        private sealed class RouteDetailSetter : Consumer {
            private readonly ILogicEntityRoute route;

            internal RouteDetailSetter(ILogicEntityRoute h) {
                this.route = h;
            }

            public void accept(object h) {
                ConfigConverter.SetDetails(this.route, (ILogicRouteElementDetailItem) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Second half of the registry-first ToDetailItem: it turns the index into a detail item
        /// through CreateDetailItem.
        /// </summary>
        private sealed class ElementDetailIndexMapper : Function {
            private readonly RouteElementDetail detail;
            private readonly IOptimizationElement element;

            internal ElementDetailIndexMapper(RouteElementDetail h, IOptimizationElement i) {
                this.detail = h;
                this.element = i;
            }

            public object apply(object h) {
                return ConfigConverter.CreateDetailItem(this.detail, this.element, (java.lang.Integer) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// The appliers from here to WorkingHoursQualificationsApplier each hold the hours object
        /// being built in ToWorkingHours. Each applies one optional part of the config when that
        /// part is present.
        /// </summary>
        private sealed class StayOutCycleApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal StayOutCycleApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.hours, (StayOutCycleDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class StartReductionApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal StartReductionApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.hours, (StartReductionTimeDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class StartReductionPillarApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal StartReductionPillarApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.hours, (StartReductionTimePillarDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class StartReductionIncludeApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal StartReductionIncludeApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.hours, (StartReductionTimeIncludeDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class FlexTimeApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal FlexTimeApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.SetFlexTime(this.hours, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class PostFlexTimeApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal PostFlexTimeApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.SetPostFlexTime(this.hours, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class PillarAfterHoursApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal PillarAfterHoursApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.SetMaxPillarAfterHoursTime(this.hours, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Hands the capacity list to ApplyNodeColorCapacities.
        /// </summary>
        private sealed class NodeColorCapacitiesApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal NodeColorCapacitiesApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyNodeColorCapacities(this.hours, (List) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Hands the constraint list to ApplyWorkingHoursConstraints.
        /// </summary>
        private sealed class WorkingHoursConstraintsApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal WorkingHoursConstraintsApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyWorkingHoursConstraints(this.hours, (List) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Hands the multi constraint list to ApplyMultiWorkingHoursConstraints.
        /// </summary>
        private sealed class MultiWorkingHoursConstraintsApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal MultiWorkingHoursConstraintsApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyMultiWorkingHoursConstraints(this.hours, (List) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Hands the qualification list to ApplyWorkingHoursQualifications.
        /// </summary>
        private sealed class WorkingHoursQualificationsApplier : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal WorkingHoursQualificationsApplier(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyWorkingHoursQualifications(this.hours, (List) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps a Result to the Optional returned by ToOption.
        /// </summary>
        private sealed class ResultOptionMapper : Function {
            internal ResultOptionMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToOption((Result) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Keeps only the Optionals that are present.
        /// </summary>
        private sealed class PresentFilter : Predicate {
            internal PresentFilter() {
            }

            public bool test(object h) {
                return ConfigConverter.IsPresent((Optional) h);
            }

            public Predicate @and(Predicate h) {
                return Predicate.__DefaultMethods.@and((Predicate) this, h);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate h) {
                return Predicate.__DefaultMethods.@or((Predicate) this, h);
            }
        }

        /// <summary>
        /// Unwraps a present Optional qualification. It expects PresentFilter to run first, since
        /// an empty Optional throws.
        /// </summary>
        private sealed class QualificationUnwrapper : Function {
            internal QualificationUnwrapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToQualification((Optional) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each qualification to the bound working hours.
        /// </summary>
        private sealed class WorkingHoursQualificationAdder : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal WorkingHoursQualificationAdder(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                this.hours.addQualification((IQualification) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps a Constraint through ToWorkingHoursEvaluator.
        /// </summary>
        private sealed class WorkingHoursEvaluatorMapper : Function {
            internal WorkingHoursEvaluatorMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToWorkingHoursEvaluator((Constraint) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each evaluator to the bound working hours.
        /// </summary>
        private sealed class WorkingHoursEvaluatorAdder : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal WorkingHoursEvaluatorAdder(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                this.hours.addConstraint((IWorkingHoursEvaluator) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps a Constraint through ToWorkingHoursConstraint, which returns null for unhandled
        /// types.
        /// </summary>
        private sealed class WorkingHoursConstraintMapper : Function {
            internal WorkingHoursConstraintMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToWorkingHoursConstraint((Constraint) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Adds each level constraint to the bound working hours.
        /// </summary>
        private sealed class WorkingHoursConstraintAdder : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal WorkingHoursConstraintAdder(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                this.hours.addConstraint((IWorkingHoursLevelConstraint) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds each NodeColorLimit as a capacity of the bound working hours.
        /// </summary>
        private sealed class NodeColorCapacityAdder : Consumer {
            private readonly com.draravan.jopt.member.unit.hours.WorkingHours hours;

            internal NodeColorCapacityAdder(com.draravan.jopt.member.unit.hours.WorkingHours h) {
                this.hours = h;
            }

            public void accept(object h) {
                this.hours.addNodeColorCapacity((NodeColorLimit) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps the service hour offsets for ToOpeningHours.
        /// </summary>
        private sealed class LongLongPairMapper : Function {
            internal LongLongPairMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToPair((LongLongPair) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps each config constraint through ToResourceLevelConstraint for
        /// ApplyResourceConstraints.
        /// </summary>
        private sealed class ResourceConstraintMapper : Function {
            internal ResourceConstraintMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToResourceLevelConstraint((Constraint) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Final map step of ApplyResourceConstraints. It gives ApplyResource the engine resource,
        /// config resource, qualifications and converted constraints.
        /// </summary>
        private sealed class ResourceConstraintApplier : Function {
            private readonly IResource target;
            private readonly Resource resource;
            private readonly List qualifications;

            internal ResourceConstraintApplier(IResource h, Resource i, List j) {
                this.target = h;
                this.resource = i;
                this.qualifications = j;
            }

            public object apply(object h) {
                return ConfigConverter.ApplyResource(this.target, this.resource, this.qualifications, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// StayOutApplier and the other resource-holding appliers below each hold one engine
        /// resource and write one config value into it. Most go through the resource-wide
        /// ApplyDefinition and setter helpers above.
        /// </summary>
        private sealed class StayOutApplier : Consumer {
            private readonly IResource resource;

            internal StayOutApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.resource, (StayOutDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourceFlexTimeApplier : Consumer {
            private readonly IResource resource;

            internal ResourceFlexTimeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.SetFlexTime(this.resource, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourcePostFlexTimeApplier : Consumer {
            private readonly IResource resource;

            internal ResourcePostFlexTimeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.SetPostFlexTime(this.resource, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourcePillarAfterHoursApplier : Consumer {
            private readonly IResource resource;

            internal ResourcePillarAfterHoursApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.SetMaxPillarAfterHoursTime(this.resource, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class StayOutReturnTimeApplier : Consumer {
            private readonly IResource resource;

            internal StayOutReturnTimeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.SetStayOutReturnTime(this.resource, (Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class StayOutReturnDistanceApplier : Consumer {
            private readonly IResource resource;

            internal StayOutReturnDistanceApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.SetStayOutReturnDistance(this.resource, (Quantity) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourceStayOutCycleApplier : Consumer {
            private readonly IResource resource;

            internal ResourceStayOutCycleApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.resource, (StayOutCycleDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class DestinationApplier : Consumer {
            private readonly IResource resource;

            internal DestinationApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.SetDestination(this.resource, (Position) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class DoubleValueExtractor : ToDoubleFunction {
            internal DoubleValueExtractor() {
            }

            public double applyAsDouble(object h) {
                return ConfigConverter.ExtractValue((java.lang.Double) h);
            }
        }

        private sealed class DoubleValueExtractorAlt : ToDoubleFunction {
            internal DoubleValueExtractorAlt() {
            }

            public double applyAsDouble(object h) {
                return ConfigConverter.ExtractValueAlt((java.lang.Double) h);
            }
        }

        /// <summary>
        /// Adds a qualification through the IBasicResource view of the resource.
        /// </summary>
        private sealed class ResourceQualificationAdder : Consumer {
            private readonly IResource resource;

            internal ResourceQualificationAdder(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ((IBasicResource) this.resource).addQualification((IQualification) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourceStartReductionApplier : Consumer {
            private readonly IResource resource;

            internal ResourceStartReductionApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.resource, (StartReductionTimeDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourceStartReductionPillarApplier : Consumer {
            private readonly IResource resource;

            internal ResourceStartReductionPillarApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.resource, (StartReductionTimePillarDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class ResourceStartReductionIncludeApplier : Consumer {
            private readonly IResource resource;

            internal ResourceStartReductionIncludeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyDefinition(this.resource, (StartReductionTimeIncludeDefinition) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Sets the maximum driving distance to a resource's first node. The next three appliers do
        /// the same for the last node and for the driving times.
        /// </summary>
        private sealed class MaxDistanceFirstNodeApplier : Consumer {
            private readonly IResource resource;

            internal MaxDistanceFirstNodeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                this.resource.setMaxDrivingDistanceFirstNode((Quantity) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class MaxDistanceLastNodeApplier : Consumer {
            private readonly IResource resource;

            internal MaxDistanceLastNodeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                this.resource.setMaxDrivingDistanceLastNode((Quantity) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class MaxTimeFirstNodeApplier : Consumer {
            private readonly IResource resource;

            internal MaxTimeFirstNodeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                this.resource.setMaxDrivingTimeFirstNode((Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class MaxTimeLastNodeApplier : Consumer {
            private readonly IResource resource;

            internal MaxTimeLastNodeApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                this.resource.setMaxDrivingTimeLastNode((Duration) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Sets the resource depot.
        /// </summary>
        private sealed class ResourceDepotApplier : Consumer {
            private readonly IResource resource;

            internal ResourceDepotApplier(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                this.resource.setResourceDepot((IResourceDepot) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds a resource-level constraint to the bound resource.
        /// </summary>
        private sealed class ResourceConstraintAdder : Consumer {
            private readonly IResource resource;

            internal ResourceConstraintAdder(IResource h) {
                this.resource = h;
            }

            public void accept(object h) {
                this.resource.addConstraint((IResourceLevelConstraint) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Maps each config constraint through ToNodeConstraint for ApplyNodeConstraints.
        /// </summary>
        private sealed class NodeConstraintMapper : Function {
            internal NodeConstraintMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToNodeConstraint((Constraint) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Final map step of ApplyNodeConstraints. It calls ApplyNode with the engine node, config
        /// node, qualifications and converted constraints.
        /// </summary>
        private sealed class NodeConstraintApplier : Function {
            private readonly INode target;
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly List qualifications;

            internal NodeConstraintApplier(INode h, com.draravan.jopt.config.types.Node i, List j) {
                this.target = h;
                this.node = i;
                this.qualifications = j;
            }

            public object apply(object h) {
                return ConfigConverter.ApplyNode(this.target, this.node, this.qualifications, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Applies an OfferedNode definition to the bound node.
        /// </summary>
        private sealed class OfferedNodeApplier : Consumer {
            private readonly INode node;

            internal OfferedNodeApplier(INode h) {
                this.node = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyOfferedNode(this.node, (OfferedNode) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        private sealed class DoubleValueExtractorCost : ToDoubleFunction {
            internal DoubleValueExtractorCost() {
            }

            public double applyAsDouble(object h) {
                return ConfigConverter.ExtractCost((java.lang.Double) h);
            }
        }

        /// <summary>
        /// Applies a LoadDimension to the bound node.
        /// </summary>
        private sealed class LoadDimensionApplier : Consumer {
            private readonly INode node;

            internal LoadDimensionApplier(INode h) {
                this.node = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyLoadDimension(this.node, (LoadDimension) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Applies a boxed lockdown time to the bound node.
        /// </summary>
        private sealed class LockdownTimeApplier : Consumer {
            private readonly INode node;

            internal LockdownTimeApplier(INode h) {
                this.node = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyLockdownTime(this.node, (java.lang.Long) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Sets the node depot.
        /// </summary>
        private sealed class NodeDepotApplier : Consumer {
            private readonly INode node;

            internal NodeDepotApplier(INode h) {
                this.node = h;
            }

            public void accept(object h) {
                this.node.setNodeDepot((INodeDepot) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds a constraint to the bound node.
        /// </summary>
        private sealed class NodeConstraintAdder : Consumer {
            private readonly INode node;

            internal NodeConstraintAdder(INode h) {
                this.node = h;
            }

            public void accept(object h) {
                this.node.addConstraint((IConstraint) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds a qualification to the bound node.
        /// </summary>
        private sealed class NodeQualificationAdder : Consumer {
            private readonly INode node;

            internal NodeQualificationAdder(INode h) {
                this.node = h;
            }

            public void accept(object h) {
                this.node.addQualification((IQualification) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Attaches the resource named by the id to a pillar event node through AttachResource.
        /// </summary>
        private sealed class PillarEventResourceAttacher : Consumer {
            private readonly PillarEventNode node;
            private readonly Map resources;

            internal PillarEventResourceAttacher(PillarEventNode h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public void accept(object h) {
                ConfigConverter.AttachResource(this.node, this.resources, (string) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Same as PillarEventResourceAttacher for the idle pillar path, through
        /// AttachIdlePillarResource.
        /// </summary>
        private sealed class IdlePillarResourceAttacher : Consumer {
            private readonly PillarEventNode node;
            private readonly Map resources;

            internal IdlePillarResourceAttacher(PillarEventNode h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public void accept(object h) {
                ConfigConverter.AttachIdlePillarResource(this.node, this.resources, (string) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Same as PillarEventResourceAttacher for pillar geo nodes.
        /// </summary>
        private sealed class GeoPillarResourceAttacher : Consumer {
            private readonly PillarTimeWindowGeoNode node;
            private readonly Map resources;

            internal GeoPillarResourceAttacher(PillarTimeWindowGeoNode h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public void accept(object h) {
                ConfigConverter.AttachResource(this.node, this.resources, (string) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Key selector for the resource map in BuildFromResources: the element id of each
        /// converted resource.
        /// </summary>
        private sealed class ResourceIdSelector : Function {
            internal ResourceIdSelector() {
            }

            public object apply(object h) {
                return ((IOptimizationElement) (IResource) h).getId();
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Binds the resource map so that every config node is converted by ToNode with it.
        /// </summary>
        private sealed class NodeMapper : Function {
            private readonly Map resources;

            internal NodeMapper(Map h) {
                this.resources = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToNode(this.resources, (com.draravan.jopt.config.types.Node) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// flatMap step of BuildFromResources that hands the converted node list to BuildFromNodes.
        /// </summary>
        private sealed class NodeListHandler : Function {
            private readonly Map resources;
            private readonly OptimizationConfig config;
            private readonly IConfigExtensionManifest manifest;

            internal NodeListHandler(Map h, OptimizationConfig i, IConfigExtensionManifest j) {
                this.resources = h;
                this.config = i;
                this.manifest = j;
            }

            public object apply(object h) {
                return ConfigConverter.BuildFromNodes(this.resources, this.config, this.manifest, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Key selector for the node map in BuildFromNodes: the element id of each converted node.
        /// </summary>
        private sealed class NodeIdSelector : Function {
            internal NodeIdSelector() {
            }

            public object apply(object h) {
                return ((IOptimizationElement) (INode) h).getId();
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps config relations through the registry-first ToNodeRelation.
        /// </summary>
        private sealed class NodeRelationMapper : Function {
            private readonly ElementRegistry registry;

            internal NodeRelationMapper(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToNodeRelation(this.registry, (NodeRelation) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps config connections through the registry-first ToConnectionItem.
        /// </summary>
        private sealed class ElementConnectionMapper : Function {
            private readonly ElementRegistry registry;

            internal ElementConnectionMapper(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToConnectionItem(this.registry, (ElementConnection) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps a present solution through ToOptionalEntity.
        /// </summary>
        private sealed class SolutionMapper : Function {
            private readonly ElementRegistry registry;

            internal SolutionMapper(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToOptionalEntity(this.registry, (Solution) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// First link of the curried initializer chain. It holds the nodes, node map, resource map
        /// and config, and turns the relation list into a ConnectionsStep.
        /// </summary>
        private sealed class RelationsStep : Function {
            private readonly List nodes;
            private readonly Map nodesById;
            private readonly Map resourcesById;
            private readonly OptimizationConfig config;

            internal RelationsStep(List h, Map i, Map j, OptimizationConfig k) {
                this.nodes = h;
                this.nodesById = i;
                this.resourcesById = j;
                this.config = k;
            }

            public object apply(object h) {
                return ConfigConverter.CreateConnectionsStep(
                    this.nodes,
                    this.nodesById,
                    this.resourcesById,
                    this.config,
                    (List) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Second link: turns the connection list into an ExtensionStep.
        /// </summary>
        private sealed class ConnectionsStep : Function {
            private readonly List nodes;
            private readonly Map nodesById;
            private readonly Map resourcesById;
            private readonly List relations;
            private readonly OptimizationConfig config;

            internal ConnectionsStep(List h, Map i, Map j, List k, OptimizationConfig l) {
                this.nodes = h;
                this.nodesById = i;
                this.resourcesById = j;
                this.relations = k;
                this.config = l;
            }

            public object apply(object h) {
                return ConfigConverter.CreateExtensionStep(
                    this.nodes,
                    this.nodesById,
                    this.resourcesById,
                    this.relations,
                    this.config,
                    (List) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Third link: turns the extension Consumer from the manifest into a SolutionStep.
        /// </summary>
        private sealed class ExtensionStep : Function {
            private readonly List nodes;
            private readonly Map nodesById;
            private readonly Map resourcesById;
            private readonly List relations;
            private readonly List connections;
            private readonly OptimizationConfig config;

            internal ExtensionStep(List h, Map i, Map j, List k, List l, OptimizationConfig m) {
                this.nodes = h;
                this.nodesById = i;
                this.resourcesById = j;
                this.relations = k;
                this.connections = l;
                this.config = m;
            }

            public object apply(object h) {
                return ConfigConverter.CreateSolutionStep(
                    this.nodes,
                    this.nodesById,
                    this.resourcesById,
                    this.relations,
                    this.connections,
                    this.config,
                    (Consumer) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Fourth link: turns the optional initial entity into the OptimizationInitializer.
        /// </summary>
        private sealed class SolutionStep : Function {
            private readonly List nodes;
            private readonly Map nodesById;
            private readonly Map resourcesById;
            private readonly List relations;
            private readonly List connections;
            private readonly OptimizationConfig config;
            private readonly Consumer extension;

            internal SolutionStep(List h, Map i, Map j, List k, List l, OptimizationConfig m, Consumer n) {
                this.nodes = h;
                this.nodesById = i;
                this.resourcesById = j;
                this.relations = k;
                this.connections = l;
                this.config = m;
                this.extension = n;
            }

            public object apply(object h) {
                return ConfigConverter.CreateInitializer(
                    this.nodes,
                    this.nodesById,
                    this.resourcesById,
                    this.relations,
                    this.connections,
                    this.config,
                    this.extension,
                    (Optional) h
                );
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// The Consumer that the whole conversion yields. Applied to an IOptimization, it passes
        /// each collected piece, with the optimization last, to InitializeOptimization.
        /// </summary>
        private sealed class OptimizationInitializer : Consumer {
            private readonly List nodes;
            private readonly Map nodesById;
            private readonly Map resourcesById;
            private readonly List relations;
            private readonly List connections;
            private readonly Optional entity;
            private readonly OptimizationConfig config;
            private readonly Consumer extension;

            internal OptimizationInitializer(
                List               h,
                Map                i,
                Map                j,
                List               k,
                List               l,
                Optional           m,
                OptimizationConfig n,
                Consumer           o
            ) {
                this.nodes = h;
                this.nodesById = i;
                this.resourcesById = j;
                this.relations = k;
                this.connections = l;
                this.entity = m;
                this.config = n;
                this.extension = o;
            }

            public void accept(object h) {
                ConfigConverter.InitializeOptimization(
                    this.nodes,
                    this.nodesById,
                    this.resourcesById,
                    this.relations,
                    this.connections,
                    this.entity,
                    this.config,
                    this.extension,
                    (IOptimization) h
                );
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Predicate that matches nodes whose isUnassigned is true.
        /// </summary>
        private sealed class UnassignedNodeFilter : Predicate {
            internal UnassignedNodeFilter() {
            }

            public bool test(object h) {
                return ((INode) h).isUnassigned();
            }

            public Predicate @and(Predicate predicate) {
                return Predicate.__DefaultMethods.@and((Predicate) this, predicate);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate((Predicate) this);
            }

            public Predicate @or(Predicate predicate) {
                return Predicate.__DefaultMethods.@or((Predicate) this, predicate);
            }
        }

        /// <summary>
        /// Adds each node to the optimization.
        /// </summary>
        private sealed class NodeElementAdder : Consumer {
            private readonly IOptimization optimization;

            internal NodeElementAdder(IOptimization h) {
                this.optimization = h;
            }

            public void accept(object h) {
                this.optimization.addElement((INode) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Adds each resource to the optimization.
        /// </summary>
        private sealed class ResourceElementAdder : Consumer {
            private readonly IOptimization optimization;

            internal ResourceElementAdder(IOptimization h) {
                this.optimization = h;
            }

            public void accept(object h) {
                this.optimization.addElement((IResource) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Registers each relation on both of its nodes through RegisterRelation.
        /// </summary>
        private sealed class NodeRelationApplier : Consumer {
            internal NodeRelationApplier() {
            }

            public void accept(object h) {
                ConfigConverter.RegisterRelation((INode2NodeRelation) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Puts each connection item into the bound edge connector.
        /// </summary>
        private sealed class NodeConnectionAdder : Consumer {
            private readonly INodeEdgeConnector connector;

            internal NodeConnectionAdder(INodeEdgeConnector h) {
                this.connector = h;
            }

            public void accept(object h) {
                this.connector.putNodeConnection((INodeConnectorItem) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Registers each connection on its from element through RegisterConnection.
        /// </summary>
        private sealed class NodeEdgeConnectorApplier : Consumer {
            internal NodeEdgeConnectorApplier() {
            }

            public void accept(object h) {
                ConfigConverter.RegisterConnection((INodeConnectorItem) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Sets the initial entity of the optimization.
        /// </summary>
        private sealed class InitialEntitySetter : Consumer {
            private readonly IOptimization optimization;

            internal InitialEntitySetter(IOptimization h) {
                this.optimization = h;
            }

            public void accept(object h) {
                this.optimization.setInitialEntity((IEntity) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Applies the optimization options through ApplyOptimizationOptions.
        /// </summary>
        private sealed class OptimizationOptionsApplier : Consumer {
            private readonly IOptimization optimization;

            internal OptimizationOptionsApplier(IOptimization h) {
                this.optimization = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyOptimizationOptions(this.optimization, (OptimizationOptions) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Applies the core build options through ApplyCoreBuildOptions.
        /// </summary>
        private sealed class CoreBuildOptionsApplier : Consumer {
            private readonly IOptimization optimization;

            internal CoreBuildOptionsApplier(IOptimization h) {
                this.optimization = h;
            }

            public void accept(object h) {
                ConfigConverter.ApplyCoreBuildOptions(this.optimization, (CoreBuildOptions) h);
            }

            public Consumer andThen(Consumer consumer) {
                return Consumer.__DefaultMethods.andThen((Consumer) this, consumer);
            }
        }

        /// <summary>
        /// Route mapper used by ToOptionalEntity; it calls the registry-first ToRoute.
        /// </summary>
        private sealed class RouteMapperWrapper : Function {
            private readonly ElementRegistry registry;

            internal RouteMapperWrapper(ElementRegistry h) {
                this.registry = h;
            }

            public object apply(object h) {
                return ConfigConverter.ToRoute(this.registry, (Route) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Turns the sequenced routes into an entity for ToOptionalEntity.
        /// </summary>
        private sealed class EntityFromRoutesMapper : Function {
            internal EntityFromRoutesMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToEntity((List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Wraps the entity in Optional.of, matching the empty-solution fallback in BuildFromNodes.
        /// </summary>
        private sealed class EntityOptionalWrapper : Function {
            internal EntityOptionalWrapper() {
            }

            public object apply(object h) {
                return Optional.of((object) (IEntity) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Optional.map adapter for GeoNode pillars in the map-first ToNode.
        /// </summary>
        private sealed class GeoPillarNodeMapper : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly com.draravan.jopt.config.types.GeoNode geoNode;
            private readonly Map resources;

            internal GeoPillarNodeMapper(com.draravan.jopt.config.types.Node h, com.draravan.jopt.config.types.GeoNode i, Map j) {
                this.node = h;
                this.geoNode = i;
                this.resources = j;
            }

            public object apply(object h) {
                return ConfigConverter.ToPillarGeoNode(this.node, this.geoNode, this.resources, (GeoPillarNode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Optional.map adapter for IdleEventNode pillars in the map-first ToNode; it calls
        /// ToIdlePillarEventNode.
        /// </summary>
        private sealed class IdlePillarNodeMapper : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly Map resources;

            internal IdlePillarNodeMapper(com.draravan.jopt.config.types.Node h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public object apply(object h) {
                return ConfigConverter.ToIdlePillarEventNode(this.node, this.resources, (EventPillarNode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Lazy fallback in the map-first ToNode that builds the induced idle node.
        /// </summary>
        private sealed class IdleEventNodeFallback : Supplier {
            private readonly com.draravan.jopt.config.types.IdleEventNode idleEventNode;
            private readonly com.draravan.jopt.config.types.Node node;

            internal IdleEventNodeFallback(com.draravan.jopt.config.types.IdleEventNode h, com.draravan.jopt.config.types.Node i) {
                this.idleEventNode = h;
                this.node = i;
            }

            public object @get() {
                return ConfigConverter.ToInducedIdleEventNode(this.idleEventNode, this.node);
            }
        }

        /// <summary>
        /// Optional.map adapter for EventNode pillars in the map-first ToNode; it calls
        /// ToPillarEventNode.
        /// </summary>
        private sealed class PillarNodeMapper : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly Map resources;

            internal PillarNodeMapper(com.draravan.jopt.config.types.Node h, Map i) {
                this.node = h;
                this.resources = i;
            }

            public object apply(object h) {
                return ConfigConverter.ToPillarEventNode(this.node, this.resources, (EventPillarNode) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// Maps each config qualification in the map-first ToNode.
        /// </summary>
        private sealed class NodeQualificationMapper : Function {
            internal NodeQualificationMapper() {
            }

            public object apply(object h) {
                return ConfigConverter.ToQualification((Qualification) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }

        /// <summary>
        /// flatMap step of the map-first ToNode that continues into ApplyNodeConstraints.
        /// </summary>
        private sealed class NodeConstraintsBuilder : Function {
            private readonly com.draravan.jopt.config.types.Node node;
            private readonly INode target;

            internal NodeConstraintsBuilder(com.draravan.jopt.config.types.Node h, INode i) {
                this.node = h;
                this.target = i;
            }

            public object apply(object h) {
                return ConfigConverter.ApplyNodeConstraints(this.node, this.target, (List) h);
            }

            public Function compose(Function function) {
                return Function.__DefaultMethods.compose((Function) this, function);
            }

            public Function andThen(Function function) {
                return Function.__DefaultMethods.andThen((Function) this, function);
            }
        }
    }
}
