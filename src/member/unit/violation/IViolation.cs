/*
 * Describes a serializable, cloneable violation with a code, category, attribute, sub-attribute,
 * description and value. It also records the optimization elements and routes involved. The actor
 * and actor-route lists are set and read as whole lists.
 */
#nullable enable
namespace com.draravan.jopt.member.unit.violation
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable",
		"java.lang.Cloneable"
	})]
	public interface IViolation : global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface
	{
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.List getViolationActorRoutes();

		// Returns the interface type rather than Object, so callers get an IViolation without a
		// cast.
		global::com.draravan.jopt.member.unit.violation.IViolation copy();

		void setValue(string str1, string str2);

		string getAttribute();

		string getCategory();

		int getCode();

		string getSubAttribute();

		string getViolationDescription();

		string getViolationValue();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getViolationActors();

		string toString();

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		void setViolationActorRoutes(global::java.util.List l);

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		void setViolationActors(global::java.util.List l);

		[global::System.Obsolete]
		string getValue();
	}
}
