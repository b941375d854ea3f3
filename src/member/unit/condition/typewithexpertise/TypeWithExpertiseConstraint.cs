/*
 * Scores how well the typed, levelled qualifications a route carries meet the type requirements a
 * node declares, giving both a yes/no check and a cost. Requirements are TypeWithExpertise entries
 * gathered through the addType overloads or setTypes, and the route's offer is the
 * TypeWithExpertiseQualification found in its qualifications map under that class. isSatisfied
 * only looks for violations, while assessConstraint adds costs to the route's cost-and-violation
 * controller, updates the node's auto-filter collector and can return a violation. Entries without
 * a violation are priced by getNodeTypeMatchCost, which joins a level delta shaped by the chosen
 * cost model to a binding-resource priority gap; violating entries get the flat
 * getNodeTypeNoMatchCost.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
namespace com.draravan.jopt.member.unit.condition.typewithexpertise
{
    /// <summary>
    /// Per-instance state is the requirement list, the hard flag and the cost model; the cost paths
    /// read the list and the model but never change either.
    /// </summary>
    [Implements(new[]
    {
        "com.draravan.jopt.member.unit.condition.IConstraint"
    })]
    [Serializable]
    [SourceFile(null)]
    public class TypeWithExpertiseConstraint : java.lang.Object, IConstraint, Serializable.__Interface, ISerializable
    {
        // Java-style enum of the cost models handed to
        // TypeWithExpertise.getPenalizableAvgLevelDelta; in this file only
        // NO_PENALIZE_MATCHING_SKILL is tested by name, and it makes getNodeTypeMatchCost return 0
        // before any lookup.
        [Serializable]
        [SourceFile(null)]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
        [Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertiseConstraint$SkillWithExpertiseCostModel;>;")]
        public sealed class SkillWithExpertiseCostModel : java.lang.Enum
        {
            /// <summary>
            /// Plain C# mirror of the constants, listed in the same order as the ordinals 0, 1 and
            /// 2 assigned in the static constructor.
            /// </summary>
            [Serializable]
            [HideFromJava]
            public enum __Enum
            {
                PENALIZE_MATCHING_SKILL_HIGH_DELTA,
                PENALIZE_MATCHING_SKILL_LOW_DELTA,
                NO_PENALIZE_MATCHING_SKILL
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static SkillWithExpertiseCostModel PenalizeHighDeltaModel;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static SkillWithExpertiseCostModel PenalizeLowDeltaModel;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static SkillWithExpertiseCostModel NoPenalizeModel;

            /// <summary>
            /// Holds the constants in ordinal order; values() hands out copies so callers cannot
            /// reorder or replace its entries.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
            private static TypeWithExpertiseConstraint.SkillWithExpertiseCostModel[] allValues;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static void EnsureInitialized()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()V")]
            private SkillWithExpertiseCostModel(string str, int ordinal) : base(str, ordinal)
            {
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SkillWithExpertiseCostModel[] values()
            {
                // A fresh clone per call, so changing the returned array leaves later calls
                // unaffected.
                return (SkillWithExpertiseCostModel[])allValues.Clone();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SkillWithExpertiseCostModel valueOf(string name)
            {
                // Matches the name exactly against the constants' names; java.lang.Enum.valueOf
                // throws IllegalArgumentException for an unknown name and NullPointerException for
                // null.
                return (SkillWithExpertiseCostModel)java.lang.Enum.valueOf(ClassLiteral<SkillWithExpertiseCostModel>.Value,
                    name);
            }

            /// <summary>
            /// Expose the constants under their Java names; each getter returns the field set once
            /// in the static constructor, so reference comparison and equals agree.
            /// </summary>
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static SkillWithExpertiseCostModel PENALIZE_MATCHING_SKILL_HIGH_DELTA
            {
                [HideFromJava] get { return PenalizeHighDeltaModel; }
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static SkillWithExpertiseCostModel PENALIZE_MATCHING_SKILL_LOW_DELTA
            {
                [HideFromJava] get { return PenalizeLowDeltaModel; }
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static SkillWithExpertiseCostModel NO_PENALIZE_MATCHING_SKILL
            {
                [HideFromJava] get { return NoPenalizeModel; }
            }

            /// <summary>
            /// Builds the constants in ordinal order and fills allValues in that same order, so
            /// values()[i].ordinal() equals i.
            /// </summary>
            static SkillWithExpertiseCostModel()
            {
                PenalizeHighDeltaModel = new SkillWithExpertiseCostModel("PENALIZE_MATCHING_SKILL_HIGH_DELTA", 0);
                PenalizeLowDeltaModel = new SkillWithExpertiseCostModel("PENALIZE_MATCHING_SKILL_LOW_DELTA", 1);
                NoPenalizeModel = new SkillWithExpertiseCostModel("NO_PENALIZE_MATCHING_SKILL", 2);
                allValues = new[]
                {
                    PenalizeHighDeltaModel,
                    PenalizeLowDeltaModel,
                    NoPenalizeModel
                };
            }
        }

        // Fixed stream version id for Java serialization; changing it stops previously written
        // instances from being read back.
        private const long serialVersionUID = -8136177117478952753L;

        // Requirements in insertion order, which is also the order assessConstraint prices them
        // in; the addType overloads keep null names and null entries out, but setTypes stores
        // whatever list it is given.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;")]
        private List types;

        private bool hard;

        // Same text as getTitle returns.
        public const string MY_TITLE = "TYPEWITHEXPERTISE";

        // Defaults to NoPenalizeModel; the constructors and setSkillCostingModel never store null
        // here.
        private TypeWithExpertiseConstraint.SkillWithExpertiseCostModel myCostingModel;

        private const int GLOBAL_MAX_LEVEL = 10;

        // Starts with no requirements, not hard, and no level penalty.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint()
        {
            types = new ArrayList();
            hard = false;
            myCostingModel = TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.NoPenalizeModel;
        }

        // A null name is dropped silently; repeated names are not checked, so each call adds a new
        // entry that assessConstraint prices separately.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(string str, double d, bool b)
        {
            int c = b ? 1 : 0;
            if (str == null)
            {
                return;
            }
            types.add((object)new TypeWithExpertise(str, d, c != 0));
        }

        // A null argument is ignored and the previous model stays in place.
        public virtual void setSkillCostingModel(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel twecswecm)
        {
            if ((object)twecswecm != null)
            {
                myCostingModel = twecswecm;
                return;
            }
        }

        public virtual TypeWithExpertiseConstraint.SkillWithExpertiseCostModel getSkillCostingModel()
        {
            return myCostingModel;
        }

        // Returns the live list, so callers adding to or clearing it change what this constraint
        // checks.
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;")]
        public virtual List getTypes()
        {
            return types;
        }

        // Prices one requirement that the route's qualification does not violate, as level delta
        // plus ten times a resource priority gap, scaled by the node-type and
        // expertise-level-preference weights. The gap comes from the node's binding-resource
        // constraints and the resource the route is visiting: 0 when the node has none, or when
        // the first constraint naming that resource has an empty priority map; max priority minus
        // the resource's priority when that priority is positive; otherwise 10.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature(
            "(Lcom/draravan/jopt/member/unit/node/INode;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;)D")]
        private double getNodeTypeMatchCost(INode iNode, ILogicEntityRoute iloRo, IPropertyProvider iPropPro,
            List list, TypeWithExpertise twe)
        {
            // With this model the cost is 0 and the binding-resource lookup is skipped entirely.
            if (this.myCostingModel.equals((object)TypeWithExpertiseConstraint.SkillWithExpertiseCostModel
                .NoPenalizeModel))
            {
                return 0.0;
            }

            var num = 0;
            // Read up front; its id is what the resource predicate and the priority map are
            // queried with.
            IResource currentVisitingResource = iloRo.getCurrentVisitingResource();
            List list1;
            // Keeps constraints titled BINDING RESOURCE in any letter case and casts them; an
            // empty result leaves the gap at 0.
            if (!(list1 =
                    (List)iNode.getConstraints().stream()
                        .filter(new TypeWithExpertiseConstraint.BindingResourceTitlePredicate())
                        .map(new BindingResourceCastFunction()).collect(Collectors.toList()))
                .isEmpty())
            {
                Optional optional;
                // Only the first binding constraint whose resource ids contain the visiting
                // resource's id is used; later ones are ignored.
                if ((optional =
                        list1.stream()
                            .filter(new ResourceIdPredicate(currentVisitingResource))
                            .findFirst())
                    .isPresent())
                {
                    BindingResourceConstraint bindingResourceConstraint;
                    // An empty priority map leaves the gap at 0, the same as having no binding
                    // constraints.
                    if (!(bindingResourceConstraint = (BindingResourceConstraint)optional.get()).getResPriorityMap()
                        .isEmpty())
                    {
                        int num2;
                        // A missing id defaults to -1 and counts like a non-positive priority,
                        // giving 10. Example: max priority 5 and priority 2 give a gap of 3,
                        // adding 30; priority 5 gives 0.
                        if ((num2 =
                                ((Integer)bindingResourceConstraint.getResPriorityMap().getOrDefault(
                                        (object)currentVisitingResource.getId(), (object)Integer.valueOf(-1)))
                                .intValue())
                            > 0)
                        {
                            num = bindingResourceConstraint.getMaxPriority() - num2;
                        }
                        else
                        {
                            num = 10;
                        }
                    }
                }
                else
                {
                    // No binding constraint on the node lists the visiting resource, so the full
                    // gap of 10 applies.
                    num = 10;
                }
            }

            double num3;
            // A negative delta is clamped to 0 so it can never cancel out the gap term.
            var num4 = (num3 =
                    TypeWithExpertise.getPenalizableAvgLevelDelta(list, twe, this.myCostingModel, 10.0));
            if (num3 < 0.0)
            {
                num4 = 0.0;
            }

            // Example: delta 2 and gap 2 give 2 + 20 = 22, times both weights, truncated to a
            // whole number.
            var num5 = (double)(num4 + (double)num * 10.0);
            num4 = num5;
            // The product is truncated toward zero to an int by Java's conversion rules (NaN
            // becomes 0, out-of-range values saturate) and returned as a double.
            return ByteCodeHelper.d2i(num4 * iPropPro.getPropertyProviderHelper().getjOptWeightNodeType() *
                                      iPropPro.getPropertyProviderHelper()
                                          .getjOptWeightExpertiseLevelPreference());
        }

        // Flat price for a requirement the qualification violates: 2000 times the node-type
        // weight, truncated; a weight of 1.5 gives 3000.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getNodeTypeNoMatchCost(IPropertyProvider iPropPro)
        {
            return ByteCodeHelper.d2i(2000.0 * iPropPro.getPropertyProviderHelper().getjOptWeightNodeType());
        }

        // Filter test for the first stream in getNodeTypeMatchCost: the title is compared
        // case-insensitively with "BINDING RESOURCE".
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool isBindingResource(IConstraint iCon)
        {
            return java.lang.String.instancehelper_equalsIgnoreCase(iCon.getTitle(), "BINDING RESOURCE");
        }

        // Relies on the title filter; a constraint carrying that title that is not a
        // BindingResourceConstraint makes the cast fail.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static BindingResourceConstraint toBindingResource(IConstraint iCon)
        {
            return (BindingResourceConstraint)iCon;
        }

        // True when the resource's id is in the constraint's resource-id collection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool isResourceBound(IResource res, BindingResourceConstraint brc)
        {
            return brc.getResourceIds().contains((object)res.getId());
        }

        // Same defaults as the no-argument constructor; a null model leaves NoPenalizeModel in
        // place.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel twecswecm)
        {
            types = new ArrayList();
            hard = false;
            myCostingModel = TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.NoPenalizeModel;
            setSkillCostingModel(twecswecm);
        }

        // True when at least one requirement is present.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasMembers()
        {
            if (!getTypes().isEmpty())
                return true;
            return false;
        }

        public virtual string getTitle()
        {
            return "TYPEWITHEXPERTISE";
        }

        public virtual bool isHard()
        {
            return hard;
        }

        // Only stores the flag that isHard reports.
        public virtual void setIsHard(bool b)
        {
            int c = b ? 1 : 0;
            hard = c != 0;
        }

        // Yes/no check without costs: it fails when requirements exist but the route has no
        // TypeWithExpertiseQualification, or when any requirement is violated by it; with no
        // requirements it passes even without a qualification.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isSatisfied(IEntityCostAssessor ieca, INode iNode, ILogicEntityRoute iloRo)
        {
            IQualification qualification;
            if ((qualification =
                    (IQualification)iloRo.getQualifications().get((object)ClassLiteral<TypeWithExpertiseQualification>
                        .Value)) == null
                && !this.getTypes().isEmpty())
            {
                return false;
            }

            Iterator iterator = types.iterator();
            while (true)
            {
                if (iterator.hasNext())
                {
                    TypeWithExpertise twe = (TypeWithExpertise)iterator.next();
                    // Stops at the first requirement that TypeWithExpertise.hasViolation reports
                    // against the route's offered types.
                    if (qualification != null && TypeWithExpertise.hasViolation(
                        ((TypeWithExpertiseQualification)qualification).getTypes(), twe))
                    {
                        return false;
                    }

                    continue;
                }

                break;
            }

            return true;
        }

        // Adds this node's type cost to the route's controller and returns an
        // EntityRestrictionResult holding at most one NodeTypeResourceNotAllowed violation, and
        // only when the last argument is true. Costs go into both the node-type cost and the total
        // via addCost, and each violation counter rises by at most one per call, however many
        // requirements fail.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iloRo, INode iNode,
            ICostAdjuster ica, IEntityCostAssessor ieca, IPropertyProvider iPropPro, bool b)
        {
            var c = b ? 1 : 0;
            var entityRestrictionResult = new EntityRestrictionResult();
            Map map;
            IQualification qualification;
            // An empty qualifications map is treated as no qualification without doing the lookup.
            if ((map = iloRo.getQualifications()).isEmpty())
            {
                qualification = null;
            }
            else
            {
                qualification =
                    (IQualification)map.get((object)ClassLiteral<TypeWithExpertiseQualification>.Value);
            }

            double num3;
            double num4;
            int num5;
            // No qualification but some requirements: every requirement counts as unmatched at
            // once, and this is the only branch that also multiplies by the node-importance
            // weight.
            if (qualification == null && !getTypes().isEmpty())
            {
                double num;
                // Example: an adjusted no-match cost of 3000 with 2 requirements, importance 2 and
                // importance weight 0.5 gives 3000 × 2 × 2 × 0.5 = 6000.
                var num2 =
                    (double)(num = ica.getAdjustedCost(iloRo,
                        getNodeTypeNoMatchCost(iPropPro),
                        4));
                var num6 = (double)(num * (double)getTypes().size());
                num2 = num6;
                num3 = (double)(num6 * (double)iNode.getImportance() *
                                iPropPro.getPropertyProviderHelper().getjOptWeightNodeImportance());
                iloRo.getRouteCostAndViolationController().setCostNodeType(iloRo
                                                                               .getRouteCostAndViolationController()
                                                                               .getCostNodeType()
                                                                           + num3);
                iloRo.getRouteCostAndViolationController().setNumConstraintViolations(iloRo
                                                                                          .getRouteCostAndViolationController()
                                                                                          .getNumConstraintViolations()
                                                                                      + 1);
                iloRo.getRouteCostAndViolationController().setNumViolationsNodeType(iloRo
                                                                                        .getRouteCostAndViolationController()
                                                                                        .getNumViolationsNodeType()
                                                                                    + 1);
                iloRo.getRouteCostAndViolationController().addCost(num3);
                // Records one condition violation on the node only when global auto-filtering is
                // enabled.
                if (iPropPro.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                {
                    iNode.getAutoFilterViolationCollector().increaseConditionViolation();
                }

                // The violation is attached only when the caller asks for violations through the
                // last argument.
                if (c != 0)
                {
                    var iViolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
                    ((IEntityRestrictionResult)entityRestrictionResult).addViolation(iViolation);
                }

                return (IEntityRestrictionResult)entityRestrictionResult;
            }

            // num3 and num4 hold only the latest requirement's share, since each share is added to
            // the controller inside the loop; num5 records whether any requirement was violated.
            num3 = 0.0;
            num4 = 0.0;
            num5 = 0;
            var iterator = types.iterator();
            while (iterator.hasNext())
            {
                TypeWithExpertise twe = (TypeWithExpertise)iterator.next();
                int num7 = 0;
                // A violated requirement costs the adjusted no-match price times node importance,
                // without the importance weight used in the branch above; each violated
                // requirement adds its own share.
                if (qualification != null && TypeWithExpertise.hasViolation(
                    ((TypeWithExpertiseQualification)qualification).getTypes(), twe))
                {
                    double num2;
                    var num6 = (double)(num2 =
                        (double)ica.getAdjustedCost(iloRo,
                            getNodeTypeNoMatchCost(iPropPro), 4));
                    num3 = (double)(num6 * (double)iNode.getImportance());
                    iloRo.getRouteCostAndViolationController().setCostNodeType(iloRo
                                                                                   .getRouteCostAndViolationController()
                                                                                   .getCostNodeType()
                                                                               + num3);
                    iloRo.getRouteCostAndViolationController().addCost(num3);
                    num5 = 1;
                    num7 = 1;
                }

                // Otherwise the requirement is priced by getNodeTypeMatchCost, adjusted the same
                // way and scaled by node importance. A null qualification can only reach the loop
                // with an empty list, so then nothing is priced.
                if (qualification != null && num7 == 0)
                {
                    double num;
                    var num2 =
                        (double)(num = (double)ica.getAdjustedCost(iloRo,
                                           getNodeTypeMatchCost(iNode, iloRo, iPropPro,
                                               ((TypeWithExpertiseQualification)qualification)
                                               .getTypes(), twe), 4));
                    num4 = (double)(num2 * (double)iNode.getImportance());
                    iloRo.getRouteCostAndViolationController()
                        .setCostNodeType(iloRo.getRouteCostAndViolationController().getCostNodeType() + num4);
                    iloRo.getRouteCostAndViolationController().addCost(num4);
                    continue;
                }
            }

            // Counters rise once per call, not once per violated requirement.
            if (num5 != 0)
            {
                iloRo.getRouteCostAndViolationController()
                    .setNumConstraintViolations(iloRo.getRouteCostAndViolationController()
                                                    .getNumConstraintViolations()
                                                + 1);
                iloRo.getRouteCostAndViolationController()
                    .setNumViolationsNodeType(iloRo.getRouteCostAndViolationController().getNumViolationsNodeType() +
                                              1);
            }

            // With auto-filtering on, the node's collector gets exactly one call from this path: a
            // violation here or a no-violation below.
            if (num5 != 0 && iPropPro.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
            {
                iNode.getAutoFilterViolationCollector().increaseConditionViolation();
            }

            if (c != 0 && num5 != 0)
            {
                var iViolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
                ((IEntityRestrictionResult)entityRestrictionResult).addViolation(iViolation);
            }

            // Also reached with no requirements at all, which is recorded as no violation.
            if (num5 == 0 && (iPropPro.getPropertyProviderHelper().isGlobalAutoFilterNecessary()))
            {
                iNode.getAutoFilterViolationCollector().increaseConditionNoViolation();
            }

            return (IEntityRestrictionResult)entityRestrictionResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Renders the requirement list as the list's own toString does.
            return java.lang.Object.instancehelper_toString((object)types);
        }

        // Both shorter overloads pass true as the flag, whereas TypeWithExpertiseQualification's
        // two-argument overload passes false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(string str, double d)
        {
            this.addType(str, d, true);
        }

        // Adds the type with level 0.0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(string str)
        {
            this.addType(str, 0.0, true);
        }

        // Null is ignored; the given object itself is stored, so later changes to it show up here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(TypeWithExpertise twe)
        {
            if ((object)twe == null)
            {
                return;
            }

            types.add((object)twe);
        }

        // Replaces the list by reference without copying, so the caller and this constraint share
        // it; a null list makes hasMembers, isSatisfied and assessConstraint fail when they call
        // into it.
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;)V")]
        public virtual void setTypes(List l)
        {
            types = l;
        }

        // Lets the object be passed where the Java Serializable interface type is expected, by
        // wrapping the same reference.
        [HideFromJava]
        public static implicit operator Serializable(TypeWithExpertiseConstraint _)
        {
            Serializable result;
            result.__ref = _;
            return result;
        }

        // Writes the fields through Java serialization; the explicit interface method below
        // forwards here so subclasses can override it.
        [HideFromJava]
        [SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
        {
            this.GetObjectData(p0, p1);
        }

        // Deserialization constructor: fields come only from the stream, so the defaults set by
        // the public constructors are not applied first.
        [HideFromJava]
        protected TypeWithExpertiseConstraint(SerializationInfo info, StreamingContext context)
        {
            Serialization.readObject(this, info);
        }

        // Filter step of getNodeTypeMatchCost's first stream, keeping binding-resource
        // constraints.
        [SpecialName]
        private sealed class BindingResourceTitlePredicate : Predicate
        {
            internal BindingResourceTitlePredicate()
            {
            }

            public bool test(object obj)
            {
                return TypeWithExpertiseConstraint.isBindingResource((IConstraint)obj);
            }

            /// <summary>
            /// and, negate and or forward to the interface's default methods, so these objects
            /// compose like any other java.util.function.Predicate.
            /// </summary>
            [SpecialName]
            public Predicate and(Predicate p0)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, p0);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate p0)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, p0);
            }
        }

        // Map step of that stream, turning each kept constraint into a BindingResourceConstraint.
        [SpecialName]
        private sealed class BindingResourceCastFunction : Function
        {
            internal BindingResourceCastFunction()
            {
            }

            public object apply(object obj)
            {
                return TypeWithExpertiseConstraint.toBindingResource((IConstraint)obj);
            }

            /// <summary>
            /// compose and andThen forward to Function's default methods.
            /// </summary>
            [SpecialName]
            public Function compose(Function p0)
            {
                return Function.__DefaultMethods.compose((Function)this, p0);
            }

            [SpecialName]
            public Function andThen(Function p0)
            {
                return Function.__DefaultMethods.andThen((Function)this, p0);
            }
        }

        // Carries the visiting resource into the second stream so its test can check each binding
        // constraint's resource ids.
        [SpecialName]
        private sealed class ResourceIdPredicate : Predicate
        {
            private readonly IResource resource;

            internal ResourceIdPredicate(IResource resource)
            {
                this.resource = resource;
            }

            public bool test(object obj)
            {
                return TypeWithExpertiseConstraint.isResourceBound(this.resource, (BindingResourceConstraint)obj);
            }

            [SpecialName]
            public Predicate and(Predicate p0)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, p0);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate p0)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, p0);
            }
        }
    }
}
