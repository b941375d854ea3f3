/*
 * Combines IAlgorithmHooks and IAlgorithmSettings and adds Advance, which takes no arguments and
 * returns nothing.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Objectives
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.revision.algorithm.c.e",
		"com.draravan.jopt.revision.algorithm.c.f"
	})]
	public interface IBalancedAlgorithm : global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmSettings
	{
		void Advance();
	}
}
