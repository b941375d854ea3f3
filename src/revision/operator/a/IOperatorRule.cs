/*
 * Decides with one bool whether removal is allowed for an entity, given two ints.
 */
#nullable enable
namespace com.draravan.jopt.revision.@operator.a
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IOperatorRule
	{
		bool CanRemove(global::com.draravan.jopt.member.bucket.entity.IEntity ie, int i1, int i2);
	}
}
