/*
 * Adds to IAlgorithmHooks an int limit and an enabled flag, both set through void setters with no
 * getters here.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Hooks
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.revision.algorithm.c.e"
	})]
	public interface IAlgorithmSettings : global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks
	{
		void SetLimit(int i);

		void SetEnabled(bool b);
	}
}
