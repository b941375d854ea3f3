/*
 * Maps one IEntity to a Commons Lang Pair of an IEntity and a list of IWarningEvent objects, and
 * is visible only inside its assembly.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.EntityAssessment
{
	[global::IKVM.Attributes.SourceFile("")]
	internal interface IEntityWarningMapper
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Lorg/apache/commons/lang3/tuple/Pair<Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;>;")]
		global::org.apache.commons.lang3.tuple.Pair Map(global::com.draravan.jopt.member.bucket.entity.IEntity ie);
	}
}
