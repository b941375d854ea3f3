/*
 * Stores one immutable travel measurement: a start time, a length quantity and a duration. The
 * constructor is private and rejects negative values, so every instance has a non-negative
 * distance and duration.
 */
using System;

namespace com.draravan.jopt.member.unit.nodeedge
{
	using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
	using IKVM.Attributes;
	using java.lang;
	using java.time;
	using javax.measure;
	using javax.measure.quantity;
	using System.Runtime.CompilerServices;

	[SourceFile((string) null)]
	public sealed class DistanceSample : Object, ITravelMeasure
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private LocalDateTime startTime;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity distance;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Duration duration;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/time/LocalDateTime;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		private DistanceSample(LocalDateTime time, Quantity dist, Duration dur)
		{
			// Compares the quantity's numeric value after conversion to long, in whatever unit the
			// quantity carries. No unit conversion happens first.
			if (dist.getValue().longValue() < 0L)
				throw new IllegalArgumentException("distance cannot be negative");
			// Checks the duration converted to whole milliseconds, so the Duration does not need
			// to be normalised first.
			if (dur.toMillis() < 0L)
				throw new IllegalArgumentException("duration cannot be negative");
			// The fields are assigned only after both checks pass, so no instance exists with
			// invalid values.
			this.startTime = time;
			this.distance = dist;
			this.duration = dur;
		}

		public LocalDateTime GetTimestamp()
		{
			return this.startTime;
		}

		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public Quantity GetDistance()
		{
			return this.distance;
		}

		public Duration GetDuration()
		{
			return this.duration;
		}
	}
}
