/*
 * Measures how many milliseconds two duty hours overlap. setCorrelationInput stores both and
 * snapshots their begin and end times, widening the base window by the given margins. getOverlap
 * then works only from those snapshots, so it must be called after the input is set and does not
 * see later changes to the windows. Serialization goes through the IKVM helpers.
 */
using System;

namespace com.draravan.jopt.member.unit.hours {
	[global::IKVM.Attributes.SourceFileAttribute("DutyHoursCorrelator.java")]
	[global::IKVM.Attributes.ImplementsAttribute(new global::System.String[]{"com.draravan.jopt.member.unit.hours.IDutyHourCorrelator"})]
	[global::System.Serializable]
	public class DutyHoursCorrelator : global::java.lang.Object, IDutyHourCorrelator, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable {
		private const long serialVersionUID = -202157101466178293L;
		// The window that the margins stretch; compareHours is used as is.
		private com.draravan.jopt.member.unit.hours.IDutyHours baseHours;
		private com.draravan.jopt.member.unit.hours.IDutyHours compareHours;
		// Snapshot points in milliseconds, set by setComparisonPoints. All stay 0 until input is
		// given, and getOverlap then returns 0.
		private long startBase;
		private long endBase;
		private long startCompare;
		private long endCompare;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DutyHoursCorrelator() : base() {
		}

		public virtual com.draravan.jopt.member.unit.hours.IDutyHours getBaseHours() {
			return baseHours;
		}

		public virtual com.draravan.jopt.member.unit.hours.IDutyHours getCompareHours() {
			return compareHours;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private long getDeltaEndMinusEnd() {
			return getEndBase() - getEndCompare();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private long getDeltaEndMinusStart() {
			return getEndBase() - getStartCompare();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private long getDeltaStartMinusEnd() {
			return getStartBase() - getEndCompare();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private long getDeltaStartMinusStart() {
			return getStartBase() - getStartCompare();
		}

		private long getEndBase() {
			return endBase;
		}

		private long getEndCompare() {
			return endCompare;
		}

		private long getStartBase() {
			return startBase;
		}

		private long getStartCompare() {
			return startCompare;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setComparisonPoints(long b, long c) {
			// b is subtracted from the base begin and c is added to the base end, so positive
			// margins widen the base window and negative ones shrink it: base 100..300 with b = 50
			// becomes 50..300.
			startBase = ((com.draravan.jopt.member.unit.hours.IDutyHours)getBaseHours()).getTimeWindow().getHoursBeginInMillis() - b;
			endBase = ((com.draravan.jopt.member.unit.hours.IDutyHours)getBaseHours()).getTimeWindow().getHoursEndInMillis() + c;
			// The compare window is read without margins.
			startCompare = ((com.draravan.jopt.member.unit.hours.IDutyHours)getCompareHours()).getTimeWindow().getHoursBeginInMillis();
			endCompare = ((com.draravan.jopt.member.unit.hours.IDutyHours)getCompareHours()).getTimeWindow().getHoursEndInMillis();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCorrelationInput(com.draravan.jopt.member.unit.hours.IDutyHours idh1, com.draravan.jopt.member.unit.hours.IDutyHours idh2, long l1, long l2) {
			baseHours = idh1;
			compareHours = idh2;
			setComparisonPoints(l1, l2);
		}

		// Zero margins, so the raw base window is used.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCorrelationInput(com.draravan.jopt.member.unit.hours.IDutyHours idh1, com.draravan.jopt.member.unit.hours.IDutyHours idh2) {
			setCorrelationInput((com.draravan.jopt.member.unit.hours.IDutyHours)idh1, (com.draravan.jopt.member.unit.hours.IDutyHours)idh2, (global::System.Int64)0L, (global::System.Int64)0L);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual long getOverlap() {
			// Base ends before compare starts, so there is no overlap. Ends that merely touch pass
			// this check and later give 0.
			if (getDeltaEndMinusStart() < 0)
				return 0L;
			// Base starts after compare ends, so there is no overlap.
			if (getDeltaStartMinusEnd() > 0)
				return 0L;
			// Base starts at or after compare's start and ends at or after its end, so the overlap
			// is compare end minus base start. Identical windows land here and return their full
			// length.
			if (getDeltaStartMinusStart() >= 0 && getDeltaEndMinusEnd() >= 0)
				return -getDeltaStartMinusEnd();
			// Base starts first and ends first, so the overlap is base end minus compare start.
			// Example: base 50..300 and compare 200..400 give 300 - 200 = 100.
			if (getDeltaStartMinusStart() <= 0 && getDeltaEndMinusEnd() <= 0)
				return getDeltaEndMinusStart();
			// Base lies inside compare, so the overlap is the base length.
			if (getDeltaStartMinusStart() >= 0 && getDeltaEndMinusEnd() <= 0)
				return getEndBase() - getStartBase();
			// Compare lies inside base, so the overlap is the compare length.
			if (getDeltaStartMinusStart() <= 0 && getDeltaEndMinusEnd() >= 0)
				return getEndCompare() - getStartCompare();
			return 0L;
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(DutyHoursCorrelator b) {
			global::java.io.Serializable c;
			c.__ref = b;
			return c;
		}

		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) {
			global::ikvm.@internal.Serialization.writeObject((object)this, b);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1) {
			this.GetObjectData(p0, p1);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected DutyHoursCorrelator(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) {
			global::ikvm.@internal.Serialization.readObject((object)this, b);
		}
	}
}
