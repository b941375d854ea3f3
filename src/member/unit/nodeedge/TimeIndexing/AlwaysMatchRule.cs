/*
 * A date matcher that accepts every date-time. Instances come only from Create, and all of them
 * compare equal and share one constant hash, so any two can stand in for each other in sets and
 * maps.
 */
namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
	using Objects = java.util.Objects;

	using LocalDateTime = java.time.LocalDateTime;

	public sealed class AlwaysMatchRule : IDateMatcher
	{
		private AlwaysMatchRule()
		{
		}

		public static AlwaysMatchRule Create()
		{
			return new AlwaysMatchRule();
		}

		public bool MatchesDate(LocalDateTime ldt)
		{
			return true;
		}

		public sealed override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return obj != null && GetType() == obj.GetType();
		}

		public sealed override int GetHashCode()
		{
			return Objects.hash(new object[0]);
		}
	}

}
