/*
 * The root event type. Its code object carries the number and the message.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	public interface IInfoEvent
	{
		global::com.draravan.jopt.framework.codedefinition.IInfoCode getCode();
	}
}
