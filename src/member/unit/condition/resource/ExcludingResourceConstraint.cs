/*
 * Treats the inherited priority map as a list of excluded resources and penalises routes whose
 * currently visited resource appears in it. isSatisfied reports whether the resource is absent or
 * stored with a priority of zero or less. assessConstraint charges a listed resource a cost
 * proportional to its priority, adds it to the route's unpreferred-resource cost and total, and
 * counts a violation. Unlisted resources cost nothing, and an empty map imposes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;
using IKVM.Runtime;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using java.io;
using java.lang;
using java.util;

namespace com.draravan.jopt.member.unit.condition.resource
{
    [Implements(new string[] { 
        "com.draravan.jopt.member.unit.condition.resource.IConstraintResource"
    })]
    [Serializable]
    [SourceFile(null)]
    public class ExcludingResourceConstraint : AbstractResourceConstraint,
                                               IConstraintResource,
                                               IConstraint,
                                               java.io.Serializable.__Interface
    {
        private const long serialVersionUID = -8136177117478952753L;
        
        private const string MY_TITLE = "EXCLUDING RESOURCE";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcludingResourceConstraint()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isSatisfied(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route)
        {
            if (this.getResPriorityMap().isEmpty())
            {
                return true;
            }
            IResource resource = route.getCurrentVisitingResource();
            // An absent id reads as -1 and passes; an id stored with a positive priority fails.
            return ((Integer)this.getResPriorityMap().getOrDefault(((IOptimizationElement)resource).getId(), Integer.valueOf(-1))).intValue() <= 0;
        }

        // Cost grows with the stored priority: priority times 2000 times the unpreferable-resource
        // weight, truncated to an int. Example: priority 2 with weight 0.5 gives 2 * 2000 * 0.5 =
        // 2000 before adjustment.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getNodeTypeMatchCost(IPropertyProvider propertyProvider, double priority)
        {
            return ByteCodeHelper.d2i(priority * Convert.ToDouble(2000) * propertyProvider.getPropertyProviderHelper().getjOptWeightUnPreferableResource());
        }

		public override string getTitle() { return MY_TITLE; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return java.lang.Object.instancehelper_toString(this.getResPriorityMap());
        }

        // Scoring is applied to the route as a side effect; the returned result carries a
        // violation only in verbose mode when the resource is listed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEntityRestrictionResult assessConstraint(IEntity entity, ILogicEntityRoute route, INode currentNode, ICostAdjuster costAdjuster, IEntityCostAssessor costAssessor, IPropertyProvider propertyProvider, bool verbose)
        {
            bool isVerbose = verbose;
            EntityRestrictionResult constraintResultEntity = new EntityRestrictionResult();
            if (this.getResPriorityMap().isEmpty())
            {
                return constraintResultEntity;
            }
            IResource resource = route.getCurrentVisitingResource();
            int priority;
            // An absent resource adds no cost; it is only recorded on the node's auto-filter
            // collector as a non-violating outcome when the global auto filter is necessary.
            if ((priority = ((Integer)this.getResPriorityMap().getOrDefault(((IOptimizationElement)resource).getId(), Integer.valueOf(-1))).intValue()) < 0)
            {
				INode node = currentNode;
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
				    node.getAutoFilterViolationCollector().increaseResourceMismatchNoViolation();
				}
                return constraintResultEntity;
            }
            else
            {
                // Listed resource: the priority-based cost goes through the adjuster and then into
                // both the unpreferred-resource cost and the route total, and both violation
                // counters grow by one.
                double adjustedCost = (double)costAdjuster.getAdjustedCost(route, this.getNodeTypeMatchCost(propertyProvider, (double)priority), 4);
                route.getRouteCostAndViolationController().setCostUnPreferredResource(route.getRouteCostAndViolationController().getCostUnPreferredResource() + adjustedCost);
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                route.getRouteCostAndViolationController().addCost(adjustedCost);
				INode node = currentNode;
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
				    node.getAutoFilterViolationCollector().increaseResourceMismatchViolation();
				}
                if (isVerbose)
                {
                    IViolation entityViolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
                    constraintResultEntity.addViolation(entityViolation);
                }
                return constraintResultEntity;
            }
        }

        [HideFromJava]
        protected ExcludingResourceConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
