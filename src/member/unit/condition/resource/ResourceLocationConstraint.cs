/*
 * Penalizes and checks how far a route's target node lies from the route start, by road distance,
 * by drive time, or both. The constructors set one or both limits in metres or milliseconds and
 * leave an unused limit at -1, and every later check treats only a limit above zero as active.
 * assessConstraint passes the route start and both limits to the static assessMaxRadius. That
 * method asks the node connector for the start-to-target connection under the current visiting
 * resource, prices any excess through the two private cost helpers, adds the adjusted cost to the
 * route's cost and violation controller, and builds violations when asked. isSatisfied runs the
 * same comparison as a plain yes/no test.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using javax.measure;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.condition.resource.IResourceLevelConstraint"
	})]
	[SourceFile(null)]
	[Serializable]
	public class ResourceLocationConstraint : java.lang.Object, IResourceLevelConstraint, IConstraint, java.io.Serializable.__Interface, ISerializable
	{
		// Java serialization version id for the serialized form.
		private const long serialVersionUID = -5287703135164003869L;

		private const string MY_TITLE = "RESOURCE LOCATION CONSTRAINT";

		// Hard flag; every constructor sets it to false until setIsHard changes it.
		private bool isHardConstraint;

		// Distance limit in metres; -1 means no limit, and only values above zero are enforced.
		private double maxRadiusMeter;

		// Drive-time limit in milliseconds; -1 means no limit, and only values above zero are
		// enforced.
		private long maxRadiusTimeMillis;

		// Static, so the start element, limits and violation texts all come from the caller. Cost
		// is charged to the route whenever an excess passes the helper thresholds, even when
		// withViolations is false; violations are built only when it is true. Example: a limit of
		// 5000 m and a connection of 7500 m give an excess of 2500 m, a cost of 2500*10 times the
		// weights, and a violation showing 2.5.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static EntityRestrictionResult assessMaxRadius(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, IOptimizationElement target, IOptimizationElement start, double maxRadiusMeter, string violation, long maxRadiusTimeMillis, string violationTime, com.draravan.jopt.assessment.costadjustment.ICostAdjuster adjust, IEntityCostAssessor assessor, IPropertyProvider properties, bool withViolations)
		{
			int withViolationsFlag = withViolations ? 1 : 0;
			// The connection is looked up for the resource currently visiting, so both distance
			// and time can differ between resources.
			INodeConnectorItem connectorItem = assessor.getNodeConnector().getNodeConnection(start, target, route.getCurrentVisitingResource());
			double distToFarAway = (double)0f;
			// A limit of zero or below leaves the excess at 0, and the penalty helper prices that
			// at zero.
			if ((double)maxRadiusMeter > (double)0f)
			{
				// The excess is negative when the target lies inside the radius; the helper
				// returns 0 for anything up to 1 m.
				distToFarAway = (double)(connectorItem.getDistanceMeter() - (double)maxRadiusMeter);
			}
			long timeToFarAway = (long)0L;
			if (maxRadiusTimeMillis > (long)0L)
			{
				// Example: a limit of 600000 ms and a connection of 900000 ms give an excess of
				// 300000 ms, which the helper prices as 5 minutes.
				timeToFarAway = connectorItem.getTimeMillis(route.getCurrentVisitingResource()) - maxRadiusTimeMillis;
			}
			double distFarAwayCost = (double)getDistancePenaltyCost((double)distToFarAway, properties);
			double timeFarAwayCost = (double)getTimePenaltyCost((long)timeToFarAway, properties);
			IViolation violationDist = (IViolation)null;
			IViolation mViolationTime = (IViolation)null;
			double adjustedDistFarAwayCost;
			if (distFarAwayCost > (double)0f)
			{
				// A priced excess adds one general constraint violation and one route-distance
				// violation, and its adjusted cost goes into both the total and the
				// max-route-distance cost.
				route.getRouteCostAndViolationController().setNumConstraintViolations((int)(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1));
				route.getRouteCostAndViolationController().setNumViolationsRouteDistance((int)(route.getRouteCostAndViolationController().getNumViolationsRouteDistance() + 1));
				adjustedDistFarAwayCost = (double)adjust.getAdjustedCost(route, distFarAwayCost, 2);
				route.getRouteCostAndViolationController().addCost(adjustedDistFarAwayCost);
				route.getRouteCostAndViolationController().setCostMaxRouteDistance((double)(route.getRouteCostAndViolationController().getCostMaxRouteDistance() + adjustedDistFarAwayCost));
			}

			// Uses the same 1 m threshold as getDistancePenaltyCost.
			if (withViolationsFlag != 0 && (double)distToFarAway > (double)1f)
			{
				violationDist = ViolationFactory.MaxDistanceRadiusExceeded.copy();
				// Converts metres to kilometres for display; the value is appended to the caller's
				// text and also passed on its own.
				double displayValue = (double)((double)distToFarAway / (double)1000.0);
				violationDist.setValue(new java.lang.StringBuilder().append(violation).append(displayValue).toString(), java.lang.String.valueOf(displayValue));
			}

			if (timeFarAwayCost > (double)0f)
			{
				route.getRouteCostAndViolationController().setNumConstraintViolations((int)(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1));
				route.getRouteCostAndViolationController().setNumViolationsRouteTime((int)(route.getRouteCostAndViolationController().getNumViolationsRouteTime() + 1));
				// The time branch reuses the same local for its own adjusted cost, which goes into
				// the total and the max-route-time cost.
				adjustedDistFarAwayCost = (double)adjust.getAdjustedCost(route, timeFarAwayCost, 1);
				route.getRouteCostAndViolationController().addCost(adjustedDistFarAwayCost);
				route.getRouteCostAndViolationController().setCostMaxRouteTime((double)(route.getRouteCostAndViolationController().getCostMaxRouteTime() + adjustedDistFarAwayCost));
			}

			// Uses the same 1000 ms threshold as getTimePenaltyCost.
			if (withViolationsFlag != 0 && timeToFarAway > (long)1000L)
			{
				mViolationTime = ViolationFactory.MaxTimeRadiusExceeded.copy();
				// Converts milliseconds to minutes, e.g. 300000 ms shows as 5.0.
				double displayValue = (double)((double)((double)((double)timeToFarAway / (double)1000.0)) / (double)60.0);
				mViolationTime.setValue(new java.lang.StringBuilder().append(violationTime).append(displayValue).toString(), java.lang.String.valueOf(displayValue));
			}

			// Both slots are added as they are; a slot stays null when withViolations is false or
			// its excess was within the threshold.
			EntityRestrictionResult result = new EntityRestrictionResult();
			result.addViolation((IViolation)violationDist);
			result.addViolation((IViolation)mViolationTime);
			return result;
		}

		// Sets only a time limit; the distance limit stays at -1. A negative duration throws
		// IllegalStateException, while zero passes and then acts as no limit, because later checks
		// require a value above zero.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceLocationConstraint(java.time.Duration maxRadiusDuration)
		{
			this.isHardConstraint = false;
			this.maxRadiusMeter = (double)-1.0;
			this.maxRadiusTimeMillis = (long)-1L;
			this.maxRadiusTimeMillis = maxRadiusDuration.toMillis();
			if (this.maxRadiusTimeMillis < (long)0L)
			{
				string message = "Max Radius drive time must be bigger than zero.";
				throw new java.lang.IllegalStateException(message);
			}

		}

		// Sets only a distance limit; the quantity is converted to metres before it is stored,
		// e.g. 2 km becomes 2000.0. A negative result throws, while zero passes and acts as no
		// limit.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public ResourceLocationConstraint(Quantity maxRadiusMeter)
		{
			this.isHardConstraint = false;
			this.maxRadiusMeter = (double)-1.0;
			this.maxRadiusTimeMillis = (long)-1L;
			this.maxRadiusMeter = (double)((java.lang.Number)maxRadiusMeter.to(tec.units.ri.unit.Units.METRE).getValue()).doubleValue();
			if ((double)this.maxRadiusMeter < (double)0f)
			{
				string message = "Max Radius meter must be bigger than zero.";
				throw new java.lang.IllegalStateException(message);
			}

		}

		// Sets both limits. The distance is validated before the duration, so a negative distance
		// throws first even when the duration is also negative.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		public ResourceLocationConstraint(Quantity maxRadiusMeter, java.time.Duration maxRadiusDuration)
		{
			this.isHardConstraint = false;
			this.maxRadiusMeter = (double)-1.0;
			this.maxRadiusTimeMillis = (long)-1L;
			this.maxRadiusMeter = (double)((java.lang.Number)maxRadiusMeter.to(tec.units.ri.unit.Units.METRE).getValue()).doubleValue();
			this.maxRadiusTimeMillis = maxRadiusDuration.toMillis();
			if ((double)this.maxRadiusMeter < (double)0f)
			{
				string message = "Max Radius meter must be bigger than zero.";
				throw new java.lang.IllegalStateException(message);
			}

			if (this.maxRadiusTimeMillis < (long)0L)
			{
				string message = "Max Radius drive time must be bigger than zero.";
				throw new java.lang.IllegalStateException(message);
			}

		}

		// Returns the limit as a quantity in metres, or empty when the limit is zero or unset.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public virtual java.util.Optional getMaxRadiusDistance()
		{
			if ((double)this.maxRadiusMeter > (double)0f)
			{
				return java.util.Optional.of((object)tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number)((java.lang.Number)java.lang.Double.valueOf((double)this.maxRadiusMeter)), tec.units.ri.unit.Units.METRE));
			}

			return java.util.Optional.empty();
		}

		// Returns the limit as a Duration, or empty when the limit is zero or unset.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		public virtual java.util.Optional getMaxRadiusTime()
		{
			if (this.maxRadiusTimeMillis > (long)0L)
			{
				return java.util.Optional.of((object)java.time.Duration.@ofMillis((long)this.maxRadiusTimeMillis));
			}

			return java.util.Optional.empty();
		}

		// An excess of 1 m or less costs nothing. Otherwise the excess is multiplied by 10, by the
		// resource-location distance weight and twice by the route-distance weight; e.g. 2500 m
		// with all weights at 1 gives 25000.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getDistancePenaltyCost(double distancePlaceToFarMeter, IPropertyProvider properties)
		{
			if ((double)distancePlaceToFarMeter <= (double)1f)
			{
				return (double)0f;
			}

			return (double)((double)distancePlaceToFarMeter * (double)10.0 * properties.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingDistance() * properties.getPropertyProviderHelper().getjOptWeightRouteDistance() * properties.getPropertyProviderHelper().getjOptWeightRouteDistance());
		}

		// An excess of 1000 ms or less costs nothing. Otherwise the excess in minutes is
		// multiplied by 50 and by the resource-location driving-time, route-time and working-time
		// weights; e.g. 300000 ms with all weights at 1 gives 250.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double getTimePenaltyCost(long timeWayToFarMillis, IPropertyProvider properties)
		{
			if (timeWayToFarMillis <= (long)1000L)
			{
				return (double)0f;
			}

			double timeWayToFarMin = (double)((double)((double)((double)timeWayToFarMillis / (double)1000.0)) / (double)60.0);
			return (double)((double)timeWayToFarMin * (double)50.0 * properties.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingTime() * properties.getPropertyProviderHelper().getjOptWeightRouteTime() * properties.getPropertyProviderHelper().getjOptWeightWorkingTime());
		}

		// Measures from the route start to the target, using this instance's limits and fixed km
		// and min violation texts.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult assessConstraint(com.draravan.jopt.member.bucket.entity.IEntity person, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode target, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjustor, IEntityCostAssessor assessor, IPropertyProvider properties, bool withViolations)
		{
			int withViolationsFlag = withViolations ? 1 : 0;
			string violation = " Resource Distance Radius exceeded [km]: ";
			string violationTime = " Resource Driving Time Radius exceeded [min]: ";
			return (IEntityRestrictionResult)ResourceLocationConstraint.assessMaxRadius(route, (IOptimizationElement)target, route.getRouteStart(), (double)this.maxRadiusMeter, violation, (long)this.maxRadiusTimeMillis, violationTime, costAdjustor, assessor, properties, withViolationsFlag != 0);
		}

		public virtual void setIsHard(bool isHard)
		{
			int hardFlag = isHard ? 1 : 0;
			this.isHardConstraint = hardFlag != 0;
		}

		public virtual bool isHard()
		{
			return this.isHardConstraint;
		}

		// Yes/no form of the radius test: true when both limits are negative, otherwise false as
		// soon as an active limit is strictly exceeded. Unlike assessMaxRadius, it allows no 1 m
		// or 1000 ms margin.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(IEntityCostAssessor assessor, com.draravan.jopt.member.unit.node.INode target, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			if ((double)this.maxRadiusMeter < (double)0f && this.maxRadiusTimeMillis < (long)0L)
			{
				return true;
			}

			INodeConnectorItem mConnectorItem = assessor.getNodeConnector().getNodeConnection(route.getRouteStart(), (IOptimizationElement)target, route.getCurrentVisitingResource());
			if ((double)this.maxRadiusMeter > (double)0f && mConnectorItem.getDistanceMeter() > (double)this.maxRadiusMeter)
			{
				return false;
			}

			if (this.maxRadiusTimeMillis > (long)0L && mConnectorItem.getTimeMillis(route.getCurrentVisitingResource()) > this.maxRadiusTimeMillis)
			{
				return false;
			}

			return true;
		}

		// Returns the same fixed title for every instance.
		public virtual global::System.String getTitle()
		{
			return (global::System.String)global::com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint.MY_TITLE;
		}

		// Reports members whether or not a limit is set.
		public virtual bool hasMembers()
		{
			return true;
		}

		// IKVM bridge that writes the Java-serializable fields into the .NET SerializationInfo.
		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		// Deserialization constructor; it restores the fields through IKVM and runs none of the
		// public constructors, so their validation does not apply.
		[HideFromJava]
		protected ResourceLocationConstraint(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
