/*
 * Revises the host algorithm's current best entity with one operator each time Apply is called,
 * then feeds the result back into that host. A revised entity is reassessed, added to the host's
 * working list, and the list is resorted. If the operator returns nothing, the host is left
 * unchanged.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator;

using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.Hooks.Revision
{
	public sealed class OperatorRevisionAlgorithm : ObservableAlgorithm
	{
		private readonly IOperator revisionOperator;

		private OperatorRevisionAlgorithm(IEntityCostAssessor ieca, IOptimization ioo, IOperator operatorToApply)
			: base(ieca, ioo, ioo.getOptimizationEvents().progressSubject())
		{
			revisionOperator = operatorToApply;
		}

		/// <summary>
		/// Works like the other constructor, but the progress subject passed to the base is built
		/// from the host's progress subject together with progressFilter.
		/// </summary>
		private OperatorRevisionAlgorithm(IEntityCostAssessor ieca, IOptimization ioo, IOperator operatorToApply, Predicate progressFilter)
			: base(ieca, ioo, OptimizationEvents.createBoundSubject(ioo.getOptimizationEvents().progressSubject(), progressFilter))
		{
			revisionOperator = operatorToApply;
		}

		private void ReviseBestEntity(IOptimizationAlgorithm ioa)
		{
			IEntity iEntity = ioa.getCurrentBestEntity();
			List list;
			// Only the first returned entity is used; any further results are dropped.
			if (!(list = revisionOperator.request(Collections.singletonList(iEntity))).isEmpty())
			{
				iEntity = (IEntity)list.get(0);
				// The entity is flagged as unassessed before assess, so assess treats it as
				// needing a cost for its revised state.
				iEntity.setIsUnassessed(true);
				GetCostAssessor().assess(iEntity, false);
				ioa.getEntityWorkingList().add(iEntity);
				// The new entity was appended to the working list, so the list is resorted to
				// restore its order.
				ioa.forceResortEntityWorkingList();
			}
		}

		/// <summary>
		/// obj is not used; each call performs one revision of the host's best entity.
		/// </summary>
		public sealed override void Apply(object obj, IOptimizationAlgorithm ioa)
		{
			ReviseBestEntity(ioa);
		}
	}
}
