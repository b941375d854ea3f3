/*
 * Holds a list of IOperator objects, which is set and read as a whole list. SelectOperator picks
 * one operator, and Reset takes no arguments.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Roulette
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IOperatorChain
	{
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		global::java.util.List GetOperators();

		void Reset();

		global::com.draravan.jopt.revision.@operator.IOperator SelectOperator();

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;)V")]
		void SetOperators(global::java.util.List l);
	}
}
