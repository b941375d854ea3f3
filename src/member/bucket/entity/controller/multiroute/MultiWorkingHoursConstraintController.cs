/*
 * Records a cost for each working-hours evaluator in a concurrent map, alongside a separate
 * running total of working-hour constraint cost. putConstraint2CostItem replaces any earlier cost
 * for the same evaluator, while addWorkingHourConstraintCost adds to the total. Neither method
 * touches the other's data, so the total need not equal the sum of the map's values. copy builds a
 * new controller with its own concurrent map holding the same entries, plus the same total.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace com.draravan.jopt.member.bucket.entity.controller.multiroute
{
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController" })]
	public class MultiWorkingHoursConstraintController : java.lang.Object, IMultiWorkingHoursConstraintController, java.io.Serializable.__Interface, ISerializable
	{
		[Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;Ljava/lang/Double;>;")]
		private java.util.Map constraint2CostMap;

		private double workingHourConstraintCost;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiWorkingHoursConstraintController()
		{
			// ConcurrentHashMap rejects null keys and values, so putting a null evaluator throws
			// NullPointerException.
			constraint2CostMap = (java.util.Map) new java.util.concurrent.ConcurrentHashMap();
			workingHourConstraintCost = (double)0;
		}

		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;Ljava/lang/Double;>;")]
		public virtual java.util.Map getConstraint2CostItemMap()
		{
			return constraint2CostMap;
		}

		public virtual double getWorkingHourConstraintCost()
		{
			return workingHourConstraintCost;
		}

		// Stores the caller's map itself, so whether nulls or concurrent access are allowed
		// depends on the map that is passed in.
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;Ljava/lang/Double;>;)V")]
		public virtual void setConstraint2CostItemMap(java.util.Map m)
		{
			constraint2CostMap = m;
		}

		public virtual void setWorkingHourConstraintCost(double d)
		{
			workingHourConstraintCost = (double)d;
		}

		// Boxes the cost as a Double, and an existing entry for the same evaluator is overwritten
		// rather than summed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putConstraint2CostItem(com.draravan.jopt.member.unit.condition.workinghour.Evaluation.IWorkingHoursEvaluator evaluator, double d)
		{
			constraint2CostMap.put((object)evaluator, (object)java.lang.Double.valueOf((double)d));
		}

		// Accumulates: starting from 0, adding 2.5 and then 1.5 leaves 4.0.
		public virtual void addWorkingHourConstraintCost(double d)
		{
			workingHourConstraintCost = (double)((double)workingHourConstraintCost + (double)d);
		}

		// The map is copied into a new ConcurrentHashMap, so entries added later to either
		// controller are not seen by the other, although the evaluator keys themselves are shared
		// references.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController copy()
		{
			global::com.draravan.jopt.member.bucket.entity.controller.multiroute.MultiWorkingHoursConstraintController controller = new global::com.draravan.jopt.member.bucket.entity.controller.multiroute.MultiWorkingHoursConstraintController();
			controller.setConstraint2CostItemMap(new global::java.util.concurrent.ConcurrentHashMap(getConstraint2CostItemMap()));
			controller.setWorkingHourConstraintCost(getWorkingHourConstraintCost());
			return (global::com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController)controller;
		}

		// The explicit interface implementation below forwards here, and the IKVM writer
		// serializes the map and the total in Java style.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, info);
		}

		[SecurityCritical]
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[HideFromJava]
		protected MultiWorkingHoursConstraintController(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization constructor: it fills the fields through the IKVM reader instead of
			// creating a new empty map.
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
