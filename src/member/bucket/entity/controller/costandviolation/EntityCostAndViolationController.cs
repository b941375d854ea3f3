/*
 * Keeps an entity's violation counts, its relationship cost, its multi-route restriction cost and
 * its list of job violations as plain mutable fields. getViolationSummary packs the
 * constraint-violation count, the relationship-violation count and the relationship cost into a
 * new summary. toString prints that summary, so the multi-route cost and the violation list do not
 * appear in it. copy relies on Java cloning; if cloning is refused, it logs and returns null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.entity.controller.costandviolation
{
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController" })]
	public class EntityCostAndViolationController : java.lang.Object, IEntityCostAndViolationController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface, ISerializable
	{
		private const long serialVersionUID = -3709343711826717385L;

		private double costRelationship;

		private int numConstraintViolations;

		private int numViolationsRelationships;

		private double costMultiRouteRestriction;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private java.util.List jobViolations;

		// The list starts empty with room for 10 entries, and the numeric fields start at zero.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityCostAndViolationController()
		{
			numViolationsRelationships = 0;
			jobViolations = (java.util.List) new java.util.ArrayList(10);
		}

		public virtual double getCostRelationship()
		{
			return costRelationship;
		}

		public virtual int getNumJobConstraintViolations()
		{
			return numConstraintViolations;
		}

		public virtual int getNumViolationsRelationships()
		{
			return numViolationsRelationships;
		}

		// Builds a new summary on each call and copies primitive values into it, so later changes
		// to this controller do not reach a summary already returned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummary()
		{
			com.draravan.jopt.member.unit.violation.ViolationSummary summary = new com.draravan.jopt.member.unit.violation.ViolationSummary();
			summary.SetNumViolations(getNumJobConstraintViolations());
			summary.SetRelCount(getNumViolationsRelationships());
			summary.SetCostRel(getCostRelationship());
			return (com.draravan.jopt.member.unit.violation.IViolationMetrics) summary;
		}

		public virtual void setNumJobConstraintViolations(int i)
		{
			numConstraintViolations = i;
		}

		public virtual void setNumViolationsRelationships(int i)
		{
			numViolationsRelationships = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return java.lang.Object.instancehelper_toString((object)getViolationSummary());
		}

		public virtual void setCostRelationship(double d)
		{
			costRelationship = (double)d;
		}

		public virtual double getCostMultiRouteRestriction()
		{
			return costMultiRouteRestriction;
		}

		public virtual void setCostMultiRouteRestriction(double d)
		{
			costMultiRouteRestriction = (double)d;
		}

		public virtual void resetViolationCounter()
		{
		}

		public virtual void resetCosts()
		{
		}

		// Stores the given list itself, so later changes the caller makes to that list show up
		// here.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		public virtual void setJobViolations(java.util.List l)
		{
			jobViolations = l;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual java.util.List getJobViolations()
		{
			return jobViolations;
		}

		// Object.clone makes a shallow copy: the clone has its own numeric fields but shares the
		// jobViolations list with this controller.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController copy()
		{
			try
			{
				return (com.draravan.jopt.member.bucket.entity.controller.costandviolation.EntityCostAndViolationController)this.clone();
			}
			catch (java.lang.CloneNotSupportedException e)
			{
				// Only the exception's cause is logged, and that cause may be null. The method
				// then returns null, so callers must handle a missing copy.
				org.apache.logging.log4j.Logger logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.bucket.entity.controller.costandviolation.EntityCostAndViolationController>.Value);
				string message = "CostViolationController was not copied succesfully!";
				java.lang.Throwable cause = java.lang.Throwable.instancehelper_getCause(e);
				logger.error(message, cause);
				return null;
			}
		}

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The explicit interface implementation below forwards here, and the IKVM writer
			// serializes the object in Java style.
			ikvm.@internal.Serialization.writeObject((object)this, info);
		}

		[SecurityCritical]
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[HideFromJava]
		protected EntityCostAndViolationController(SerializationInfo info, StreamingContext context)
		{
			// Deserialization constructor: it fills the fields through the IKVM reader and skips
			// the public constructor's list setup.
			ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
