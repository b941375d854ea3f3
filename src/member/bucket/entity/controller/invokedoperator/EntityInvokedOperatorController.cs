/*
 * Tracks the last operator invoked on an entity and the last one that lowered its joined cost.
 * Callers set the operator and the cost before invocation, then call setCostAfterInvocation with
 * the cost afterwards. A drop in cost copies the operator and both costs into the beneficial
 * fields and resets the no-benefit counter. setLastJoinedCost raises that counter, so the counter
 * tracks invocations since the last improvement. The two operator references are marked
 * NonSerialized, while the costs and the counter are ordinary fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.entity.controller.invokedoperator
{
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController" })]
	public class EntityInvokedOperatorController : java.lang.Object, IEntityInvokedOperatorController, java.io.Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = 237730227719328904L;

		[NonSerialized]
		private com.draravan.jopt.revision.@operator.IOperator lastInvokedOp;

		[NonSerialized]
		private com.draravan.jopt.revision.@operator.IOperator lastBeneficialInvokedOp;

		private double lastJoinedCost;

		private double lastJoinedCostAfterInvocation;

		private double lastBeneficialJoinedCost;

		private double lastBeneficialJoinedCostAfterInvocation;

		private int noBenefitCounter;

		// Every cost starts at double.MaxValue, so both advantages start at MaxValue minus
		// MaxValue, which is 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityInvokedOperatorController()
		{
			lastJoinedCost = (double)double.MaxValue;
			lastJoinedCostAfterInvocation = (double)double.MaxValue;
			lastBeneficialJoinedCost = (double)double.MaxValue;
			lastBeneficialJoinedCostAfterInvocation = (double)double.MaxValue;
			noBenefitCounter = 0;
		}

		// Positive when the invocation lowered the cost: 120 before and 100 after gives 20.
		public virtual double getCostAdvantage()
		{
			return (double)((double)lastJoinedCost - (double)lastJoinedCostAfterInvocation);
		}

		// Compares against whatever setLastJoinedCost and setLastInvokedOperator last stored, so
		// it must come after them for the same invocation. Only a strictly positive advantage
		// counts; an unchanged or higher cost leaves the beneficial fields and the counter as they
		// were. While the cost before is still MaxValue, any finite cost after counts as
		// beneficial.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCostAfterInvocation(double d)
		{
			lastJoinedCostAfterInvocation = (double)d;
			if (getCostAdvantage() > (double)0)
			{
				lastBeneficialInvokedOp = lastInvokedOp;
				lastBeneficialJoinedCost = (double)lastJoinedCost;
				lastBeneficialJoinedCostAfterInvocation = (double)lastJoinedCostAfterInvocation;
				noBenefitCounter = 0;
			}
		}

		public virtual void setLastBeneficialJoinedCost(double d)
		{
			lastBeneficialJoinedCost = (double)d;
		}

		public virtual void setLastBeneficialJoinedCostAfterInvocation(double d)
		{
			lastBeneficialJoinedCostAfterInvocation = (double)d;
		}

		public virtual void setLastInvokedOperator(com.draravan.jopt.revision.@operator.IOperator io)
		{
			lastInvokedOp = io;
		}

		// Each call adds one to the counter, and it stays raised until setCostAfterInvocation
		// finds an improvement and sets it back to 0.
		public virtual void setLastJoinedCost(double d)
		{
			lastJoinedCost = (double)d;
			unchecked
			{
				noBenefitCounter++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		public virtual java.util.Optional getLastInvokedOperator()
		{
			// The Optional is empty when no operator has been set or null was set.
			return java.util.Optional.ofNullable((object)lastInvokedOp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		public virtual java.util.Optional getLastBeneficialInvokedOperator()
		{
			return java.util.Optional.ofNullable((object)lastBeneficialInvokedOp);
		}

		// Returns noBenefitCounter, the number of setLastJoinedCost calls since the last
		// improvement.
		public virtual int getBenefitCounter()
		{
			return noBenefitCounter;
		}

		// For example, beneficial costs of 80 before and 70 after give 10. Both values stay
		// MaxValue until an improvement or the setters change them.
		public virtual double getLastBeneficialCostAdvantage()
		{
			return (double)((double)lastBeneficialJoinedCost - (double)lastBeneficialJoinedCostAfterInvocation);
		}

		// Builds the copy through its setters instead of cloning. Its counter becomes 1 after
		// setLastJoinedCost, and drops back to 0 if the copied advantage is positive, so this
		// controller's own count does not carry over.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController copy()
		{
			com.draravan.jopt.member.bucket.entity.controller.invokedoperator.EntityInvokedOperatorController controller = new com.draravan.jopt.member.bucket.entity.controller.invokedoperator.EntityInvokedOperatorController();
			controller.setLastInvokedOperator(lastInvokedOp);
			controller.setLastJoinedCost(lastJoinedCost);
			// When the copied advantage is positive this also sets the beneficial operator to the
			// last operator; the lines below then set the original beneficial operator.
			controller.setCostAfterInvocation(lastJoinedCostAfterInvocation);
			// These lines then restore the original beneficial operator and costs over any values
			// set by the line above.
			controller.setLastBeneficialJoinedCost(lastBeneficialJoinedCost);
			controller.setLastBeneficialJoinedCostAfterInvocation(lastBeneficialJoinedCostAfterInvocation);
			controller.lastBeneficialInvokedOp = lastBeneficialInvokedOp;
			return (com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController)controller;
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
		protected EntityInvokedOperatorController(SerializationInfo info, StreamingContext context)
		{
			// Deserialization constructor: it fills the fields through the IKVM reader and skips
			// the public constructor's MaxValue setup.
			ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
