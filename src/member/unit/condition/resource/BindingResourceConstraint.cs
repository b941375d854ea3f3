/*
 * Scores a route against a set of allowed resource ids, based on whether the resource the route is
 * currently visiting appears in the inherited priority map. isSatisfied gives the yes/no answer.
 * assessConstraint adds cost to the route's cost and violation controller: a fixed penalty plus
 * violation counts when the resource is missing, and a cost that grows with its distance below the
 * top priority when it is listed. An empty map imposes nothing. The preferable-resource weight
 * from the property provider scales both costs.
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
    public class BindingResourceConstraint : AbstractResourceConstraint,
                                             IConstraintResource,
                                             IConstraint,
                                             java.io.Serializable.__Interface
    {
        private const long serialVersionUID = -8136177117478952753L;
        
        public const string MY_TITLE = "BINDING RESOURCE";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BindingResourceConstraint()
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
            // getOrDefault yields -1 only for an absent id, so any listed resource passes.
            return ((Integer)this.getResPriorityMap().getOrDefault(((IOptimizationElement)resource).getId(), Integer.valueOf(-1))).intValue() >= 0;
        }

        // Cost for a listed resource is the gap below maxPriority times 100 times the
        // preferable-resource weight, truncated to an int. Example: max 5, priority 3 and weight
        // 1.0 give 2 * 100 * 1.0 = 200, while the top-priority resource costs 0 before adjustment.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getNodeTypeMatchCost(IPropertyProvider propertyProvider, double priorityGap)
        {
            return ByteCodeHelper.d2i(priorityGap * Convert.ToDouble(100) * propertyProvider.getPropertyProviderHelper().getjOptWeightPreferableResource());
        }

        // Penalty for an unlisted resource is 2000 times the preferable-resource weight, truncated
        // to an int, whatever the priorities are.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getNodeTypeNoMatchCost(IPropertyProvider propertyProvider)
        {
            return ByteCodeHelper.d2i(2000.0 * propertyProvider.getPropertyProviderHelper().getjOptWeightPreferableResource());
        }

		public override string getTitle() { return MY_TITLE; }

        // Prints only the id-to-priority map.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return java.lang.Object.instancehelper_toString(this.getResPriorityMap());
        }

        // Scoring is applied to the route as a side effect; the returned result gets a violation
        // only in verbose mode when the resource is unlisted.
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
            if ((priority = ((Integer)this.getResPriorityMap().getOrDefault(((IOptimizationElement)resource).getId(), Integer.valueOf(-1))).intValue()) < 0)
            {
                // Unlisted resource: the penalty goes through the cost adjuster and is then added
                // both to the preferred-resource cost and to the route total; the total and
                // node-type violation counts each grow by one.
                double adjustedCost = (double)costAdjuster.getAdjustedCost(route, this.getNodeTypeNoMatchCost(propertyProvider), 4);
                route.getRouteCostAndViolationController().setCostPreferredResource(route.getRouteCostAndViolationController().getCostPreferredResource() + adjustedCost);
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                route.getRouteCostAndViolationController().addCost(adjustedCost);
				INode node = currentNode;
				// The node's auto-filter collector records the outcome only when the properties
				// say the global auto filter is necessary.
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
				    node.getAutoFilterViolationCollector().increaseResourceMismatchViolation();
				}
                if (isVerbose)
                {
                    // Verbose mode adds a copy of the factory's resource-not-allowed violation to
                    // the result.
                    IViolation entityViolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
                    constraintResultEntity.addViolation(entityViolation);
                }
                return constraintResultEntity;
            }
            else
            {
                // Listed resource: it is charged by its distance below the highest priority, with
                // no violation counted.
                double matchCost = (double)costAdjuster.getAdjustedCost(route, this.getNodeTypeMatchCost(propertyProvider, (double)this.getMaxPriority() - (double)priority), 4);
                route.getRouteCostAndViolationController().setCostPreferredResource(route.getRouteCostAndViolationController().getCostPreferredResource() + matchCost);
                route.getRouteCostAndViolationController().addCost(matchCost);
				INode node = currentNode;
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
				    node.getAutoFilterViolationCollector().increaseResourceMismatchNoViolation();
				}
                return constraintResultEntity;
            }
        }

        [HideFromJava]
        protected BindingResourceConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
