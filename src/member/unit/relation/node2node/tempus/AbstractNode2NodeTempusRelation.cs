/*
 * Adds two flags that choose which instant of each node a time-based subclass compares.
 * NegativeRelativeTimeWindow2RelatedNodeRelation shows the use: with a flag true, the node's
 * duration is subtracted from its departure time to give its working start. With the flag false,
 * the departure itself is used. Both flags default to true and are set together through
 * setTimeComparisonJuncture, master flag first. Evaluation stays abstract and is left to
 * subclasses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using java.io;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	[Serializable]
	[SourceFile((string)null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.relation.node2node.tempus.INode2NodeTempusRelation" })]
	public abstract class AbstractNode2NodeTempusRelation : AbstracNode2NodeRelation, INode2NodeTempusRelation, INode2NodeRelation, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = -537854074821864959L;

		private bool masterNodeWorkingStart;

		private bool relatedNodeWorkingStart;

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract override IEntityRestrictionResult checkRelation(IEntity entity, IPropertyProvider propertyProvider, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, ILogicRouteElementDetailItem masterDetails, ILogicRouteElementDetailItem relatedDetails, bool createViolations);

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract override bool needsFullJobLevelEvaluation();

		// b1 applies to the master node and b2 to the related node. For example, (true, false)
		// compares the master's working start with the related node's departure.
		public virtual void setTimeComparisonJuncture(bool b1, bool b2)
		{
			this.masterNodeWorkingStart = b1;
			this.relatedNodeWorkingStart = b2;
		}

		public virtual bool isMasterNodeWorkingStart()
		{
			return this.masterNodeWorkingStart;
		}

		public virtual bool isRelatedNodeWorkingStart()
		{
			return this.relatedNodeWorkingStart;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractNode2NodeTempusRelation()
		{
			// Both flags default to a start-to-start comparison.
			this.masterNodeWorkingStart = true;
			this.relatedNodeWorkingStart = true;
		}

		[HideFromJava]
		public static implicit operator Serializable(AbstractNode2NodeTempusRelation val)
		{
			Serializable result;
			result.__ref = val;
			return result;
		}

		// State is restored by the base deserialization constructor, which reads the serialized
		// fields back.
		[HideFromJava]
		protected AbstractNode2NodeTempusRelation(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
