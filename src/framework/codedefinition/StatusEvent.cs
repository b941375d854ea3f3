/*
 * Wraps one StatusCode and a free-text description in an event object whose two fields are set
 * only by the constructor. It can be seen as IStatusEvent, where getCode returns the typed
 * StatusCode, or as IInfoEvent, where the same code comes back as IInfoCode. The IInfoEvent view
 * goes through GetInfoCode to the virtual getCode, so a subclass that overrides getCode changes
 * what both views report.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
// Type StatusEvent
namespace com.draravan.jopt.framework.codedefinition
{
	
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IStatusEvent" })]
	[global::IKVM.Attributes.SourceFile(null)]
	public class StatusEvent : global::java.lang.Object, IInfoEvent, IStatusEvent
	{
		
		private StatusCode code;
		
		private string description;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public virtual StatusCode getCode()
		{
			return this.code;
		}
		
		// Stores both arguments as given with no null checks. With a null code, getCode returns
		// null and toString prints "null" in its place.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public StatusEvent(StatusCode sc, [global::IKVM.Attributes.RemappedClass(typeof(global::java.lang.String))] string str)
		{
			this.code = sc;
			this.description = str;
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public virtual string getDescription()
		{
			return this.description;
		}
		
		// With code AUTOFILTER_EXECUTE and description "ran" this yields
		// "StatusEvent(AUTOFILTER_EXECUTE, ran)". The code prints as its constant name because
		// StatusCode does not override java.lang.Enum's toString.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.RemappedClass(typeof(global::java.lang.String))]
		public override string toString()
		{
			return global::java.lang.String.format("StatusEvent(%s, %s)", new object[] { this.code, this.description });
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(
			global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::com.draravan.jopt.framework.codedefinition.IInfoCode GetInfoCode()
		{
			return this.getCode();
		}

		// Needed because IInfoEvent.getCode returns IInfoCode, while the public getCode returns
		// StatusCode.
		global::com.draravan.jopt.framework.codedefinition.IInfoCode global::com.draravan.jopt.framework.codedefinition.IInfoEvent.getCode()
		{
			return this.GetInfoCode();
		}
	}

}
