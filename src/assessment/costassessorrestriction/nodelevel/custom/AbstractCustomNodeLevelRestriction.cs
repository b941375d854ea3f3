/*
 * Serves as the base for custom node-level restrictions. It supplies a cost adjuster and a
 * property provider that is never null, and leaves invokeRestriction to subclasses, which reach
 * both through the getters.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;

using IKVM.Attributes;

using java.lang;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
	[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction" })]
	public abstract class AbstractCustomNodeLevelRestriction : Object, ICustomNodeLevelRestriction, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		internal IEntityRestrictionResult restrictionResult;

		// Internal, so code in the same assembly can use it directly; the constructor sets it to a
		// new EntityCostAdjuster.
		internal ICostAdjuster costAdjuster;

		private IPropertyProvider propertyProvider;

		public abstract IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b);

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void invokeProperties(IPropertyProvider c)
		{
			propertyProvider = ((c != null) ? c : new InputPlausibilityPropertyProvider());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractCustomNodeLevelRestriction(IPropertyProvider ipp)
		{
			costAdjuster = new EntityCostAdjuster();
			invokeProperties(ipp);
		}

		public virtual IPropertyProvider getPropertyProvider()
		{
			return propertyProvider;
		}

		public virtual ICostAdjuster getCostAdjuster()
		{
			return costAdjuster;
		}
	}
}
