/*
 * Adds getCause to an info event, which returns the System.Exception behind the error.
 */
using System;

namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IInfoEvent" })]
	public interface IErrorEvent : global::com.draravan.jopt.framework.codedefinition.IInfoEvent
	{
		global::System.Exception getCause();
	}
}
