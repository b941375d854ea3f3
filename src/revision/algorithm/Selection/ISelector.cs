/*
 * Returns a single IEntity from a list of IEntity objects and an int, where the method name says
 * the choice is the best of a random sample.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Selection
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface ISelector
	{
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;I)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		global::com.draravan.jopt.member.bucket.entity.IEntity SelectBestOfRandomSample(global::java.util.List l, int i);
	}
}
