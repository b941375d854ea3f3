/*
 * Declares the abstract model of an optimization configuration: nodes, resources, node relations,
 * element connections, an optional solution and an optional extension. It also holds nested
 * abstract bases for every value type the configuration carries, each with default values and, for
 * some, a check() rule. The outer check() creates one error accumulator and one warning
 * accumulator, checks that ids are unique, and then walks nodes, relations, connections, solution
 * routes and the extension. It does the walk with small function objects that call back into
 * private helpers on the same instance. Every reference lookup goes through nodesMap() and
 * resourcesMap(), which are rebuilt from the lists on each call. Jackson annotations give subtype
 * names for polymorphic JSON and write Durations as strings.
 */
using System;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Root type of a configuration. Per its generic signature it is parameterised by the extension
    /// type EXT. Subclasses supply the abstract list and optional accessors. Validation in this
    /// class only reads through those accessors and never changes them, so check() gives the same
    /// outcome as long as they return the same data.
    /// </summary>
    [global::IKVM.Attributes.SignatureAttribute("<EXT:Ljava/lang/Object;>Ljava/lang/Object;")]
    public abstract class OptimizationConfigBase : java.lang.Object
    {
        /// <summary>
        /// Optional CoreBuildOptions. check() in this class does not read it.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/CoreBuildOptions;>;")]
        public abstract global::java.util.Optional coreBuildOptions();

        /// <summary>
        /// Optional OptimizationOptions. check() in this class does not read it.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/OptimizationOptions;>;")]
        public abstract global::java.util.Optional optimizationOptions();

        /// <summary>
        /// Optional Solution. When present, check() validates each of its routes against the
        /// configured nodes and resources, through SolutionValidator and the Solution overload of
        /// checkConfigOfRoute.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Solution;>;")]
        public abstract global::java.util.Optional solution();

        /// <summary>
        /// ElementConnection entries. check() requires both ends of each one to name an existing
        /// node or resource.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/ElementConnection;>;")]
        public abstract global::java.util.List elementConnections();

        /// <summary>
        /// Optional extension of type EXT. It is validated only when its object implements
        /// ICheckConfigExtension; any other extension passes without a check.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<TEXT;>;")]
        public abstract global::java.util.Optional extension();

        /// <summary>
        /// NodeRelation entries. Unlike element connections, both ends must name nodes; a resource
        /// id fails here.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/NodeRelation;>;")]
        public abstract global::java.util.List nodeRelations();

        /// <summary>
        /// Nodes of the configuration. This list is the source for nodesMap(), for the id
        /// uniqueness count in check() and for the per-node validation.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Node;>;")]
        public abstract global::java.util.List nodes();

        /// <summary>
        /// Resources of the configuration. This list is the source for resourcesMap() and is
        /// counted with the nodes in the id uniqueness check.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Resource;>;")]
        public abstract global::java.util.List resources();

        /// <summary>
        /// Tells whether an id names any element, node or resource. Element connections and route
        /// element lists use it, and nodeNotFound negates it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool elementExists(string id)
        {
            // Nodes are tried first. Because of the short-circuit, resourcesMap() is built only
            // when the id is not a node id. Example: with nodes {n1} and resources {r1}, "n1"
            // returns true after one map build, "r1" returns true after two, and "x" returns
            // false.
            if (!this.nodeExists(id) && !this.resourceExists(id))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Entry point for solution validation, called from SolutionValidator. It fans out to the
        /// Route overload of the same name, one call per route.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkConfigOfRoute(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.Solution solution)
        {
            // Each Route is handed to RouteValidator, whose accept calls
            // checkConfigOfRoute(errors, Route). All routes therefore add to the one shared error
            // accumulator created in check().
            solution.routes().forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.RouteValidator(this, errors));
        }

        /// <summary>
        /// Validates the extension object taken from extension().ifPresent. An extension that does
        /// not implement ICheckConfigExtension adds nothing to the accumulator.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkConfigOfExtension(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, object extension)
        {
            // A type test, not a cast, so extensions of any other type are skipped rather than
            // failing.
            if (extension is global::com.draravan.jopt.config.types.ext.ICheckConfigExtension)
            {
                // The extension receives this instance cast to OptimizationConfig, so the runtime
                // object must be of that type for the call to run. Only IllegalConfigException is
                // caught below; any other exception thrown by the extension leaves check() before
                // the accumulators are checked.
                try
                {
                    ((global::com.draravan.jopt.config.types.ext.ICheckConfigExtension)extension).checkConfig((global::com.draravan.jopt.config.types.OptimizationConfig)(object)this);
                }
                catch (global::com.draravan.jopt.config.types.IllegalConfigException illegalConfigException)
                {
                    // Turns the extension's own failure into an accumulated error. The message is
                    // prefixed with "Extension failed: ", so it is reported together with the
                    // other errors instead of stopping validation at this point.
                    errors.@add(new global::java.lang.StringBuilder().append("Extension failed: ").append(global::java.lang.Throwable.instancehelper_getMessage((global::System.Exception)(object)illegalConfigException)).toString());
                }
            }
        }

        /// <summary>
        /// Per-node validation, called once per node by NodeValidationConsumer. Attached resources
        /// of pillar nodes become errors; resource ids in hard constraints become warnings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkConfigOfNode(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node)
        {
            // The node type decides the pillar branch: GeoNode and EventNode each expose an
            // optional pillar node. flatMap turns it into the optional attached resource id, and
            // ifPresent passes that id to a validator that checks it in resourcesMap(). With no
            // pillar, or a pillar with no attached id, nothing is recorded. Because of the
            // else-if, a type runs at most one branch. The constraint walk after the if/else runs
            // for every node whatever its type, using the warnings accumulator.
            if ((object)node.type() is global::com.draravan.jopt.config.types.GeoNode)
                ((global::com.draravan.jopt.config.types.GeoNode)(object)node.type()).pillarNode().flatMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.GeoPillarAttachedResourceFunction()).ifPresent((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.GeoPillarResourceValidator(this, errors, node));
            else if ((object)node.type() is global::com.draravan.jopt.config.types.EventNode)
                ((global::com.draravan.jopt.config.types.EventNode)(object)node.type()).pillarNode().flatMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.EventPillarAttachedResourceFunction()).ifPresent((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.EventPillarResourceValidator(this, errors, node));
            ((global::java.util.List)(object)node.constraints()).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeConstraintValidator(this, warnings, node));
        }

        /// <summary>
        /// Checks that a relation names two existing nodes. The two ends are tested separately, so
        /// a relation with both ends missing adds two errors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkConfigOfNodeRelation(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.NodeRelation nodeRelation)
        {
            // nodeExists looks only at nodes, so a resource id in masterNodeId fails here even
            // though elementExists would accept it. The message appends the relation's toString()
            // so the failing entry can be found.
            errors.@add(this.nodeExists(nodeRelation.masterNodeId()), new global::java.lang.StringBuilder().append("'masterNodeId' not found! Relation must reference existing Nodes. ").append(nodeRelation.toString()).toString());
            errors.@add(this.nodeExists(nodeRelation.relatedNodeId()), new global::java.lang.StringBuilder().append("'relatedNodeId' not found! Relation must reference existing Nodes. ").append(nodeRelation.toString()).toString());
        }

        /// <summary>
        /// Checks that both ends of an element connection name an existing node or resource. Each
        /// end can add its own error.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkConfigOfElementConnection(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.ElementConnection elementConnection)
        {
            // Example: a connection from "r1" to "n9", with resource r1 and no element n9, passes
            // the first check and adds one error that ends with "n9".
            errors.@add(this.elementExists(elementConnection.fromElementId()), new global::java.lang.StringBuilder().append("'fromElementId' in ElementConnection must reference existing element: ").append(elementConnection.fromElementId()).toString());
            errors.@add(this.elementExists(elementConnection.toElementId()), new global::java.lang.StringBuilder().append("'toElementId' in ElementConnection must reference existing element: ").append(elementConnection.toElementId()).toString());
        }

        /// <summary>
        /// Attached resource ids of geo pillar nodes are errors, not warnings, so an unknown id
        /// counts as an invalid configuration once errors.check() runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkReferencesInGeoNode(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.Node node, string resourceId)
        {
            errors.@add(this.resourceExists(resourceId), new global::java.lang.StringBuilder().append("'attachedResourceId' in GeoPillarNode of Node '").append(node.id()).append("' must reference existing Resource: ").append(resourceId).toString());
        }

        /// <summary>
        /// Same rule as the geo variant for event pillar nodes. Only the message text differs, so
        /// the two kinds can be told apart in output.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkReferencesInEventNode(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.Node node, string resourceId)
        {
            errors.@add(this.resourceExists(resourceId), new global::java.lang.StringBuilder().append("'attachedResourceId' in EventPillarNode of Node '").append(node.id()).append("' must reference existing Resource: ").append(resourceId).toString());
        }

        /// <summary>
        /// Maps an id to a stream of zero or one Node, for use with flatMap. It does no filtering
        /// by isUnassigned; that is left to UnassignedNodePredicate in the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::java.util.stream.Stream getUnassignedNodeStream(string id)
        {
            // ofNullable is needed because ImmutableMap.get returns null for a key that is absent.
            // Resource ids and unknown ids therefore become an empty stream, and flatMap drops
            // them without error. Example: ids [r1, n1, x] produce only node n1.
            return (global::java.util.stream.Stream)(object)global::java.util.Optional.ofNullable(this.nodesMap().@get(id)).map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.SingleNodeStreamFunction()).orElse((object)global::java.util.stream.Stream.empty());
        }

        /// <summary>
        /// Validates one solution route. Checks: its resource exists, its startTime matches the
        /// begin of one of that resource's working hours, every element id is known, no referenced
        /// node is unassigned, and every optional id names an optional node. Each check adds to the
        /// same error accumulator, so one route can yield several errors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkConfigOfRoute(global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.Route route)
        {
            // The resource is fetched once and reused for the working-hour check. A missing
            // resourceId gives null, because ImmutableMap.get returns null for an absent key.
            global::com.draravan.jopt.config.types.Resource resource = (global::com.draravan.jopt.config.types.Resource)this.resourcesMap().@get(route.resourceId());
            // The first check records the missing resource.
            errors.@add(resource != null, new global::java.lang.StringBuilder().append("'resourceId' in Route '").append(route.id()).append("' must reference existing Resource: ").append(route.resourceId()).toString());
            // When the resource is null this condition holds, so workingHourExists is never called
            // on null, and a missing resource yields one error rather than two. Example:
            // resourceId "r9" absent gives only the first message; resourceId "r1" present with
            // startTime not equal to any working-hours begin gives only this one.
            errors.@add(resource == null || this.workingHourExists(resource, route.startTime()), new global::java.lang.StringBuilder().append("'startTime' in Route '").append(route.id()).append("' must reference existing Resource WorkingHour: ").append((object)route.startTime()).toString());
            global::java.util.List unknownIds;
            // ElementExistsPredicate calls nodeNotFound, which is true for ids that are neither
            // nodes nor resources, so unknownIds holds exactly the unresolvable ids. The condition
            // is that the list is empty. Example: allElementsIds [s, e, n1, x] with resources {s,
            // e} and nodes {n1} reports "unknown ids: x". The list is computed first so it can be
            // joined with ", " into the message.
            errors.@add((unknownIds = (global::java.util.List)(object)((global::java.util.Collection)route.allElementsIds()).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ElementExistsPredicate(this)).collect(global::java.util.stream.Collectors.toList())).isEmpty(), new global::java.lang.StringBuilder().append("'elementIds' in Route '").append(route.id()).append("' must reference existing Element, unknown ids: ").append(global::java.lang.String.join(global::java.lang.CharSequence.Cast((object)", "), (global::java.lang.Iterable)unknownIds)).toString());
            global::java.util.List unassignedIds;
            // Each id is mapped through NodeStreamFunction to its node, if any; resource and
            // unknown ids drop out. The nodes with isUnassigned() true are kept and mapped back to
            // their ids. Example: ids [s, n1, n2] where n2 is unassigned gives the message suffix
            // "n2". An empty result passes.
            errors.@add((unassignedIds = (global::java.util.List)(object)((global::java.util.Collection)(global::java.util.List)(object)((global::java.util.Collection)route.allElementsIds()).stream().flatMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeStreamFunction(this)).collect(global::java.util.stream.Collectors.toList())).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.UnassignedNodePredicate()).map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeIdFunction()).collect(global::java.util.stream.Collectors.toList())).isEmpty(), new global::java.lang.StringBuilder().append("'isUnassigned' of referenced Nodes in Route '").append(route.id()).append("' must be false: ").append(global::java.lang.String.join(global::java.lang.CharSequence.Cast((object)", "), (global::java.lang.Iterable)unassignedIds)).toString());
            // Only optionalOptimizableElementIds are examined here. Ids that name no node, such as
            // resource ids or unknown ids, are dropped by the flatMap, so they cannot fail this
            // check; unknown ones were already reported above.
            global::java.util.List optionalNodes = (global::java.util.List)(object)((global::java.util.Collection)route.optionalOptimizableElementIds()).stream().flatMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.OptionalNodeStreamFunction(this)).collect(global::java.util.stream.Collectors.toList());
            // allMatch returns true on an empty stream, so a route with no optional ids, or whose
            // optional ids match no node, passes. This message does not include the route id.
            errors.@add(((global::java.util.Collection)optionalNodes).stream().allMatch((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.OptionalNodePredicate()), "'isOptional' of optional nodes in route must be true");
        }

        /// <summary>
        /// Records a warning, not an error, when a resource listed in a hard
        /// BindingResourceConstraint is missing. Such a reference does not by itself make
        /// errors.check() fail.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkReferencesInBindingResourceConstraint(global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node, string resourceId)
        {
            warnings.@add(this.resourceExists(resourceId), new global::java.lang.StringBuilder().append("'resourceId' in BindingResourceConstraint of Node '").append(node.id()).append("' should reference existing Resource: ").append(resourceId).toString());
        }

        /// <summary>
        /// Same as the binding variant but for ExcludingResourceConstraint. The wording "should
        /// reference" matches the warning level.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkReferencesInExcludingResourceConstraint(global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node, string resourceId)
        {
            warnings.@add(this.resourceExists(resourceId), new global::java.lang.StringBuilder().append("'resourceId' in ExcludingResourceConstraint of Node '").append(node.id()).append("' should reference existing Resource: ").append(resourceId).toString());
        }

        /// <summary>
        /// Inspects one node constraint. Only hard constraints whose type is
        /// BindingResourceConstraint or ExcludingResourceConstraint are examined. Any other type,
        /// and any soft constraint, adds nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void checkReferencesInConstraint(global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node, global::com.draravan.jopt.config.types.Constraint constraint)
        {
            // The hardness flag is stored as 0 or 1 and tested with != 0 in both branches. A soft
            // constraint therefore skips both branches even when its type matches.
            int hard = constraint.isHard() ? 1 : 0;
            // The ResourceWithPriority list is mapped to plain resource ids and collected before
            // each id is checked. A constraint that lists the same resource twice gives two
            // warnings. Example: resources [(r1,1), (r9,2)] with only r1 defined warns once, for
            // r9.
            if ((object)constraint.type() is global::com.draravan.jopt.config.types.BindingResourceConstraint && hard != 0)
                ((global::java.util.Collection)(global::java.util.List)(object)((global::com.draravan.jopt.config.types.BindingResourceConstraint)(object)constraint.type()).resources().stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceIdFromPriorityFunction()).collect(global::java.util.stream.Collectors.toList())).stream().forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.BindingResourceWarningValidator(this, warnings, node));
            else if ((object)constraint.type() is global::com.draravan.jopt.config.types.ExcludingResourceConstraint && hard != 0)
                ((global::java.lang.Iterable)(global::java.util.List)(object)((global::com.draravan.jopt.config.types.ExcludingResourceConstraint)(object)constraint.type()).resources().stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceIdFromPriorityFunction()).collect(global::java.util.stream.Collectors.toList())).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ExcludingResourceWarningValidator(this, warnings, node));
        }

        /// <summary>
        /// True when the id is neither a node nor a resource, because it negates elementExists
        /// rather than nodeExists. ElementExistsPredicate uses it to collect a route's unknown ids.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private bool nodeNotFound(string id)
        {
            // Negation of elementExists, so resource ids count as found.
            if (!this.elementExists(id))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The same lookup as getUnassignedNodeStream: an id becomes a stream of its node, or an
        /// empty stream. OptionalNodeStreamFunction uses it to resolve a route's optional element
        /// ids.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::java.util.stream.Stream getAllUnassignedNodeStream(string id)
        {
            return (global::java.util.stream.Stream)(object)global::java.util.Optional.ofNullable(this.nodesMap().@get(id)).map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.SingleNodeStreamFunction()).orElse((object)global::java.util.stream.Stream.empty());
        }

        /// <summary>
        /// Tells whether an id is a node id. Resource ids return false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool nodeExists(string id)
        {
            // nodesMap() is rebuilt from nodes() on each call, so each lookup costs one pass over
            // all nodes.
            return this.nodesMap().containsKey(id);
        }

        /// <summary>
        /// Index of nodes by id, built fresh from nodes() on each call and frozen with
        /// ImmutableMap.copyOf. Collectors.toMap throws IllegalStateException on duplicate keys,
        /// and ImmutableMap does not accept null keys or values, so the build fails if two nodes
        /// share an id or an id is null. JsonIgnore keeps this derived view out of JSON.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Lcom/draravan/jopt/config/types/Node;>;")]
        [global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
        public virtual global::com.google.common.collect.ImmutableMap nodesMap()
        {
            // NodeIdFunction supplies the key and Function.identity() the value. Example: nodes
            // [n1, n2] become {"n1"→n1, "n2"→n2}.
            return global::com.google.common.collect.ImmutableMap.copyOf((global::java.util.Map)(object)((global::java.util.Collection)this.nodes()).stream().collect(global::java.util.stream.Collectors.toMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeIdFunction(), global::java.util.function.Function.identity())));
        }

        /// <summary>
        /// Tells whether an id is a resource id. Node ids return false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool resourceExists(string id)
        {
            // Like nodeExists, this builds the whole resource index for each lookup.
            return this.resourcesMap().containsKey(id);
        }

        /// <summary>
        /// Index of resources by id, built on each call and hidden from JSON. Duplicate resource
        /// ids make Collectors.toMap throw IllegalStateException instead of returning a map.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Lcom/draravan/jopt/config/types/Resource;>;")]
        [global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
        public virtual global::com.google.common.collect.ImmutableMap resourcesMap()
        {
            // ResourceIdFunction supplies the key. The copy into ImmutableMap means callers cannot
            // change the index.
            return global::com.google.common.collect.ImmutableMap.copyOf((global::java.util.Map)(object)((global::java.util.Collection)this.resources()).stream().collect(global::java.util.stream.Collectors.toMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceIdFunction(), global::java.util.function.Function.identity())));
        }

        /// <summary>
        /// Tells whether the resource has working hours that begin exactly at the given instant.
        /// The route check uses it to tie a route's startTime to one working-hours entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool workingHourExists(global::com.draravan.jopt.config.types.Resource resource, global::java.time.Instant begin)
        {
            // The match is an exact Instant key lookup in workingHoursMap(), not a range test.
            // Example: working hours beginning at 08:00:00Z match a startTime of 08:00:00Z but not
            // 08:00:01Z, even though the later instant lies inside the same hours.
            return resource.workingHoursMap().containsKey(begin);
        }

        /// <summary>
        /// Internal constructor: only types in the same assembly can derive from this base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal OptimizationConfigBase()
        {
        }

        /// <summary>
        /// Validates the whole configuration in a fixed order: id uniqueness, nodes, node
        /// relations, element connections, the solution if present, and the extension if present.
        /// All steps share the two accumulators, and they are checked only at the end, so one run
        /// gathers problems from every part rather than stopping at the first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void check()
        {
            // Holds hard failures from every step below.
            global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors = new global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator();
            // Holds soft findings: resource ids in hard binding and excluding constraints that
            // match no resource.
            global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings = new global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator();
            // Node ids and resource ids are concatenated into one stream and counted after
            // distinct(). A collision inside one list or across the two lists therefore lowers the
            // count.
            global::java.lang.Long distinctIds = global::java.lang.Long.valueOf(((global::java.util.stream.Stream)(object)global::java.util.stream.Stream.concat((global::java.util.stream.Stream)(object)((global::java.util.Collection)this.nodes()).stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeIdFunction()), (global::java.util.stream.Stream)(object)((global::java.util.Collection)this.resources()).stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceIdFunction()))).distinct().count());
            // Example: nodes [a, b] and resources [b, c] give 3 distinct ids against 4 entries, so
            // the error is added. Nodes [a, a] with no resources give 1 against 2. Sizes are
            // widened to long before adding, to compare with the long count.
            errors.@add(distinctIds.longValue() == (long)this.nodes().size() + (long)this.resources().size(), "Node and Resource ids must be unique");
            ((global::java.util.List)(object)this.nodes()).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeValidationConsumer(this, errors, warnings));
            ((global::java.util.List)(object)this.nodeRelations()).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.NodeRelationValidator(this, errors));
            ((global::java.util.List)(object)this.elementConnections()).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ElementConnectionValidator(this, errors));
            // Routes are validated only when a solution is present. An empty Optional skips route
            // checks entirely.
            this.solution().ifPresent((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.SolutionValidator(this, errors));
            // The extension step runs last, after all built-in checks have added their messages.
            this.extension().ifPresent((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ExtensionValidator(this, errors));
            // Errors are checked before warnings. This is the single point where the gathered
            // errors are acted on.
            errors.check();
            // Warnings are checked after errors.
            warnings.check();
        }

        /// <summary>
        /// Suffix text used in the error messages for a missing resource reference. "must" marks
        /// error level.
        /// </summary>
        private const string HINT_REF_RES = "' must reference existing Resource: ";

        /// <summary>
        /// Suffix text used in the warning messages for a missing resource reference. "should"
        /// marks warning level.
        /// </summary>
        private const string HINT_WARNING_REF_RES = "' should reference existing Resource: ";

        /// <summary>
        /// Constraint type that ties a node to a list of resources with priorities. Its resource
        /// ids are checked in checkReferencesInConstraint when the constraint is hard.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "BindingResource" })]
        public abstract class BindingResourceConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Matches the JsonTypeName value, so JSON and code use the same discriminator.
            internal const string TYPE_NAME = "BindingResource";

            // Per its generic signature, a list of ResourceWithPriority. It must not be empty, per
            // check() below.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
            public abstract global::java.util.List resources();

            // Internal constructor, so only types in this assembly can derive.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BindingResourceConstraintBase()
            {
            }

            // Local rule for this constraint: the resource list cannot be empty. It goes through
            // ConfigConditions.check directly rather than through an accumulator.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Example: an empty list fails with the message shown; a single entry passes even
                // if its resource does not exist, since existence is tested at warning level by
                // the outer configuration.
                global::com.draravan.jopt.config.types.ConfigConditions.check(!((global::java.util.Collection)this.resources()).isEmpty(), "'resources' in BindingResourceConstraint cannot be empty");
            }
        }

        /// <summary>
        /// Resource type named "Capacity" in JSON. It declares no members of its own.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Capacity" })]
        public abstract class CapacityResourceBase : java.lang.Object, global::com.draravan.jopt.config.types.ResourceType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "Capacity";

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CapacityResourceBase()
            {
            }
        }

        /// <summary>
        /// Constraint type that joins two other constraints with a ConnectionType. Neither nested
        /// constraint is inspected by the outer check().
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "ConnectedConstraint" })]
        public abstract class ConnectedConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "ConnectedConstraint";

            // How the two nested constraints are joined; the enum's values are defined elsewhere.
            public abstract global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType();

            // First of the two joined constraints.
            public abstract global::com.draravan.jopt.config.types.Constraint constraintOne();

            // Second of the two joined constraints.
            public abstract global::com.draravan.jopt.config.types.Constraint constraintTwo();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ConnectedConstraintBase()
            {
            }
        }

        /// <summary>
        /// Parallel distance and time arrays for a connection, plus a list of time definitions.
        /// check() keeps the two arrays the same length so that index i in one matches index i in
        /// the other.
        /// </summary>
        public abstract class ConnectionByTimeBase : java.lang.Object
        {
            /// <summary>
            /// Distances, index-aligned with timeMillis().
            /// </summary>
            public abstract double[] distanceMeters();

            /// <summary>
            /// Times in milliseconds, index-aligned with distanceMeters().
            /// </summary>
            public abstract long[] timeMillis();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/a/b;>;")]
            public abstract global::java.util.List timeDefinitions();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ConnectionByTimeBase()
            {
            }

            /// <summary>
            /// Checks two rules with a local accumulator, so both failures can be reported together
            /// instead of stopping at the first.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // The accumulator is created and given the first rule in one expression: the time
                // definition list cannot be empty.
                global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;
                (errors = new global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator()).@add(!((global::java.util.Collection)this.timeDefinitions()).isEmpty(), "timeDefinitions in ConnectionByTime cannot be empty");
                // Example: 3 distances with 3 times pass; 3 distances with 2 times fail. Two empty
                // arrays pass this rule.
                errors.@add(this.timeMillis().Length == this.distanceMeters().Length, "'distanceMeters' and 'timeMillis' in ConnectionByTime must be of equal length");
                // Acts on both rules at once.
                errors.check();
            }
        }

        /// <summary>
        /// A node constraint: a hardness flag and a polymorphic type.
        /// </summary>
        public abstract class ConstraintBase : java.lang.Object
        {
            /// <summary>
            /// Hard constraints alone have their binding and excluding resource ids checked, in
            /// checkReferencesInConstraint.
            /// </summary>
            public abstract bool isHard();

            /// <summary>
            /// Runtime type of this value selects the branch in checkReferencesInConstraint; types
            /// other than binding and excluding are not inspected there.
            /// </summary>
            public abstract global::com.draravan.jopt.config.types.ConstraintType type();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ConstraintBase()
            {
            }
        }

        /// <summary>
        /// Wrapper around a string-to-string map of build properties.
        /// </summary>
        public abstract class CoreBuildPropertiesBase : java.lang.Object
        {
            /// <summary>
            /// Per its signature, a Map from String to String.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
            public abstract global::java.util.Map buildCoreProperties();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CoreBuildPropertiesBase()
            {
            }
        }

        /// <summary>
        /// Node relation type named "DifferentVisitor" in JSON. It carries no data.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "DifferentVisitor" })]
        public abstract class DifferentVisitorRelationBase : java.lang.Object, global::com.draravan.jopt.config.types.NodeRelationType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "DifferentVisitor";

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DifferentVisitorRelationBase()
            {
            }
        }

        /// <summary>
        /// Element connection type named "Edge" in JSON: a distance plus an optional time and an
        /// optional ConnectionByTime.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Edge" })]
        public abstract class EdgeConnectionBase : java.lang.Object, global::com.draravan.jopt.config.types.ElementConnectionType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "Edge";

            // Optional detailed ConnectionByTime. When present, its arrays follow the equal-length
            // rule.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
            public abstract global::java.util.Optional connectionByTime();

            // A length quantity, not a raw number, so the unit travels with the value.
            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity distance();

            // Optional Duration, written as a string in JSON.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional time();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal EdgeConnectionBase()
            {
            }
        }

        /// <summary>
        /// A connection between two elements, each of which may be a node or a resource. The outer
        /// check() requires both ids to exist.
        /// </summary>
        public abstract class ElementConnectionBase : java.lang.Object
        {
            /// <summary>
            /// Starting element id; must exist in either the nodes or the resources.
            /// </summary>
            public abstract string fromElementId();

            /// <summary>
            /// Ending element id; same rule as fromElementId.
            /// </summary>
            public abstract string toElementId();

            public abstract global::com.draravan.jopt.config.types.ElementConnectionType type();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ElementConnectionBase()
            {
            }
        }

        /// <summary>
        /// Node type named "Event" in JSON. Its optional pillar node is read by checkConfigOfNode.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Event" })]
        public abstract class EventNodeBase : java.lang.Object, global::com.draravan.jopt.config.types.NodeType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "Event";

            // Optional EventPillarNode. When present and carrying an attached resource id, that id
            // must name an existing resource or an error is added.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/EventPillarNode;>;")]
            public abstract global::java.util.Optional pillarNode();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal EventNodeBase()
            {
            }
        }

        /// <summary>
        /// Pillar settings for an event node: an optional attached resource and a set of flags that
        /// default to false.
        /// </summary>
        public abstract class EventPillarNodeBase : java.lang.Object
        {
            /// <summary>
            /// Optional id of the resource this pillar belongs to. It is validated by
            /// checkReferencesInEventNode.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional attachedResourceId();

            /// <summary>
            /// Each flag below defaults to false unless a subclass overrides it.
            /// </summary>
            public virtual bool isExtendableEnd()
            {
                return false;
            }

            public virtual bool isOverwritingRouteTermination()
            {
                return false;
            }

            public virtual bool isSchedulableAfterWorkingHours()
            {
                return false;
            }

            public virtual bool isSchedulableBeforeWorkingHours()
            {
                return false;
            }

            public virtual bool isTimeAdjustableAnchor()
            {
                return false;
            }

            public virtual bool onlyScheduledInCompany()
            {
                return false;
            }

            /// <summary>
            /// Builds a pillar through the EventPillarNode builder, setting only the attached
            /// resource.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/EventPillarNode;")]
            public static global::com.draravan.jopt.config.types.EventPillarNode of(global::java.util.Optional attachedResourceId)
            {
                // Passing Optional.empty() gives a pillar with no attached resource, which the
                // node check then skips.
                return global::com.draravan.jopt.config.types.EventPillarNode.builder().attachedResourceId(attachedResourceId).build();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal EventPillarNodeBase()
            {
            }
        }

        /// <summary>
        /// Constraint type that lists resources to exclude for a node. When it is hard, its
        /// resource ids get warning-level existence checks.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "ExcludingResource" })]
        public abstract class ExcludingResourceConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "ExcludingResource";

            // Per its signature, a list of ResourceWithPriority; check() requires it to be
            // non-empty.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
            public abstract global::java.util.List resources();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ExcludingResourceConstraintBase()
            {
            }

            // Local rule: the exclusion list cannot be empty.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Fails on an empty list whether or not the constraint is hard.
                global::com.draravan.jopt.config.types.ConfigConditions.check(!((global::java.util.Collection)this.resources()).isEmpty(), "'resources' in ExcludingResourceConstraint cannot be empty");
            }
        }

        /// <summary>
        /// Postal address held as optional string parts. street() derives one combined value from
        /// housenumber and streetname.
        /// </summary>
        public abstract class AddressBase : java.lang.Object
        {
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional housenumber();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional streetname();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional city();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional county();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional state();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional country();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional postalcode();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal AddressBase()
            {
            }

            /// <summary>
            /// Joins house number and street name into one optional string. The result is empty
            /// only when the joined text has length zero.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public virtual global::java.util.Optional street()
            {
                // Holds the joined text so it is built once and both tested and returned.
                string street;
                // A space is added only when a house number is present. Examples: "12" and "Main
                // St" give "12 Main St"; street name alone gives "Main St"; house number "12"
                // alone gives "12 " with a trailing space; neither part gives an empty Optional.
                if (global::java.lang.String.instancehelper_isEmpty(street = new global::java.lang.StringBuilder().append((string)(object)this.housenumber().orElse((object)"")).append(!this.housenumber().isPresent() ? (object)"" : (object)" ").append((string)(object)this.streetname().orElse((object)"")).toString()))
                    return global::java.util.Optional.empty();
                else
                    return global::java.util.Optional.of((object)street);
            }
        }

        /// <summary>
        /// Node type named "Geo" in JSON: a position and an optional GeoPillarNode that
        /// checkConfigOfNode validates.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Geo" })]
        public abstract class GeoNodeBase : java.lang.Object, global::com.draravan.jopt.config.types.NodeType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "Geo";

            // Optional GeoPillarNode. Its attached resource id, when present, must name an
            // existing resource or an error is added.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoPillarNode;>;")]
            public abstract global::java.util.Optional pillarNode();

            // Position of the node, compared elsewhere by exactMatchesOtherPosition.
            public abstract global::com.draravan.jopt.config.types.Position position();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal GeoNodeBase()
            {
            }

            // Shortcut that builds a geo node with a position and no pillar node.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.GeoNode of(global::com.draravan.jopt.config.types.Position position)
            {
                // Delegates to the two-argument GeoNode.of with Optional.empty(), so a node made
                // this way never enters the pillar check.
                return global::com.draravan.jopt.config.types.GeoNode.of(position, global::java.util.Optional.empty());
            }
        }

        /// <summary>
        /// Pillar settings for a geo node: an optional attached resource and flags that default to
        /// false.
        /// </summary>
        public abstract class GeoPillarNodeBase : java.lang.Object
        {
            /// <summary>
            /// Optional id of the resource this pillar belongs to. It is validated by
            /// checkReferencesInGeoNode.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional attachedResourceId();

            /// <summary>
            /// Each flag below defaults to false unless a subclass overrides it.
            /// </summary>
            public virtual bool isAutoTransformable2StartAnchor()
            {
                return false;
            }

            public virtual bool isForcedStayNode()
            {
                return false;
            }

            public virtual bool isOverwritingRouteStart()
            {
                return false;
            }

            public virtual bool isOverwritingRouteTermination()
            {
                return false;
            }

            public virtual bool isSchedulableAfterWorkingHours()
            {
                return false;
            }

            public virtual bool isSchedulableBeforeWorkingHours()
            {
                return false;
            }

            public virtual bool isTimeAdjustableAnchor()
            {
                return false;
            }

            public virtual bool onlyScheduledInCompany()
            {
                return false;
            }

            /// <summary>
            /// Builds a geo pillar through the GeoPillarNode builder, setting only the attached
            /// resource.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoPillarNode;")]
            public static global::com.draravan.jopt.config.types.GeoPillarNode of(global::java.util.Optional attachedResourceId)
            {
                // Passing Optional.empty() gives a pillar with no attached resource, so no
                // reference check is made for it.
                return global::com.draravan.jopt.config.types.GeoPillarNode.builder().attachedResourceId(attachedResourceId).build();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal GeoPillarNodeBase()
            {
            }
        }

        /// <summary>
        /// Node type named "IdleEvent" in JSON. It has optional ids, an optional creation time
        /// stamp and an optional event pillar.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "IdleEvent" })]
        public abstract class IdleEventNodeBase : java.lang.Object, global::com.draravan.jopt.config.types.NodeType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "IdleEvent";

            // Optional Long time stamp.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
            public abstract global::java.util.Optional creationTimeStamp();

            // Optional master id string.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional masterId();

            // Optional EventPillarNode. checkConfigOfNode branches on GeoNode and EventNode, not
            // on this type.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/EventPillarNode;>;")]
            public abstract global::java.util.Optional pillarNode();

            // Optional related id string.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional relatedId();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IdleEventNodeBase()
            {
            }
        }

        /// <summary>
        /// Wrapper around a list of StringIntegerPair entries.
        /// </summary>
        public abstract class StringIntegerPairListBase : java.lang.Object
        {
            /// <summary>
            /// Per its signature, a list of StringIntegerPair.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
            public abstract global::java.util.List pairs();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringIntegerPairListBase()
            {
            }
        }

        /// <summary>
        /// Two integer dimension values and an unloadAll flag.
        /// </summary>
        public abstract class LoadDimensionBase : java.lang.Object
        {
            public abstract int totalLoadDimension();

            public abstract int unloadAllDimension();

            /// <summary>
            /// Defaults to false unless a subclass overrides it.
            /// </summary>
            public virtual bool unloadAll()
            {
                return false;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LoadDimensionBase()
            {
            }
        }

        /// <summary>
        /// Pair of boxed Long values. Either value could be null, unlike a primitive long.
        /// </summary>
        public abstract class LongPairBase : java.lang.Object
        {
            public abstract global::java.lang.Long left();

            public abstract global::java.lang.Long right();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LongPairBase()
            {
            }
        }

        /// <summary>
        /// Core node definition. ignoreUnknown lets JSON with extra properties load without
        /// failing. Its defaults apply whenever a subclass does not override them.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class NodeBase : java.lang.Object
        {
            // Node id. It must be unique across nodes and resources together, per the outer
            // check(), and it is the key in nodesMap().
            public abstract string id();

            // Optional LoadDimension.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/LoadDimension;>;")]
            public abstract global::java.util.Optional loadDimension();

            // Optional Long lockdown time.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
            public abstract global::java.util.Optional lockdownTime();

            // Optional OfferedNode.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/OfferedNode;>;")]
            public abstract global::java.util.Optional offeredNode();

            // Node type; GeoNode and EventNode types get pillar resource checks.
            public abstract global::com.draravan.jopt.config.types.NodeType type();

            // Written as a string in JSON.
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration visitDuration();

            // Must not be empty, per check() below.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/OpeningHours;>;")]
            public abstract global::java.util.List openingHours();

            // Each entry goes through checkReferencesInConstraint during the outer check().
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;")]
            public abstract global::java.util.List constraints();

            // Per its signature, a list of Double values.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/Double;>;")]
            public abstract global::java.util.List load();

            // Per its signature, a list of Qualification entries.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;")]
            public abstract global::java.util.List qualifications();

            // Defaults to 0 as a boxed Double.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::java.lang.Double fixCost()
            {
                // The float literal 0 widens exactly to 0.0.
                return global::java.lang.Double.valueOf((double)0f);
            }

            // The flags from here to isWorkNode default as written; isOptional and isUnassigned
            // are read by the route checks in the outer class.
            public virtual bool isCausingIdleTimeCost()
            {
                return true;
            }

            public virtual bool isOpeningHoursIncludesDuration()
            {
                return true;
            }

            public virtual bool isOptimizable()
            {
                return true;
            }

            // Optional route ids must name nodes for which this returns true; the default false
            // makes an optional reference fail unless a subclass overrides it.
            public virtual bool isOptional()
            {
                return false;
            }

            public virtual bool isStayNode()
            {
                return false;
            }

            // Route checks reject any referenced node that returns true here; the default false
            // passes.
            public virtual bool isUnassigned()
            {
                return false;
            }

            public virtual bool isWaitOnEarlyArrival()
            {
                return true;
            }

            public virtual bool isWaitOnEarlyArrivalFirstNode()
            {
                return true;
            }

            public virtual bool isWorkNode()
            {
                return true;
            }

            // Defaults to zero seconds and is written as a string in JSON.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration jointVisitDuration()
            {
                return global::java.time.Duration.ofSeconds((long)0L);
            }

            // Defaults to 0.
            public virtual int minAutoFilterProtectedExecutions()
            {
                return 0;
            }

            // Defaults to two seconds and is written as a string in JSON.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration minVisitDuration()
            {
                return global::java.time.Duration.ofSeconds((long)2L);
            }

            // Default colour built from the code and id of NodeColors.DefaultColor.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::com.draravan.jopt.config.types.NodeColor nodeColor()
            {
                return global::com.draravan.jopt.config.types.NodeColor.of((int)global::com.draravan.jopt.member.unit.color.NodeColors.DefaultColor.getNodeColorCode(), (string)(object)global::com.draravan.jopt.member.unit.color.NodeColors.DefaultColor.getNodeColorId());
            }

            // Defaults to an empty Optional.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
            public virtual global::java.util.Optional nodeDepot()
            {
                return global::java.util.Optional.empty();
            }

            // Default priority is 1, while priorityFirst and priorityLast default to 0.
            public virtual int priority()
            {
                return 1;
            }

            public virtual int priorityFirst()
            {
                return 0;
            }

            public virtual int priorityLast()
            {
                return 0;
            }

            // Defaults to false.
            public virtual bool routeDependentVisitDuration()
            {
                return false;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeBase()
            {
            }

            // Local rule: a node needs at least one opening-hours entry. The message includes the
            // node id.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Example: a node "n1" with no opening hours fails with "'openingHours' in Node
                // 'n1' cannot be empty".
                global::com.draravan.jopt.config.types.ConfigConditions.check(!((global::java.util.Collection)this.openingHours()).isEmpty(), new global::java.lang.StringBuilder().append("'openingHours' in Node '").append(this.id()).append("' cannot be empty").toString());
            }
        }

        /// <summary>
        /// A colour as an integer code and a string id.
        /// </summary>
        public abstract class NodeColorBase : java.lang.Object
        {
            public abstract int colorCode();

            public abstract string colorId();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeColorBase()
            {
            }
        }

        /// <summary>
        /// A usage limit paired with the colour it applies to.
        /// </summary>
        public abstract class NodeColorCapacityBase : java.lang.Object
        {
            public abstract double maxUsage();

            public abstract global::com.draravan.jopt.config.types.NodeColor nodeColor();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeColorCapacityBase()
            {
            }
        }

        /// <summary>
        /// Constraint type named "NodeColorMultiRouteConstraint" in JSON: a mirror item plus a list
        /// of per-colour capacities.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "NodeColorMultiRouteConstraint" })]
        public abstract class NodeColorMultiRouteConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "NodeColorMultiRouteConstraint";

            public abstract global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem();

            // Per its signature, a list of NodeColorCapacity.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;")]
            public abstract global::java.util.List nodeColorCapacities();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeColorMultiRouteConstraintBase()
            {
            }
        }

        /// <summary>
        /// Relation between two nodes. ignoreUnknown lets extra JSON properties be skipped. Both
        /// ids must name nodes, per checkConfigOfNodeRelation.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class NodeRelationBase : java.lang.Object
        {
            // Must be a node id; a resource id fails.
            public abstract string masterNodeId();

            // Must be a node id; a resource id fails.
            public abstract string relatedNodeId();

            public abstract global::com.draravan.jopt.config.types.NodeRelationType type();

            // Defaults to RelationMode.StrongInstance unless a subclass overrides it.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode relationMode()
            {
                return global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode.StrongInstance;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeRelationBase()
            {
            }

            // Builds a relation from its three required parts. relationMode is not set here.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.NodeRelation of(string masterNodeId, string relatedNodeId, global::com.draravan.jopt.config.types.NodeRelationType type)
            {
                return global::com.draravan.jopt.config.types.NodeRelation.builder().masterNodeId(masterNodeId).relatedNodeId(relatedNodeId).type(type).build();
            }
        }

        /// <summary>
        /// Settings for an offered node; at present only the individual multiplier.
        /// </summary>
        public abstract class OfferedNodeBase : java.lang.Object
        {
            /// <summary>
            /// Default multiplier 1, returned as a double.
            /// </summary>
            public virtual double individualMultiplier()
            {
                return 1f;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OfferedNodeBase()
            {
            }

            /// <summary>
            /// Starts from OfferedNode.of() with no arguments and replaces only the multiplier.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.OfferedNode of(double individualMultiplier)
            {
                return global::com.draravan.jopt.config.types.OfferedNode.of().withIndividualMultiplier((double)individualMultiplier);
            }
        }

        /// <summary>
        /// Opening hours of a node: begin and end instants, a zone, two flags and optional offsets.
        /// </summary>
        public abstract class OpeningHoursBase : java.lang.Object
        {
            /// <summary>
            /// Must not be after end(), per check().
            /// </summary>
            public abstract global::java.time.Instant begin();

            public abstract global::java.time.Instant end();

            public abstract global::java.time.ZoneId zoneId();

            /// <summary>
            /// Flag keeps its name as spelled; defaults to false.
            /// </summary>
            public virtual bool isPreffered()
            {
                return false;
            }

            public virtual bool isSoloAccessHours()
            {
                return false;
            }

            /// <summary>
            /// Returns a new empty ArrayList on each call, so entries added by a caller do not
            /// carry over to the next call.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/LongLongPair;>;")]
            public virtual global::java.util.List serviceHoursOffsets()
            {
                return (global::java.util.List)(object)new global::java.util.ArrayList();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OpeningHoursBase()
            {
            }

            /// <summary>
            /// Builds an entry from begin, end and zone only; the flags keep their defaults.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.OpeningHours of(global::java.time.Instant begin, global::java.time.Instant end, global::java.time.ZoneId zoneId)
            {
                return global::com.draravan.jopt.config.types.OpeningHours.builder().begin(begin).end(end).zoneId(zoneId).build();
            }

            /// <summary>
            /// Local rule: begin must not be after end. Equal instants pass.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // compareTo <= 0 allows begin == end, so a zero-length window passes. Example:
                // begin 10:00Z with end 09:00Z fails and the message shows both instants joined
                // with " > ".
                global::com.draravan.jopt.config.types.ConfigConditions.check(this.begin().compareTo(this.end()) <= 0, new global::java.lang.StringBuilder().append("'begin' in OpeningHours must be less than 'end': ").append((object)this.begin()).append(" > ").append((object)this.end()).toString());
            }
        }

        /// <summary>
        /// A string-to-string property map. check() warns about keys that match no property name
        /// known to InputPlausibilityPropertyProvider.
        /// </summary>
        public abstract class PropertiesBase : java.lang.Object
        {
            /// <summary>
            /// Per its signature, a Map from String to String; only its keys are examined.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
            public abstract global::java.util.Map properties();

            /// <summary>
            /// Looks up one key among the provider's property items and adds a warning when none
            /// matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
            private static void checkPropertyKey(global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider provider, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, string key)
            {
                // findFirst stops at the first item whose validated name equals the key; only
                // whether a match exists is used.
                global::java.util.Optional match = ((global::java.util.Collection)provider.getPropertyItems()).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase.PropertyNameMatchPredicate(key)).findFirst();
                // Unknown keys become warnings, not errors. The message ends with the key itself.
                warnings.@add(match.isPresent(), new global::java.lang.StringBuilder().append("'key' in Properties must reference existing property, unknown name: ").append(key).toString());
            }

            /// <summary>
            /// Matching rule for a key: exact, case-sensitive String.equals against the item's
            /// validated property name. Example: "maxTime" does not match "MaxTime".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
            private static bool isMatchingPropertyName(string key, global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem propertyItem)
            {
                return global::java.lang.String.instancehelper_equals(propertyItem.getValidatedPropName(), (object)key);
            }

            /// <summary>
            /// Internal constructor, so only types in this assembly can derive.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PropertiesBase()
            {
            }

            /// <summary>
            /// Runs the key check for every property key with a local warning accumulator, then
            /// acts on the warnings. Values are not examined.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Local accumulator, separate from the one in the outer configuration check.
                global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings = new global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator();
                // A new provider is created on each call to check().
                global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider provider = new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
                ((global::java.lang.Iterable)this.properties().keySet()).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase.PropertyWarningConsumer(provider, warnings));
                // Warnings from every key are acted on together, after the loop.
                warnings.check();
            }

            /// <summary>
            /// Consumer for the keySet forEach. It carries the provider and accumulator so that
            /// each key reaches checkPropertyKey.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal sealed class PropertyWarningConsumer : global::java.util.function.Consumer
            {
                /// <summary>
                /// Shared by every key in one check() run.
                /// </summary>
                private readonly global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider provider;

                /// <summary>
                /// Accumulator that collects one warning per unknown key.
                /// </summary>
                private readonly global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings;

                internal PropertyWarningConsumer(global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider provider, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings)
                {
                    this.provider = provider;
                    this.warnings = warnings;
                }

                /// <summary>
                /// Each element of the key set is a String, hence the cast.
                /// </summary>
                public void accept(object value)
                {
                    global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase.checkPropertyKey(this.provider, this.warnings, (string)value);
                }

                /// <summary>
                /// Delegates to the interface's default andThen.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
                {
                    return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
                }
            }

            /// <summary>
            /// Predicate bound to one key, used in findFirst over the provider's items.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal sealed class PropertyNameMatchPredicate : global::java.util.function.Predicate
            {
                /// <summary>
                /// The property key being searched for.
                /// </summary>
                private readonly string key;

                internal PropertyNameMatchPredicate(string key)
                {
                    this.key = key;
                }

                /// <summary>
                /// Each element is a PropertyItem, cast before comparing names.
                /// </summary>
                public bool test(object value)
                {
                    return global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase.isMatchingPropertyName(this.key, (global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem)value);
                }

                /// <summary>
                /// The and, negate and or members delegate to the interface's default methods.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
                {
                    return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)(object)this, other);
                }

                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.Predicate negate()
                {
                    return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
                }

                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
                {
                    return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)(object)this, other);
                }
            }
        }

        /// <summary>
        /// Progress record: caller id, current progress value, stage number and description.
        /// </summary>
        public abstract class ProgressReportBase : java.lang.Object
        {
            public abstract string callerId();

            public abstract double curProgress();

            public abstract int stage();

            public abstract string desc();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ProgressReportBase()
            {
            }
        }

        /// <summary>
        /// Geographic point with optional address data.
        /// </summary>
        public abstract class PositionBase : java.lang.Object
        {
            public abstract double latitude();

            public abstract double longitude();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
            public abstract global::java.util.Optional geoAddress();

            /// <summary>
            /// Exact comparison of latitude and longitude with no tolerance.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual bool exactMatchesOtherPosition(global::com.draravan.jopt.config.types.Position other)
            {
                // Uses double equality. Values that differ only by rounding, such as 0.1 + 0.2
                // against 0.3, do not match; NaN never matches; 0.0 and -0.0 do match.
                if (this.latitude() == other.latitude() && this.longitude() == other.longitude())
                    return true;
                else
                    return false;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PositionBase()
            {
            }

            /// <summary>
            /// Builds a position from the two coordinates; geoAddress is not set here.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.Position of(double latitude, double longitude)
            {
                return global::com.draravan.jopt.config.types.Position.builder().latitude((double)latitude).longitude((double)longitude).build();
            }
        }

        /// <summary>
        /// A qualification wrapper holding a polymorphic QualificationType.
        /// </summary>
        public abstract class QualificationBase : java.lang.Object
        {
            public abstract global::com.draravan.jopt.config.types.QualificationType type();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal QualificationBase()
            {
            }
        }

        /// <summary>
        /// Resource definition. ignoreUnknown lets extra JSON properties be skipped. Many settings
        /// are optional or have defaults below, and check() requires working hours and a positive
        /// average speed.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class ResourceBase : java.lang.Object
        {
            // Optional end Position.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
            public abstract global::java.util.Optional destinationPosition();

            // Optional Duration, written as a string in JSON.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional flexTime();

            // Resource id. It is the key in resourcesMap() and must be unique across nodes and
            // resources together.
            public abstract string id();

            // Length quantity.
            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity maxDistance();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            public abstract global::java.util.Optional maxDriveDistanceFirstNode();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            public abstract global::java.util.Optional maxDriveDistanceLastNode();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional maxDriveTimeFirstNode();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional maxDriveTimeLastNode();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional maxPillarAfterHoursTime();

            // Required Duration, written as a string in JSON.
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration maxTime();

            // Required Position.
            public abstract global::com.draravan.jopt.config.types.Position position();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional postFlexTime();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;")]
            public abstract global::java.util.Optional startReductionTimeDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;")]
            public abstract global::java.util.Optional startReductionTimeIncludeDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;")]
            public abstract global::java.util.Optional startReductionTimePillarDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;")]
            public abstract global::java.util.Optional stayOutCycleDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutDefinition;>;")]
            public abstract global::java.util.Optional stayOutDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            public abstract global::java.util.Optional stayOutPolicyDistance();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional stayOutPolicyTime();

            // Resource type; "Capacity" is one named subtype.
            public abstract global::com.draravan.jopt.config.types.ResourceType type();

            // Must not be empty, per check(). Entries are indexed by begin in workingHoursMap().
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/WorkingHours;>;")]
            public abstract global::java.util.List workingHours();

            // Per its signature, a list of Double values.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/Double;>;")]
            public abstract global::java.util.List capacity();

            // Per its signature, a list of Double values.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/Double;>;")]
            public abstract global::java.util.List initialLoad();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;")]
            public abstract global::java.util.List qualifications();

            // Defaults to zero metres, built as a new quantity on each call.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public virtual global::javax.measure.Quantity acceptableOverdistance()
            {
                return global::tec.units.ri.quantity.Quantities.getQuantity((global::java.lang.Number)global::java.lang.Double.valueOf((double)0f), global::tec.units.ri.unit.Units.METRE);
            }

            // Defaults to Duration.ZERO and is written as a string in JSON.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration acceptableOvertime()
            {
                return global::java.time.Duration.ZERO;
            }

            // Default value 22. check() requires this value to be greater than zero.
            public virtual double averageSpeed()
            {
                return 22d;
            }

            // Defaults to 1, like the other factors and cost rates below, while fixCost defaults
            // to 0.
            public virtual double connectionTimeEfficiencyFactor()
            {
                return 1f;
            }

            // Returns a new empty list on each call, so additions by a caller are not kept.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;")]
            public virtual global::java.util.List constraints()
            {
                return (global::java.util.List)(object)new global::java.util.ArrayList();
            }

            public virtual double fixCost()
            {
                return 0f;
            }

            public virtual double hourCost()
            {
                return 1f;
            }

            // isReductionTimeIncludedInTotalWorkingTime defaults to false and
            // isReductionTimeOnlyUsedForDriving to true.
            public virtual bool isReductionTimeIncludedInTotalWorkingTime()
            {
                return false;
            }

            public virtual bool isReductionTimeOnlyUsedForDriving()
            {
                return true;
            }

            public virtual double kilometerCost()
            {
                return 1f;
            }

            public virtual double overallVisitDurationEfficiency()
            {
                return 1f;
            }

            // Defaults to Duration.ZERO and is written as a string in JSON.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration preWorkDrivingTime()
            {
                return global::java.time.Duration.ZERO;
            }

            // Defaults to an empty Optional.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
            public virtual global::java.util.Optional resourceDepot()
            {
                return global::java.util.Optional.empty();
            }

            public virtual double skillEfficiencyFactor()
            {
                return 1f;
            }

            // Defaults to zero metres, like acceptableOverdistance.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public virtual global::javax.measure.Quantity strictOverdistance()
            {
                return global::tec.units.ri.quantity.Quantities.getQuantity((global::java.lang.Number)global::java.lang.Double.valueOf((double)0f), global::tec.units.ri.unit.Units.METRE);
            }

            // Defaults to Duration.ZERO.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration strictOvertime()
            {
                return global::java.time.Duration.ZERO;
            }

            // Working hours indexed by their begin instant, built on each call and hidden from
            // JSON. Two entries with the same begin make Collectors.toMap throw
            // IllegalStateException. workingHourExists matches route start times against these
            // keys.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Lcom/google/common/collect/ImmutableMap<Ljava/time/Instant;Lcom/draravan/jopt/config/types/WorkingHours;>;")]
            [global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
            public virtual global::com.google.common.collect.ImmutableMap workingHoursMap()
            {
                // WorkingHoursBeginFunction supplies the key, and copyOf freezes the result.
                return global::com.google.common.collect.ImmutableMap.copyOf((global::java.util.Map)(object)((global::java.util.Collection)this.workingHours()).stream().collect(global::java.util.stream.Collectors.toMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.ResourceBase.WorkingHoursBeginFunction(), global::java.util.function.Function.identity())));
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ResourceBase()
            {
            }

            // Checks two rules in one accumulator so both can be reported together. The message
            // for each includes the resource id.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // The accumulator is created and given the first rule in one expression: there
                // must be at least one working-hours entry.
                global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;
                (errors = new global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator()).@add(!((global::java.util.Collection)this.workingHours()).isEmpty(), new global::java.lang.StringBuilder().append("'workingHours' in Resource '").append(this.id()).append("' cannot be empty").toString());
                // A strictly positive speed is required. Example: the default 22 passes; 0 or a
                // negative override fails. The comparison is against a float literal 0, widened to
                // double.
                errors.@add(this.averageSpeed() > 0f, new global::java.lang.StringBuilder().append("'averageSpeed' in Resource '").append(this.id()).append("' must be a positive number").toString());
                // Acts on both rules at once.
                errors.check();
            }

            // Key extractor for workingHoursMap(): returns a WorkingHours entry's begin instant.
            [global::System.Runtime.CompilerServices.SpecialName]
            internal sealed class WorkingHoursBeginFunction : global::java.util.function.Function
            {
                internal WorkingHoursBeginFunction()
                {
                }

                /// <summary>
                /// The element is cast to WorkingHours; the begin Instant becomes the map key.
                /// </summary>
                public object apply(object value)
                {
                    return ((global::com.draravan.jopt.config.types.WorkingHours)value).begin();
                }

                /// <summary>
                /// compose and andThen delegate to the interface's default methods.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
                }

                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
                }
            }
        }

        /// <summary>
        /// Constraint type named "ResourceLocationConstraint" in JSON: an optional maximum radius
        /// in distance and an optional one in time.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "ResourceLocationConstraint" })]
        public abstract class ResourceLocationConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "ResourceLocationConstraint";

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            public abstract global::java.util.Optional maxRadiusDistance();

            // Optional Duration, written as a string in JSON.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional maxRadiusTime();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ResourceLocationConstraintBase()
            {
            }

            // Local rule: at least one of the two limits must be present.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Example: distance only, time only, or both pass; neither fails with the message
                // shown.
                global::com.draravan.jopt.config.types.ConfigConditions.check(this.maxRadiusDistance().isPresent() || this.maxRadiusTime().isPresent(), "A max radius in distance and/or time has to be provided.");
            }
        }

        /// <summary>
        /// A resource reference with a priority. checkReferencesInConstraint reads resourceId;
        /// priority is not read in this class.
        /// </summary>
        public abstract class ResourceWithPriorityBase : java.lang.Object
        {
            public abstract int priority();

            public abstract string resourceId();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ResourceWithPriorityBase()
            {
            }
        }

        /// <summary>
        /// One route of a solution: its resource, its start time, and its element ids split into
        /// several lists. allElementsIds merges those lists for validation.
        /// </summary>
        public abstract class RouteBase : java.lang.Object
        {
            /// <summary>
            /// End element id, included in allElementsIds.
            /// </summary>
            public abstract string endElementId();

            /// <summary>
            /// Route id as an int, used in error messages.
            /// </summary>
            public abstract int id();

            /// <summary>
            /// Must name an existing resource, per the route check.
            /// </summary>
            public abstract string resourceId();

            /// <summary>
            /// Start element id, included in allElementsIds.
            /// </summary>
            public abstract string startElementId();

            /// <summary>
            /// Must equal the begin of one of the resource's working hours, matched exactly.
            /// </summary>
            public abstract global::java.time.Instant startTime();

            /// <summary>
            /// Element id list; contributes to allElementsIds.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List nonOptimizableElementIds();

            /// <summary>
            /// Element id list; contributes to allElementsIds.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List optimizableElementIds();

            /// <summary>
            /// Contributes to allElementsIds. Its ids are also checked to name nodes whose
            /// isOptional() returns true.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List optionalOptimizableElementIds();

            /// <summary>
            /// Element id list; contributes to allElementsIds.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List pillarElementIds();

            /// <summary>
            /// Per its signature, a list of RouteElementDetail.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
            public abstract global::java.util.List elementDetails();

            /// <summary>
            /// Returns a new empty list on each call.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
            public virtual global::java.util.List flags()
            {
                return (global::java.util.List)(object)new global::java.util.ArrayList();
            }

            /// <summary>
            /// isFinalized, isInactive and isLockedDown default to false.
            /// </summary>
            public virtual bool isFinalized()
            {
                return false;
            }

            public virtual bool isInactive()
            {
                return false;
            }

            public virtual bool isLockedDown()
            {
                return false;
            }

            /// <summary>
            /// Returns a new empty HashMap on each call.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
            public virtual global::java.util.Map pillarLatestEffectiveArrivalOffsetMap()
            {
                return (global::java.util.Map)(object)new global::java.util.HashMap();
            }

            /// <summary>
            /// Every element id of the route as one list with duplicates removed, hidden from JSON.
            /// Order: start, end, optimizable, non-optimizable, optional, pillar.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            [global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
            public virtual global::java.util.List allElementsIds()
            {
                // The five streams are folded pairwise with StreamConcatOperator, and distinct()
                // keeps the first place of each id. Example: start "s", end "s", optimizable [a],
                // optional [a, b] give [s, a, b]. EmptyStreamSupplier supplies an empty stream if
                // the reduce yields nothing.
                return (global::java.util.List)(object)((global::java.util.stream.Stream)(object)global::java.util.stream.Stream.of((object[])(global::java.util.stream.Stream[])new global::java.util.stream.Stream[] { (global::java.util.stream.Stream)(object)((global::java.util.Collection)(object)global::com.google.common.collect.ImmutableList.of((object)this.startElementId(), (object)this.endElementId())).stream(), (global::java.util.stream.Stream)(object)((global::java.util.Collection)this.optimizableElementIds()).stream(), (global::java.util.stream.Stream)(object)((global::java.util.Collection)this.nonOptimizableElementIds()).stream(), (global::java.util.stream.Stream)(object)((global::java.util.Collection)this.optionalOptimizableElementIds()).stream(), (global::java.util.stream.Stream)(object)((global::java.util.Collection)this.pillarElementIds()).stream() }).reduce((global::java.util.function.BinaryOperator)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.RouteBase.StreamConcatOperator()).orElseGet((global::java.util.function.Supplier)(object)new global::com.draravan.jopt.config.types.OptimizationConfigBase.RouteBase.EmptyStreamSupplier())).distinct().collect(global::java.util.stream.Collectors.toList());
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal RouteBase()
            {
            }

            /// <summary>
            /// Defaults to an empty Optional.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;")]
            public virtual global::java.util.Optional header()
            {
                return global::java.util.Optional.empty();
            }

            /// <summary>
            /// No local rules. Routes are checked by the outer configuration, which can see nodes
            /// and resources.
            /// </summary>
            protected internal virtual void check()
            {
            }

            /// <summary>
            /// Binary operator for the reduce in allElementsIds: joins two id streams with
            /// Stream.concat, first before second.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal sealed class StreamConcatOperator : global::java.util.function.BinaryOperator
            {
                internal StreamConcatOperator()
                {
                }

                /// <summary>
                /// Both arguments are streams. The result is consumed once, by distinct and
                /// collect.
                /// </summary>
                public object apply(object first, object second)
                {
                    return (global::java.util.stream.Stream)(object)global::java.util.stream.Stream.concat((global::java.util.stream.Stream)first, (global::java.util.stream.Stream)second);
                }

                /// <summary>
                /// Delegates to the BiFunction default andThen.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName]
                public global::java.util.function.BiFunction andThen(global::java.util.function.Function other)
                {
                    return (global::java.util.function.BiFunction)(object)global::java.util.function.BiFunction.__DefaultMethods.andThen((global::java.util.function.BiFunction)(object)this, other);
                }
            }

            /// <summary>
            /// Supplier of an empty stream for orElseGet in allElementsIds.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal sealed class EmptyStreamSupplier : global::java.util.function.Supplier
            {
                internal EmptyStreamSupplier()
                {
                }

                public object @get()
                {
                    return (global::java.util.stream.Stream)(object)global::java.util.stream.Stream.empty();
                }
            }
        }

        /// <summary>
        /// Timing and distance detail for one element of a route. ignoreUnknown lets extra JSON
        /// properties be skipped.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class RouteElementDetailBase : java.lang.Object
        {
            public abstract global::java.time.Instant arrivalTime();

            public abstract global::java.time.Instant departureTime();

            // Durations here are written as strings in JSON.
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration durationTime();

            public abstract string elementId();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration idleTime();

            public abstract global::java.time.Instant startTime();

            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity transitionDistance();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration transitionTime();

            // Node depots before and after a visit default to empty Optionals.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
            public virtual global::java.util.Optional afterVisitNodeDepot()
            {
                return global::java.util.Optional.empty();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
            public virtual global::java.util.Optional beforeVisitNodeDepot()
            {
                return global::java.util.Optional.empty();
            }

            // Defaults to index 0.
            public virtual int choosenWorkingHoursIndex()
            {
                return 0;
            }

            // earlyDeviation, lateDeviation and whiteSpaceIdleTime default to zero milliseconds.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration earlyDeviation()
            {
                return global::java.time.Duration.ofMillis((long)0L);
            }

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual bool isUnlocatedIdleTime()
            {
                return false;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration lateDeviation()
            {
                return global::java.time.Duration.ofMillis((long)0L);
            }

            // Defaults to a new zero-length array on each call.
            public virtual double[] loadChange()
            {
                return new double[0];
            }

            // Defaults to ScheduleStatus.UnknownStatus.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus()
            {
                return global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.UnknownStatus;
            }

            public virtual string visitorId()
            {
                return "";
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public virtual global::java.time.Duration whiteSpaceIdleTime()
            {
                return global::java.time.Duration.ofMillis((long)0L);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal RouteElementDetailBase()
            {
            }

            // Defaults to an empty Optional of a Violation list.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;>;")]
            public virtual global::java.util.Optional nodeViolations()
            {
                return global::java.util.Optional.empty();
            }
        }

        /// <summary>
        /// Totals for one route: cost, times, distances, flags and violations. ignoreUnknown lets
        /// extra JSON properties be skipped.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class RouteSummaryBase : java.lang.Object
        {
            public abstract double cost();

            // Durations here are written as strings in JSON.
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration time();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration idleTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration prodTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration tranTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration termiTime();

            // Length quantity.
            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity distance();

            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity termiDistance();

            public abstract bool isAlternateDestination();

            public abstract bool isClosed();

            // Per its signature, a list of Violation.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;")]
            public abstract global::java.util.List routeViolations();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal RouteSummaryBase()
            {
            }
        }

        /// <summary>
        /// Node relation type named "SameVisitor" in JSON. It carries no data.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "SameVisitor" })]
        public abstract class SameVisitorRelationBase : java.lang.Object, global::com.draravan.jopt.config.types.NodeRelationType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "SameVisitor";

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SameVisitorRelationBase()
            {
            }
        }

        /// <summary>
        /// A set of routes. Each route is checked by the outer configuration when the solution is
        /// present.
        /// </summary>
        public abstract class SolutionBase : java.lang.Object
        {
            /// <summary>
            /// Per its signature, a list of Route; each entry goes through RouteValidator.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Route;>;")]
            public abstract global::java.util.List routes();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SolutionBase()
            {
            }

            /// <summary>
            /// Defaults to an empty Optional.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/SolutionHeader;>;")]
            public virtual global::java.util.Optional header()
            {
                return global::java.util.Optional.empty();
            }
        }

        /// <summary>
        /// Totals across a whole solution. ignoreUnknown lets extra JSON properties be skipped.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class SolutionSummaryBase : java.lang.Object
        {
            public abstract int numRoutes();

            public abstract int numScheduledRoutes();

            public abstract int totElements();

            // Per its signature, a list of String element ids.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List unassignedElementIds();

            public abstract double totCost();

            // Durations here are written as strings in JSON.
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration totTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration totIdleTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration totProdTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration totTranTime();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration totTermiTime();

            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity totDistance();

            [global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public abstract global::javax.measure.Quantity totTermiDistance();

            // Per its signature, a list of Violation.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;")]
            public abstract global::java.util.List jobViolations();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SolutionSummaryBase()
            {
            }
        }

        /// <summary>
        /// Start reduction settings: a flag and a maximum Duration written as a string.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class StartReductionTimeDefinitionBase : java.lang.Object
        {
            public abstract bool isReductionTimeOnlyUsedForDriving();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration maxRouteStartReductionTime();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StartReductionTimeDefinitionBase()
            {
            }
        }

        /// <summary>
        /// A single flag.
        /// </summary>
        public abstract class StartReductionTimeIncludeDefinitionBase : java.lang.Object
        {
            public abstract bool isReductionTimeIncludedInWorkingTime();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StartReductionTimeIncludeDefinitionBase()
            {
            }
        }

        /// <summary>
        /// Start reduction settings for pillars: a flag and a maximum Duration written as a string.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
        public abstract class StartReductionTimePillarDefinitionBase : java.lang.Object
        {
            public abstract bool isReductionTimeOnlyUsedForDrivingPillar();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration maxRouteStartReductionTimePillar();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StartReductionTimePillarDefinitionBase()
            {
            }
        }

        /// <summary>
        /// Cycle length as a Duration and cycle start as a LocalDate. The accessor keeps its name
        /// as spelled.
        /// </summary>
        public abstract class StayOutCycleDefinitionBase : java.lang.Object
        {
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration cycleLenght();

            public abstract global::java.time.LocalDate cycleStart();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StayOutCycleDefinitionBase()
            {
            }
        }

        /// <summary>
        /// Limits on stays out: two int limits and a minimum recovery Duration.
        /// </summary>
        public abstract class StayOutDefinitionBase : java.lang.Object
        {
            public abstract int maxStaysOutInRow();

            public abstract int maxTotalStaysOut();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration minRecovery();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StayOutDefinitionBase()
            {
            }
        }

        /// <summary>
        /// Pair of a String and a boxed Integer; the Integer could be null.
        /// </summary>
        public abstract class StringIntegerPairBase : java.lang.Object
        {
            public abstract string left();

            public abstract global::java.lang.Integer right();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringIntegerPairBase()
            {
            }
        }

        /// <summary>
        /// Two flags that choose the juncture used for master and related node times.
        /// </summary>
        public abstract class TimeComparisonJunctureBase : java.lang.Object
        {
            public abstract bool isMasterNodeWorkingStart();

            public abstract bool isRelatedNodeWorkingStart();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TimeComparisonJunctureBase()
            {
            }
        }

        /// <summary>
        /// Node relation type named "TimeWindow" in JSON: minimum and maximum deviation Durations
        /// plus a juncture.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "TimeWindow" })]
        public abstract class TimeWindowNodeRelationBase : java.lang.Object, global::com.draravan.jopt.config.types.NodeRelationType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "TimeWindow";

            // Must not be less than minTimeDeviation(), per check().
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration maxTimeDeviation();

            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.time.Duration minTimeDeviation();

            // Defaults to a juncture built with both flags true.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture()
            {
                return global::com.draravan.jopt.config.types.TimeComparisonJuncture.of((bool)true, (bool)true);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TimeWindowNodeRelationBase()
            {
            }

            // Builds a relation from the two deviations; the juncture keeps its default.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.TimeWindowNodeRelation of(global::java.time.Duration minTimeDeviation, global::java.time.Duration maxTimeDeviation)
            {
                return global::com.draravan.jopt.config.types.TimeWindowNodeRelation.builder().minTimeDeviation(minTimeDeviation).maxTimeDeviation(maxTimeDeviation).build();
            }

            // Local rule: the minimum deviation must not exceed the maximum.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Equal values pass. Example: min 10 minutes with max 5 minutes fails and the
                // message prints both Durations joined with " > ".
                global::com.draravan.jopt.config.types.ConfigConditions.check(this.minTimeDeviation().compareTo(this.maxTimeDeviation()) <= 0, new global::java.lang.StringBuilder().append("'minTimeDeviation' in TimeWindowNodeRelation must be less than or equal to 'maxTimeDeviation': ").append((object)this.minTimeDeviation()).append(" > ").append((object)this.maxTimeDeviation()).toString());
            }
        }

        /// <summary>
        /// Constraint type named "Type" in JSON, holding type names. TypeQualificationBase uses the
        /// same name, but it sits under QualificationType, a different polymorphic family.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Type" })]
        public abstract class TypeConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "Type";

            // Per its signature, a list of String; check() requires at least one.
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List typeNames();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TypeConstraintBase()
            {
            }

            // Local rule: the list of type names cannot be empty.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                global::com.draravan.jopt.config.types.ConfigConditions.check(!((global::java.util.Collection)this.typeNames()).isEmpty(), "'typeNames' in TypeConstraint cannot be empty");
            }
        }

        /// <summary>
        /// Qualification type named "Type" in JSON. It shares the name with TypeConstraintBase but
        /// belongs to the QualificationType family.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Type" })]
        public abstract class TypeQualificationBase : java.lang.Object, global::com.draravan.jopt.config.types.QualificationType
        {
            internal const string TYPE_NAME = "Type";

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
            public abstract global::java.util.List typeNames();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TypeQualificationBase()
            {
            }
        }

        /// <summary>
        /// A level value for a type, with a flag from isMin.
        /// </summary>
        public abstract class TypeLevelBase : java.lang.Object
        {
            public abstract bool isMin();

            public abstract double level();

            public abstract string type();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TypeLevelBase()
            {
            }
        }

        /// <summary>
        /// Constraint type named "TypeWithExpertise" in JSON. Its qualification counterpart below
        /// uses the same name under QualificationType.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "TypeWithExpertise" })]
        public abstract class TypeWithExpertiseConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "TypeWithExpertise";

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
            public abstract global::java.util.List typesWithExpertise();

            // Defaults to SkillWithExpertiseCostModel.NoPenalizeModel.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel()
            {
                return global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.NoPenalizeModel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TypeWithExpertiseConstraintBase()
            {
            }

            // Local rule: the typesWithExpertise list cannot be empty.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                global::com.draravan.jopt.config.types.ConfigConditions.check(!((global::java.util.Collection)this.typesWithExpertise()).isEmpty(), "'typeNames' in TypeWithExpertiseConstraint cannot be empty");
            }
        }

        /// <summary>
        /// Qualification type named "TypeWithExpertise" in JSON, under the QualificationType
        /// family.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "TypeWithExpertise" })]
        public abstract class TypeWithExpertiseQualificationBase : java.lang.Object, global::com.draravan.jopt.config.types.QualificationType
        {
            internal const string TYPE_NAME = "TypeWithExpertise";

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
            public abstract global::java.util.List typesWithExpertise();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TypeWithExpertiseQualificationBase()
            {
            }

            // Local rule: the typesWithExpertise list cannot be empty.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                global::com.draravan.jopt.config.types.ConfigConditions.check(!((global::java.util.Collection)this.typesWithExpertise()).isEmpty(), "'typeNames' in TypeWithExpertiseConstraint cannot be empty");
            }
        }

        /// <summary>
        /// Zone code type named "UKPostCode" in JSON: a required area ident plus optional district,
        /// sector and unit parts.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "UKPostCode" })]
        public abstract class UKPostCodeBase : java.lang.Object, global::com.draravan.jopt.config.types.ZoneCodeType
        {
            // Kept equal to the JsonTypeName value.
            internal const string TYPE_NAME = "UKPostCode";

            public abstract string areaIdent();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
            public abstract global::java.util.Optional districtIdentOpt();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
            public abstract global::java.util.Optional sectorIdentOpt();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public abstract global::java.util.Optional unitIdentOpt();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UKPostCodeBase()
            {
            }

            // Local rule: the area ident must have at least one character.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                global::com.draravan.jopt.config.types.ConfigConditions.check(!global::java.lang.String.instancehelper_isEmpty(this.areaIdent()), "'UKPostCode' area ident cannot be empty");
            }
        }

        /// <summary>
        /// Constraint type named "UKPostCodeConstraint" in JSON, holding a list of UKPostCode
        /// values.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "UKPostCodeConstraint" })]
        public abstract class UKPostCodeConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            internal const string TYPE_NAME = "UKPostCodeConstraint";

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
            public abstract global::java.util.List zoneCodes();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UKPostCodeConstraintBase()
            {
            }
        }

        /// <summary>
        /// Qualification type named "UKPostCodeQualification" in JSON: one code plus extra codes.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "UKPostCodeQualification" })]
        public abstract class UKPostCodeQualificationBase : java.lang.Object, global::com.draravan.jopt.config.types.QualificationType
        {
            internal const string TYPE_NAME = "UKPostCodeQualification";

            public abstract global::com.draravan.jopt.config.types.UKPostCode myCode();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UKPostCodeQualificationBase()
            {
            }

            // Returns a new empty list on each call.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/UKPostCode;>;")]
            public virtual global::java.util.List myExtraCodes()
            {
                return (global::java.util.List)(object)new global::java.util.ArrayList();
            }
        }

        /// <summary>
        /// A reported violation: value, description, category, attribute, sub-attribute and an int
        /// code.
        /// </summary>
        public abstract class ViolationBase : java.lang.Object
        {
            public abstract string value();

            public abstract string desc();

            public abstract string category();

            public abstract string attribute();

            public abstract string subAttribute();

            public abstract int code();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ViolationBase()
            {
            }
        }

        /// <summary>
        /// One working-hours entry of a resource. begin() is its key in workingHoursMap(), and a
        /// route's startTime must match one such begin exactly.
        /// </summary>
        public abstract class WorkingHoursBase : java.lang.Object
        {
            /// <summary>
            /// Must not be after end(), per check(); also used as the map key.
            /// </summary>
            public abstract global::java.time.Instant begin();

            public abstract global::java.time.Instant end();

            /// <summary>
            /// Durations here are written as strings in JSON.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional localFlexTime();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional localPostFlexTime();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            public abstract global::java.util.Optional maxDistance();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional maxLocalPillarAfterHoursTime();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
            public abstract global::java.util.Optional maxTime();

            /// <summary>
            /// Optional Constraint lists, here and in workingHoursConstraints.
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;")]
            public abstract global::java.util.Optional multiWorkingHoursConstraints();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;>;")]
            public abstract global::java.util.Optional nodeColorCapacities();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;>;")]
            public abstract global::java.util.Optional qualifications();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;")]
            public abstract global::java.util.Optional startReductionTimeDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;")]
            public abstract global::java.util.Optional startReductionTimeIncludeDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;")]
            public abstract global::java.util.Optional startReductionTimePillarDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;")]
            public abstract global::java.util.Optional stayOutCycleDefinition();

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;")]
            public abstract global::java.util.Optional workingHoursConstraints();

            public abstract global::java.time.ZoneId zoneId();

            /// <summary>
            /// isAvailableForStay and isClosedRoute default to true.
            /// </summary>
            public virtual bool isAvailableForStay()
            {
                return true;
            }

            public virtual bool isClosedRoute()
            {
                return true;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal WorkingHoursBase()
            {
            }

            /// <summary>
            /// Builds an entry from begin, end and zone only; the other settings keep their
            /// defaults.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.config.types.WorkingHours of(global::java.time.Instant begin, global::java.time.Instant end, global::java.time.ZoneId zoneId)
            {
                return global::com.draravan.jopt.config.types.WorkingHours.builder().begin(begin).end(end).zoneId(zoneId).build();
            }

            /// <summary>
            /// Local rule: begin must not be after end. Equal instants pass.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual void check()
            {
                // Example: begin 18:00Z with end 08:00Z fails and the message prints both instants
                // joined with " > ".
                global::com.draravan.jopt.config.types.ConfigConditions.check(this.begin().compareTo(this.end()) <= 0, new global::java.lang.StringBuilder().append("'begin' in WorkingHours must be less than 'end': ").append((object)this.begin()).append(" > ").append((object)this.end()).toString());
            }
        }

        /// <summary>
        /// Zone code type named "ZoneNumber" in JSON, holding one int.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "ZoneNumber" })]
        public abstract class ZoneNumberBase : java.lang.Object, global::com.draravan.jopt.config.types.ZoneCodeType
        {
            internal const string TYPE_NAME = "ZoneNumber";

            public abstract int zoneNumber();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ZoneNumberBase()
            {
            }
        }

        /// <summary>
        /// Constraint type named "ZoneNumberConstraint" in JSON, holding a list of ZoneNumber
        /// values.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "ZoneNumberConstraint" })]
        public abstract class ZoneNumberConstraintBase : java.lang.Object, global::com.draravan.jopt.config.types.ConstraintType
        {
            internal const string TYPE_NAME = "ZoneNumberConstraint";

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
            public abstract global::java.util.List zoneCodes();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ZoneNumberConstraintBase()
            {
            }
        }

        /// <summary>
        /// Qualification type named "ZoneNumberQualification" in JSON: one code plus extra codes.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "ZoneNumberQualification" })]
        public abstract class ZoneNumberQualificationBase : java.lang.Object, global::com.draravan.jopt.config.types.QualificationType
        {
            internal const string TYPE_NAME = "ZoneNumberQualification";

            public abstract global::com.draravan.jopt.config.types.ZoneNumber myCode();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ZoneNumberQualificationBase()
            {
            }

            // Returns a new empty list on each call.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
            public virtual global::java.util.List myExtraCodes()
            {
                return (global::java.util.List)(object)new global::java.util.ArrayList();
            }
        }

        /// <summary>
        /// Extracts a resource's id. It gives resourcesMap() its keys and gives check() the
        /// resource ids for the uniqueness count.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceIdFunction : global::java.util.function.Function
        {
            internal ResourceIdFunction()
            {
            }

            /// <summary>
            /// Casts the element to Resource before reading id().
            /// </summary>
            public object apply(object value)
            {
                return ((global::com.draravan.jopt.config.types.Resource)value).id();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// Extracts a node's id. It serves nodesMap() keys, the uniqueness count in check(), and
        /// the conversion of unassigned nodes back to ids in the route check.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeIdFunction : global::java.util.function.Function
        {
            internal NodeIdFunction()
            {
            }

            /// <summary>
            /// Casts the element to Node before reading id().
            /// </summary>
            public object apply(object value)
            {
                return ((global::com.draravan.jopt.config.types.Node)value).id();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer that runs checkConfigOfNode for each node, with the shared error and warning
        /// accumulators.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeValidationConsumer : global::java.util.function.Consumer
        {
            /// <summary>
            /// The configuration being checked. As a nested type, this class may call its private
            /// helpers.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            /// <summary>
            /// The same error accumulator instance that check() acts on at the end.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            /// <summary>
            /// The same warning accumulator instance that check() acts on at the end.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings;

            internal NodeValidationConsumer(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings)
            {
                this.config = config;
                this.errors = errors;
                this.warnings = warnings;
            }

            /// <summary>
            /// Each element of nodes() is cast to Node and validated.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkConfigOfNode(this.errors, this.warnings, (global::com.draravan.jopt.config.types.Node)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer that runs checkConfigOfNodeRelation for each relation, with the shared error
        /// accumulator.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeRelationValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            internal NodeRelationValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors)
            {
                this.config = config;
                this.errors = errors;
            }

            /// <summary>
            /// Each element of nodeRelations() is cast to NodeRelation.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkConfigOfNodeRelation(this.errors, (global::com.draravan.jopt.config.types.NodeRelation)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer that runs checkConfigOfElementConnection for each connection, with the shared
        /// error accumulator.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementConnectionValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            internal ElementConnectionValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors)
            {
                this.config = config;
                this.errors = errors;
            }

            /// <summary>
            /// Each element of elementConnections() is cast to ElementConnection.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkConfigOfElementConnection(this.errors, (global::com.draravan.jopt.config.types.ElementConnection)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer for solution().ifPresent. It hands the Solution to the overload of
        /// checkConfigOfRoute that walks its routes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class SolutionValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            internal SolutionValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors)
            {
                this.config = config;
                this.errors = errors;
            }

            /// <summary>
            /// The argument is a Solution, so overload resolution picks the route-walking overload
            /// rather than the single-route one.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkConfigOfRoute(this.errors, (global::com.draravan.jopt.config.types.Solution)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer for extension().ifPresent. It passes the raw extension object to
        /// checkConfigOfExtension.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ExtensionValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            internal ExtensionValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors)
            {
                this.config = config;
                this.errors = errors;
            }

            /// <summary>
            /// No cast here; checkConfigOfExtension does its own type test.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkConfigOfExtension(this.errors, value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer for each route of a solution. It calls the Route overload of
        /// checkConfigOfRoute.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            internal RouteValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors)
            {
                this.config = config;
                this.errors = errors;
            }

            /// <summary>
            /// The argument is a Route, so overload resolution picks the single-route check.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkConfigOfRoute(this.errors, (global::com.draravan.jopt.config.types.Route)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Predicate used to collect a route's unresolved ids. It is true for ids that name neither
        /// a node nor a resource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ElementExistsPredicate : global::java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            internal ElementExistsPredicate(global::com.draravan.jopt.config.types.OptimizationConfigBase config)
            {
                this.config = config;
            }

            /// <summary>
            /// Delegates to nodeNotFound, which negates elementExists. Example: a resource id
            /// returns false here, so the id is not reported as unknown.
            /// </summary>
            public bool test(object value)
            {
                return this.config.nodeNotFound((string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// flatMap function that turns a route element id into a stream of its node, for the
        /// unassigned-node check.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeStreamFunction : global::java.util.function.Function
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            internal NodeStreamFunction(global::com.draravan.jopt.config.types.OptimizationConfigBase config)
            {
                this.config = config;
            }

            /// <summary>
            /// Returns an empty stream for ids that are not node ids.
            /// </summary>
            public object apply(object value)
            {
                return this.config.getUnassignedNodeStream((string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// Keeps nodes whose isUnassigned() returns true; those ids are reported as errors in the
        /// route check.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class UnassignedNodePredicate : global::java.util.function.Predicate
        {
            internal UnassignedNodePredicate()
            {
            }

            public bool test(object value)
            {
                return ((global::com.draravan.jopt.config.types.Node)value).isUnassigned();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// flatMap function that turns an optional route element id into a stream of its node, for
        /// the optional-node check.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OptionalNodeStreamFunction : global::java.util.function.Function
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            internal OptionalNodeStreamFunction(global::com.draravan.jopt.config.types.OptimizationConfigBase config)
            {
                this.config = config;
            }

            /// <summary>
            /// Uses getAllUnassignedNodeStream, which looks up the id in nodesMap() just as
            /// getUnassignedNodeStream does.
            /// </summary>
            public object apply(object value)
            {
                return this.config.getAllUnassignedNodeStream((string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// allMatch predicate: each resolved optional node must return true from isOptional().
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OptionalNodePredicate : global::java.util.function.Predicate
        {
            internal OptionalNodePredicate()
            {
            }

            public bool test(object value)
            {
                return ((global::com.draravan.jopt.config.types.Node)value).isOptional();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return (global::java.util.function.Predicate)(object)global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)(object)this, other);
            }
        }

        /// <summary>
        /// Wraps one Node in a single-element stream, for Optional.map in the node stream helpers.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class SingleNodeStreamFunction : global::java.util.function.Function
        {
            internal SingleNodeStreamFunction()
            {
            }

            /// <summary>
            /// The Optional it is mapped over is never empty at this point, so the node passed in
            /// is not null.
            /// </summary>
            public object apply(object value)
            {
                return (global::java.util.stream.Stream)(object)global::java.util.stream.Stream.of((object)(global::com.draravan.jopt.config.types.Node)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// flatMap function from a GeoPillarNode to its optional attached resource id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class GeoPillarAttachedResourceFunction : global::java.util.function.Function
        {
            internal GeoPillarAttachedResourceFunction()
            {
            }

            /// <summary>
            /// Returns the pillar's own Optional. flatMap then avoids a nested Optional, and a
            /// pillar with no attached resource yields an empty result.
            /// </summary>
            public object apply(object value)
            {
                return ((global::com.draravan.jopt.config.types.GeoPillarNode)value).attachedResourceId();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// ifPresent consumer that checks a geo pillar's attached resource id. It keeps the node so
        /// the message can name it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class GeoPillarResourceValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            /// <summary>
            /// The node whose pillar is being checked, used only in the message.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.Node node;

            internal GeoPillarResourceValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.Node node)
            {
                this.config = config;
                this.errors = errors;
                this.node = node;
            }

            /// <summary>
            /// The value is the attached resource id string.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkReferencesInGeoNode(this.errors, this.node, (string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// flatMap function from an EventPillarNode to its optional attached resource id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EventPillarAttachedResourceFunction : global::java.util.function.Function
        {
            internal EventPillarAttachedResourceFunction()
            {
            }

            /// <summary>
            /// Returns the pillar's Optional unchanged, so a pillar with no attached resource adds
            /// nothing.
            /// </summary>
            public object apply(object value)
            {
                return ((global::com.draravan.jopt.config.types.EventPillarNode)value).attachedResourceId();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// ifPresent consumer that checks an event pillar's attached resource id against
        /// resourcesMap().
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EventPillarResourceValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors;

            private readonly global::com.draravan.jopt.config.types.Node node;

            internal EventPillarResourceValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.ErrorAccumulator errors, global::com.draravan.jopt.config.types.Node node)
            {
                this.config = config;
                this.errors = errors;
                this.node = node;
            }

            /// <summary>
            /// The value is the attached resource id string.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkReferencesInEventNode(this.errors, this.node, (string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer that runs checkReferencesInConstraint for each constraint of one node. Only the
        /// warnings accumulator is passed in, so constraint references never add errors.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeConstraintValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings;

            /// <summary>
            /// Node that owns the constraints, used in warning messages.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.Node node;

            internal NodeConstraintValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node)
            {
                this.config = config;
                this.warnings = warnings;
                this.node = node;
            }

            /// <summary>
            /// Each element of the node's constraints() is cast to Constraint.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkReferencesInConstraint(this.warnings, this.node, (global::com.draravan.jopt.config.types.Constraint)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Maps a ResourceWithPriority to its resource id; the priority is dropped.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceIdFromPriorityFunction : global::java.util.function.Function
        {
            internal ResourceIdFromPriorityFunction()
            {
            }

            /// <summary>
            /// Only resourceId() is read, so entries that differ only in priority give the same id
            /// twice.
            /// </summary>
            public object apply(object value)
            {
                return ((global::com.draravan.jopt.config.types.ResourceWithPriority)value).resourceId();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)(object)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return (global::java.util.function.Function)(object)global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer that issues a warning for each resource id of a hard BindingResourceConstraint
        /// that names no resource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class BindingResourceWarningValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings;

            private readonly global::com.draravan.jopt.config.types.Node node;

            internal BindingResourceWarningValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node)
            {
                this.config = config;
                this.warnings = warnings;
                this.node = node;
            }

            /// <summary>
            /// The value is a resource id produced by ResourceIdFromPriorityFunction.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkReferencesInBindingResourceConstraint(this.warnings, this.node, (string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }

        /// <summary>
        /// Consumer that issues a warning for each resource id of a hard
        /// ExcludingResourceConstraint that names no resource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ExcludingResourceWarningValidator : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.config.types.OptimizationConfigBase config;

            private readonly global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings;

            private readonly global::com.draravan.jopt.config.types.Node node;

            internal ExcludingResourceWarningValidator(global::com.draravan.jopt.config.types.OptimizationConfigBase config, global::com.draravan.jopt.config.types.ConfigConditions.WarningAccumulator warnings, global::com.draravan.jopt.config.types.Node node)
            {
                this.config = config;
                this.warnings = warnings;
                this.node = node;
            }

            /// <summary>
            /// The value is a resource id produced by ResourceIdFromPriorityFunction.
            /// </summary>
            public void accept(object value)
            {
                this.config.checkReferencesInExcludingResourceConstraint(this.warnings, this.node, (string)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return (global::java.util.function.Consumer)(object)global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)(object)this, other);
            }
        }
    }
}
