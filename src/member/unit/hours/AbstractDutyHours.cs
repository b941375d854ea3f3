/*
 * Base class for duty hours: each instance wraps one TimeWindow, built by whichever constructor is
 * used, plus a preferred-hour flag. Ordering goes entirely through TimeWindow.compareTo, and
 * subclasses supply the flavour and the copy. The deprecated constructors that take no zone fall
 * back to the system default zone and log a warning naming that zone. Object state is written and
 * read through the IKVM serialization helpers when .NET serialization is used.
 */
using System;

namespace com.draravan.jopt.member.unit.hours {
	[global::IKVM.Attributes.SourceFileAttribute("AbstractDutyHours.java")]
	[global::IKVM.Attributes.ImplementsAttribute(new global::System.String[]{"com.draravan.jopt.member.unit.hours.IDutyHours"})]
	[global::System.Serializable]
	public abstract class AbstractDutyHours : global::java.lang.Object, IDutyHours, global::java.io.Serializable.__Interface, global::java.lang.Comparable, global::System.Runtime.Serialization.ISerializable {
		// Shared logger, assigned once in the static constructor and used by throwLoggerWarning.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger logger;
		// Prefix for the warning; the system zone id is appended after it.
		private const global::System.String WARNING_TIME_ZONE_SYSTEM = "Warning: Using time-zone of current system: ";
		private const long serialVersionUID = -7338800510802881858L;
		// The window that compareTo and toString read. Constructors set it, and getTimeWindow
		// hands out this same instance.
		private global::com.draravan.jopt.member.unit.hours.TimeWindow myWindow;
		// Starts false and changes only through setIsPrefferedHour.
		private bool isPreferredHour;
		[global::IKVM.Attributes.HideFromJavaAttribute(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract IDutyHours.DutyHoursFlavour getFlavour();
		[global::IKVM.Attributes.HideFromJavaAttribute(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract com.draravan.jopt.member.unit.hours.IDutyHours copy();

		static AbstractDutyHours() {
			logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<AbstractDutyHours>.Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		protected internal static void InitializeDutyHours() {
		}

		public virtual void setIsPrefferedHour(bool b) {
			int b_1 = b ? 1 : 0;
			isPreferredHour = b_1 != 0;
		}

		// Takes begin and end as epoch milliseconds, the same unit the deprecated calendar and
		// Instant constructors pass in, plus the zone for the window.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractDutyHours(long l1, long l2, global::java.time.ZoneId zi) : base() {
			isPreferredHour = false;
			myWindow = new global::com.draravan.jopt.member.unit.hours.TimeWindow(l1, l2, zi);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractDutyHours(global::java.time.Instant i1, global::java.time.Instant i2, global::java.time.ZoneId zi) : base() {
			isPreferredHour = false;
			myWindow = new global::com.draravan.jopt.member.unit.hours.TimeWindow(i1, i2, zi);
		}

		// Delegates to TimeWindow.compareTo, so duty hours sort exactly as their windows do. A
		// null argument throws when its window is read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int compareTo(IDutyHours idh) {
			return getTimeWindow().compareTo(idh.getTimeWindow());
		}

		public virtual com.draravan.jopt.member.unit.hours.TimeWindow getTimeWindow() {
			return myWindow;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void throwLoggerWarning() {
			global::com.draravan.jopt.member.unit.hours.AbstractDutyHours.logger.warn(new global::java.lang.StringBuilder().append(WARNING_TIME_ZONE_SYSTEM).append((object)global::java.time.ZoneId.systemDefault()).toString());
		}

		// Builds a new window from tw's begin, end and zone; tw itself is not stored.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractDutyHours(com.draravan.jopt.member.unit.hours.TimeWindow tw) : this(tw.getBegin(), tw.getEnd(), tw.getZoneId()) {
		}

		// No zone argument here: the window is built from the two ZonedDateTime values alone.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractDutyHours(global::java.time.ZonedDateTime zdt1, global::java.time.ZonedDateTime zdt2) : base() {
			isPreferredHour = false;
			myWindow = new global::com.draravan.jopt.member.unit.hours.TimeWindow(zdt1, zdt2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString() {
			return getTimeWindow().toString();
		}

		public virtual bool isPrefferedHour() {
			return isPreferredHour;
		}

		// Converts both calendars to epoch milliseconds but takes the zone from gc1 only. A gc2 in
		// another zone keeps its instant, but its zone is dropped.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::System.Obsolete]
		public AbstractDutyHours(global::java.util.GregorianCalendar gc1, global::java.util.GregorianCalendar gc2) : this((global::System.Int64)((global::java.util.Calendar)gc1).getTimeInMillis(), (global::System.Int64)((global::java.util.Calendar)gc2).getTimeInMillis(), (global::java.time.ZoneId)gc1.getTimeZone().toZoneId()) {
		}

		// Both local times are read in the system default zone, which also becomes the window's
		// zone; the warning is logged after the window is built.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::System.Obsolete]
		public AbstractDutyHours(global::java.time.LocalDateTime ldt1, global::java.time.LocalDateTime ldt2) : this((global::java.time.Instant)((global::java.time.LocalDateTime)ldt1).atZone(global::java.time.ZoneId.systemDefault()).toInstant(), (global::java.time.Instant)((global::java.time.LocalDateTime)ldt2).atZone(global::java.time.ZoneId.systemDefault()).toInstant(), (global::java.time.ZoneId)global::java.time.ZoneId.systemDefault()) {
			com.draravan.jopt.member.unit.hours.AbstractDutyHours.throwLoggerWarning();
		}

		// Instants carry no zone, so the system default zone is attached and the warning is
		// logged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::System.Obsolete]
		public AbstractDutyHours(global::java.time.Instant i1, global::java.time.Instant i2) : this((global::System.Int64)((global::java.time.Instant)i1).toEpochMilli(), (global::System.Int64)((global::java.time.Instant)i2).toEpochMilli(), (global::java.time.ZoneId)global::java.time.ZoneId.systemDefault()) {
			com.draravan.jopt.member.unit.hours.AbstractDutyHours.throwLoggerWarning();
		}

		// Same fallback as the Instant pair: the raw milliseconds get the system default zone, and
		// a warning is logged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::System.Obsolete]
		public AbstractDutyHours(long l1, long l2) : this((global::System.Int64)l1, (global::System.Int64)l2, (global::java.time.ZoneId)global::java.time.ZoneId.systemDefault()) {
			com.draravan.jopt.member.unit.hours.AbstractDutyHours.throwLoggerWarning();
		}

		// Untyped Comparable entry point. It casts to IDutyHours, so any other argument throws
		// InvalidCastException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public|global::IKVM.Attributes.Modifiers.Bridge|global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual int compareTo(object obj) {
			return compareTo((com.draravan.jopt.member.unit.hours.IDutyHours)(com.draravan.jopt.member.unit.hours.IDutyHours)(global::com.draravan.jopt.member.unit.hours.IDutyHours)obj);
		}

		// Wraps the reference so the object can be passed where the IKVM java.io.Serializable type
		// is expected.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(AbstractDutyHours b) {
			global::java.io.Serializable c;
			c.__ref = b;
			return c;
		}

		// The .NET IComparable path, routed to the same window-based ordering.
		int global::System.IComparable.CompareTo(object b) {
			return compareTo((object)b);
		}

		// Writes the Java-serialized object state into the .NET SerializationInfo.
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) {
			global::ikvm.@internal.Serialization.writeObject((object)this, b);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) {
			this.GetObjectData(p0, p1);
		}

		// Deserialization constructor: it restores the fields from the SerializationInfo without
		// running the field setup of the other constructors.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected AbstractDutyHours(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) {
			global::ikvm.@internal.Serialization.readObject((object)this, b);
		}
	}
}
