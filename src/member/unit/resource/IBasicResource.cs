/*
 * Declares the cost, limit, destination and qualification settings of a resource that is an
 * IOptimizationElement and is comparable to other IBasicResource instances. Many limits come in
 * paired forms. The setter takes a java.time.Duration or a javax.measure Quantity, and the getter
 * returns a plain double whose name gives the unit. For working time and working distance, the
 * getter returns the typed value instead. Several double-based setters and getters carry obsolete
 * markings alongside the typed forms.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.resource
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/lang/Comparable<Lcom/draravan/jopt/member/unit/resource/IBasicResource;>;")]
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.member.unit.IOptimizationElement",
		"java.lang.Comparable"
	})]
	public interface IBasicResource : global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface, global::java.lang.Comparable
	{
		double getPerHourCost();

		double getPerKilometerCost();

		double getAcceptableOverdistanceMeter();

		double getAcceptableOvertimeSeconds();

		bool isEmptyAtEndOfRoute();

		double getFixCost();

		double getMaxDistance();

		double getMaxHours();

		void addQualification(global::com.draravan.jopt.member.unit.condition.IQualification iq);

		// Takes a length quantity, while getAcceptableOverdistanceMeter reports the value as a
		// double rather than a quantity.
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		void setAcceptableOverdistance(global::javax.measure.Quantity q);

		void setAcceptableOvertime(global::java.time.Duration d);

		void setAlternateDestination(bool b);

		void setAvgSpeed(double d);

		void setDestinationPosition(global::com.draravan.jopt.config.types.Position p);

		void setFixCost(double d);

		// Unlike the other setters here, this returns a bool. getFlexTimeMillis reads the value
		// back as an Optional of Long, which can be empty.
		bool setFlexTime(global::java.time.Duration d);

		void setPerHourCost(double d);

		void setPerKilometerCost(double d);

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		void setSkillEfficiencyFactor(double d);

		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		void setStrictOverdistanceLimit(global::javax.measure.Quantity q);

		void setStrictOvertimeLimit(global::java.time.Duration d);

		double getAvgSpeed();

		global::com.draravan.jopt.config.types.Position getDestinationPosition();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		global::java.util.Optional getFlexTimeMillis();

		// Keyed by qualification class, so the map holds at most one IQualification per class.
		// addQualification adds entries one at a time.
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
		global::java.util.Map getQualifications();

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		double getSkillEfficiencyFactor();

		double getStrictOverdistanceLimitMeter();

		double getStrictOvertimeLimitSeconds();

		bool hasAlternateDestination();

		double getDestinationLatitude();

		double getDestinationLongitude();

		[global::System.Obsolete]
		int getDestinationDistMatrixId();

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		void setMaxHours(double d);

		void setMaxWorkingTime(global::java.time.Duration d);

		void setMaxDistance(double d);

		// Takes three unnamed doubles. The single-value setters for the same costs are setFixCost,
		// setPerHourCost and setPerKilometerCost.
		void setCost(double d1, double d2, double d3);

		void setDestinationLatitude(double d);

		void setDestinationLongitude(double d);

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		void setAcceptableOvertimeSeconds(double d);

		void resetAcceptableOvertime();

		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		void setMaxWorkingDistance(global::javax.measure.Quantity q);

		// Overloads setAvgSpeed(double) with a speed quantity. getAverageSpeed returns the
		// quantity, and getAvgSpeed returns the double.
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Speed;>;)V")]
		void setAvgSpeed(global::javax.measure.Quantity q);

		[global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		global::javax.measure.Quantity getMaxWorkingDistance();

		global::java.time.Duration getMaxWorkingTime();

		[global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Speed;>;")]
		global::javax.measure.Quantity getAverageSpeed();
	}
}
