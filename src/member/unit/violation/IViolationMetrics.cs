/*
 * Exposes numeric measures as parameterless methods. Counts, ranks, positions and limits are ints,
 * while distances, costs, times, ratios and aggregates are doubles. Three legacy members carry
 * obsolete markings.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.violation
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IViolationMetrics
	{
		int GetNumViolations();

		int ActorRouteCount();

		int Severity();

		int Priority();

		int Position();

		int Index();

		int Weight();

		int Duration();

		int Penalty();

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		int LegacyCode();

		int Level();

		int Rank();

		int Slot();

		double Ratio();

		int Offset();

		int Limit();

		double Distance();

		double Cost();

		double Time();

		double Amount();

		double Score();

		double Quality();

		double Load();

		double Tolerance();

		double Delta();

		double Margin();

		double Span();

		double Extent();

		double Volume();

		double Rate();

		/// <summary>
		/// LegacyDistance carries no obsolete marking, unlike LegacyCode, LegacyTime and
		/// LegacyCost.
		/// </summary>
		double LegacyDistance();

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		double LegacyTime();

		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		double LegacyCost();

		double Fraction();

		double Excess();

		double Deficit();

		double Gap();

		double Surplus();

		double Average();

		double Total();

		double Maximum();

		double Minimum();
	}
}
