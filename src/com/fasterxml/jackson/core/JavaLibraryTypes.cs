/*
 * Exposes several Java library types to .NET code: two interfaces that carry static members, and a
 * series of sealed attribute classes that each stand in for one Java annotation interface. Every
 * attribute class keeps its element values in the name-keyed store of
 * ikvm.internal.AnnotationAttributeBase. Constructors fill that store with setValue, or load a
 * whole definition with setDefinition. The explicit interface methods and the .NET properties read
 * values back by the same string key, through getValue or a typed getter such as getBooleanValue.
 * Interface static fields are mirrored in a nested __Fields class, whose static constructor copies
 * them once, on first use.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.fasterxml.jackson.core
{
	/// <summary>
	/// The printer is driven by a JsonGenerator: each callback receives the generator it is meant
	/// to write to, so an implementation holds no generator of its own.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public interface PrettyPrinter
	{
		/// <summary>
		/// Static readonly on the interface, so no implementation can reassign it; __Fields below
		/// keeps a second reference to the same value.
		/// </summary>
		public static readonly global::com.fasterxml.jackson.core.util.Separators DEFAULT_SEPARATORS;
		public static readonly global::com.fasterxml.jackson.core.io.SerializedString DEFAULT_ROOT_VALUE_SEPARATOR;
		/// <summary>
		/// Throws records java.io.IOException as a declared exception of this method, so Java
		/// callers must catch or declare it; .NET callers get no such compile-time check.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeRootValueSeparator(global::com.fasterxml.jackson.core.JsonGenerator jg);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeStartObject(global::com.fasterxml.jackson.core.JsonGenerator jg);
		/// <summary>
		/// Unlike writeStartObject, the end callback also takes an int, so every implementation
		/// must accept it even if it has no use for it.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeEndObject(global::com.fasterxml.jackson.core.JsonGenerator jg, int i);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeObjectEntrySeparator(global::com.fasterxml.jackson.core.JsonGenerator jg);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeObjectFieldValueSeparator(global::com.fasterxml.jackson.core.JsonGenerator jg);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeStartArray(global::com.fasterxml.jackson.core.JsonGenerator jg);
		/// <summary>
		/// Mirrors writeEndObject: the array end callback takes the same extra int, while
		/// writeStartArray takes only the generator.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeEndArray(global::com.fasterxml.jackson.core.JsonGenerator jg, int i);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void writeArrayValueSeparator(global::com.fasterxml.jackson.core.JsonGenerator jg);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void beforeArrayValues(global::com.fasterxml.jackson.core.JsonGenerator jg);
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void beforeObjectEntries(global::com.fasterxml.jackson.core.JsonGenerator jg);
		/// <summary>
		/// HideFromJava keeps this mirror class out of Java's view, so .NET code reads the
		/// interface statics here and Java code reads them on the interface itself.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			/// <summary>
			/// Runs once, the first time __Fields is touched. Inside this class the unqualified
			/// names bind to __Fields' own fields, so each line copies the interface field into its
			/// mirror. If an interface field were still null at that moment, the mirror would stay
			/// null, because readonly forbids any later assignment.
			/// </summary>
			static __Fields()
			{
				DEFAULT_SEPARATORS = com.fasterxml.jackson.core.PrettyPrinter.DEFAULT_SEPARATORS;
				DEFAULT_ROOT_VALUE_SEPARATOR = com.fasterxml.jackson.core.PrettyPrinter.DEFAULT_ROOT_VALUE_SEPARATOR;
			}
			public static readonly global::com.fasterxml.jackson.core.util.Separators DEFAULT_SEPARATORS;
			public static readonly global::com.fasterxml.jackson.core.io.SerializedString DEFAULT_ROOT_VALUE_SEPARATOR;
		}
	}
}

namespace io.reactivex.annotations
{
	/// <summary>
	/// Marker attribute with no elements. AttributeUsage limits it to methods, and AllowMultiple =
	/// false allows at most one per method.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("io.reactivex.annotations.$ProxyCheckReturnValue", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "io.reactivex.annotations.CheckReturnValue" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
	public sealed class CheckReturnValueAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::io.reactivex.annotations.CheckReturnValue
	{
		// Takes a complete annotation definition and passes it to setDefinition after this() has
		// run the base constructor, so the annotation type is bound before any values are loaded.
		// EditorBrowsable Never hides it from IntelliSense, so hand-written code uses the other
		// constructors.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public CheckReturnValueAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Passes the class literal of the Java interface to the base, which tells the store which
		// annotation type it describes. This constructor is public because the annotation has no
		// elements to supply.
		public CheckReturnValueAttribute() : base(global::ikvm.@internal.ClassLiteral<global::io.reactivex.annotations.CheckReturnValue>.Value) {}
	}

	/// <summary>
	/// Carries one enum element, "value". It may be applied to types, methods and delegates, once
	/// per target.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("io.reactivex.annotations.$ProxyBackpressureSupport", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "io.reactivex.annotations.BackpressureSupport" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Method | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class BackpressureSupportAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::io.reactivex.annotations.BackpressureSupport
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public BackpressureSupportAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Private, so C# code applying this attribute cannot leave out value and must use the enum
		// constructor below. Chaining to it still runs the base, so the annotation type is set
		// before setValue.
		BackpressureSupportAttribute() : base(global::ikvm.@internal.ClassLiteral<global::io.reactivex.annotations.BackpressureSupport>.Value) {}
		// Boxes the enum and stores it under the key "value". HideFromJava keeps this constructor
		// out of Java's view.
		[IKVM.Attributes.HideFromJava]
		public BackpressureSupportAttribute(global::io.reactivex.annotations.BackpressureKind.__Enum value) : this() { setValue("value", (object)value); }
		// Explicit implementation, so this member is reachable only through the
		// BackpressureSupport interface. It reads the "value" entry and casts it to
		// BackpressureKind. The key must match the constructor's key exactly, or the lookup reads
		// a different entry.
		global::io.reactivex.annotations.BackpressureKind BackpressureSupport.value()
		{
			return (global::io.reactivex.annotations.BackpressureKind)getValue("value");
		}
	}

	/// <summary>
	/// Carries one string element, "value". Besides the targets of BackpressureSupport, it may also
	/// be applied to constructors.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("io.reactivex.annotations.$ProxySchedulerSupport", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "io.reactivex.annotations.SchedulerSupport" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class SchedulerSupportAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::io.reactivex.annotations.SchedulerSupport
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public SchedulerSupportAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Private, as in BackpressureSupportAttribute: C# users must supply the string through the
		// constructor below.
		SchedulerSupportAttribute() : base(global::ikvm.@internal.ClassLiteral<global::io.reactivex.annotations.SchedulerSupport>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public SchedulerSupportAttribute(string value) : this() { setValue("value", (object)value); }
		// Returns the stored "value" entry cast to string. The constructor is the only .NET path
		// that writes it, apart from a definition passed to the Object[] constructor.
		string SchedulerSupport.value()
		{
			return (string)getValue("value");
		}
	}
}

namespace org.apache.logging.log4j.core.config.plugins
{
	/// <summary>
	/// Single string element, "value". AttributeUsage allows only parameters and fields, once each.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginElement", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginElement" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PluginElementAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginElement
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginElementAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Private, so the string constructor is the only public way to build it without an
		// Object[] definition.
		PluginElementAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginElement>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public PluginElementAttribute(string value) : this() { setValue("value", (object)value); }
		// Reads back the entry the string constructor stored under "value".
		string PluginElement.value()
		{
			return (string)getValue("value");
		}
	}

	/// <summary>
	/// Marker with no elements, applicable only to methods. Its parameterless constructor is
	/// therefore public.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginBuilderFactory", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginBuilderFactory" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
	public sealed class PluginBuilderFactoryAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginBuilderFactory
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginBuilderFactoryAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		public PluginBuilderFactoryAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginBuilderFactory>.Value) {}
	}

	/// <summary>
	/// Because the class name is Plugin_ followed by Attribute, C# applies it as [Plugin_(...)].
	/// name and category are positional. elementType, printObject and deferChildren are optional
	/// named properties.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPlugin", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.Plugin" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class Plugin_Attribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.Plugin
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public Plugin_Attribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Private, so C# users must give both name and category through the two-argument
		// constructor.
		Plugin_Attribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.Plugin>.Value) {}
		// Writes name first, then category, each under its own key. No other element is set here,
		// so the optional ones hold whatever the base store yields for an unset key.
		[IKVM.Attributes.HideFromJava]
		public Plugin_Attribute(string name, string category) : this() { setValue("name", (object)name); setValue("category", (object)category); }
		string global::org.apache.logging.log4j.core.config.plugins.Plugin.name()
		{
			return (string)getValue("name");
		}
		string global::org.apache.logging.log4j.core.config.plugins.Plugin.category()
		{
			return (string)getValue("category");
		}
		// The Java method and the elementType property both use the key "elementType", so a value
		// set through the property is the one Java code reads through the interface.
		string global::org.apache.logging.log4j.core.config.plugins.Plugin.elementType()
		{
			return (string)getValue("elementType");
		}
		[IKVM.Attributes.HideFromJava]
		public string elementType
		{
			[IKVM.Attributes.HideFromJava]
			get { return (string)getValue("elementType"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("elementType", (object)value); }
		}
		// Boolean elements use getBooleanValue instead of a cast, so the result comes back as a
		// bool rather than an object.
		bool global::org.apache.logging.log4j.core.config.plugins.Plugin.printObject()
		{
			return getBooleanValue("printObject");
		}
		// The setter boxes the bool under "printObject". The getter and the interface method read
		// that same entry.
		[IKVM.Attributes.HideFromJava]
		public bool printObject
		{
			[IKVM.Attributes.HideFromJava]
			get { return getBooleanValue("printObject"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("printObject", (object)value); }
		}
		// Same pattern as printObject: one key, "deferChildren", shared by the Java method and the
		// property.
		bool global::org.apache.logging.log4j.core.config.plugins.Plugin.deferChildren()
		{
			return getBooleanValue("deferChildren");
		}
		[IKVM.Attributes.HideFromJava]
		public bool deferChildren
		{
			[IKVM.Attributes.HideFromJava]
			get { return getBooleanValue("deferChildren"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("deferChildren", (object)value); }
		}
	}
}

namespace org.apache.logging.log4j.core.util
{
	/// <summary>
	/// Declares a single method that registers a Runnable and returns a Cancellable, plus two
	/// string constants and one marker value shared through the interface.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public interface ShutdownCallbackRegistry
	{
		/// <summary>
		/// Being const, these strings are compiled into calling code. A change here reaches callers
		/// only when they are rebuilt. The copies in __Fields are separate literals and must be
		/// kept equal by hand.
		/// </summary>
		const string SHUTDOWN_CALLBACK_REGISTRY = "log4j.shutdownCallbackRegistry";
		const string SHUTDOWN_HOOK_ENABLED = "log4j.shutdownHookEnabled";
		/// <summary>
		/// Static readonly marker. Its only counterpart shown here is the mirror in __Fields.
		/// </summary>
		public static readonly global::org.apache.logging.log4j.Marker SHUTDOWN_HOOK_MARKER;
		/// <summary>
		/// The returned Cancellable is the handle that the callback registration gives back to the
		/// caller.
		/// </summary>
		global::org.apache.logging.log4j.core.util.Cancellable addShutdownCallback(global::java.lang.Runnable r);
		[IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			/// <summary>
			/// Copies only the marker: the two strings are const, so their mirrors are fixed at
			/// compile time and need no runtime copy.
			/// </summary>
			static __Fields()
			{
				SHUTDOWN_HOOK_MARKER = org.apache.logging.log4j.core.util.ShutdownCallbackRegistry.SHUTDOWN_HOOK_MARKER;
			}
			/// <summary>
			/// An independent literal equal to the interface constant. Editing only one of the two
			/// lets them drift apart.
			/// </summary>
			public const string SHUTDOWN_CALLBACK_REGISTRY = "log4j.shutdownCallbackRegistry";
			public const string SHUTDOWN_HOOK_ENABLED = "log4j.shutdownHookEnabled";
			public static readonly global::org.apache.logging.log4j.Marker SHUTDOWN_HOOK_MARKER;
		}
	}
}

namespace org.apache.logging.log4j.core.config.plugins
{
	/// <summary>
	/// One string element, value, that the C# constructor requires, plus a family of typed default
	/// elements and a sensitive flag. Each optional element has two readers: an explicit Java
	/// interface method, and a HideFromJava .NET property with a setter. Both use the same key
	/// string.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginAttribute", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginAttribute" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PluginAttributeAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginAttribute
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginAttributeAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Private, so C# users must start from the string constructor and then set defaults as
		// named properties, for example defaultInt = 5, which stores the boxed 5 under
		// "defaultInt".
		PluginAttributeAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginAttribute>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public PluginAttributeAttribute(string value) : this() { setValue("value", (object)value); }
		// Reads "defaultBoolean" through the typed getter, so the Java side receives a primitive
		// boolean.
		bool global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultBoolean()
		{
			return getBooleanValue("defaultBoolean");
		}
		[IKVM.Attributes.HideFromJava]
		public bool defaultBoolean
		{
			[IKVM.Attributes.HideFromJava]
			get { return getBooleanValue("defaultBoolean"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultBoolean", (object)value); }
		}
		// getByteValue returns the C# byte type. The setter stores the boxed byte under the same
		// key the getter reads.
		byte global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultByte()
		{
			return getByteValue("defaultByte");
		}
		[IKVM.Attributes.HideFromJava]
		public byte defaultByte
		{
			[IKVM.Attributes.HideFromJava]
			get { return getByteValue("defaultByte"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultByte", (object)value); }
		}
		// Char default uses getCharValue. As with the other typed elements, getter, setter and
		// interface method all agree on the key "defaultChar".
		char global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultChar()
		{
			return getCharValue("defaultChar");
		}
		[IKVM.Attributes.HideFromJava]
		public char defaultChar
		{
			[IKVM.Attributes.HideFromJava]
			get { return getCharValue("defaultChar"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultChar", (object)value); }
		}
		// Unlike the other defaults, the Java method and the .NET property return different types
		// for one entry. Java gets the stored java.lang.Class by cast. The property passes that
		// Class through ikvm.runtime.Util.getInstanceTypeFromClass to hand .NET a System.Type.
		global::java.lang.Class global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultClass()
		{
			return (global::java.lang.Class)getValue("defaultClass");
		}
		[IKVM.Attributes.HideFromJava]
		public global::System.Type defaultClass
		{
			[IKVM.Attributes.HideFromJava]
			get { return global::ikvm.runtime.Util.getInstanceTypeFromClass((global::java.lang.Class)getValue("defaultClass")); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultClass", (object)value); }
		}
		// Double default: getDoubleValue for reads, boxed double for writes, key "defaultDouble".
		double global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultDouble()
		{
			return getDoubleValue("defaultDouble");
		}
		[IKVM.Attributes.HideFromJava]
		public double defaultDouble
		{
			[IKVM.Attributes.HideFromJava]
			get { return getDoubleValue("defaultDouble"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultDouble", (object)value); }
		}
		// Float default follows the same pattern under "defaultFloat", read through getFloatValue.
		float global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultFloat()
		{
			return getFloatValue("defaultFloat");
		}
		[IKVM.Attributes.HideFromJava]
		public float defaultFloat
		{
			[IKVM.Attributes.HideFromJava]
			get { return getFloatValue("defaultFloat"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultFloat", (object)value); }
		}
		// Int default: getIntValue reads what the setter boxed under "defaultInt".
		int global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultInt()
		{
			return getIntValue("defaultInt");
		}
		[IKVM.Attributes.HideFromJava]
		public int defaultInt
		{
			[IKVM.Attributes.HideFromJava]
			get { return getIntValue("defaultInt"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultInt", (object)value); }
		}
		// Long default under "defaultLong", read through getLongValue.
		long global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultLong()
		{
			return getLongValue("defaultLong");
		}
		[IKVM.Attributes.HideFromJava]
		public long defaultLong
		{
			[IKVM.Attributes.HideFromJava]
			get { return getLongValue("defaultLong"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultLong", (object)value); }
		}
		// Short default under "defaultShort", read through getShortValue.
		short global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultShort()
		{
			return getShortValue("defaultShort");
		}
		[IKVM.Attributes.HideFromJava]
		public short defaultShort
		{
			[IKVM.Attributes.HideFromJava]
			get { return getShortValue("defaultShort"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultShort", (object)value); }
		}
		// String default uses a plain cast, because getValue returns object and no typed getter is
		// used for strings.
		string global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.defaultString()
		{
			return (string)getValue("defaultString");
		}
		[IKVM.Attributes.HideFromJava]
		public string defaultString
		{
			[IKVM.Attributes.HideFromJava]
			get { return (string)getValue("defaultString"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("defaultString", (object)value); }
		}
		// value has no .NET property. From C# it can be set only through the string constructor or
		// an Object[] definition.
		string global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.value()
		{
			return (string)getValue("value");
		}
		// The sensitive flag has both a Java reader and a .NET property, and both are keyed
		// "sensitive".
		bool global::org.apache.logging.log4j.core.config.plugins.PluginAttribute.sensitive()
		{
			return getBooleanValue("sensitive");
		}
		[IKVM.Attributes.HideFromJava]
		public bool sensitive
		{
			[IKVM.Attributes.HideFromJava]
			get { return getBooleanValue("sensitive"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("sensitive", (object)value); }
		}
	}

	/// <summary>
	/// Single Type-valued element. AttributeUsage allows it only on interfaces, once each.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginVisitorStrategy", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginVisitorStrategy" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface, AllowMultiple = false)]
	public sealed class PluginVisitorStrategyAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginVisitorStrategy
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginVisitorStrategyAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		PluginVisitorStrategyAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginVisitorStrategy>.Value) {}
		// Stores the given System.Type under "value".
		[IKVM.Attributes.HideFromJava]
		public PluginVisitorStrategyAttribute(global::System.Type value) : this() { setValue("value", (object)value); }
		// Java callers read the "value" entry as a java.lang.Class by cast.
		global::java.lang.Class global::org.apache.logging.log4j.core.config.plugins.PluginVisitorStrategy.value()
		{
			return (global::java.lang.Class)getValue("value");
		}
	}
}

namespace org.apache.logging.log4j.core.config
{
	/// <summary>
	/// Marker with no elements, for types and delegates. The parameterless constructor is public
	/// for that reason.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.$ProxyScheduled", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.Scheduled" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class ScheduledAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.Scheduled
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public ScheduledAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		public ScheduledAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.Scheduled>.Value) {}
	}

	/// <summary>
	/// Single int element, "value", for types and delegates.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.$ProxyOrder", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.Order" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class OrderAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.Order
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public OrderAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		// Private, so C# users must pass the int through the constructor below.
		OrderAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.Order>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public OrderAttribute(int value) : this() { setValue("value", (object)value); }
		// getIntValue returns the primitive directly. For example, [Order(10)] stores the boxed
		// 10, and this method returns 10.
		int global::org.apache.logging.log4j.core.config.Order.value()
		{
			return getIntValue("value");
		}
	}
}

namespace org.apache.logging.log4j.core.config.plugins
{
	/// <summary>
	/// Marker with no elements, applicable only to methods.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginFactory", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginFactory" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
	public sealed class PluginFactoryAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginFactory
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginFactoryAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		public PluginFactoryAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginFactory>.Value) {}
	}

	/// <summary>
	/// Unlike PluginAttributeAttribute, both the parameterless and the string constructor are
	/// public here, so C# code may apply it without a value.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginBuilderAttribute", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginBuilderAttribute" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PluginBuilderAttributeAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginBuilderAttribute
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginBuilderAttributeAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		public PluginBuilderAttributeAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginBuilderAttribute>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public PluginBuilderAttributeAttribute(string value) : this() { setValue("value", (object)value); }
		// Reads "value" by cast. If the parameterless constructor was used, this reads a key that
		// no constructor shown here writes.
		string global::org.apache.logging.log4j.core.config.plugins.PluginBuilderAttribute.value()
		{
			return (string)getValue("value");
		}
		// Shares the key "sensitive" with the property below, so setting the property changes what
		// Java reads.
		bool global::org.apache.logging.log4j.core.config.plugins.PluginBuilderAttribute.sensitive()
		{
			return getBooleanValue("sensitive");
		}
		[IKVM.Attributes.HideFromJava]
		public bool sensitive
		{
			[IKVM.Attributes.HideFromJava]
			get { return getBooleanValue("sensitive"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("sensitive", (object)value); }
		}
	}

	/// <summary>
	/// Single string element, for parameters and fields. The private parameterless constructor
	/// forces C# users to supply it.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginValue", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginValue" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PluginValueAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginValue
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginValueAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		PluginValueAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginValue>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public PluginValueAttribute(string value) : this() { setValue("value", (object)value); }
		string global::org.apache.logging.log4j.core.config.plugins.PluginValue.value()
		{
			return (string)getValue("value");
		}
	}

	/// <summary>
	/// Marker with no elements, for parameters and fields, so its parameterless constructor is
	/// public.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginConfiguration", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginConfiguration" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PluginConfigurationAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginConfiguration
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginConfigurationAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		public PluginConfigurationAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginConfiguration>.Value) {}
	}
}

namespace org.apache.logging.log4j.core.config.plugins.validation.constraints
{
	/// <summary>
	/// Parameter and field marker with one optional element, message. The constructor is public, so
	/// the attribute may be applied with no arguments.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.validation.constraints.$ProxyRequired", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.validation.constraints.Required" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RequiredAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.validation.constraints.Required
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public RequiredAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		public RequiredAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.validation.constraints.Required>.Value) {}
		// The Java method and the property below both read and write the single key "message".
		string global::org.apache.logging.log4j.core.config.plugins.validation.constraints.Required.message()
		{
			return (string)getValue("message");
		}
		[IKVM.Attributes.HideFromJava]
		public string message
		{
			[IKVM.Attributes.HideFromJava]
			get { return (string)getValue("message"); }
			[IKVM.Attributes.HideFromJava]
			set { setValue("message", (object)value); }
		}
	}
}

namespace org.apache.logging.log4j.core.config.plugins
{
	/// <summary>
	/// String-array element. AttributeUsage allows parameters, fields, types and delegates, once
	/// per target.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.$ProxyPluginAliases", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.PluginAliases" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class PluginAliasesAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.PluginAliases
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public PluginAliasesAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		PluginAliasesAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.PluginAliases>.Value) {}
		// Stores the array argument under "value". The parameterless constructor is private, so
		// the array must be given.
		[IKVM.Attributes.HideFromJava]
		public PluginAliasesAttribute(string[] value) : this() { setValue("value", (object)value); }
		// Casts the stored entry back to string[] for Java callers.
		string[] global::org.apache.logging.log4j.core.config.plugins.PluginAliases.value()
		{
			return (string[])getValue("value");
		}
	}
}

namespace org.apache.logging.log4j.core.pattern
{
	/// <summary>
	/// Same shape as PluginAliasesAttribute, but only for types and delegates: one required
	/// string[] under "value".
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.pattern.$ProxyConverterKeys", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.pattern.ConverterKeys" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class ConverterKeysAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.pattern.ConverterKeys
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public ConverterKeysAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		ConverterKeysAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.pattern.ConverterKeys>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public ConverterKeysAttribute(string[] value) : this() { setValue("value", (object)value); }
		string[] global::org.apache.logging.log4j.core.pattern.ConverterKeys.value()
		{
			return (string[])getValue("value");
		}
	}
}

namespace org.apache.logging.log4j.core.config.plugins.validation
{
	/// <summary>
	/// Single Type-valued element, allowed only on interfaces. It is stored as a System.Type by the
	/// constructor and read as a java.lang.Class by the interface method.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.apache.logging.log4j.core.config.plugins.validation.$ProxyConstraint", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.apache.logging.log4j.core.config.plugins.validation.Constraint" })]
	[global::System.AttributeUsage(global::System.AttributeTargets.Interface, AllowMultiple = false)]
	public sealed class ConstraintAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.apache.logging.log4j.core.config.plugins.validation.Constraint
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public ConstraintAttribute(global::System.Object[] a) : this() { setDefinition(a); }
		ConstraintAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.apache.logging.log4j.core.config.plugins.validation.Constraint>.Value) {}
		[IKVM.Attributes.HideFromJava]
		public ConstraintAttribute(global::System.Type value) : this() { setValue("value", (object)value); }
		global::java.lang.Class global::org.apache.logging.log4j.core.config.plugins.validation.Constraint.value()
		{
			return (global::java.lang.Class)getValue("value");
		}
	}
}
