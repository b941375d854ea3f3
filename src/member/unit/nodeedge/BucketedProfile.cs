/*
 * Holds hourly travel times and distances for a set of time buckets in two parallel flat arrays,
 * with 24 slots per bucket, one for each hour of the day. A lookup asks the TimeIndexer which
 * bucket a LocalDateTime falls in and then picks slot bucket*24 + hour. The minutes are ignored.
 * If the indexer finds no bucket, the result is empty. The constructor checks that both arrays
 * match the bucket count.
 */
using System;

namespace com.draravan.jopt.member.unit.nodeedge
{
	using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
	using com.draravan.jopt.member.unit.nodeedge.TimeIndexing;
	using IKVM.Attributes;
	using java.lang;
	using java.time;
	using java.util;
	using System.Runtime.CompilerServices;

	[SourceFile((string) null)]
	public sealed class BucketedProfile : Object, ITimeDependentValue
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TimeIndexer indexer;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long[] times;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] distances;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BucketedProfile(TimeIndexer part, long[] time, double[] dist)
		{
			if (time.Length != dist.Length)
				throw new IllegalArgumentException("timeArray and distanceArray need to be of equal size");
			// Both arrays must hold exactly 24 entries per bucket, so an indexer with 3 buckets
			// needs arrays of length 72.
			if (time.Length != part.Buckets().size() * 24)
				throw new IllegalArgumentException("timeArray and distanceArray need have 24 slots per bucket");
			this.indexer = part;
			this.times = time;
			this.distances = dist;
		}

		public TimeIndexer GetBucketIndex()
		{
			return this.indexer;
		}

		/// <summary>
		/// Returns the stored array itself, so a caller who writes to it changes what GetLongAt
		/// reports.
		/// </summary>
		public long[] GetTimes()
		{
			return this.times;
		}

		public double[] GetDistances()
		{
			return this.distances;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalDouble GetDoubleAt(LocalDateTime ldt)
		{
			OptionalInt optionalInt;
			if ((optionalInt = this.indexer.IndexOfTime(ldt)).isPresent())
				return OptionalDouble.of(this.distances[optionalInt.getAsInt() * 24 + ldt.getHour()]);
			return OptionalDouble.empty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalLong GetLongAt(LocalDateTime ldt)
		{
			OptionalInt optionalInt;
			// Uses the same bucket and hour indexing as GetDoubleAt, but reads the times array.
			if ((optionalInt = this.indexer.IndexOfTime(ldt)).isPresent())
				return OptionalLong.of(this.times[optionalInt.getAsInt() * 24 + ldt.getHour()]);
			return OptionalLong.empty();
		}
	}
}
