/*
 * Pairs an int id with a name string, each read through its own method.
 */
#nullable enable
namespace com.draravan.jopt.util.Descriptors
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface ILabeledCounter
	{
		int Id();

		string GetName();
	}
}
