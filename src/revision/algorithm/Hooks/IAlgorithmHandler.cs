/*
 * Adds to IAlgorithmHooks an Apply method that takes a value of the type parameter T, together
 * with an optimization algorithm.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Hooks
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/revision/algorithm/c/e;")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.revision.algorithm.c.e"
	})]
	public interface IAlgorithmHandler : global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks
	{
		// T appears as object in this signature, so the compiler does not check the argument's
		// type; pass the type the implementation expects.
		[global::IKVM.Attributes.Signature("(TT;Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;)V")]
		void Apply(object obj, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa);
	}
}
