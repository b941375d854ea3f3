/*
 * Declares a serializable component that handles IPillarNode objects against an entity's routes.
 * getMatchingRoutes returns a List<ILogicEntityRoute> for one pillar. The two dropPillars
 * overloads take a list of pillars and return a bool. dropSinglePillarInRoutes takes one pillar
 * and a long, and returns a List<ErrorCode>.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.framework.firstentitycreation
{
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IPillarDropper : global::java.io.Serializable.__Interface
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.List getMatchingRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.unit.node.IPillarNode ipn);

		// Also takes a List<Long> of boxed java.lang.Long values, which the three-argument
		// overload lacks.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/List<Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Z")]
		bool dropPillars(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l1, global::java.util.List l2, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Z")]
		bool dropPillars(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);

		// The long here is a single primitive value, unlike the List<Long> taken by dropPillars.
		// The result holds ErrorCode values rather than a bool.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		global::java.util.List dropSinglePillarInRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.unit.node.IPillarNode ipn, long l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);
	}
}
