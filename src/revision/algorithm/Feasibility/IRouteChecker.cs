/*
 * Answers with a single bool whether one logic entity route is feasible.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Feasibility
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IRouteChecker
	{
		bool IsFeasible(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
	}
}
