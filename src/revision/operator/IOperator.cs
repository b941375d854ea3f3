/*
 * Describes an operator with a title, a probability score and a maximum assignable score, and a
 * count of required entities. Its request and invoke methods each take a list of IEntity and
 * return one.
 */
#nullable enable
namespace com.draravan.jopt.revision.@operator
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface IOperator
	{
		void setProbabilityScore(int i);

		int getProbabilityScore();

		int getNumRequiredEntites();

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		global::java.util.List request(global::java.util.List l);

		string getTitle();

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		global::java.util.List invoke(global::java.util.List l);

		void setMaxAssignableProbabilityScore(int i);

		int getMaxAssignableProbabilityScore();

		/// <summary>
		/// Returns a java.lang.Integer object rather than an int, so under its type the result can
		/// be null.
		/// </summary>
		global::java.lang.Integer nextInt(int i);
	}
}
