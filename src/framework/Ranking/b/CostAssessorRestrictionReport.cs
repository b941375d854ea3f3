/*
 * Compares a cost assessor's restrictions with what the optimization input uses. The constructor
 * pairs nineteen restriction classes with predicates over the element list and property provider,
 * each testing one input feature, such as a positive weight or a node with a load. The base
 * constructor receives three functions: a factory that builds a restriction reflectively from the
 * assessor's property provider, a matcher that is true when no listed restriction's class is the
 * given class or a supertype of it, and a filter that accepts every restriction. All these
 * functions are stateless objects created once in the static constructor.
 */
namespace com.draravan.jopt.framework.Ranking.b
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;
    using global::com.draravan.jopt.assessment.costassessor;
    using global::com.draravan.jopt.assessment.costassessorrestriction;
    using global::com.draravan.jopt.framework.inputplausibility.properties;
    using global::com.draravan.jopt.member.unit;
    using global::com.draravan.jopt.member.unit.hours;
    using global::com.draravan.jopt.member.unit.node;
    using global::com.draravan.jopt.member.unit.resource;

    /// <summary>
    /// Concrete ElementSelector whose generic element type, per its signature, is
    /// IEntityCostAssessorRestriction. It holds no instance fields. Every static field below is
    /// shared by all instances and is assigned only in the static constructor, so every instance is
    /// built from the same function objects.
    /// </summary>
    [Signature("Lcom/draravan/jopt/framework/c/a<Lcom/draravan/jopt/assessment/costassessorrestriction/IEntityCostAssessorRestriction;>;")]
    public sealed class CostAssessorRestrictionReport : global::com.draravan.jopt.framework.Ranking.ElementSelector
    {
        /// <summary>
        /// Three-argument factory handed to the base constructor. Its signature records a function
        /// from a restriction class, a restriction list and a cost assessor to an Optional
        /// restriction. RestrictionFactory implements it by forwarding to CreateRestriction.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Lcom/draravan/jopt/framework/c/c<Ljava/lang/Class<+Lcom/draravan/jopt/assessment/costassesso" +
            "rrestriction/IEntityCostAssessorRestriction;>;Ljava/util/List<+Lcom/draravan/jopt/a" +
            "ssessment/costassessorrestriction/IEntityCostAssessorRestriction;>;Lcom/draravan/jopt" +
            "/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<+Lcom/draravan/jopt/" +
            "assessment/costassessorrestriction/IEntityCostAssessorRestriction;>;>;")]
        private static global::com.draravan.jopt.framework.Ranking.InstanceFactory restrictionFactory;

        /// <summary>
        /// Two-argument test over a restriction class and a restriction list, handed to the base
        /// constructor. ClassRestrictionMatcher routes it to IsRestrictionMissing, so it is true
        /// when no restriction in the list matches the class. An empty list also gives true.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/lang/Class<+Lcom/draravan/jopt/assessment/costassessorr" +
            "estriction/IEntityCostAssessorRestriction;>;Ljava/util/List<+Lcom/draravan/jopt/" +
            "assessment/costassessorrestriction/IEntityCostAssessorRestriction;>;>;")]
        private static global::java.util.function.BiPredicate missingRestrictionMatcher;

        /// <summary>
        /// Single-restriction predicate handed to the base constructor. RestrictionPresenceFilter
        /// routes it to AcceptRestriction, which returns true for every restriction, so this filter
        /// keeps every element it is applied to.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/Predicate<-Lcom/draravan/jopt/assessment/costassessorrestriction/IEntityCostAssessorRestrictio" +
            "n;>;")]
        private static global::java.util.function.Predicate restrictionFilter;

        /// <summary>
        /// Element check behind NodeLevelDCheck. It is true when any element of the list, node or
        /// resource alike, has a non-null, non-empty duty hours collection.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate dutyHoursCheck;

        /// <summary>
        /// True when any INode element has a non-null load. It is built from NodeLevelACheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate nodeLoadCheck;

        /// <summary>
        /// True when any INode element has a node depot present. This is the only predicate
        /// registered for two restriction classes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate nodeDepotCheck;

        /// <summary>
        /// True when any INode element has a first-node or last-node-in-route importance above
        /// zero. It is built from NodeLevelCCheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate routeImportanceCheck;

        /// <summary>
        /// True when any INode element has a non-empty constraint collection. It is never
        /// registered alone; it is the first operand of anyConstraintsCheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate nodeConstraintsCheck;

        /// <summary>
        /// True when any IResource element has a non-empty constraint collection. It is used only
        /// as the second operand of anyConstraintsCheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate resourceConstraintsCheck;

        /// <summary>
        /// True when any working hours of any resource has a non-empty constraint collection. It is
        /// used only as the third operand of anyConstraintsCheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate workingHoursConstraintsCheck;

        /// <summary>
        /// Short-circuit OR of the node, resource and working-hours constraint checks, built in the
        /// static constructor and evaluated in that order. When a node with constraints is found
        /// first, the resource and working-hours streams are never run.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate anyConstraintsCheck;

        /// <summary>
        /// True when any of three auto-filter flags in the property helper is set. If none is set,
        /// it is true when some INode's auto-filter violation collector reports no need for local
        /// filtering.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate autoFilterCheck;

        /// <summary>
        /// False when both resource-location driving weights are zero. Otherwise it is true when
        /// some resource has a first-node or last-node maximum driving distance or time present.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate resourceLocationDrivingCheck;

        /// <summary>
        /// Decided by the property helper alone: true when the route distance weight is above zero,
        /// whatever the element list holds.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate routeDistanceCheck;

        /// <summary>
        /// Decided by the working time weight alone. It is true when that weight is above zero, and
        /// the element list is not read.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate workingTimeCheck;

        /// <summary>
        /// True when any IResource element, viewed as IBasicResource, has a fix cost above zero. No
        /// weight is read for this check.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate fixCostCheck;

        /// <summary>
        /// Decided by the compact-at-beginning weight alone. It is true when that weight is above
        /// zero.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate compactAtBeginningCheck;

        /// <summary>
        /// False when the capacity weight is exactly zero. Otherwise it is true when some resource,
        /// viewed as IBasicResource, reports being empty at the end of its route.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate capacityCheck;

        /// <summary>
        /// False when either the color capacity weight or the working time weight is zero.
        /// Otherwise it is true when any working hours of any resource has node color coding in
        /// use.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate colorCapacityCheck;

        /// <summary>
        /// False when the joint visit duration route time bonus factor is zero. Otherwise it is
        /// true when any INode element uses joint visit duration.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate jointVisitDurationCheck;

        /// <summary>
        /// Decided by the resource location bias weight alone. It is true when that weight is above
        /// zero.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate locationBiasCheck;

        /// <summary>
        /// Decided by the distance variation pattern weight alone. It is true when that weight is
        /// above zero.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate distancePatternCheck;

        /// <summary>
        /// True when any distinct working hours of any resource has a non-empty multi-constraint
        /// collection. It is built from RouteLevelBCheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate multiConstraintsCheck;

        /// <summary>
        /// True when any INode element reports having relations. It is built from RouteLevelACheck.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEleme" +
            "nt;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        private static global::java.util.function.BiPredicate relationsCheck;

        /// <summary>
        /// Caller identity passed to the reflective constructor lookup and call in
        /// CreateRestriction. It stays null until GetCallerId first runs and is reused afterwards.
        /// </summary>
        [SpecialName]
        private static global::ikvm.@internal.CallerID callerId;

        /// <summary>
        /// The body is empty, so calling it leaves callerId and every static function as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ResetCaches()
        {
        }

        /// <summary>
        /// Passes the shared factory, missing-restriction matcher and accept-all filter to the
        /// base, then registers one predicate per restriction class. The static fields are already
        /// set when this runs, because the static constructor completes before the first instance
        /// is created. Each new instance registers the same nineteen pairs.
        /// </summary>
        public CostAssessorRestrictionReport()
            : base(CostAssessorRestrictionReport.restrictionFactory, CostAssessorRestrictionReport.missingRestrictionMatcher, CostAssessorRestrictionReport.restrictionFilter)
        {
            // Pairs EntityCostAssessorNodeRestriction with dutyHoursCheck. Example: for a list of
            // a node with empty duty hours and a resource with two duty hours, the result is true
            // because the resource alone satisfies the test.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.EntityCostAssessorNodeRestriction>.Value, CostAssessorRestrictionReport.dutyHoursCheck);
            // Pairs CapacityNodeRestriction with nodeLoadCheck. Example: a list holding only
            // resources gives false, since the node filter leaves nothing to test.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityNodeRestriction>.Value, CostAssessorRestrictionReport.nodeLoadCheck);
            // Pairs CapacityRestriction with nodeDepotCheck. The next line gives
            // ResourceDepotRestriction the same object, so one node with a depot makes the
            // predicate true for both classes.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityRestriction>.Value, CostAssessorRestrictionReport.nodeDepotCheck);
            // Same predicate object as the line above, so changing nodeDepotCheck changes the test
            // for both restriction classes at once.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.ResourceDepotRestriction>.Value, CostAssessorRestrictionReport.nodeDepotCheck);
            // Pairs NodeTypeRestriction with routeImportanceCheck. Example: nodes whose first and
            // last importances are all 0 give false, while one node with last importance 1 gives
            // true.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.NodeTypeRestriction>.Value, CostAssessorRestrictionReport.routeImportanceCheck);
            // Pairs StandardNodeRestriction with the composite check, so node, resource or
            // working-hours constraints each suffice. Example: with no node or resource
            // constraints but one working hours holding a constraint, the result is true through
            // the third check.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.Standard.StandardNodeRestriction>.Value, CostAssessorRestrictionReport.anyConstraintsCheck);
            // Pairs AutoFilterRestriction with autoFilterCheck. Example: with isUseAutoFilter
            // true, the predicate is true even for an empty element list.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.a.AutoFilterRestriction>.Value, CostAssessorRestrictionReport.autoFilterCheck);
            // Pairs NodeRadiusRestriction with resourceLocationDrivingCheck. Example: when both
            // driving weights are 0.0, the result is false even if a resource has a maximum
            // driving distance to its first node.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.NodeRadiusRestriction>.Value, CostAssessorRestrictionReport.resourceLocationDrivingCheck);
            // Pairs RouteDistanceRestriction with routeDistanceCheck. Example: a route distance
            // weight of 0.0 gives false for any input, since the element list is not read.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteDistanceRestriction>.Value, CostAssessorRestrictionReport.routeDistanceCheck);
            // Pairs RouteTimeRestriction2 with workingTimeCheck. Example: a working time weight of
            // 1.0 gives true for any element list, an empty one included.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteTimeRestriction2>.Value, CostAssessorRestrictionReport.workingTimeCheck);
            // Pairs ResourceFixCostRestriction with fixCostCheck. Example: two resources with fix
            // costs 0 and 10 give true through the second one.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.ResourceFixCostRestriction>.Value, CostAssessorRestrictionReport.fixCostCheck);
            // Pairs RouteNestedRestriction with jointVisitDurationCheck. Example: factor 0.0 gives
            // false even when nodes use joint visit duration, while factor 0.5 with one such node
            // gives true.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteNestedRestriction>.Value, CostAssessorRestrictionReport.jointVisitDurationCheck);
            // Pairs ElementCountCompactnessRestriction with compactAtBeginningCheck. Example: a
            // weight of 0.0 or below gives false, and a weight of 0.1 gives true.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.ElementCountCompactnessRestriction>.Value, CostAssessorRestrictionReport.compactAtBeginningCheck);
            // Pairs CapacityRouteRestriction with capacityCheck. Example: a capacity weight of 1.0
            // with no resource empty at the end of its route gives false.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.CapacityRouteRestriction>.Value, CostAssessorRestrictionReport.capacityCheck);
            // Pairs ColorCapacityRouteRestriction with colorCapacityCheck. Example: a color
            // capacity weight of 1.0 with a working time weight of 0.0 gives false before any
            // element is read.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.ColorCapacityRouteRestriction>.Value, CostAssessorRestrictionReport.colorCapacityCheck);
            // Pairs LocationBiasRouteRestriction with locationBiasCheck, which reads one weight
            // only. Example: a bias weight of 0.0 gives false and 2.0 gives true.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.LocationBiasRouteRestriction>.Value, CostAssessorRestrictionReport.locationBiasCheck);
            // Pairs DistancePatternRestriction with distancePatternCheck, which is likewise
            // decided by a single weight and ignores the elements.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.DistancePatternRestriction>.Value, CostAssessorRestrictionReport.distancePatternCheck);
            // Pairs MultiRouteRestriction with multiConstraintsCheck. Example: two resources
            // sharing one working hours with one multi-constraint give true, and distinct lets
            // that shared object be tested once.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.Generic.MultiRouteRestriction>.Value, CostAssessorRestrictionReport.multiConstraintsCheck);
            // Pairs JobRestrictionAssessor with relationsCheck. Example: one node with relations
            // among many without them is enough for true.
            this.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.assessment.costassessorrestriction.joblevel.JobRestriction.JobRestrictionAssessor>.Value, CostAssessorRestrictionReport.relationsCheck);
        }

        /// <summary>
        /// Used through AsResourceFlagMapper in HasNodeWithLoad after NodeFlagFilter has kept only
        /// INode elements, so the unchecked cast does not meet resources mixed into the list.
        /// </summary>
        private static INode ToNodeForLoad(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Type test used by NodeFlagFilter in HasNodeWithLoad. A null element gives false, because
        /// the 'is' test fails on null.
        /// </summary>
        private static bool IsNodeForLoad(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// Checks for null before calling isEmpty, so an element without a duty hours collection
        /// yields false instead of throwing. The getter is called once for each of the two tests.
        /// </summary>
        private static bool HasDutyHours(IOptimizationElement element)
        {
            if ((object)element.getDutyHours() != null && !element.getDutyHours().isEmpty())
                return true;
            return false;
        }

        /// <summary>
        /// Returns true for every argument, null included, since the restriction is never read.
        /// RestrictionPresenceFilter wraps it, so restrictionFilter keeps everything.
        /// </summary>
        private static bool AcceptRestriction(IEntityCostAssessorRestriction restriction)
        {
            return true;
        }

        /// <summary>
        /// Cast used by AsNodeMapper in HasNodeWithRelations. NodeElementFilter runs before it and
        /// passes only INode elements.
        /// </summary>
        private static INode ToNodeForRelations(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Unchecked cast applied by DutyHoursWorkingMapper to each duty hours entry of a resource,
        /// so every entry reaching it must be an IWorkingHours.
        /// </summary>
        private static IWorkingHours ToWorkingHoursForMultiConstraints(IDutyHours dutyHours)
        {
            return (IWorkingHours)dutyHours;
        }

        /// <summary>
        /// Tested by WorkingHoursConstraintFilter at the end of
        /// HasWorkingHoursWithMultiConstraints. One working hours with any multi-constraint is
        /// enough for the whole check.
        /// </summary>
        private static bool HasMultiConstraints(IWorkingHours workingHours)
        {
            if (!workingHours.getMultiConstraints().isEmpty())
                return true;
            return false;
        }

        /// <summary>
        /// Node test used by NodeRelationsFilter, the anyMatch step that ends HasNodeWithRelations.
        /// </summary>
        private static bool HasRelations(INode node)
        {
            return node.hasRelations();
        }

        /// <summary>
        /// Views the resource as an IOptimizationElement to reach its duty hours, maps each entry
        /// to IWorkingHours and collects the results into a new list. ResourceDutyHoursMapper
        /// returns that list so ListStreamMapper can flatten it. stream() is called directly on the
        /// duty hours collection, so the collection must be non-null.
        /// </summary>
        private static java.util.List GetWorkingHoursForMultiConstraints(IResource resource)
        {
            return (java.util.List)(object)((java.util.Collection)((IOptimizationElement)resource).getDutyHours()).stream().map((java.util.function.Function)(object)new CostAssessorRestrictionReport.DutyHoursWorkingMapper()).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// True when the restriction's runtime class is the given type or a supertype of it,
        /// because isAssignableFrom is called on the restriction's class. Example: if type is a
        /// subclass of the restriction's class, the result is true. If the restriction is an
        /// instance of a subclass of type, the result is false.
        /// </summary>
        private static bool MatchesRestrictionClass(java.lang.Class type, IEntityCostAssessorRestriction restriction)
        {
            return java.lang.Object.instancehelper_getClass((object)restriction).isAssignableFrom(type);
        }

        /// <summary>
        /// Streams the restrictions and returns noneMatch with a TargetTypeFilter bound to the
        /// type. The result is true when no restriction matches, and also true for an empty list.
        /// Example: for two restrictions whose classes are unrelated to type, both tests are false
        /// and the result is true.
        /// </summary>
        private static bool IsRestrictionMissing(java.lang.Class type, java.util.List restrictions)
        {
            return ((java.util.Collection)restrictions).stream().noneMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.TargetTypeFilter(type));
        }

        /// <summary>
        /// Looks up a public constructor of the given class that takes one IPropertyProvider,
        /// invokes it with the assessor's property provider, and wraps the new object in an
        /// Optional. A missing, inaccessible or throwing constructor, or an abstract class, raises
        /// one of the caught exceptions and leads to an empty Optional. Exceptions outside the
        /// caught set still propagate.
        /// </summary>
        private static java.util.Optional CreateRestriction(java.lang.Class type, java.util.List restrictions, IEntityCostAssessor assessor)
        {
            try
            {
                // The caller identity is passed as the extra argument to both getConstructor and
                // newInstance. The new object is cast to IEntityCostAssessorRestriction before it
                // is wrapped.
                return java.util.Optional.of((object)(IEntityCostAssessorRestriction)type.getConstructor(new java.lang.Class[] { global::ikvm.@internal.ClassLiteral<IPropertyProvider>.Value }, CostAssessorRestrictionReport.GetCallerId()).newInstance(new object[] { assessor.getPropertyProvider() }, CostAssessorRestrictionReport.GetCallerId()));
            }
            catch (java.lang.InstantiationException)
            {
            }
            catch (java.lang.IllegalAccessException)
            {
            }
            catch (java.lang.IllegalArgumentException)
            {
            }
            catch (java.lang.reflect.InvocationTargetException)
            {
            }
            catch (java.lang.NoSuchMethodException)
            {
            }
            catch (java.lang.SecurityException)
            {
            }
            // Reached only after one of the six caught exceptions, so a class that cannot be built
            // yields an empty Optional rather than an error.
            return java.util.Optional.empty();
        }

        /// <summary>
        /// Keeps INode elements, casts them and stops at the first node with relations. The
        /// property provider is not read, and an empty list gives false.
        /// </summary>
        private static bool HasNodeWithRelations(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeElementFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsNodeMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeRelationsFilter());
        }

        /// <summary>
        /// Type test run by NodeElementFilter, ahead of the cast in ToNodeForRelations.
        /// </summary>
        private static bool IsNodeForRelations(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// Unchecked cast applied by DutyHoursCastMapper to each duty hours entry of a resource, so
        /// every entry must be an IWorkingHours.
        /// </summary>
        private static IWorkingHours ToWorkingHoursForColorCoding(IDutyHours dutyHours)
        {
            return (IWorkingHours)dutyHours;
        }

        /// <summary>
        /// Final test of IsColorCapacityRelevant. It is reached only when both the color capacity
        /// weight and the working time weight are non-zero.
        /// </summary>
        private static bool IsColorCodingInUse(IWorkingHours workingHours)
        {
            return workingHours.isNodeColorCodingInUse();
        }

        /// <summary>
        /// Node test for IsJointVisitDurationRelevant. It is reached only when the bonus factor is
        /// non-zero.
        /// </summary>
        private static bool UsesJointVisitDuration(INode node)
        {
            return node.isUseJointVisitDuration();
        }

        /// <summary>
        /// Follows the same steps as GetWorkingHoursForMultiConstraints but maps through
        /// DutyHoursCastMapper. It returns a new list of IWorkingHours per resource, which
        /// ResourceWorkingHoursMapper hands to the flatMap step in IsColorCapacityRelevant.
        /// </summary>
        private static java.util.List GetWorkingHoursForColorCoding(IResource resource)
        {
            return (java.util.List)(object)((java.util.Collection)((IOptimizationElement)resource).getDutyHours()).stream().map((java.util.function.Function)(object)new CostAssessorRestrictionReport.DutyHoursCastMapper()).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Keeps IResource elements, maps each to its list of working hours and flattens the lists.
        /// It then drops duplicates with distinct, which relies on equals and hashCode, and returns
        /// true at the first entry with multi-constraints. Example: two resources sharing one
        /// working hours test it once. An input without resources gives false.
        /// </summary>
        private static bool HasWorkingHoursWithMultiConstraints(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceElementFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsResourceMapper()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.ResourceDutyHoursMapper()).flatMap((java.util.function.Function)(object)new CostAssessorRestrictionReport.ListStreamMapper()).distinct().anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.WorkingHoursConstraintFilter());
        }

        /// <summary>
        /// Cast applied by AsResourceMapper after ResourceElementFilter has kept only IResource
        /// elements.
        /// </summary>
        private static IResource ToResourceForMultiConstraints(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// Unchecked cast used by DutyHoursCapacityMapper inside GetWorkingHoursForConstraints, so
        /// each duty hours entry must be an IWorkingHours.
        /// </summary>
        private static IWorkingHours ToWorkingHoursForConstraints(IDutyHours dutyHours)
        {
            return (IWorkingHours)dutyHours;
        }

        /// <summary>
        /// Tested by WorkingHoursCheckFilter, the last step of HasWorkingHoursWithConstraints. It
        /// reads getConstraints, whereas HasMultiConstraints reads getMultiConstraints.
        /// </summary>
        private static bool HasWorkingHoursConstraints(IWorkingHours workingHours)
        {
            if (!workingHours.getConstraints().isEmpty())
                return true;
            return false;
        }

        /// <summary>
        /// Negates needsLocalFiltering of the node's auto-filter violation collector, so the result
        /// is true when that collector reports that no local filtering is needed. The collector
        /// must be non-null for this call.
        /// </summary>
        private static bool IsLocalFilteringNotNeeded(INode node)
        {
            if (!node.getAutoFilterViolationCollector().needsLocalFiltering())
                return true;
            return false;
        }

        /// <summary>
        /// Casts to IBasicResource without a type test, so every resource reaching it through
        /// IsCapacityRelevant must implement IBasicResource.
        /// </summary>
        private static bool IsEmptyAtEndOfRoute(IResource resource)
        {
            return ((IBasicResource)resource).isEmptyAtEndOfRoute();
        }

        /// <summary>
        /// Reads only the distance variation pattern weight and requires it to be strictly above
        /// zero, so weights of 0 or below give false. The element list is not read.
        /// </summary>
        private static bool IsDistancePatternWeighted(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightDistanceVariationPattern() > 0f)
                return true;
            return false;
        }

        /// <summary>
        /// Type test used by ResourceElementFilter in HasWorkingHoursWithMultiConstraints.
        /// </summary>
        private static bool IsResourceForMultiConstraints(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// Tested by NodeDepotFilter in HasNodeWithConstraints. It is true when the node's
        /// constraint collection is non-empty.
        /// </summary>
        private static bool HasNodeConstraints(INode node)
        {
            if (!node.getConstraints().isEmpty())
                return true;
            return false;
        }

        /// <summary>
        /// Makes an unchecked cast to IBasicResource and uses a strict comparison, so a fix cost of
        /// 0 or below gives false. Example: a resource with fix cost 0.5 gives true.
        /// </summary>
        private static bool HasFixCost(IResource resource)
        {
            if (((IBasicResource)resource).getFixCost() > 0f)
                return true;
            return false;
        }

        /// <summary>
        /// Reads only the resource location bias weight and requires it to be strictly above zero.
        /// The element list is not read.
        /// </summary>
        private static bool IsResourceLocationBiasWeighted(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightResourceLocationBias() > 0f)
                return true;
            return false;
        }

        /// <summary>
        /// Cast applied by NodeRouteImportanceMapper after NodeElementCheck has kept only INode
        /// elements.
        /// </summary>
        private static INode ToNodeForJointVisit(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// True when either the last-node or the first-node-in-route importance is above zero. The
        /// last-node value is read first, and the second getter is skipped when it is already
        /// positive. Example: importances 0 and 3 give true, while 0 and 0, or negative values,
        /// give false.
        /// </summary>
        private static bool HasRouteImportance(INode node)
        {
            if (node.getLastNodeInRouteImportance() > 0 || node.getFirstNodeInRouteImportance() > 0)
                return true;
            return false;
        }

        /// <summary>
        /// True when any of four Optional limits is present, checked in order: first-node distance,
        /// first-node time, last-node distance, last-node time. It stops at the first present one.
        /// The limit values are not compared, so a present limit of zero still counts.
        /// </summary>
        private static bool HasFirstOrLastNodeDrivingLimit(IResource resource)
        {
            if (resource.getMaxDrivingDistanceFirstNode().isPresent() || resource.getMaxDrivingTimeFirstNode().isPresent() || resource.getMaxDrivingDistanceLastNode().isPresent() || resource.getMaxDrivingTimeLastNode().isPresent())
                return true;
            return false;
        }

        /// <summary>
        /// Tests the factor first, so the element stream runs only when it can matter. A factor of
        /// exactly zero returns false. Any other value, negative included, falls through to the
        /// scan for a node using joint visit duration.
        /// </summary>
        private static bool IsJointVisitDurationRelevant(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor() == 0f)
                return false;
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeElementCheck()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.NodeRouteImportanceMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.JointVisitDurationFilter());
        }

        /// <summary>
        /// Type test used by NodeElementCheck in IsJointVisitDurationRelevant.
        /// </summary>
        private static bool IsNodeForJointVisit(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// True when the node's Optional depot is present. It is used by NodeDepotPresenceFilter in
        /// HasNodeWithDepot.
        /// </summary>
        private static bool HasNodeDepot(INode node)
        {
            return node.getNodeDepot().isPresent();
        }

        /// <summary>
        /// Maps the resource's duty hours to IWorkingHours through DutyHoursCapacityMapper and
        /// collects them into a new list. ResourceDepotMapper returns that list for flattening in
        /// HasWorkingHoursWithConstraints.
        /// </summary>
        private static java.util.List GetWorkingHoursForConstraints(IResource resource)
        {
            return (java.util.List)(object)((java.util.Collection)((IOptimizationElement)resource).getDutyHours()).stream().map((java.util.function.Function)(object)new CostAssessorRestrictionReport.DutyHoursCapacityMapper()).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// A zero color capacity weight or a zero working time weight returns false at once.
        /// Otherwise resources are cast, their working hours are collected and flattened, and
        /// duplicates are dropped. The first working hours with node color coding in use makes the
        /// result true. Example: weights 1.0 and 0.0 give false whatever the input holds.
        /// </summary>
        private static bool IsColorCapacityRelevant(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightColorCapacity() == 0f || properties.getPropertyProviderHelper().getjOptWeightWorkingTime() == 0f)
                return false;
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceElementCheck()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.ResourceCastMapper()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.ResourceWorkingHoursMapper()).flatMap((java.util.function.Function)(object)new CostAssessorRestrictionReport.ListStreamMapper()).distinct().anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ColorCodingFilter());
        }

        /// <summary>
        /// Cast applied by ResourceCastMapper after ResourceElementCheck has kept only IResource
        /// elements.
        /// </summary>
        private static IResource ToResourceForColorCoding(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// Checks only that a load object exists. Its values are not inspected.
        /// </summary>
        private static bool HasLoad(INode node)
        {
            if (node.getLoad() != null)
                return true;
            return false;
        }

        /// <summary>
        /// Used by ResourceLoadFilter in HasResourceWithConstraints. It is true when the resource's
        /// own constraint collection is non-empty.
        /// </summary>
        private static bool HasResourceConstraints(IResource resource)
        {
            if (!resource.getConstraints().isEmpty())
                return true;
            return false;
        }

        /// <summary>
        /// Returns false at once when the capacity weight is exactly zero. Otherwise it keeps
        /// resources and returns true at the first one whose IBasicResource view reports being
        /// empty at the end of its route. Example: weight 2.0 with one such resource gives true,
        /// while weight 2.0 with no resources gives false.
        /// </summary>
        private static bool IsCapacityRelevant(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightCapacity() == 0f)
                return false;
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceTypeFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsResourceCapacityMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceConstraintFilter());
        }

        /// <summary>
        /// Type test used by ResourceElementCheck in IsColorCapacityRelevant.
        /// </summary>
        private static bool IsResourceForColorCoding(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// Reads only the compact-at-beginning weight and requires it to be strictly above zero.
        /// The element list is not read.
        /// </summary>
        private static bool IsCompactAtBeginningWeighted(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightCompactAtBeginning() > 0f)
                return true;
            return false;
        }

        /// <summary>
        /// Cast applied by AsResourceCapacityMapper after ResourceTypeFilter has kept only
        /// IResource elements.
        /// </summary>
        private static IResource ToResourceForCapacity(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// Keeps IResource elements, casts them and returns true at the first resource with a fix
        /// cost above zero. The property provider is not read, so no weight gates this check.
        /// </summary>
        private static bool HasResourceWithFixCost(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceTypeCheck()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsResourceLocationMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceFixCostFilter());
        }

        /// <summary>
        /// Type test used by ResourceTypeFilter in IsCapacityRelevant.
        /// </summary>
        private static bool IsResourceForCapacity(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// Reads only the working time weight and requires it to be strictly above zero. The
        /// element list is not read.
        /// </summary>
        private static bool IsWorkingTimeWeighted(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightWorkingTime() > 0f)
                return true;
            return false;
        }

        /// <summary>
        /// Cast applied by AsResourceLocationMapper after ResourceTypeCheck has kept only IResource
        /// elements.
        /// </summary>
        private static IResource ToResourceForFixCost(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// Reads only the route distance weight and requires it to be strictly above zero. The
        /// element list is not read.
        /// </summary>
        private static bool IsRouteDistanceWeighted(java.util.List elements, IPropertyProvider properties)
        {
            if (properties.getPropertyProviderHelper().getjOptWeightRouteDistance() > 0f)
                return true;
            return false;
        }

        /// <summary>
        /// Type test used by ResourceTypeCheck in HasResourceWithFixCost.
        /// </summary>
        private static bool IsResourceForFixCost(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// Widens both float weights to double before comparing. The scan is skipped only when both
        /// are exactly zero, so one non-zero weight, even a negative one, lets it run. Resources
        /// are deduplicated with distinct before the driving limit test. Example: distance weight 0
        /// and time weight 0.5 lead to the scan.
        /// </summary>
        private static bool IsResourceLocationDrivingRelevant(java.util.List elements, IPropertyProvider properties)
        {
            double distanceWeight = (double)properties.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingDistance();
            double timeWeight = (double)properties.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingTime();
            if (distanceWeight == 0.0 && timeWeight == 0.0)
                return false;
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceTypeProbe()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.ResourceLocationMapper()).distinct().anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceDrivingLimitFilter());
        }

        /// <summary>
        /// Cast applied by ResourceLocationMapper after ResourceTypeProbe has kept only IResource
        /// elements.
        /// </summary>
        private static IResource ToResourceForDrivingLimits(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// Checks three flags in order: selective auto filter WHE, selective auto filter RD, then
        /// the general auto filter. The first set flag returns true without touching the elements.
        /// Only when all three are false does it scan INode elements for one whose collector
        /// reports no need for local filtering. Example: all flags false with an empty list gives
        /// false.
        /// </summary>
        private static bool IsAutoFilterRelevant(java.util.List elements, IPropertyProvider properties)
        {
            return properties.getPropertyProviderHelper().isUseSelectiveAutoFilterWHE() || properties.getPropertyProviderHelper().isUseSelectiveAutoFilterRD() || properties.getPropertyProviderHelper().isUseAutoFilter() || ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeTypeFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AutoFilterMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeLocalFilteringFilter());
        }

        /// <summary>
        /// Type test used by ResourceTypeProbe in IsResourceLocationDrivingRelevant.
        /// </summary>
        private static bool IsResourceForDrivingLimits(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// Has the same pipeline shape as HasWorkingHoursWithMultiConstraints, but the final test
        /// reads getConstraints. Duplicates are removed by distinct before testing. An input
        /// without resources, or whose resources have no duty hours entries, gives false.
        /// </summary>
        private static bool HasWorkingHoursWithConstraints(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceKindFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsResourceKindMapper()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.ResourceDepotMapper()).flatMap((java.util.function.Function)(object)new CostAssessorRestrictionReport.ListStreamMapper()).distinct().anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.WorkingHoursCheckFilter());
        }

        /// <summary>
        /// Cast applied by AutoFilterMapper after NodeTypeFilter has kept only INode elements.
        /// </summary>
        private static INode ToNodeForAutoFilter(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// NodeKindFilter keeps IResource elements, and AsNodeLoadMapper casts them to IResource.
        /// ResourceLoadFilter then returns true at the first resource with a non-empty constraint
        /// collection. The property provider is not read.
        /// </summary>
        private static bool HasResourceWithConstraints(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeKindFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsNodeLoadMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceLoadFilter());
        }

        /// <summary>
        /// Type test used by NodeTypeFilter in IsAutoFilterRelevant.
        /// </summary>
        private static bool IsNodeForAutoFilter(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// NodeKindCheck keeps INode elements and AsNodeKindMapper casts them. NodeDepotFilter then
        /// returns true at the first node whose constraint collection is non-empty. The property
        /// provider is not read.
        /// </summary>
        private static bool HasNodeWithConstraints(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeKindCheck()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsNodeKindMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeDepotFilter());
        }

        /// <summary>
        /// Cast applied by AsResourceKindMapper after ResourceKindFilter has kept only IResource
        /// elements.
        /// </summary>
        private static IResource ToResourceForWorkingHoursConstraints(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// NodeCheckFilter keeps INode elements and AsNodeCheckMapper casts them.
        /// NodeImportanceFilter stops at the first node with a positive first-node or last-node
        /// importance. An empty list gives false.
        /// </summary>
        private static bool HasNodeWithRouteImportance(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeCheckFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsNodeCheckMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeImportanceFilter());
        }

        /// <summary>
        /// Type test used by ResourceKindFilter in HasWorkingHoursWithConstraints.
        /// </summary>
        private static bool IsResourceForWorkingHoursConstraints(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// ResourceFlagFilter keeps INode elements and AsNodeFlagMapper casts them to INode.
        /// NodeDepotPresenceFilter stops at the first node with a depot present.
        /// </summary>
        private static bool HasNodeWithDepot(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.ResourceFlagFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsNodeFlagMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeDepotPresenceFilter());
        }

        /// <summary>
        /// Cast applied by AsNodeLoadMapper after NodeKindFilter has kept only IResource elements.
        /// </summary>
        private static IResource ToResourceForResourceConstraints(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// NodeFlagFilter keeps INode elements and AsResourceFlagMapper casts them to INode.
        /// NodeLoadPresenceFilter stops at the first node with a non-null load.
        /// </summary>
        private static bool HasNodeWithLoad(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeFlagFilter()).map((java.util.function.Function)(object)new CostAssessorRestrictionReport.AsResourceFlagMapper()).anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.NodeLoadPresenceFilter());
        }

        /// <summary>
        /// Type test used by NodeKindFilter in HasResourceWithConstraints.
        /// </summary>
        private static bool IsResourceForResourceConstraints(IOptimizationElement element)
        {
            return (object)element is IResource;
        }

        /// <summary>
        /// The only element check without a type filter: every element is tested directly, so nodes
        /// and resources can both make it true. An empty list gives false, and the property
        /// provider is not read.
        /// </summary>
        private static bool HasElementWithDutyHours(java.util.List elements, IPropertyProvider properties)
        {
            return ((java.util.Collection)elements).stream().anyMatch((java.util.function.Predicate)(object)new CostAssessorRestrictionReport.DutyHoursPresenceFilter());
        }

        /// <summary>
        /// Cast applied by AsNodeKindMapper after NodeKindCheck has kept only INode elements.
        /// </summary>
        private static INode ToNodeForConstraints(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Type test used by NodeKindCheck in HasNodeWithConstraints.
        /// </summary>
        private static bool IsNodeForConstraints(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// Cast applied by AsNodeCheckMapper after NodeCheckFilter has kept only INode elements.
        /// </summary>
        private static INode ToNodeForImportance(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Type test used by NodeCheckFilter in HasNodeWithRouteImportance.
        /// </summary>
        private static bool IsNodeForImportance(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// Cast applied by AsNodeFlagMapper after ResourceFlagFilter has kept only INode elements.
        /// </summary>
        private static INode ToNodeForDepot(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Type test used by ResourceFlagFilter in HasNodeWithDepot.
        /// </summary>
        private static bool IsNodeForDepot(IOptimizationElement element)
        {
            return (object)element is INode;
        }

        /// <summary>
        /// Fixed heading text for missing restrictions, ending in a colon and space so that entries
        /// can follow on the same line.
        /// </summary>
        public sealed override string GetTitle()
        {
            return "Found missing restrictions in cost assessor: ";
        }

        /// <summary>
        /// Fixed text for the case where no missing restriction is found, phrased as a complete
        /// sentence.
        /// </summary>
        public sealed override string GetEmptyListMessage()
        {
            return "Found no missing restrictions in cost assessor.";
        }

        /// <summary>
        /// Fixed heading text for pointless restrictions, ending in a colon and space like
        /// GetTitle.
        /// </summary>
        public sealed override string GetCategory()
        {
            return "Found pointless restrictions in cost assessor: ";
        }

        /// <summary>
        /// Fixed text for the case where no pointless restriction is found.
        /// </summary>
        public sealed override string GetLegend()
        {
            return "Found no pointless restrictions in cost assessor.";
        }

        /// <summary>
        /// Calls ElementSelector.Initialize before anything else, then creates each shared function
        /// object once. The three constraint checks must be assigned before the line that combines
        /// them, because calling or on a field that is still null would throw.
        /// </summary>
        static CostAssessorRestrictionReport()
        {
            global::com.draravan.jopt.framework.Ranking.ElementSelector.Initialize();
            CostAssessorRestrictionReport.restrictionFactory = new CostAssessorRestrictionReport.RestrictionFactory();
            CostAssessorRestrictionReport.missingRestrictionMatcher = new CostAssessorRestrictionReport.ClassRestrictionMatcher();
            CostAssessorRestrictionReport.restrictionFilter = new CostAssessorRestrictionReport.RestrictionPresenceFilter();
            CostAssessorRestrictionReport.dutyHoursCheck = new CostAssessorRestrictionReport.NodeLevelDCheck();
            CostAssessorRestrictionReport.nodeLoadCheck = new CostAssessorRestrictionReport.NodeLevelACheck();
            CostAssessorRestrictionReport.nodeDepotCheck = new CostAssessorRestrictionReport.NodeLevelBCheck();
            CostAssessorRestrictionReport.routeImportanceCheck = new CostAssessorRestrictionReport.NodeLevelCCheck();
            CostAssessorRestrictionReport.nodeConstraintsCheck = new CostAssessorRestrictionReport.PrimaryPropertyCheck();
            CostAssessorRestrictionReport.resourceConstraintsCheck = new CostAssessorRestrictionReport.SecondaryPropertyCheck();
            CostAssessorRestrictionReport.workingHoursConstraintsCheck = new CostAssessorRestrictionReport.TertiaryPropertyCheck();
            // BiPredicate.or builds a composite that evaluates its operands left to right and
            // stops at the first true. Example: an input whose first node has constraints returns
            // true without streaming resources or working hours.
            CostAssessorRestrictionReport.anyConstraintsCheck = CostAssessorRestrictionReport.nodeConstraintsCheck.@or(CostAssessorRestrictionReport.resourceConstraintsCheck).@or(CostAssessorRestrictionReport.workingHoursConstraintsCheck);
            CostAssessorRestrictionReport.autoFilterCheck = new CostAssessorRestrictionReport.NodeLevelFCheck();
            CostAssessorRestrictionReport.resourceLocationDrivingCheck = new CostAssessorRestrictionReport.NodeLevelLCheck();
            CostAssessorRestrictionReport.routeDistanceCheck = new CostAssessorRestrictionReport.NodeLevelKCheck();
            CostAssessorRestrictionReport.workingTimeCheck = new CostAssessorRestrictionReport.RouteLevelJCheck();
            CostAssessorRestrictionReport.fixCostCheck = new CostAssessorRestrictionReport.RouteLevelICheck();
            CostAssessorRestrictionReport.compactAtBeginningCheck = new CostAssessorRestrictionReport.RouteLevelHCheck();
            CostAssessorRestrictionReport.capacityCheck = new CostAssessorRestrictionReport.RouteLevelGCheck();
            CostAssessorRestrictionReport.colorCapacityCheck = new CostAssessorRestrictionReport.RouteLevelFCheck();
            CostAssessorRestrictionReport.jointVisitDurationCheck = new CostAssessorRestrictionReport.RouteLevelECheck();
            CostAssessorRestrictionReport.locationBiasCheck = new CostAssessorRestrictionReport.RouteLevelDCheck();
            CostAssessorRestrictionReport.distancePatternCheck = new CostAssessorRestrictionReport.RouteLevelCCheck();
            CostAssessorRestrictionReport.multiConstraintsCheck = new CostAssessorRestrictionReport.RouteLevelBCheck();
            CostAssessorRestrictionReport.relationsCheck = new CostAssessorRestrictionReport.RouteLevelACheck();
        }

        /// <summary>
        /// Creates the CallerIdentity on first use and returns the stored object on every later
        /// call. CreateRestriction calls it twice per attempt.
        /// </summary>
        internal static global::ikvm.@internal.CallerID GetCallerId()
        {
            if ((object)CostAssessorRestrictionReport.callerId == null)
                CostAssessorRestrictionReport.callerId = new CostAssessorRestrictionReport.CallerIdentity();
            return CostAssessorRestrictionReport.callerId;
        }

        /// <summary>
        /// Stream predicate for HasNodeWithRelations that passes only INode elements on to
        /// AsNodeMapper.
        /// </summary>
        [SpecialName]
        private sealed class NodeElementFilter : global::java.util.function.Predicate
        {
            internal NodeElementFilter()
            {
            }

            public bool test(object obj)
            {
                // Casts the stream element to IOptimizationElement before the type test, so the
                // list must hold optimization elements.
                return CostAssessorRestrictionReport.IsNodeForRelations((IOptimizationElement)obj);
            }

            /// <summary>
            /// Predicate default 'and', supplied by delegating to the interface's shared default
            /// implementation so that this filter can be combined like any other predicate.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            /// <summary>
            /// Predicate default 'negate', delegated the same way. It returns a predicate with the
            /// opposite result.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            /// <summary>
            /// Predicate default 'or', delegated the same way. The composite stops at the first
            /// true operand.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasNodeWithRelations that casts each element passed by
        /// NodeElementFilter to INode.
        /// </summary>
        [SpecialName]
        private sealed class AsNodeMapper : global::java.util.function.Function
        {
            internal AsNodeMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForRelations((IOptimizationElement)obj);
            }

            /// <summary>
            /// Function default 'compose', delegated to the interface's shared default
            /// implementation. The given function runs before this one.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            /// <summary>
            /// Function default 'andThen', delegated the same way. The given function runs after
            /// this one.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasNodeWithRelations. It receives INode values and asks each whether
        /// it has relations.
        /// </summary>
        [SpecialName]
        private sealed class NodeRelationsFilter : global::java.util.function.Predicate
        {
            internal NodeRelationsFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasRelations((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasWorkingHoursWithMultiConstraints that keeps only IResource
        /// elements.
        /// </summary>
        [SpecialName]
        private sealed class ResourceElementFilter : global::java.util.function.Predicate
        {
            internal ResourceElementFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForMultiConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasWorkingHoursWithMultiConstraints that casts each kept element to
        /// IResource.
        /// </summary>
        [SpecialName]
        private sealed class AsResourceMapper : global::java.util.function.Function
        {
            internal AsResourceMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForMultiConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Stream function that turns a resource into its list of working hours through
        /// GetWorkingHoursForMultiConstraints. The next flatMap step needs a List here.
        /// </summary>
        [SpecialName]
        private sealed class ResourceDutyHoursMapper : global::java.util.function.Function
        {
            internal ResourceDutyHoursMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.GetWorkingHoursForMultiConstraints((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Shared by three pipelines: HasWorkingHoursWithMultiConstraints, IsColorCapacityRelevant
        /// and HasWorkingHoursWithConstraints. In each, flatMap uses it to turn a per-resource list
        /// of working hours into a stream.
        /// </summary>
        [SpecialName]
        private sealed class ListStreamMapper : global::java.util.function.Function
        {
            internal ListStreamMapper()
            {
            }

            public object apply(object obj)
            {
                // Casts the argument to List and returns its stream, so a value that is not a List
                // makes the cast throw.
                return ((java.util.Collection)(java.util.List)obj).stream();
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasWorkingHoursWithMultiConstraints. It tests each distinct working
        /// hours for a non-empty multi-constraint collection.
        /// </summary>
        [SpecialName]
        private sealed class WorkingHoursConstraintFilter : global::java.util.function.Predicate
        {
            internal WorkingHoursConstraintFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasMultiConstraints((IWorkingHours)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Mapping function used inside GetWorkingHoursForMultiConstraints to cast each duty hours
        /// entry to IWorkingHours.
        /// </summary>
        [SpecialName]
        private sealed class DutyHoursWorkingMapper : global::java.util.function.Function
        {
            internal DutyHoursWorkingMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToWorkingHoursForMultiConstraints((IDutyHours)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Stream predicate for IsJointVisitDurationRelevant that keeps only INode elements. It
        /// runs only after the bonus factor has been found non-zero.
        /// </summary>
        [SpecialName]
        private sealed class NodeElementCheck : global::java.util.function.Predicate
        {
            internal NodeElementCheck()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsNodeForJointVisit((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for IsJointVisitDurationRelevant that casts each kept element to INode.
        /// </summary>
        [SpecialName]
        private sealed class NodeRouteImportanceMapper : global::java.util.function.Function
        {
            internal NodeRouteImportanceMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForJointVisit((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of IsJointVisitDurationRelevant. It asks each node whether it uses joint
        /// visit duration.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitDurationFilter : global::java.util.function.Predicate
        {
            internal JointVisitDurationFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.UsesJointVisitDuration((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for IsColorCapacityRelevant that keeps only IResource elements.
        /// </summary>
        [SpecialName]
        private sealed class ResourceElementCheck : global::java.util.function.Predicate
        {
            internal ResourceElementCheck()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForColorCoding((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for IsColorCapacityRelevant that casts each kept element to IResource.
        /// </summary>
        [SpecialName]
        private sealed class ResourceCastMapper : global::java.util.function.Function
        {
            internal ResourceCastMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForColorCoding((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Stream function that turns a resource into a list of working hours through
        /// GetWorkingHoursForColorCoding, ready for the flatMap step.
        /// </summary>
        [SpecialName]
        private sealed class ResourceWorkingHoursMapper : global::java.util.function.Function
        {
            internal ResourceWorkingHoursMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.GetWorkingHoursForColorCoding((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of IsColorCapacityRelevant. It tests each distinct working hours for
        /// node color coding in use.
        /// </summary>
        [SpecialName]
        private sealed class ColorCodingFilter : global::java.util.function.Predicate
        {
            internal ColorCodingFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsColorCodingInUse((IWorkingHours)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Mapping function used inside GetWorkingHoursForColorCoding to cast each duty hours entry
        /// to IWorkingHours.
        /// </summary>
        [SpecialName]
        private sealed class DutyHoursCastMapper : global::java.util.function.Function
        {
            internal DutyHoursCastMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToWorkingHoursForColorCoding((IDutyHours)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Stream predicate for IsCapacityRelevant that keeps only IResource elements. It runs only
        /// when the capacity weight is non-zero.
        /// </summary>
        [SpecialName]
        private sealed class ResourceTypeFilter : global::java.util.function.Predicate
        {
            internal ResourceTypeFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForCapacity((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for IsCapacityRelevant that casts each kept element to IResource.
        /// </summary>
        [SpecialName]
        private sealed class AsResourceCapacityMapper : global::java.util.function.Function
        {
            internal AsResourceCapacityMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForCapacity((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of IsCapacityRelevant. It asks each resource's IBasicResource view
        /// whether the resource is empty at the end of its route.
        /// </summary>
        [SpecialName]
        private sealed class ResourceConstraintFilter : global::java.util.function.Predicate
        {
            internal ResourceConstraintFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsEmptyAtEndOfRoute((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasResourceWithFixCost that keeps only IResource elements.
        /// </summary>
        [SpecialName]
        private sealed class ResourceTypeCheck : global::java.util.function.Predicate
        {
            internal ResourceTypeCheck()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForFixCost((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasResourceWithFixCost that casts each kept element to IResource.
        /// </summary>
        [SpecialName]
        private sealed class AsResourceLocationMapper : global::java.util.function.Function
        {
            internal AsResourceLocationMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForFixCost((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasResourceWithFixCost. It is true for a resource whose fix cost is
        /// above zero.
        /// </summary>
        [SpecialName]
        private sealed class ResourceFixCostFilter : global::java.util.function.Predicate
        {
            internal ResourceFixCostFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasFixCost((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for IsResourceLocationDrivingRelevant that keeps only IResource
        /// elements. It runs only when one of the two driving weights is non-zero.
        /// </summary>
        [SpecialName]
        private sealed class ResourceTypeProbe : global::java.util.function.Predicate
        {
            internal ResourceTypeProbe()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForDrivingLimits((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for IsResourceLocationDrivingRelevant that casts each kept element to
        /// IResource before distinct removes repeats.
        /// </summary>
        [SpecialName]
        private sealed class ResourceLocationMapper : global::java.util.function.Function
        {
            internal ResourceLocationMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForDrivingLimits((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of IsResourceLocationDrivingRelevant. It is true for a resource with any
        /// of the four first-node or last-node driving limits present.
        /// </summary>
        [SpecialName]
        private sealed class ResourceDrivingLimitFilter : global::java.util.function.Predicate
        {
            internal ResourceDrivingLimitFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasFirstOrLastNodeDrivingLimit((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for IsAutoFilterRelevant that keeps only INode elements. It runs only
        /// when all three auto-filter flags are off.
        /// </summary>
        [SpecialName]
        private sealed class NodeTypeFilter : global::java.util.function.Predicate
        {
            internal NodeTypeFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsNodeForAutoFilter((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for IsAutoFilterRelevant that casts each kept element to INode.
        /// </summary>
        [SpecialName]
        private sealed class AutoFilterMapper : global::java.util.function.Function
        {
            internal AutoFilterMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForAutoFilter((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of IsAutoFilterRelevant. It is true for a node whose violation collector
        /// reports that no local filtering is needed.
        /// </summary>
        [SpecialName]
        private sealed class NodeLocalFilteringFilter : global::java.util.function.Predicate
        {
            internal NodeLocalFilteringFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsLocalFilteringNotNeeded((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasWorkingHoursWithConstraints that keeps only IResource elements.
        /// </summary>
        [SpecialName]
        private sealed class ResourceKindFilter : global::java.util.function.Predicate
        {
            internal ResourceKindFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForWorkingHoursConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasWorkingHoursWithConstraints that casts each kept element to
        /// IResource.
        /// </summary>
        [SpecialName]
        private sealed class AsResourceKindMapper : global::java.util.function.Function
        {
            internal AsResourceKindMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForWorkingHoursConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Stream function that turns a resource into its list of working hours through
        /// GetWorkingHoursForConstraints, ready for flattening.
        /// </summary>
        [SpecialName]
        private sealed class ResourceDepotMapper : global::java.util.function.Function
        {
            internal ResourceDepotMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.GetWorkingHoursForConstraints((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasWorkingHoursWithConstraints. It tests each distinct working hours
        /// for a non-empty constraint collection.
        /// </summary>
        [SpecialName]
        private sealed class WorkingHoursCheckFilter : global::java.util.function.Predicate
        {
            internal WorkingHoursCheckFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasWorkingHoursConstraints((IWorkingHours)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Mapping function used inside GetWorkingHoursForConstraints to cast each duty hours entry
        /// to IWorkingHours.
        /// </summary>
        [SpecialName]
        private sealed class DutyHoursCapacityMapper : global::java.util.function.Function
        {
            internal DutyHoursCapacityMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToWorkingHoursForConstraints((IDutyHours)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Stream predicate for HasResourceWithConstraints. Its test keeps IResource elements, not
        /// nodes.
        /// </summary>
        [SpecialName]
        private sealed class NodeKindFilter : global::java.util.function.Predicate
        {
            internal NodeKindFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsResourceForResourceConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasResourceWithConstraints. It casts each kept element to IResource.
        /// </summary>
        [SpecialName]
        private sealed class AsNodeLoadMapper : global::java.util.function.Function
        {
            internal AsNodeLoadMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToResourceForResourceConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasResourceWithConstraints. It is true for a resource whose own
        /// constraint collection is non-empty.
        /// </summary>
        [SpecialName]
        private sealed class ResourceLoadFilter : global::java.util.function.Predicate
        {
            internal ResourceLoadFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasResourceConstraints((IResource)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasNodeWithConstraints that keeps only INode elements.
        /// </summary>
        [SpecialName]
        private sealed class NodeKindCheck : global::java.util.function.Predicate
        {
            internal NodeKindCheck()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsNodeForConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasNodeWithConstraints that casts each kept element to INode.
        /// </summary>
        [SpecialName]
        private sealed class AsNodeKindMapper : global::java.util.function.Function
        {
            internal AsNodeKindMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForConstraints((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasNodeWithConstraints. It is true for a node whose constraint
        /// collection is non-empty; no depot is read.
        /// </summary>
        [SpecialName]
        private sealed class NodeDepotFilter : global::java.util.function.Predicate
        {
            internal NodeDepotFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasNodeConstraints((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasNodeWithRouteImportance that keeps only INode elements.
        /// </summary>
        [SpecialName]
        private sealed class NodeCheckFilter : global::java.util.function.Predicate
        {
            internal NodeCheckFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsNodeForImportance((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasNodeWithRouteImportance that casts each kept element to INode.
        /// </summary>
        [SpecialName]
        private sealed class AsNodeCheckMapper : global::java.util.function.Function
        {
            internal AsNodeCheckMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForImportance((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasNodeWithRouteImportance. It is true for a node with a positive
        /// first-node or last-node importance.
        /// </summary>
        [SpecialName]
        private sealed class NodeImportanceFilter : global::java.util.function.Predicate
        {
            internal NodeImportanceFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasRouteImportance((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasNodeWithDepot. Its test keeps INode elements.
        /// </summary>
        [SpecialName]
        private sealed class ResourceFlagFilter : global::java.util.function.Predicate
        {
            internal ResourceFlagFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsNodeForDepot((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasNodeWithDepot that casts each kept element to INode.
        /// </summary>
        [SpecialName]
        private sealed class AsNodeFlagMapper : global::java.util.function.Function
        {
            internal AsNodeFlagMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForDepot((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasNodeWithDepot. It is true for a node whose Optional depot is
        /// present.
        /// </summary>
        [SpecialName]
        private sealed class NodeDepotPresenceFilter : global::java.util.function.Predicate
        {
            internal NodeDepotPresenceFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasNodeDepot((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream predicate for HasNodeWithLoad that keeps only INode elements.
        /// </summary>
        [SpecialName]
        private sealed class NodeFlagFilter : global::java.util.function.Predicate
        {
            internal NodeFlagFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.IsNodeForLoad((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Stream function for HasNodeWithLoad. It casts each kept element to INode.
        /// </summary>
        [SpecialName]
        private sealed class AsResourceFlagMapper : global::java.util.function.Function
        {
            internal AsResourceFlagMapper()
            {
            }

            public object apply(object obj)
            {
                return CostAssessorRestrictionReport.ToNodeForLoad((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, after);
            }
        }

        /// <summary>
        /// Final predicate of HasNodeWithLoad. It is true for a node with a non-null load.
        /// </summary>
        [SpecialName]
        private sealed class NodeLoadPresenceFilter : global::java.util.function.Predicate
        {
            internal NodeLoadPresenceFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasLoad((INode)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Sole predicate of HasElementWithDutyHours. It is applied to every element without a type
        /// filter.
        /// </summary>
        [SpecialName]
        private sealed class DutyHoursPresenceFilter : global::java.util.function.Predicate
        {
            internal DutyHoursPresenceFilter()
            {
            }

            public bool test(object obj)
            {
                return CostAssessorRestrictionReport.HasDutyHours((IOptimizationElement)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Predicate bound to one restriction class, created anew for each IsRestrictionMissing
        /// call and used by noneMatch.
        /// </summary>
        [SpecialName]
        private sealed class TargetTypeFilter : global::java.util.function.Predicate
        {
            /// <summary>
            /// Class that every restriction in the stream is matched against. It is set once in the
            /// constructor.
            /// </summary>
            private readonly global::java.lang.Class targetType;

            internal TargetTypeFilter(global::java.lang.Class targetType)
            {
                this.targetType = targetType;
            }

            public bool test(object obj)
            {
                // Casts the stream element to IEntityCostAssessorRestriction and checks it against
                // the stored class through MatchesRestrictionClass.
                return CostAssessorRestrictionReport.MatchesRestrictionClass(this.targetType, (IEntityCostAssessorRestriction)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Empty subclass of the ikvm CallerID type. GetCallerId creates one instance lazily and
        /// passes it as the caller identity to the reflective calls in CreateRestriction.
        /// </summary>
        private sealed class CallerIdentity : global::ikvm.@internal.CallerID
        {
            internal CallerIdentity()
            {
            }
        }

        /// <summary>
        /// Implementation of restrictionFactory. It adapts the three-argument InstanceFactory shape
        /// to CreateRestriction.
        /// </summary>
        [SpecialName]
        private sealed class RestrictionFactory : global::com.draravan.jopt.framework.Ranking.InstanceFactory
        {
            internal RestrictionFactory()
            {
            }

            public object apply(object type, object restrictions, object assessor)
            {
                // Casts its untyped arguments to class, list and cost assessor before forwarding.
                // The assessor must be non-null, because its property provider is read.
                return CostAssessorRestrictionReport.CreateRestriction((global::java.lang.Class)type, (global::java.util.List)restrictions, (IEntityCostAssessor)assessor);
            }

            [SpecialName]
            public global::com.draravan.jopt.framework.Ranking.InstanceFactory a(global::java.util.function.Function after)
            {
                // Passes itself and the given function to InstanceFactory.hpb and returns that
                // result.
                return global::com.draravan.jopt.framework.Ranking.InstanceFactory.hpb(this, after);
            }
        }

        /// <summary>
        /// Implementation of missingRestrictionMatcher. It adapts the two-argument BiPredicate
        /// shape to IsRestrictionMissing.
        /// </summary>
        [SpecialName]
        private sealed class ClassRestrictionMatcher : global::java.util.function.BiPredicate
        {
            internal ClassRestrictionMatcher()
            {
            }

            public bool test(object type, object restrictions)
            {
                // Casts the first argument to Class and the second to List, so arguments of other
                // types make the casts throw.
                return CostAssessorRestrictionReport.IsRestrictionMissing((global::java.lang.Class)type, (global::java.util.List)restrictions);
            }

            /// <summary>
            /// BiPredicate default 'and', supplied by delegating to the interface's shared default
            /// implementation. Both tests must pass.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            /// <summary>
            /// BiPredicate default 'negate', delegated the same way. It returns the opposite
            /// result.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            /// <summary>
            /// BiPredicate default 'or', delegated the same way. It stops at the first true test.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of restrictionFilter. Its test forwards to AcceptRestriction and is
        /// therefore true for every restriction.
        /// </summary>
        [SpecialName]
        private sealed class RestrictionPresenceFilter : global::java.util.function.Predicate
        {
            internal RestrictionPresenceFilter()
            {
            }

            public bool test(object obj)
            {
                // The cast to IEntityCostAssessorRestriction runs before AcceptRestriction, so a
                // null element passes and yields true.
                return CostAssessorRestrictionReport.AcceptRestriction((IEntityCostAssessorRestriction)obj);
            }

            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
            }

            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of dutyHoursCheck. It casts its arguments to List and IPropertyProvider
        /// and forwards to HasElementWithDutyHours.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelDCheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelDCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasElementWithDutyHours((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of nodeLoadCheck. It forwards to HasNodeWithLoad, which ignores the
        /// property provider.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelACheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelACheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasNodeWithLoad((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of nodeDepotCheck, which serves two restriction classes. It forwards to
        /// HasNodeWithDepot.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelBCheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelBCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasNodeWithDepot((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of routeImportanceCheck. It forwards to HasNodeWithRouteImportance.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelCCheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelCCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasNodeWithRouteImportance((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of nodeConstraintsCheck, the first operand of the composite constraint
        /// check. It forwards to HasNodeWithConstraints.
        /// </summary>
        [SpecialName]
        private sealed class PrimaryPropertyCheck : global::java.util.function.BiPredicate
        {
            internal PrimaryPropertyCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasNodeWithConstraints((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            /// <summary>
            /// Called directly by the static constructor with resourceConstraintsCheck as its
            /// argument. The returned composite runs this check first and runs the other only when
            /// this one is false.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of resourceConstraintsCheck, the second operand of the composite
        /// constraint check. It forwards to HasResourceWithConstraints.
        /// </summary>
        [SpecialName]
        private sealed class SecondaryPropertyCheck : global::java.util.function.BiPredicate
        {
            internal SecondaryPropertyCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasResourceWithConstraints((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of workingHoursConstraintsCheck, the third operand of the composite
        /// constraint check. It runs only when neither node nor resource constraints were found.
        /// </summary>
        [SpecialName]
        private sealed class TertiaryPropertyCheck : global::java.util.function.BiPredicate
        {
            internal TertiaryPropertyCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasWorkingHoursWithConstraints((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of autoFilterCheck. It forwards to IsAutoFilterRelevant, which reads both
        /// the flags and the elements.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelFCheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelFCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsAutoFilterRelevant((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of resourceLocationDrivingCheck. It forwards to
        /// IsResourceLocationDrivingRelevant.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelLCheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelLCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsResourceLocationDrivingRelevant((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of routeDistanceCheck. It forwards to IsRouteDistanceWeighted, which
        /// reads only the property provider.
        /// </summary>
        [SpecialName]
        private sealed class NodeLevelKCheck : global::java.util.function.BiPredicate
        {
            internal NodeLevelKCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsRouteDistanceWeighted((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of workingTimeCheck. It forwards to IsWorkingTimeWeighted, which reads
        /// only the property provider.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelJCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelJCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsWorkingTimeWeighted((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of fixCostCheck. It forwards to HasResourceWithFixCost, which reads only
        /// the elements.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelICheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelICheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasResourceWithFixCost((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of compactAtBeginningCheck. It forwards to IsCompactAtBeginningWeighted.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelHCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelHCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsCompactAtBeginningWeighted((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of capacityCheck. It forwards to IsCapacityRelevant, which checks the
        /// weight before the elements.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelGCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelGCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsCapacityRelevant((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of colorCapacityCheck. It forwards to IsColorCapacityRelevant, which
        /// checks two weights before the elements.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelFCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelFCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsColorCapacityRelevant((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of jointVisitDurationCheck. It forwards to IsJointVisitDurationRelevant,
        /// which checks the bonus factor before the elements.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelECheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelECheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsJointVisitDurationRelevant((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of locationBiasCheck. It forwards to IsResourceLocationBiasWeighted.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelDCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelDCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsResourceLocationBiasWeighted((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of distancePatternCheck. It forwards to IsDistancePatternWeighted.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelCCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelCCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.IsDistancePatternWeighted((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of multiConstraintsCheck. It forwards to
        /// HasWorkingHoursWithMultiConstraints.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelBCheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelBCheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasWorkingHoursWithMultiConstraints((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }

        /// <summary>
        /// Implementation of relationsCheck. It forwards to HasNodeWithRelations, which ignores the
        /// property provider.
        /// </summary>
        [SpecialName]
        private sealed class RouteLevelACheck : global::java.util.function.BiPredicate
        {
            internal RouteLevelACheck()
            {
            }

            public bool test(object elements, object properties)
            {
                return CostAssessorRestrictionReport.HasNodeWithRelations((global::java.util.List)elements, (IPropertyProvider)properties);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and((java.util.function.BiPredicate)this, other);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate((java.util.function.BiPredicate)this);
            }

            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or((java.util.function.BiPredicate)this, other);
            }
        }
    }
}
