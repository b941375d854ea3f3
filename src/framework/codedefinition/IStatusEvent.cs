/*
 * A status event: an info code plus a description string.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IInfoEvent" })]
	public interface IStatusEvent : global::com.draravan.jopt.framework.codedefinition.IInfoEvent
	{
		string getDescription();
	}
}
