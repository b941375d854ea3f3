/*
 * Extends IBasicResource with load and capacity arrays, resource-level constraints, a resource
 * depot, limits on driving to the first and last node, route-start reduction time and stay-out
 * rules. Most optional limits are read back as java.util.Optional values. Some hold Duration or
 * Length quantities and some hold Long milliseconds, so a getter can hold a different type than
 * its setter took. Several setters return a bool instead of void, and a few members are marked
 * obsolete.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.resource
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.member.unit.IOptimizationElement",
		"com.draravan.jopt.member.unit.resource.IBasicResource"
	})]
	public interface IResource : global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface, global::com.draravan.jopt.member.unit.resource.IBasicResource, global::java.lang.Comparable
	{
		// Nothing in these signatures ties the length of this array to the one from getCapacity,
		// so check both lengths before indexing them together.
		double[] getInitialLoad();

		double[] getCapacity();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;>;")]
		global::java.util.List getConstraints();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		global::java.util.Optional getMaxDrivingDistanceFirstNode();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		global::java.util.Optional getMaxDrivingTimeFirstNode();

		void addConstraint(global::com.draravan.jopt.member.unit.condition.resource.IResourceLevelConstraint irlc);

		void setCapacity(double[] darr);

		void setConnectionTimeEfficiencyFactor(double d);

		void setInitialLoad(double[] darr);

		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		void setMaxDrivingDistanceFirstNode(global::javax.measure.Quantity q);

		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		void setMaxDrivingDistanceLastNode(global::javax.measure.Quantity q);

		void setMaxDrivingTimeFirstNode(global::java.time.Duration d);

		void setMaxDrivingTimeLastNode(global::java.time.Duration d);

		void setMaxFreePostWorkDrivingTerminationTime(global::java.time.Duration d);

		// This setter and the two route-start reduction setters return a bool. Their getters give
		// an Optional of Long, so a Duration set here comes back as a millisecond count.
		bool setMaxPillarAfterHoursTime(global::java.time.Duration d);

		bool setMaxRouteStartReductionTime(global::java.time.Duration d, bool b);

		bool setMaxRouteStartReductionTimePillar(global::java.time.Duration d, bool b);

		bool setOverallVisitDurationEfficiencyFactor(double d);

		void setReductionTimeIsIncludedInWorkingTime(bool b);

		void setResourceDepot(global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird);

		// Takes a cycle length and a start date together. They are read back separately through
		// getStayOutCycle and getStayOutCycleStart, each as an Optional.
		void setStayOutCycleDefinition(global::java.time.Duration d, global::java.time.LocalDate ld);

		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		void setStayOutPolicyReturnDistance(global::javax.measure.Quantity q);

		// The return distance and the return time each have their own active flag, read through
		// isStayOutPolicyReturnDistanceActive and isStayOutPolicyReturnTimeActive.
		void setStayOutPolicyReturnDistanceActive(bool b);

		void setStayOutPolicyReturnTime(global::java.time.Duration d);

		void setStayOutPolicyReturnTimeActive(bool b);

		// Takes three ints. getMaxStaysOutInRow, getMaxTotalStaysOut and getMinRecoverHours return
		// ints, but the signature does not say which argument feeds which getter.
		void setStaysOut(int i1, int i2, int i3);

		double getConnectionTimeEfficiencyFactor();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		global::java.util.Optional getMaxDrivingDistanceLastNode();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		global::java.util.Optional getMaxDrivingTimeLastNode();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		global::java.util.Optional getMaxFreePostWorkDrivingTerminationTimeMillis();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		global::java.util.Optional getMaxPillarAfterHoursTime();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		global::java.util.Optional getMaxRouteStartReductionTimeMillis();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		global::java.util.Optional getMaxRouteStartReductionTimeMillisPillar();

		int getMaxStaysOutInRow();

		int getMaxTotalStaysOut();

		int getMinRecoverHours();

		double getOverallVisitDurationEfficiencyFactor();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
		global::java.util.Optional getResourceDepot();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		global::java.util.Optional getStayOutCycle();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/LocalDate;>;")]
		global::java.util.Optional getStayOutCycleStart();

		double getStayOutPolicyMinDistance();

		double getStayOutPolicyMinTime();

		// Returns an Optional of Boolean, so a caller has to tell true, false and an empty result
		// apart.
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		global::java.util.Optional isReductionTimeIncludedInWorkingTime();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		global::java.util.Optional isReductionTimeOnlyUsedForDriving();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		global::java.util.Optional isReductionTimeOnlyUsedForDrivingPillar();

		bool isStayOutPolicyReturnDistanceActive();

		bool isStayOutPolicyReturnTimeActive();

		[global::System.Obsolete]
		void addCapacity(double d);

		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		void setStayOutPolicy(global::javax.measure.Quantity q, global::java.time.Duration d);

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		bool setMaxFlexPreWorkingHoursDrvingTime(global::java.time.Duration d);

		[global::System.Obsolete]
		void setStayOutPolicyActive(bool b);

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		void setStayOutPolicy(double d1, double d2);

		global::java.time.Duration getStayOutPolicyReturnTime();

		[global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		global::javax.measure.Quantity getStayOutPolicyReturnDistance();
	}
}
