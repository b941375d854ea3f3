/*
 * Holds the outcome of trying one insertion of a node into a route, so that candidate positions
 * can be compared and chosen. A caller fills it through the setters and invoke methods: joined
 * cost before and after, the visiting resource and its working-hour index, detail items for the
 * injected node and for the next node before and after injection, violation summaries, and route
 * position. It then reads the same values back through the getters. The obsolete timing getters
 * and the Instant and range getters read through the injected node's detail item rather than
 * through fields of their own. Serialization is routed through ISerializable into IKVM's
 * Java-style serialization helpers.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.io;
using java.lang;
using java.time;
using java.util;
using Object = java.lang.Object;
using String = System.String;
using ObsoleteAttribute = System.ObsoleteAttribute;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using com.draravan.jopt.member.bucket.route.controller;

namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	[Implements(new string[] {"com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint", "java.io.Serializable"})]
	[System.Serializable]
	[SourceFile((string) null)]
	public class ReassignPoint : Object, IReassignPoint, java.io.Serializable.__Interface, ISerializable
	{
		// Java serialization version identifier, which IKVM's serialization helpers can use to
		// check that written and read forms match.
		private const long serialVersionUID = -373416793233386591L;
		// Joined cost after injection; together with orgCost it gives the delta that toString
		// prints.
		private double cost;
		// Joined cost before injection, used as the baseline for the delta.
		private double orgCost;
		private IResource visitingResource;
		private ILogicRouteElementDetailItem myInjectedNodeDetailItem;
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private List myInjectedNodeViolations;
		// Index into the visiting resource's duty-hours list that selects the working-hour shift,
		// as toString reads it.
		private int visitingResourceWOHindex;
		private IViolationMetrics violationSummary;
		private IViolationMetrics violationSummaryBefore;
		private bool isFirstElement;
		private bool isLastElement;
		private ILogicRouteElementDetailItem myDetailItemSubsequentNodeBeforeInjection;
		private ILogicRouteElementDetailItem myDetailItemSubsequentNodeAfterInjection;
		// Starts true in the constructor, so a point counts as valid until setIsValid(false) is
		// called.
		private bool valid;
		private int routeIndex;
		private int elementInterRouteIndex;
		// Starts as NotDisqualifiedValue in the constructor, so a point that is never disqualified
		// still reports a non-null value.
		private IReassignPoint.Disqualifier disqualifier;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReassignPoint()
		{
			// Only costs, flags, subsequent-node items, indices, validity and disqualifier get
			// explicit defaults; the resource, injected detail item and violation fields stay null
			// until their setters run.
			this.cost = 0.0;
			this.orgCost = 0.0;
			this.isFirstElement = false;
			this.isLastElement = false;
			this.myDetailItemSubsequentNodeBeforeInjection = null;
			this.myDetailItemSubsequentNodeAfterInjection = null;
			this.valid = true;
			this.routeIndex = 0;
			this.elementInterRouteIndex = 0;
			this.disqualifier = IReassignPoint.Disqualifier.NotDisqualifiedValue;
		}

		public virtual IResource getCurrentVisitingResource()
		{
			return this.visitingResource;
		}

		public virtual int getCurrentVisitingResourceWorkingHourIndex()
		{
			return this.visitingResourceWOHindex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual INode getInjectedNode()
		{
			// Casts the detail item's element to INode, so the injected detail item must be set
			// first and its element must be an INode, or the cast throws.
			return (INode) this.getInjectedNodeDetailItem().getElement();
		}

		public virtual ILogicRouteElementDetailItem getInjectedNodeDetailItem()
		{
			return this.myInjectedNodeDetailItem;
		}

		public virtual double getJoinedCost()
		{
			return this.cost;
		}

		public virtual double getOriginalJoinedCost()
		{
			return this.orgCost;
		}

		public virtual IViolationMetrics getViolationSummaryAfterInjection()
		{
			return this.violationSummary;
		}

		public virtual bool isValid()
		{
			return this.valid;
		}

		public virtual void invokeInjectedNodeDetails(ILogicRouteElementDetailItem ilredi)
		{
			this.myInjectedNodeDetailItem = ilredi;
		}

		public virtual void invokeSubseqeuntNodeDetailsOld(ILogicRouteElementDetailItem ilredi)
		{
			this.myDetailItemSubsequentNodeBeforeInjection = ilredi;
		}

		public virtual void invokeSubsequentNodeDetailsNew(ILogicRouteElementDetailItem ilredi)
		{
			this.myDetailItemSubsequentNodeAfterInjection = ilredi;
		}

		public virtual ILogicRouteElementDetailItem getSubsequentNodeDetailItemBeforeInjection()
		{
			return this.myDetailItemSubsequentNodeBeforeInjection;
		}

		public virtual ILogicRouteElementDetailItem getSubsequentNodeDetailItemAfterInjection()
		{
			return this.myDetailItemSubsequentNodeAfterInjection;
		}

		public virtual void setJoinedCost(double d)
		{
			this.cost = d;
		}

		public virtual void setOriginalJoinedCost(double d)
		{
			this.orgCost = d;
		}

		public virtual void setCurrentVisitingResource(IResource ir)
		{
			this.visitingResource = ir;
		}

		public virtual void setCurrentVisitingResourceWorkingHourIndex(int i)
		{
			this.visitingResourceWOHindex = i;
		}

		public virtual void setViolationSummaryAfterInjection(IViolationMetrics a)
		{
			this.violationSummary = a;
		}

		public virtual void setViolationSummaryBeforeInjection(IViolationMetrics a)
		{
			this.violationSummaryBefore = a;
		}

		public virtual IViolationMetrics getViolationSummaryBeforeInjection()
		{
			return this.violationSummaryBefore;
		}

		public virtual void setRouteIndex(int i)
		{
			this.routeIndex = i;
		}

		public virtual int getRouteIndex()
		{
			return this.routeIndex;
		}

		public virtual void setElemetInterRouteIndex(int i)
		{
			this.elementInterRouteIndex = i;
		}

		public virtual int getElemetInterRouteIndex()
		{
			return this.elementInterRouteIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string text = "\n=========== INJECTION POINT ===============\n";
			// toString reads the injected node, resource, duty-hours lists and detail item, so it
			// expects all of them to be set before it is called.
			text = new StringBuilder().append(text).append(" Injected Element    : ").append(this.getInjectedNode().getId()).toString();
			text = new StringBuilder().append(text).append("\n isValid             : ").append(this.isValid()).toString();
			text = new StringBuilder().append(text).append("\n Joined cost (before): ").append(this.getOriginalJoinedCost()).toString();
			text = new StringBuilder().append(text).append("\n Joined cost  (after): ").append(this.getJoinedCost()).toString();
			// The delta is the after cost minus the before cost; for example, an original cost of
			// 10.0 and a joined cost of 12.5 print 2.5, so a positive delta means the injection
			// raised cost.
			text = new StringBuilder().append(text).append("\n Delta cost          : ").append(this.getJoinedCost() - this.getOriginalJoinedCost()).toString();
			text = new StringBuilder().append(text).append("\n Visiting Resource   : ").append(this.getCurrentVisitingResource().getId()).toString();
			// Picks the resource's shift by the stored working-hour index; an index of 1 prints
			// the second entry of getDutyHours().
			text = new StringBuilder().append(text).append("\n Working hours       : ").append((object) this.getCurrentVisitingResource().getDutyHours().get(this.getCurrentVisitingResourceWorkingHourIndex())).toString();
			// The node's opening-hours entry is chosen by the index stored on the injected node's
			// detail item, not by a field of this class.
			text = new StringBuilder().append(text).append("\n Opening hours: ").append((object) this.getInjectedNode().getDutyHours().get(this.getInjectedNodeDetailItem().getChoosenOpeningHoursIndex())).append("\n\n").toString();
			text = new StringBuilder().append(text).append("---------------------------------------------\n").toString();
			text = new StringBuilder().append(text).append(Object.instancehelper_toString((object) this.getInjectedNodeDetailItem())).toString();
			text = new StringBuilder().append(text).append("\n---------------------------------------------").toString();
			text = new StringBuilder().append(text).append("\n ViolationSumary     :  ").append(Object.instancehelper_toString((object) this.getViolationSummaryAfterInjection())).toString();
			return new StringBuilder().append(text).append("\n===========================================").toString();
		}

		public virtual void setWouldBeFirstItem(bool b)
		{
			// Converts the flag to 0 or 1 and back, so the stored value always equals b.
			int num = b ? 1 : 0;
			this.isFirstElement = (num != 0);
		}

		public virtual void setWouldBeLastItem(bool b)
		{
			int num = b ? 1 : 0;
			this.isLastElement = (num != 0);
		}

		public virtual bool getWouldBeFirstItem()
		{
			return this.isFirstElement;
		}

		public virtual bool getWouldBeLastItem()
		{
			return this.isLastElement;
		}

		public virtual void setIsValid(bool b)
		{
			int num = b ? 1 : 0;
			this.valid = (num != 0);
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		public virtual void setInjectedNodeViolations(List l)
		{
			this.myInjectedNodeViolations = l;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual List getInjectedNodeViolations()
		{
			return this.myInjectedNodeViolations;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual long getArrivalTimeMillis()
		{
			// Returns the arrival time as a long read from the injected node's detail item, so it
			// depends on invokeInjectedNodeDetails having been called.
			return this.getInjectedNodeDetailItem().getArrivalTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual long getDepatureTimeMillis()
		{
			return this.getInjectedNodeDetailItem().getDepatureTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual long getDurationTimeMillis()
		{
			return this.getInjectedNodeDetailItem().getDurationTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual long getIdleTimeMillis()
		{
			return this.getInjectedNodeDetailItem().getIdleTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual double getTransitionDistanceMeter()
		{
			return this.getInjectedNodeDetailItem().getTransitionDistance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public virtual long getTransitionTimeMillis()
		{
			return this.getInjectedNodeDetailItem().getTransitionTime();
		}

		public virtual void setDisqualifier(IReassignPoint.Disqualifier irpd)
		{
			this.disqualifier = irpd;
		}

		public virtual IReassignPoint.Disqualifier getDisqualifier()
		{
			return this.disqualifier;
		}

		[HideFromJava]
		public virtual Instant getArrivalTime()
		{
			// Delegates to a static helper on IReassignPoint with this instance as argument; the
			// result is not stored here.
			return IReassignPoint.hhm(this);
		}

		[HideFromJava]
		public virtual Instant getDepartureTime()
		{
			return IReassignPoint.hhn(this);
		}

		[HideFromJava]
		public virtual com.google.common.collect.Range getTimeRange()
		{
			return IReassignPoint.hho(this);
		}

		[HideFromJava]
		public static implicit operator java.io.Serializable(ReassignPoint a)
		{
			java.io.Serializable serializable;
			serializable.__ref = a;
			return serializable;
		}

		[HideFromJava]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo a, StreamingContext d)
		{
			// Writes the object's state into the .NET SerializationInfo through IKVM's Java-style
			// serialization.
			ikvm.@internal.Serialization.writeObject((object) this, a);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			// The explicit interface method forwards to the protected virtual one, so subclasses
			// can override serialization.
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected ReassignPoint(SerializationInfo a, StreamingContext d)
		{
			// Restores state from SerializationInfo; the field defaults set by the parameterless
			// constructor are not applied here.
			ikvm.@internal.Serialization.readObject((object)this, a);
		}
	}
}
