/*
 * Pairs an int code with its message text.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	public interface IInfoCode
	{
		int getCode();

		string getCodeMessage();
	}
}
