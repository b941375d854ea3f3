/*
 * Requires that a route offer every type string in this list. What a route offers is the
 * TypeQualification stored in its qualification map under that class. isSatisfied gives a pass or
 * fail answer. assessConstraint instead charges a weighted penalty to the route's cost and
 * violation controller and counts at most one violation per call. It also feeds the target's
 * auto-filter collector when enabled and can return a node-type violation. An empty list passes
 * and costs nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.type
{
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.condition.IConstraint"
	})]
	[SourceFile(null)]
	[Serializable]
	public class TypeConstraint : java.lang.Object, IConstraint, java.io.Serializable.__Interface, ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeConstraint()
			: base()
		{
			// Starts with an empty, modifiable list and a soft constraint.
			this.types = (global::java.util.List)new global::java.util.ArrayList();
			this.isHardConstraint = false;
		}

		// Null strings are ignored. Duplicates are kept, so assessConstraint charges one penalty
		// for each copy of a missing type and counts each copy in the list size.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addType(string str)
		{
			if (str == null)
			{
				return;
			}

			this.types.add((object)str);
		}

		// Returns the live list rather than a copy, so changes made by the caller affect this
		// constraint.
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual global::java.util.List getTypes()
		{
			return (global::java.util.List)this.types;
		}

		// Returns false when types are required but the route has no TypeQualification, or when
		// any required type is absent from it; otherwise true, including when no type is required.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.node.INode c, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			global::com.draravan.jopt.member.unit.condition.IQualification notMyTypes;
			// The qualification is looked up with its class literal as the map key.
			if ((object)(notMyTypes = (global::com.draravan.jopt.member.unit.condition.IQualification)route.getQualifications().get((object)global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.condition.type.TypeQualification>.Value)) == null && !this.getTypes().isEmpty())
			{
				return false;
			}

			global::java.util.Iterator i = this.types.iterator();
			while (i.hasNext())
			{
				string nextType = (string)i.next();
				if (notMyTypes != null && !((global::com.draravan.jopt.member.unit.condition.type.TypeQualification)notMyTypes).getTypes().contains((object)nextType))
				{
					return false;
				}
			}

			return true;
		}

		// Base penalty per missing type: 2000 times the node-type weight, truncated toward zero by
		// Java's double-to-int rules; e.g. a weight of 1.5 gives 3000 and 0.0007 gives 1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getNodeTypeNoMatchCost(IPropertyProvider properties)
		{
			return (double)global::IKVM.Runtime.ByteCodeHelper.d2i((double)((double)2000.0 * properties.getPropertyProviderHelper().getjOptWeightNodeType()));
		}

		public virtual global::System.String getTitle()
		{
			return (global::System.String)TypeConstraint.MY_TITLE;
		}

		public virtual bool isHard()
		{
			return this.isHardConstraint;
		}

		public virtual void setIsHard(bool isHard)
		{
			int hardFlag;
			if (!isHard)
			{
				hardFlag = 0;
			}
			else
			{
				hardFlag = 1;
			}

			this.isHardConstraint = hardFlag != 0;
		}

		// Takes one of two paths. With no TypeQualification on the route and a non-empty list, a
		// single adjusted penalty is multiplied by the list size, e.g. 3 types at 3000 give 9000.
		// Otherwise each missing type is charged separately.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity person, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.node.INode target, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjustor, IEntityCostAssessor assessor, IPropertyProvider properties, bool withViolations)
		{
			int withViolationsFlag;
			if (!withViolations)
			{
				withViolationsFlag = 0;
			}
			else
			{
				withViolationsFlag = 1;
			}

			IEntityRestrictionResult result = (IEntityRestrictionResult)new EntityRestrictionResult();
			global::java.util.Map types = route.getQualifications();
			global::com.draravan.jopt.member.unit.condition.IQualification notMyTypes;
			// An empty qualification map skips the lookup and is handled the same as a missing
			// TypeQualification.
			if (types.isEmpty())
			{
				notMyTypes = null;
			}
			else
			{
				notMyTypes = (global::com.draravan.jopt.member.unit.condition.IQualification)types.get((object)global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.condition.type.TypeQualification>.Value);
			}

			if (notMyTypes == null && !this.getTypes().isEmpty())
			{
				// The adjuster is called once here and its result is scaled by the count, whereas
				// the other branch calls it once for each missing type.
				double adjustedMissingMyTypeCost = costAdjustor.getAdjustedCost(route, this.getNodeTypeNoMatchCost(properties), 4);
				double adjustedCostMyTypes = adjustedMissingMyTypeCost * (double)this.getTypes().size();
				route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + adjustedCostMyTypes);
				route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
				route.getRouteCostAndViolationController().addCost(adjustedCostMyTypes);
				// The target's auto-filter bookkeeping runs only when the global setting requires
				// it.
				if (properties.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					target.getAutoFilterViolationCollector().increaseConditionViolation();
				}

				if (withViolationsFlag != 0)
				{
					IViolation associatedNoEntityViolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
					result.addViolation(associatedNoEntityViolation);
				}

				// Returns early, so the no-violation count further down is never reached on this
				// path.
				return result;
			}
			else
			{
				double adjustedMissingMyTypeCost = (double)0f;
				// Set by any missing type; it controls the counters, the auto-filter update and
				// the violation below.
				int foundViolation = 0;
				global::java.util.Iterator i = this.types.iterator();
				while (i.hasNext())
				{
					string nextType = (string)i.next();
					if (notMyTypes != null && !((global::com.draravan.jopt.member.unit.condition.type.TypeQualification)notMyTypes).getTypes().contains((object)nextType))
					{
						// Each missing type adds its own single adjusted penalty.
						adjustedMissingMyTypeCost = costAdjustor.getAdjustedCost(route, this.getNodeTypeNoMatchCost(properties), 4);
						route.getRouteCostAndViolationController().setCostNodeType(route.getRouteCostAndViolationController().getCostNodeType() + adjustedMissingMyTypeCost);
						route.getRouteCostAndViolationController().addCost(adjustedMissingMyTypeCost);
						foundViolation = 1;
					}
				}

				// The counters rise by exactly one, however many types are missing.
				if (foundViolation != 0)
				{
					route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
					route.getRouteCostAndViolationController().setNumViolationsNodeType(route.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
				}

				if (foundViolation != 0 && properties.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					target.getAutoFilterViolationCollector().increaseConditionViolation();
				}

				if (withViolationsFlag != 0 && foundViolation != 0)
				{
					IViolation associatedNoEntityViolation = ViolationFactory.NodeTypeResourceNotAllowed.copy();
					result.addViolation(associatedNoEntityViolation);
				}

				// Only a clean pass raises the target's no-violation count, including when the
				// list is empty.
				if (foundViolation == 0 && properties.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					target.getAutoFilterViolationCollector().increaseConditionNoViolation();
				}

				return result;
			}
		}

		// Prints the list of required types.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return this.types.ToString();
		}

		// Replaces the list reference, so later changes to the passed list show up here.
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setTypes(global::java.util.List types)
		{
			this.types = types;
		}

		// True exactly when at least one type is required.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasMembers()
		{
			if (!this.getTypes().isEmpty())
			{
				return true;
			}

			return false;
		}

		// IKVM bridge that writes the Java-serializable fields into the .NET SerializationInfo.
		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		// Deserialization constructor; it restores the fields through IKVM and runs no normal
		// constructor.
		[HideFromJava]
		protected TypeConstraint(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}

		private const long serialVersionUID = -8136177117478952753L;

		public const global::System.String MY_TITLE = (global::System.String)"TYPE";

		// Required type strings, each matched against TypeQualification.getTypes with contains,
		// which compares by equals.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private global::java.util.List types;

		private bool isHardConstraint;
	}
}
