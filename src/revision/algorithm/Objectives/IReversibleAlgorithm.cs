/*
 * Combines IAlgorithmSettings and IAlgorithmHooks, the same pair IBalancedAlgorithm uses, and adds
 * a parameterless Finish.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Objectives
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.revision.algorithm.c.f"
	})]
	public interface IReversibleAlgorithm : global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmSettings, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks
	{
		void Finish();
	}
}
