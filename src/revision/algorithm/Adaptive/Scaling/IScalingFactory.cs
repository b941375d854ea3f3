/*
 * Builds Function objects that map a Double to a Double, from an optimization algorithm and a list
 * of Double values. CreateScaler and CreateOffset share that signature, so they differ only in the
 * function an implementation returns.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Adaptive.Scaling
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IScalingFactory
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/util/List<Ljava/lang/Double;>;)Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang/Double;>;")]
		global::java.util.function.Function CreateScaler(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa, global::java.util.List l);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/util/List<Ljava/lang/Double;>;)Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang/Double;>;")]
		global::java.util.function.Function CreateOffset(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa, global::java.util.List l);
	}
}
