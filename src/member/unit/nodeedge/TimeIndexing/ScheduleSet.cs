/*
 * Combines several date matchers into one that accepts a date-time when any member accepts it.
 * Members are checked in list order, and the check stops at the first match. Equality and hashing
 * follow the list, so two sets holding equal matchers in the same order are equal.
 */
namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
	using JsonPropertyAttribute = com.fasterxml.jackson.annotation.JsonPropertyAttribute;

	using Arrays = java.util.Arrays;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Objects = java.util.Objects;

	using LocalDateTime = java.time.LocalDateTime;

	public class ScheduleSet : IDateMatcher
	{
		[JsonProperty]
		private readonly List matchers;

		private ScheduleSet(List matchers)
		{
			this.matchers = matchers;
		}

		private static bool Matches(LocalDateTime ldt, IDateMatcher matcher)
		{
			return matcher.MatchesDate(ldt);
		}

		private static ScheduleSet Of(params IDateMatcher[] matchers)
		{
			// Arrays.asList gives a fixed-size list backed by the passed array.
			return new ScheduleSet(Arrays.asList(matchers));
		}

		public bool MatchesDate(LocalDateTime ldt)
		{
			Iterator iterator = matchers.iterator();
			while (iterator.hasNext())
			{
				if (Matches(ldt, (IDateMatcher)iterator.next()))
				{
					return true;
				}
			}
			// This is reached when no matcher accepts the date-time, so an empty list matches
			// nothing.
			return false;
		}

		public sealed override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			ScheduleSet other = (ScheduleSet)obj;
			return Objects.equals(matchers, other.matchers);
		}

		public sealed override int GetHashCode()
		{
			return Objects.hash(new object[] { matchers });
		}
	}

}
