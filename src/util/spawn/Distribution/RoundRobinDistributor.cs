namespace com.draravan.jopt.util.spawn.Distribution
{
	using Pair = org.apache.commons.lang3.tuple.Pair;

	public sealed class RoundRobinDistributor : java.lang.Object
	{
		private readonly int groupCount;

		public RoundRobinDistributor(int value)
		{
			groupCount = value;
		}

		/// <summary>
		/// Merges groups beyond the group count into the first groupCount groups: surplus group i goes
		/// into kept group i % groupCount. With 14 groups and a count of six, group 6 joins group 0,
		/// group 12 joins group 0 again, and group 13 joins group 1.
		/// </summary>
		public java.util.List Distribute(java.util.List groups)
		{
			if (groups.size() <= groupCount)
			{
				return groups;
			}
			// Both lists are views of the input, so the returned list is backed by it. The kept
			// pairs' lists are changed in place.
			java.util.List kept = groups.subList(0, groupCount);
			java.util.List surplus = groups.subList(groupCount, groups.size());
			for (int index = 0; index < surplus.size(); index++)
			{
				Pair source = (Pair)surplus.@get(index);
				Pair target = (Pair)kept.@get(index % groupCount);
				((java.util.List)target.getLeft()).addAll((java.util.Collection)source.getLeft());
				((java.util.List)target.getRight()).addAll((java.util.Collection)source.getRight());
			}
			return kept;
		}
	}
}
