/*
 * Turns a JobAdvantageResult into a numbered plain-text report. It starts with the job costs and
 * their difference, then adds any violation summaries present. When cost items exist, it adds the
 * route results sorted by ByDiffDescending, their first and last entries, and the extreme entries
 * for those two results' advantage types. Lists are sorted in place with Collections.sort before
 * they are read.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;

#pragma warning disable 1591

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Descriptions
{
	[SourceFile(null)]
	public sealed class ReportFormatter : java.lang.Object, IAdvantageDescriber
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;")]
		private static List SortedEntries(com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobAdvantageResult result, string advantageType)
		{
			java.util.List entries;
			Collections.sort(entries = (List)((Map)result.GroupedCostItems().@get()).@get((object)advantageType), com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteComparisonBase.DefaultEntryComparator);
			return entries;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReportFormatter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Describe(com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobAdvantageResult result)
		{
			java.lang.StringBuilder builder;
			(builder = new java.lang.StringBuilder()).append("\n1) =========== JOB - RESULT ==================");
			builder.append(new java.lang.StringBuilder("\nRestrictions : ").append((object)result.Labels()).toString());
			builder.append(new java.lang.StringBuilder("\nCost Base    : ").append(result.BaseCost()).toString());
			builder.append(new java.lang.StringBuilder("\nCost Compare : ").append(result.CompareCost()).toString());
			builder.append(new java.lang.StringBuilder("\nCost Diff    : ").append(result.CostDifference()).toString());
			builder.append("\nResult       : ");
			// Only a negative difference reports the base job as cheaper; for example, -12.5 gives
			// "Base job has lower cost.", while 0 gives the compare message.
			builder.append(!(result.CostDifference() < 0f) ? "Compare job has lower cost." : "Base job has lower cost.");
			builder.append("\n\n2) =========== JOB - Violation Summaries ==================");
			builder.append(!result.BaseViolation().isPresent() ? "" : new java.lang.StringBuilder("\nBase Summary: \n").append((object)result.BaseViolation().@get()).toString());
			builder.append(!result.CompareViolation().isPresent() ? "" : new java.lang.StringBuilder("\n\nCompare Summary: \n").append((object)result.CompareViolation().@get()).toString());
			builder.append(!result.ResultViolation().isPresent() ? "" : new java.lang.StringBuilder("\n\nDiff Summary: \n").append((object)result.ResultViolation().@get()).toString());
			// Sections 3 to 5 appear only when cost items are present, and sections 4 and 5 also
			// need at least one route result.
			if (result.CostItems().isPresent())
			{
				builder.append("\n\n3) =========== ROUTES Result - Sorted by highest diff cost ==================\n");
				java.util.List routeResults;
				Collections.sort(routeResults = (List)result.CostItems().@get(), com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.AdvantageResult.ByDiffDescending);
				builder.append((object)routeResults);
				if (!routeResults.isEmpty())
				{
					builder.append("\n\n4) =========== ROUTES Result - Highest (postive, negative) diff cost result ==================\n");
					// After the descending sort, the first element has the highest diff and the
					// last the lowest; with a single result, the same entry is printed twice.
					builder.append((object)routeResults.@get(0));
					builder.append((object)routeResults.@get(routeResults.size() - 1));
					builder.append("\n\n5) =========== ROUTES - Highest (postive, negative) cost influence of top result ==================\n");
					// The first and last route results must be RoutesSingleAdvantageResult
					// instances; their advantage types select grouped entry lists, each of which
					// needs at least one entry.
					java.util.List topEntries = SortedEntries(result, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.RoutesSingleAdvantageResult)(object)routeResults.@get(0)).AdvantageType());
					java.util.List bottomEntries = SortedEntries(result, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.RoutesSingleAdvantageResult)(object)routeResults.@get(routeResults.size() - 1)).AdvantageType());
					builder.append((object)topEntries.@get(0));
					builder.append((object)bottomEntries.@get(bottomEntries.size() - 1));
				}
			}
			return builder.toString();
		}
	}
}
