/*
 * Stores the settings that a route optimizer needs for one resource. These include the start and
 * destination positions, the maximum working time (kept in hours), the maximum distance (kept in
 * kilometres), the average speed in metres per second, the cost factors, the qualifications and
 * the overtime, overdistance and flex-time limits. The setters that take a java.time Duration or a
 * javax.measure Quantity convert it to a plain double, and the matching getters rebuild the typed
 * value from that double. Identity depends only on the id: equals, hashCode, compareTo and
 * toString all use it, and copyWithNewId clones the core limits under a different id. Several
 * limits use -1 to mean "not set yet", and invalid input is mostly logged through one static
 * logger rather than thrown.
 */
namespace com.draravan.jopt.member.unit.resource
{
    /// <summary>
    /// The class is abstract, so only subclasses are ever created, and equals also requires the
    /// exact same subclass on both sides.
    /// </summary>
    [global::System.Serializable]
    [global::IKVM.Attributes.SourceFileAttribute((string)null)]
    [global::IKVM.Attributes.Implements(new string[] {
        "com.draravan.jopt.member.unit.resource.IBasicResource"})]
    public abstract class AbstractBasicCapacityResource : AbstractOptimizationElement, com.draravan.jopt.member.unit.resource.IBasicResource, com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface, global::java.lang.Comparable
    {
        // This is the fixed stream version for Java serialization; changing it makes instances
        // that were serialized earlier unreadable.
        private const long serialVersionUID = 8426361329137554566L;
        // Holds the maximum working time in hours. setMaxWorkingTime divides seconds by 3600 into
        // it and getMaxWorkingTime multiplies back, so 2.5 here means 9000 seconds. It stays 0
        // until a setter or constructor assigns it.
        private double maxGlobalHours;
        // Holds kilometres when set through setMaxWorkingDistance, while the deprecated setter and
        // constructors store their raw number here; both getters read this one field.
        private double maxGlobalDistanceKilometer;
        // Holds metres per second, as getAverageSpeed reports it. It defaults to 22, and any
        // setter given a value that is not above zero falls back to 22.
        private double avgSpeed;
        // The cost factors default to 0 fixed, 1 per hour and 1 per kilometre. setCost assigns all
        // three in that argument order.
        private double fixCost;
        private double perHourCost;
        private double perKilometerCost;
        private bool emptyAtEndOfRoute;
        // Defaults to 1 and is only read or written by the deprecated accessors below.
        private double skillEfficiencyFactor;
        // Keyed by the runtime class of each qualification, so the map holds at most one entry per
        // class.
        [global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;L" +
            "com/draravan/jopt/member/unit/condition/IQualification;>;")]
        private global::java.util.Map qualifications;
        // Every constructor sets this to latitude 0, longitude 0. The destination latitude and
        // longitude accessors read it and replace it.
        private com.draravan.jopt.config.types.Position destinationPosition;
        private bool alternateDestination;
        // Starts at -1 and changes only through the deprecated setDestinationDistMatrixId.
        private int distMatrixId;
        internal bool hasPotentialOutFirstWorkingHours;
        internal bool hasPotentialOutAtLastWorkingHours;
        // The four overtime and overdistance limits start at -1. Their Duration and Quantity
        // setters clamp -1 input to 0, so after construction -1 returns only through
        // resetAcceptableOvertime or the deprecated setAcceptableOvertimeSeconds.
        private double acceptableOvertimeSeconds;
        private double strictOvertimeLimit;
        private double maxAcceptableOverdistanceMeter;
        private double maxStrictOverdistanceLimitMeter;
        // Stays null until setFlexTime accepts a non-negative Duration, and getFlexTimeMillis
        // turns null into an empty Optional.
        private global::java.time.Duration idleTimeReductionTime;
        // Shared by all instances and created once in the static constructor; every validation
        // warning in this class is written through it.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static global::org.apache.logging.log4j.Logger logger;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        protected internal static void EmptyHook()
        {
        }

        // Throws IllegalStateException when the target id equals the source id. Otherwise it
        // builds a new CapacityResource and gives it the new id, a position from the source
        // latitude and longitude, the source maximum distance and duty hours, and a working time
        // of getMaxHours times 3600 seconds converted to long. setMaxWorkingTime then divides that
        // back: 8.5 hours becomes 30600 seconds and then 8.5 again. This method sets no costs,
        // speed, qualifications, destination or overtime limits on the copy.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.member.unit.resource.IResource copyWithNewId(com.draravan.jopt.member.unit.resource.IResource ir, string str)
        {
            if(global::java.lang.String.instancehelper_equals(str, (object)((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getId())) {
                const string message = "Source and target id needs to be different.";
                throw new global::java.lang.IllegalStateException(message);
            }

            com.draravan.jopt.member.unit.resource.CapacityResource a;
            (a = new com.draravan.jopt.member.unit.resource.CapacityResource()).setId(str);
            a.setPosition(com.draravan.jopt.config.types.Position.builder().latitude(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getLatitude()).longitude(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getLongitude()).build());
            a.setMaxWorkingTime(global::java.time.Duration.ofSeconds(global::IKVM.Runtime.ByteCodeHelper.d2l(((global::com.draravan.jopt.member.unit.resource.IBasicResource)ir).getMaxHours() * 3600d)));
            a.setMaxDistance(((global::com.draravan.jopt.member.unit.resource.IBasicResource)ir).getMaxDistance());
            a.setDutyHours(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getDutyHours());
            return (com.draravan.jopt.member.unit.resource.IResource)a;
        }

        // Orders resources by String.compareTo on their ids, so "R10" sorts before "R2". This
        // matches equals only within one runtime class: two different subclasses with the same id
        // compare as 0 yet are not equal.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int compareTo(global::com.draravan.jopt.member.unit.resource.IBasicResource ibr)
        {
            return global::java.lang.String.instancehelper_compareTo(this.getId(), ((global::com.draravan.jopt.member.unit.IOptimizationElement)ibr).getId());
        }

        public virtual double getAvgSpeed()
        {
            return avgSpeed;
        }

        public virtual com.draravan.jopt.config.types.Position getDestinationPosition()
        {
            return destinationPosition;
        }

        public virtual double getMaxDistance()
        {
            return maxGlobalDistanceKilometer;
        }

        public virtual double getMaxHours()
        {
            return maxGlobalHours;
        }

        // Adds the type name only when getTypes does not already contain it, so repeating a name
        // leaves the qualification unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void addTypeIfAbsent(com.draravan.jopt.member.unit.condition.type.TypeQualification a, string b)
        {
            if(!a.getTypes().contains((object)b)) {
                a.addType(b);
            }
        }

        // Checks whether the whole TypeWithExpertise object is already present. If it is not, it
        // adds the type, level and min flag as separate values.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void addExpertiseIfAbsent(com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification a, com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise b)
        {
            if(!a.getTypes().contains((object)b)) {
                a.addType(b.getType(), b.getLevel(), b.isMin());
            }
        }

        // Same as addExpertiseIfAbsent but with no containment check, so whether duplicates appear
        // depends only on addType.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void addExpertise(com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification a, com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise b)
        {
            a.addType(b.getType(), b.getLevel(), b.isMin());
        }

        // Returns true for anything that is not an IWorkingHours, including null, because a null
        // reference fails the is test.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isNotWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHours a)
        {
            if(!((object)a is com.draravan.jopt.member.unit.hours.IWorkingHours)) {
                return true;
            }
            return false;
        }

        public virtual void setDestinationPosition(com.draravan.jopt.config.types.Position a)
        {
            destinationPosition = a;
        }

        // Takes the number with no unit conversion. getMaxWorkingDistance labels this same field
        // as kilometres, so the value passed here is read as kilometres.
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setMaxDistance(double a)
        {
            maxGlobalDistanceKilometer = (double)(double)a;
        }

        // Takes hours directly, and unlike setMaxWorkingTime it logs no warning for zero or
        // negative input.
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setMaxHours(double a)
        {
            maxGlobalHours = (double)(double)a;
        }

        // For example, 1500 metres is stored as 1.5, and getMaxWorkingDistance then returns 1.5
        // km.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setMaxWorkingDistance(global::javax.measure.Quantity a)
        {
            // The value is stored in the kilo-prefixed Units.METRE, the same unit
            // getMaxWorkingDistance reports. The deprecated setMaxDistance stores the raw number
            // with no conversion.
            maxGlobalDistanceKilometer = (double)a.to(global::tec.units.ri.unit.MetricPrefix.KILO(global::tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
        }

        // Uses only the whole seconds of the Duration, so nanoseconds are dropped; 9000 seconds
        // becomes 2.5 hours. A zero or negative Duration triggers a warning but is still stored.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setMaxWorkingTime(global::java.time.Duration a)
        {
            if(a.getSeconds() <= 0) {
                logger.warn("Warning: Global maximum working time of a resource shouldn\'t be initialized with zero.");
            }

            maxGlobalHours = (double)(a.getSeconds() / 3600d);
        }

        // Scans the list with NonWorkingHoursPredicate before storing it. One element that is not
        // an IWorkingHours, or a null element, throws IllegalStateException and leaves the earlier
        // duty hours in place. Within this class only the two WorkingHours-array paths run this
        // check; the other constructors call setDutyHours directly.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
        private void setResourceDutyHours(global::java.util.List a)
        {
            if(((global::java.util.Collection)a).stream().anyMatch((global::java.util.function.Predicate)(object)new AbstractBasicCapacityResource.NonWorkingHoursPredicate())) {
                const string message = "Resource only accepts working hours";
                throw new global::java.lang.IllegalStateException(message);
            }

            this.setDutyHours(a);
        }

        // Assigns the same defaults as every other constructor but sets no id, position, hours or
        // distance, so maxGlobalHours and maxGlobalDistanceKilometer stay 0 until set.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractBasicCapacityResource() : base()
        {
            avgSpeed = 22f;
            fixCost = 0f;
            perHourCost = 1f;
            perKilometerCost = 1f;
            skillEfficiencyFactor = 1f;
            qualifications = (global::java.util.Map)(object)new global::java.util.HashMap();
            destinationPosition = com.draravan.jopt.config.types.Position.builder().latitude(0f).longitude(0f).build();
            alternateDestination = false;
            distMatrixId = -1;
            hasPotentialOutFirstWorkingHours = false;
            hasPotentialOutAtLastWorkingHours = false;
            acceptableOvertimeSeconds = -1f;
            strictOvertimeLimit = -1f;
            maxAcceptableOverdistanceMeter = -1f;
            maxStrictOverdistanceLimitMeter = -1f;
            idleTimeReductionTime = null;
        }

        // After the defaults, d and d1 become the start latitude and longitude. The Duration goes
        // through setMaxWorkingTime, which converts it to hours and warns when it is not positive,
        // and the length goes through setMaxWorkingDistance, which converts it to kilometres. The
        // list is passed to setDutyHours without the working-hours check.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/String;DDLjava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/q" +
            "uantity/Length;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)V")]
        public AbstractBasicCapacityResource(string str, double d, double d1, global::java.time.Duration a, global::javax.measure.Quantity b, global::java.util.List l) : base()
        {
            avgSpeed = 22f;
            fixCost = 0f;
            perHourCost = 1f;
            perKilometerCost = 1f;
            skillEfficiencyFactor = 1f;
            qualifications = (global::java.util.Map)(object)new global::java.util.HashMap();
            destinationPosition = com.draravan.jopt.config.types.Position.builder().latitude(0f).longitude(0f).build();
            alternateDestination = false;
            distMatrixId = -1;
            hasPotentialOutFirstWorkingHours = false;
            hasPotentialOutAtLastWorkingHours = false;
            acceptableOvertimeSeconds = -1f;
            strictOvertimeLimit = -1f;
            maxAcceptableOverdistanceMeter = -1f;
            maxStrictOverdistanceLimitMeter = -1f;
            idleTimeReductionTime = null;
            this.setId(str);
            this.setPosition(com.draravan.jopt.config.types.Position.builder().latitude(d).longitude(d1).build());
            this.setMaxWorkingTime(a);
            this.setMaxWorkingDistance(b);
            this.setDutyHours(l);
        }

        // d2 is stored as hours and d3 as kilometres with no conversion and no warnings; d and d1
        // become the start latitude and longitude.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::IKVM.Attributes.Signature("(Ljava/lang/String;DDDDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHour" +
            "s;>;)V")]
        [global::java.lang.Deprecated()]
        public AbstractBasicCapacityResource(string str, double d, double d1, double d2, double d3, global::java.util.List l) : base()
        {
            avgSpeed = 22f;
            fixCost = 0f;
            perHourCost = 1f;
            perKilometerCost = 1f;
            skillEfficiencyFactor = 1f;
            qualifications = (global::java.util.Map)(object)new global::java.util.HashMap();
            destinationPosition = com.draravan.jopt.config.types.Position.builder().latitude(0f).longitude(0f).build();
            alternateDestination = false;
            distMatrixId = -1;
            hasPotentialOutFirstWorkingHours = false;
            hasPotentialOutAtLastWorkingHours = false;
            acceptableOvertimeSeconds = -1f;
            strictOvertimeLimit = -1f;
            maxAcceptableOverdistanceMeter = -1f;
            maxStrictOverdistanceLimitMeter = -1f;
            idleTimeReductionTime = null;
            this.setId(str);
            this.setPosition(com.draravan.jopt.config.types.Position.builder().latitude(d).longitude(d1).build());
            this.setMaxHours(d2);
            this.setMaxDistance(d3);
            this.setDutyHours(l);
        }

        // Uses the hash of the id when there is one, which fits equals comparing ids. Without an
        // id it hashes the text of latitude plus longitude, so the positions (1, 2) and (2, 1)
        // both hash the string "3.0".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            if(this.getId() != null) {
                return global::java.lang.String.instancehelper_hashCode(this.getId());
            }

            return global::java.lang.String.instancehelper_hashCode(global::java.lang.Double.toString(this.getLatitude() + this.getLongitude()));
        }

        // Requires the exact same runtime class and a non-null id on the other object, then
        // compares the ids; position and all other settings are ignored. A resource whose id is
        // null is equal to nothing, not even itself, because the other object's id is checked for
        // null first.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            if((object)this.GetType() != (object)obj.GetType()) {
                return false;
            }

            if(((global::com.draravan.jopt.member.unit.IOptimizationElement)obj).getId() == null) {
                return false;
            }

            return global::java.lang.String.instancehelper_equals(((global::com.draravan.jopt.member.unit.IOptimizationElement)obj).getId(), (object)this.getId());
        }

        // Builds the new destination from the current one with withLatitude and stores it through
        // setDestinationPosition, so an override of that setter also sees changes to a single
        // coordinate.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setDestinationLatitude(double d)
        {
            this.setDestinationPosition(this.getDestinationPosition().withLatitude(d));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double getDestinationLatitude()
        {
            return this.getDestinationPosition().latitude();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setDestinationLongitude(double d)
        {
            this.setDestinationPosition(this.getDestinationPosition().withLongitude(d));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double getDestinationLongitude()
        {
            return this.getDestinationPosition().longitude();
        }

        // The int in between only maps true to 1 and false to 0, so the field ends up equal to b.
        public virtual void setAlternateDestination(bool b)
        {
            int a;
            if(b) {
                a = 1;
            }
            else {
                a = 0;
            }

            alternateDestination = a != 0;
        }

        public virtual bool hasAlternateDestination()
        {
            return alternateDestination;
        }

        // Multiplies hours by 3600 and converts to long, dropping any fraction of a second: 2.5
        // hours gives 9000 seconds, and 0.0001 hours gives 0.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.time.Duration getMaxWorkingTime()
        {
            return global::java.time.Duration.ofSeconds(global::IKVM.Runtime.ByteCodeHelper.d2l(3600d * this.getMaxHours()));
        }

        // Builds a new Quantity on each call from the stored number, labelled as kilometres.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        public virtual global::javax.measure.Quantity getMaxWorkingDistance()
        {
            return global::tec.units.ri.quantity.Quantities.getQuantity((global::java.lang.Number)global::java.lang.Double.valueOf(this.getMaxDistance()), global::tec.units.ri.unit.MetricPrefix.KILO(global::tec.units.ri.unit.Units.METRE));
        }

        // For example, 36 km/h converts to 10 and is stored as 10 m/s, while 0 km/h falls back to
        // 22.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Speed;>;)V")]
        public virtual void setAvgSpeed(global::javax.measure.Quantity a)
        {
            // The speed is converted to Units.METRE_PER_SECOND before the check. Zero, negative and NaN-free values
            // not above zero fall back to 22 with a warning instead of being rejected.
            double b = a.to(global::tec.units.ri.unit.Units.METRE_PER_SECOND).getValue().doubleValue();
            double a1 = (double)b;
            if(b <= 0.0F) {
                logger.warn("Warning: Avg. Speed needs to bigger than zero. Using default value of 22 m/s.");
                avgSpeed = 22f;
                return ;
            }

            avgSpeed = (double)a1;
        }

        // Reports the stored number in metres per second, including the default of 22.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Speed;>;")]
        public virtual global::javax.measure.Quantity getAverageSpeed()
        {
            return global::tec.units.ri.quantity.Quantities.getQuantity((global::java.lang.Number)global::java.lang.Double.valueOf(this.getAvgSpeed()), global::tec.units.ri.unit.Units.METRE_PER_SECOND);
        }

        // Uses the same fallback as the Quantity overload, but the number is taken as metres per
        // second with no conversion: 5 is kept, and -3 becomes 22.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setAvgSpeed(double d)
        {
            if((double)d <= 0.0F) {
                logger.warn("Warning: Avg. Speed needs to bigger than zero. Using default value of 22 m/s.");
                avgSpeed = 22f;
                return ;
            }

            avgSpeed = (double)(double)d;
        }

        // Sets the fixed, per-hour and per-kilometre costs in one call with no range checks;
        // negative values are stored as given.
        public virtual void setCost(double a, double b, double c)
        {
            fixCost = (double)(double)a;
            perHourCost = (double)(double)b;
            perKilometerCost = (double)(double)c;
        }

        public virtual void setFixCost(double a)
        {
            fixCost = (double)(double)a;
        }

        public virtual double getFixCost()
        {
            return fixCost;
        }

        public virtual void setPerHourCost(double a)
        {
            perHourCost = (double)(double)a;
        }

        public virtual double getPerHourCost()
        {
            return perHourCost;
        }

        public virtual void setPerKilometerCost(double a)
        {
            perKilometerCost = (double)(double)a;
        }

        public virtual double getPerKilometerCost()
        {
            return perKilometerCost;
        }

        // Always returns true for this class, whatever position is held.
        public override bool hasRealGeoLocation()
        {
            return true;
        }

        public virtual bool isEmptyAtEndOfRoute()
        {
            return emptyAtEndOfRoute;
        }

        // Mirrors AbstractNode.addQualification: one qualification per concrete class, a later one replaces it.
        public virtual void addQualification(global::com.draravan.jopt.member.unit.condition.IQualification iq)
        {
            // A null qualification is skipped, so the map never gets a null value.
            if (iq == null)
            {
                return;
            }
            // The key is the argument's own runtime class, so a subclass instance gets an entry
            // separate from its parent class, and a second instance of one class replaces the
            // first.
            this.qualifications.put(global::java.lang.Object.instancehelper_getClass(iq), iq);
        }

        // Returns the map itself, not a copy, so changes the caller makes go straight into this
        // resource.
        [global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualificat" +
            "ion;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
        public virtual global::java.util.Map getQualifications()
        {
            return qualifications;
        }

        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual double getSkillEfficiencyFactor()
        {
            return skillEfficiencyFactor;
        }

        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setSkillEfficiencyFactor(double a)
        {
            skillEfficiencyFactor = (double)(double)a;
        }

        // Returns only the id, so resources with equal ids print the same.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return this.getId();
        }

        // This class always reports GeoResourceInstance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour()
        {
            return com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance;
        }

        // Logs a deprecation warning and then stores any value, including negatives and -1, unlike
        // setAcceptableOvertime.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setAcceptableOvertimeSeconds(double d)
        {
            logger.warn("Warning: Deprecated method setAcceptableOvertimeSeconds().");
            acceptableOvertimeSeconds = (double)(double)d;
        }

        // Uses whole seconds only. Duration.ofMillis(-500) has getSeconds -1 and is stored as 0,
        // while Duration.ofSeconds(-5) is only logged and leaves the earlier value. Zero or more
        // is stored unchanged, so this setter never writes -1.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setAcceptableOvertime(global::java.time.Duration a)
        {
            if(a.getSeconds() >= -1L) {
                if(a.getSeconds() < 0L) {
                    acceptableOvertimeSeconds = 0f;
                }
                else {
                    acceptableOvertimeSeconds = (double)(double)a.getSeconds();
                }

                return ;
            }

            logger.warn("Warning: Acceptable overtime needs to be bigger or equal to zero.");
        }

        // Restores the -1 "not set" state, which setAcceptableOvertime cannot produce because it
        // turns -1 into 0.
        public virtual void resetAcceptableOvertime()
        {
            acceptableOvertimeSeconds = -1f;
        }

        // Returns -1 while unset, otherwise whole seconds of zero or more, unless the deprecated
        // setter stored a different number.
        public virtual double getAcceptableOvertimeSeconds()
        {
            return acceptableOvertimeSeconds;
        }

        // Follows the same rule as setAcceptableOvertime: -1 seconds becomes 0, lower values are
        // only logged, and zero or more is stored. This class has no reset method for this limit,
        // so once set it cannot return to -1 here.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setStrictOvertimeLimit(global::java.time.Duration a)
        {
            if(a.getSeconds() >= -1L) {
                if(a.getSeconds() < 0L) {
                    strictOvertimeLimit = 0f;
                }
                else {
                    strictOvertimeLimit = (double)(double)a.getSeconds();
                }

                return ;
            }

            logger.warn("Warning: Acceptable overtime needs to be bigger or equal to zero.");
        }

        // Returns -1 until setStrictOvertimeLimit has stored a value, and then whole seconds of
        // zero or more.
        public virtual double getStrictOvertimeLimitSeconds()
        {
            return strictOvertimeLimit;
        }

        // For example, 2 km is stored as 2000 metres.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setAcceptableOverdistance(global::javax.measure.Quantity a)
        {
            double b = a.to(global::tec.units.ri.unit.Units.METRE).getValue().doubleValue();
            double a1 = (double)b;
            // The value is converted to Units.METRE before this check. Values from -1 up to below
            // 0 are stored as zero, values below -1 are only logged, and zero or more is stored
            // unchanged.
            if(b >= -1.0F) {
                if(a1 < 0.0F) {
                    maxAcceptableOverdistanceMeter = 0f;
                }
                else {
                    maxAcceptableOverdistanceMeter = (double)a1;
                }

                return ;
            }

            logger.warn("Warning: Acceptable overdistance needs to be bigger or equal to zero.");
        }

        // Returns -1 until setAcceptableOverdistance stores a value, and then metres of zero or
        // more.
        public virtual double getAcceptableOverdistanceMeter()
        {
            return maxAcceptableOverdistanceMeter;
        }

        // Uses the same clamping as setAcceptableOverdistance: -0.0005 km converts to -0.5 m and
        // is stored as 0, and -3 m is only logged and keeps the earlier limit.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setStrictOverdistanceLimit(global::javax.measure.Quantity a)
        {
            double b = a.to(global::tec.units.ri.unit.Units.METRE).getValue().doubleValue();
            double a1 = (double)b;
            if(b >= -1.0F) {
                if(a1 < 0.0F) {
                    maxStrictOverdistanceLimitMeter = 0f;
                }
                else {
                    maxStrictOverdistanceLimitMeter = (double)a1;
                }

                return ;
            }

            logger.warn("Warning: Acceptable overdistance needs to be bigger or equal to zero.");
        }

        // Returns -1 until setStrictOverdistanceLimit stores a value, and then metres of zero or
        // more.
        public virtual double getStrictOverdistanceLimitMeter()
        {
            return maxStrictOverdistanceLimitMeter;
        }

        // Returns false and keeps the earlier flex time for null or a negative Duration; zero is
        // accepted. The return value is the only sign of rejection, since nothing is logged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool setFlexTime(global::java.time.Duration a)
        {
            if(a == null || a.isNegative()) {
                return false;
            }

            idleTimeReductionTime = a;
            return true;
        }

        // Converts on each call, so 90 seconds gives 90000. The result is empty until setFlexTime
        // has accepted a value.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual global::java.util.Optional getFlexTimeMillis()
        {
            if(idleTimeReductionTime == null) {
                return global::java.util.Optional.empty();
            }

            return global::java.util.Optional.of((object)global::java.lang.Long.valueOf(idleTimeReductionTime.toMillis()));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual string getResourceId()
        {
            return this.getId();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setResourceId(string str)
        {
            this.setId(str);
        }

        // Stores any int with no check; -1 is the value every constructor starts with.
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setDestinationDistMatrixId(int a)
        {
            distMatrixId = a;
        }

        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual int getDestinationDistMatrixId()
        {
            return distMatrixId;
        }

        // Copies the array element by element into a new list and passes it to
        // setResourceDutyHours, so a null element causes IllegalStateException and nothing is
        // stored. An empty array gives an empty list, which passes the check.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public virtual void setWorkingHours(global::com.draravan.jopt.member.unit.hours.WorkingHours[] a)
        {
            global::java.util.ArrayList b = new global::java.util.ArrayList();
            global::com.draravan.jopt.member.unit.hours.WorkingHours[] a1;
            int a2 = (a1 = a).Length;
            int b1 = 0;
            while(true) {
                if(b1 >= a2) {
                    break;
                }

                global::com.draravan.jopt.member.unit.hours.WorkingHours c;
                {
                    c = a1[b1];
                    ((global::java.util.List)b).add((object)c);
                }
                b1++;
            }

            this.setResourceDutyHours((global::java.util.List)b);
        }

        // Uses the same defaults and unconverted hour and kilometre setters as the other
        // deprecated constructor. The array then goes through the same copy and check as
        // setWorkingHours, so a rejected element makes construction fail with
        // IllegalStateException.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute()]
        [global::java.lang.Deprecated()]
        public AbstractBasicCapacityResource(string str, double d, double d1, double d2, double d3, com.draravan.jopt.member.unit.hours.WorkingHours[] a) : base()
        {
            avgSpeed = 22f;
            fixCost = 0f;
            perHourCost = 1f;
            perKilometerCost = 1f;
            skillEfficiencyFactor = 1f;
            qualifications = (global::java.util.Map)(object)new global::java.util.HashMap();
            destinationPosition = com.draravan.jopt.config.types.Position.builder().latitude(0f).longitude(0f).build();
            alternateDestination = false;
            distMatrixId = -1;
            hasPotentialOutFirstWorkingHours = false;
            hasPotentialOutAtLastWorkingHours = false;
            acceptableOvertimeSeconds = -1f;
            strictOvertimeLimit = -1f;
            maxAcceptableOverdistanceMeter = -1f;
            maxStrictOverdistanceLimitMeter = -1f;
            idleTimeReductionTime = null;
            this.setId(str);
            this.setPosition(com.draravan.jopt.config.types.Position.builder().latitude(d).longitude(d1).build());
            this.setMaxHours(d2);
            this.setMaxDistance(d3);
            global::java.util.ArrayList b = new global::java.util.ArrayList();
            global::com.draravan.jopt.member.unit.hours.WorkingHours[] c;
            int d4 = (c = a).Length;
            int c1 = 0;
            while(true) {
                if(c1 >= d4) {
                    break;
                }

                global::com.draravan.jopt.member.unit.hours.WorkingHours e;
                {
                    e = c[c1];
                    ((global::java.util.List)b).add((object)e);
                }
                c1++;
            }

            this.setResourceDutyHours((global::java.util.List)b);
        }

        // Untyped overload that casts and delegates, so comparing with anything that is not an
        // IBasicResource fails at the cast.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual int compareTo(object obj)
        {
            return this.compareTo((com.draravan.jopt.member.unit.resource.IBasicResource)obj);
        }

        // Runs once before the class is first used. The logger is named after this class, not
        // after the concrete subclass.
        static AbstractBasicCapacityResource()
        {
            logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.resource.AbstractBasicCapacityResource>.Value);
        }

        // Used with anyMatch in setResourceDutyHours, so the scan stops at the first element that
        // is not working hours, null included.
        private sealed class NonWorkingHoursPredicate : global::java.util.function.Predicate
        {
            internal NonWorkingHoursPredicate() : base()
            {
            }

            public bool test(object a)
            {
                return AbstractBasicCapacityResource.isNotWorkingHours((com.draravan.jopt.member.unit.hours.IDutyHours)a);
            }

            /// <summary>
            /// and, negate and or delegate to the default implementations of the Predicate
            /// interface.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate a)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, a);
            }

            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate a)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, a);
            }
        }

        // Per element, adds a type name to the captured qualification only if that name is not
        // already present.
        private sealed class TypeNameIfAbsentConsumer : global::java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.unit.condition.type.TypeQualification qualification;
            internal TypeNameIfAbsentConsumer(com.draravan.jopt.member.unit.condition.type.TypeQualification t) : base()
            {
                qualification = t;
            }

            public void accept(object a)
            {
                AbstractBasicCapacityResource.addTypeIfAbsent(this.qualification, (string)a);
            }

            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer a)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, a);
            }
        }

        // Per element, adds a type name to the captured qualification with no presence check.
        private sealed class TypeNameConsumer : global::java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.unit.condition.type.TypeQualification qualification;
            internal TypeNameConsumer(com.draravan.jopt.member.unit.condition.type.TypeQualification t) : base()
            {
                qualification = t;
            }

            public void accept(object a)
            {
                qualification.addType((string)a);
            }

            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer a)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, a);
            }
        }

        // Per element, adds a TypeWithExpertise through addExpertiseIfAbsent, which skips entries
        // the qualification already contains.
        private sealed class ExpertiseIfAbsentConsumer : global::java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification qualification;
            internal ExpertiseIfAbsentConsumer(com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification t) : base()
            {
                qualification = t;
            }

            public void accept(object a)
            {
                AbstractBasicCapacityResource.addExpertiseIfAbsent(this.qualification, (com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise)a);
            }

            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer a)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, a);
            }
        }

        // Per element, adds a TypeWithExpertise through addExpertise, with no presence check.
        private sealed class ExpertiseConsumer : global::java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification qualification;
            internal ExpertiseConsumer(com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification t) : base()
            {
                qualification = t;
            }

            public void accept(object a)
            {
                AbstractBasicCapacityResource.addExpertise(this.qualification, (com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise)a);
            }

            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer a)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, a);
            }
        }

        // Routes .NET comparisons through the same id ordering as compareTo.
        int global::System.IComparable.CompareTo(object obj)
        {
            return this.compareTo(obj);
        }

        // Passes info and context to the base constructor and assigns none of the defaults that
        // the other constructors set.
        [global::IKVM.Attributes.HideFromJava()]
        protected AbstractBasicCapacityResource(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
