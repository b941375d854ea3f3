/*
 * Stores values of type R and gives back a key of type E and a value of type R; both types appear
 * as object in these signatures.
 */
#nullable enable
namespace com.draravan.jopt.util.cluster.Aggregation
{
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFile("")]
	public interface IClusterAccumulator
	{
		[global::IKVM.Attributes.Signature("(TR;)V")]
		void Store(object obj);

		[global::IKVM.Attributes.Signature("()TE;")]
		object GetKey();

		[global::IKVM.Attributes.Signature("()TR;")]
		object GetValue();
	}
}
