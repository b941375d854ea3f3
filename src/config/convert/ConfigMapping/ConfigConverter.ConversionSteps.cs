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
using UKPostCodeQualification = com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification;
using ZoneNumberQualification = com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification;
using ConnectedConstraint = com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint;

namespace com.draravan.jopt.config.convert.ConfigMapping {
    /// <summary>
    /// The conversion steps that the function objects of ConfigConverter hand their values to.
    /// </summary>
    public partial class ConfigConverter {
        /// <summary>
        /// A qualification of the config becomes the matching qualification of the model; an unknown
        /// kind gives a failure that names the entry.
        /// </summary>
        private static Result ToQualification(Qualification q) {
            // Short type names here are the model types from the using aliases. Config types are
            // always written in full. The first matching kind wins.
            object type = q.type();
            if (type is com.draravan.jopt.config.types.TypeQualification) {
                TypeQualification result = new TypeQualification();
                ((com.draravan.jopt.config.types.TypeQualification) type).typeNames().forEach(new TypeQualificationAdder(result));
                return Result.success(result);
            }
            if (type is com.draravan.jopt.config.types.TypeWithExpertiseQualification) {
                TypeWithExpertiseQualification result = new TypeWithExpertiseQualification();
                ((com.draravan.jopt.config.types.TypeWithExpertiseQualification) type).typesWithExpertise().forEach(new TypeWithExpertiseQualificationBinder(result));
                return Result.success(result);
            }
            if (type is com.draravan.jopt.config.types.UKPostCodeQualification) {
                com.draravan.jopt.config.types.UKPostCodeQualification postCodes = (com.draravan.jopt.config.types.UKPostCodeQualification) type;
                // The main code is converted first, then each extra code is added.
                UKPostCodeQualification result = new UKPostCodeQualification(ToUKPostCode(postCodes.myCode()));
                postCodes.myExtraCodes().stream().map(new UKPostCodeMapper()).forEach(new UKPostCodeExtraCodeAdder(result));
                return Result.success(result);
            }
            if (type is com.draravan.jopt.config.types.ZoneNumberQualification) {
                com.draravan.jopt.config.types.ZoneNumberQualification zones = (com.draravan.jopt.config.types.ZoneNumberQualification) type;
                ZoneNumberQualification result = new ZoneNumberQualification(ToZoneNumber(zones.myCode()));
                zones.myExtraCodes().stream().map(new ZoneNumberConstraintMapper()).forEach(new ZoneNumberExtraCodeAdder(result));
                return Result.success(result);
            }
            // The unknown entry is named through its string form.
            return Result.failure(new java.lang.StringBuilder("Unknown Qualification type in Config: ").append((object) q).toString());
        }

        /// <summary>
        /// A node-level constraint of the config becomes the matching model constraint with the
        /// entry's hardness; an unknown kind gives a failure that names the entry.
        /// </summary>
        private static Result ToNodeConstraint(Constraint c) {
            object type = c.type();
            // Each simple branch sets result. Hardness is applied once below.
            IConstraint result;
            if (type is com.draravan.jopt.config.types.BindingResourceConstraint) {
                BindingResourceConstraint binding = new BindingResourceConstraint();
                ((com.draravan.jopt.config.types.BindingResourceConstraint) type).resources().forEach(new ResourceWithPriorityBinder(binding));
                result = binding;
            }
            else if (type is com.draravan.jopt.config.types.ExcludingResourceConstraint) {
                ExcludingResourceConstraint excluding = new ExcludingResourceConstraint();
                ((com.draravan.jopt.config.types.ExcludingResourceConstraint) type).resources().forEach(new ResourceWithPriorityExcluder(excluding));
                result = excluding;
            }
            else if (type is com.draravan.jopt.config.types.TypeConstraint) {
                TypeConstraint typeConstraint = new TypeConstraint();
                ((com.draravan.jopt.config.types.TypeConstraint) type).typeNames().forEach(new TypeNameAdder(typeConstraint));
                result = typeConstraint;
            }
            else if (type is com.draravan.jopt.config.types.TypeWithExpertiseConstraint) {
                com.draravan.jopt.config.types.TypeWithExpertiseConstraint expertise = (com.draravan.jopt.config.types.TypeWithExpertiseConstraint) type;
                TypeWithExpertiseConstraint expertiseConstraint = new TypeWithExpertiseConstraint(expertise.costModel());
                expertise.typesWithExpertise().forEach(new TypeWithExpertiseConstraintBinder(expertiseConstraint));
                result = expertiseConstraint;
            }
            else if (type is com.draravan.jopt.config.types.ConnectedConstraint) {
                com.draravan.jopt.config.types.ConnectedConstraint connected = (com.draravan.jopt.config.types.ConnectedConstraint) type;
                // Both halves go through this same method, so nested connections recurse. This
                // branch returns early, and the connected constraint takes its hardness in
                // ConnectedSecondStep instead of below.
                return Result.map(ToNodeConstraint(connected.constraintOne()), ToNodeConstraint(connected.constraintTwo()), new ConnectedConstraintBuilder(c, connected.connectionType()));
            }
            else {
                return Result.failure(new java.lang.StringBuilder("Unknown Constraint type in Config: ").append((object) c).toString());
            }
            // Hardness comes from the config entry, not from the constraint kind.
            result.setIsHard(c.isHard());
            return Result.success(result);
        }

        /// <summary>
        /// A multi-route constraint of the config becomes a node colour evaluator; other kinds give
        /// null, as ToWorkingHoursConstraint does.
        /// </summary>
        private static IWorkingHoursEvaluator ToWorkingHoursEvaluator(Constraint c) {
            if (!(c.type() is com.draravan.jopt.config.types.NodeColorMultiRouteConstraint))
                return null;
            com.draravan.jopt.config.types.NodeColorMultiRouteConstraint colors = (com.draravan.jopt.config.types.NodeColorMultiRouteConstraint) (object) c.type();
            // The mirror pairs are turned into model pairs before the evaluator is built. Colour
            // limits are added afterwards.
            NodeColorMultiRouteConstraint2 evaluator = new NodeColorMultiRouteConstraint2((List) colors.mirrorItem().pairs().stream().map(new StringIntegerPairMapper()).collect(Collectors.toList()));
            colors.nodeColorCapacities().stream().map(new NodeColorCapacityMapper()).forEach(new NodeColorLimitAdder(evaluator));
            return evaluator;
        }

        private static void ApplyNodeColorCapacities(com.draravan.jopt.member.unit.hours.WorkingHours hours, List capacities) {
            capacities.stream().map(new NodeColorCapacityMapper()).forEach(new NodeColorCapacityAdder(hours));
        }

        private static void ApplyWorkingHoursConstraints(com.draravan.jopt.member.unit.hours.WorkingHours hours, List constraints) {
            constraints.stream().map(new WorkingHoursConstraintMapper()).forEach(new WorkingHoursConstraintAdder(hours));
        }

        private static void ApplyMultiWorkingHoursConstraints(com.draravan.jopt.member.unit.hours.WorkingHours hours, List constraints) {
            constraints.stream().map(new WorkingHoursEvaluatorMapper()).forEach(new WorkingHoursEvaluatorAdder(hours));
        }

        /// <summary>
        /// Qualifications that fail to convert are skipped; the others are added to the hours.
        /// </summary>
        private static void ApplyWorkingHoursQualifications(com.draravan.jopt.member.unit.hours.WorkingHours hours, List qualifications) {
            qualifications.stream().map(new QualificationMapper()).map(new ResultOptionMapper()).filter(new PresentFilter()).map(new QualificationUnwrapper()).forEach(new WorkingHoursQualificationAdder(hours));
        }

        /// <summary>
        /// Copies the settings of a config resource onto the converted resource, with its
        /// converted qualifications and constraints.
        /// </summary>
        private static IResource ApplyResource(IResource target, Resource resource, List qualifications, List constraints) {
            // Qualifications and constraints arrive already converted to model objects.
            qualifications.forEach(new ResourceQualificationAdder(target));
            constraints.forEach(new ResourceConstraintAdder(target));
            resource.destinationPosition().ifPresent(new DestinationApplier(target));
            resource.stayOutDefinition().ifPresent(new StayOutApplier(target));
            resource.stayOutCycleDefinition().ifPresent(new ResourceStayOutCycleApplier(target));
            resource.stayOutPolicyTime().ifPresent(new StayOutReturnTimeApplier(target));
            resource.stayOutPolicyDistance().ifPresent(new StayOutReturnDistanceApplier(target));
            // An empty list leaves the resource's own capacity as it is. The same holds for the
            // initial load.
            if (!resource.capacity().isEmpty())
                target.setCapacity(ToDoubleArray(resource.capacity(), new DoubleValueExtractor()));
            if (!resource.initialLoad().isEmpty())
                target.setInitialLoad(ToDoubleArray(resource.initialLoad(), new DoubleValueExtractorAlt()));
            // Optional settings change the resource only when present.
            resource.startReductionTimeDefinition().ifPresent(new ResourceStartReductionApplier(target));
            resource.startReductionTimePillarDefinition().ifPresent(new ResourceStartReductionPillarApplier(target));
            resource.startReductionTimeIncludeDefinition().ifPresent(new ResourceStartReductionIncludeApplier(target));
            resource.flexTime().ifPresent(new ResourceFlexTimeApplier(target));
            resource.postFlexTime().ifPresent(new ResourcePostFlexTimeApplier(target));
            resource.maxPillarAfterHoursTime().ifPresent(new ResourcePillarAfterHoursApplier(target));
            resource.maxDriveTimeFirstNode().ifPresent(new MaxTimeFirstNodeApplier(target));
            resource.maxDriveDistanceFirstNode().ifPresent(new MaxDistanceFirstNodeApplier(target));
            resource.maxDriveTimeLastNode().ifPresent(new MaxTimeLastNodeApplier(target));
            resource.maxDriveDistanceLastNode().ifPresent(new MaxDistanceLastNodeApplier(target));
            resource.resourceDepot().ifPresent(new ResourceDepotApplier(target));
            // These setters always run, so their config values replace any value set earlier.
            target.setPerKilometerCost(resource.kilometerCost());
            target.setPerHourCost(resource.hourCost());
            target.setFixCost(resource.fixCost());
            target.setSkillEfficiencyFactor(resource.skillEfficiencyFactor());
            target.setAcceptableOvertime(resource.acceptableOvertime());
            target.setStrictOvertimeLimit(resource.strictOvertime());
            target.setAcceptableOverdistance(resource.acceptableOverdistance());
            target.setStrictOverdistanceLimit(resource.strictOverdistance());
            target.setAvgSpeed(resource.averageSpeed());
            target.setConnectionTimeEfficiencyFactor(resource.connectionTimeEfficiencyFactor());
            return target;
        }

        /// <summary>
        /// Copies the settings of a config node onto the converted node, with its converted
        /// qualifications and constraints.
        /// </summary>
        private static INode ApplyNode(INode target, com.draravan.jopt.config.types.Node node, List qualifications, List constraints) {
            qualifications.forEach(new NodeQualificationAdder(target));
            constraints.forEach(new NodeConstraintAdder(target));
            node.offeredNode().ifPresent(new OfferedNodeApplier(target));
            node.loadDimension().ifPresent(new LoadDimensionApplier(target));
            node.lockdownTime().ifPresent(new LockdownTimeApplier(target));
            node.nodeDepot().ifPresent(new NodeDepotApplier(target));
            // An empty load list leaves the node's own load as it is.
            if (!node.load().isEmpty())
                target.setLoad(ToDoubleArray(node.load(), new DoubleValueExtractorCost()));
            target.setFixCost(node.fixCost().doubleValue());
            target.setIsCausingIdleTimeCost(node.isCausingIdleTimeCost());
            target.setIsDutyHoursIncludesVisitDuration(node.isOpeningHoursIncludesDuration());
            target.setOptimizable(node.isOptimizable());
            target.setIsOptional(node.isOptional());
            target.setIsStayNode(node.isStayNode());
            target.setUnassigned(node.isUnassigned());
            target.setWaitOnEarlyArrival(node.isWaitOnEarlyArrival());
            target.setWaitOnEarlyArrivalFirstNode(node.isWaitOnEarlyArrivalFirstNode());
            target.setIsWorkNode(node.isWorkNode());
            target.setJointVisitDuration(node.jointVisitDuration());
            target.setMinAutoFilterProtectedExecutions(node.minAutoFilterProtectedExecutions());
            target.setMinimalVisitDuration(node.minVisitDuration());
            // A new colour object is built for each node from the config's code and id.
            target.setNodeColor(new com.draravan.jopt.member.unit.color.NodeColor(node.nodeColor().colorCode(), node.nodeColor().colorId()));
            target.setImportance(node.priority());
            target.setFirstNodeInRouteImportance(node.priorityFirst());
            target.setLastNodeInRouteImportance(node.priorityLast());
            target.setHasRouteDependentVisitDuration(node.routeDependentVisitDuration());
            return target;
        }

        /// <summary>
        /// Builds a route of the earlier plan: its resource with the chosen working hours, its start
        /// and end, its element lists, flags and the converted element details.
        /// </summary>
        private static ILogicEntityRoute ToEntityRoute(Route route, IResource resource, java.lang.Integer hoursIndex, ElementRegistry registry, List details) {
            // This is a ConfigMap, so every id below must be registered, or the lookup throws
            // IllegalConfigException.
            Map elements = registry.Elements;
            LogicEntityRoute result = new LogicEntityRoute();
            result.setRouteId(route.id());
            // hoursIndex is unboxed here and must not be null.
            result.setCurrentVisitingResource(resource, hoursIndex.intValue());
            result.setRouteStart((IOptimizationElement) elements.get(route.startElementId()));
            result.setRouteTermination((IOptimizationElement) elements.get(route.endElementId()));
            result.setRouteOptimizableElements((List) route.optimizableElementIds().stream().map(new ElementLookup(elements)).collect(Collectors.toList()));
            result.setRouteNoneOptimizableElements((List) route.nonOptimizableElementIds().stream().map(new ElementLookup(elements)).collect(Collectors.toList()));
            result.setRouteOptionalOptimizableElements((List) route.optionalOptimizableElementIds().stream().map(new ElementLookup(elements)).collect(Collectors.toList()));
            result.setRoutePillars((List) route.pillarElementIds().stream().map(new ElementLookup(elements)).map(new PillarNodeCaster()).collect(Collectors.toList()));
            result.setIsLockedDown(route.isLockedDown());
            result.setIsInactive(route.isInactive());
            result.setEffectivePillarLatestArrivalOffsetMap(route.pillarLatestEffectiveArrivalOffsetMap());
            route.flags().forEach(new RouteFlagAdder(result));
            details.forEach(new RouteDetailSetter(result));
            return result;
        }

        /// <summary>
        /// Copies values in list order, so [1, 2] gives [1.0, 2.0]. An empty list gives an empty
        /// array.
        /// </summary>
        private static double[] ToDoubleArray(List values, ToDoubleFunction extractor) {
            double[] result = new double[values.size()];
            for (int i = 0; i < result.Length; i++)
                result[i] = extractor.applyAsDouble(values.get(i));
            return result;
        }

        private static IEntity ToEntity(List routes) {
            Entity entity = new Entity();
            routes.forEach(new EntityRouteAdder(entity));
            return entity;
        }

        /// <summary>
        /// Fills an optimization with the converted elements, relations, connections, earlier plan,
        /// options and extension.
        /// </summary>
        private static void InitializeOptimization(List nodes, Map nodesById, Map resourcesById, List relations, List connections, Optional entity, OptimizationConfig config, Consumer extension, IOptimization optimization) {
            // Elements come first, then relations, connections, the earlier plan, unassigned nodes
            // and options. The extension runs last, so it sees the filled optimization and can
            // change any of it.
            nodes.forEach(new NodeElementAdder(optimization));
            // Resources are added in the iteration order of the map.
            resourcesById.values().forEach(new ResourceElementAdder(optimization));
            relations.forEach(new NodeRelationApplier());
            // A new optimization has no connector yet; the imported connections need one (the default one).
            if (optimization.getNodeConnector() == null) optimization.setNodeConnector(new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true)));
            connections.forEach(new NodeConnectionAdder(optimization.getNodeConnector()));
            connections.forEach(new NodeEdgeConnectorApplier());
            entity.ifPresent(new InitialEntitySetter(optimization));
            // A manager is created only when none is set. Only nodes that pass
            // UnassignedNodeFilter are handed to it.
            if (optimization.getUnassignNodeManager() == null) optimization.setUnassignNodeManager(new com.draravan.jopt.member.unit.unassign.NodeUnassigner(optimization));
            optimization.getUnassignNodeManager().addUnassignedNodes((List) nodes.stream().filter(new UnassignedNodeFilter()).collect(Collectors.toList()));
            config.optimizationOptions().ifPresent(new OptimizationOptionsApplier(optimization));
            config.coreBuildOptions().ifPresent(new CoreBuildOptionsApplier(optimization));
            extension.accept(optimization);
        }

        /// <summary>
        /// First step of a two-step build. It takes the first converted half and returns a function
        /// that waits for the second.
        /// </summary>
        private sealed class ConnectedConstraintBuilder : java.lang.Object, Function {
            private readonly Constraint constraint;
            private readonly ConnectedConstraint.ConnectionType connectionType;

            internal ConnectedConstraintBuilder(Constraint constraint, ConnectedConstraint.ConnectionType connectionType) {
                this.constraint = constraint;
                this.connectionType = connectionType;
            }

            public object apply(object first) {
                return new ConnectedSecondStep(constraint, connectionType, (IConstraint) first);
            }

            public Function compose(Function before) {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after) {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Second step. It holds the first half and builds the connected constraint once the second
        /// arrives.
        /// </summary>
        private sealed class ConnectedSecondStep : java.lang.Object, Function {
            private readonly Constraint constraint;
            private readonly ConnectedConstraint.ConnectionType connectionType;
            private readonly IConstraint first;

            internal ConnectedSecondStep(Constraint constraint, ConnectedConstraint.ConnectionType connectionType, IConstraint first) {
                this.constraint = constraint;
                this.connectionType = connectionType;
                this.first = first;
            }

            public object apply(object second) {
                ConnectedConstraint result = new ConnectedConstraint(first, (IConstraint) second, connectionType);
                // The connected constraint takes the outer entry's hardness. Each half keeps the
                // hardness its own conversion gave it.
                result.setIsHard(constraint.isHard());
                return result;
            }

            public Function compose(Function before) {
                return Function.__DefaultMethods.compose(this, before);
            }

            public Function andThen(Function after) {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
