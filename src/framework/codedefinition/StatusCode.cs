/*
 * Defines a closed set of nineteen status codes as a Java-style enum that implements IInfoCode.
 * Each code pairs a constant name and ordinal with a separate numeric code and a fixed message.
 * The static constructor builds every instance once, in ordinal order, and then records them in a
 * private array that values() hands out as copies. Public properties named after the constants
 * return the same shared instances the internal fields hold, and the nested __Enum mirrors the
 * ordinals as a plain .NET enum. The numeric code does not depend on the ordinal, so code numbers
 * are neither contiguous nor in ordinal order.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
// Type StatusCode
namespace com.draravan.jopt.framework.codedefinition
{
	
	/// <summary>
	/// The class is sealed and its only constructor is private, so the nineteen instances made in
	/// the static constructor are the only ones that can exist. Because of that, comparing
	/// references is enough to tell two statuses apart.
	/// </summary>
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final |  global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super)]
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/codedefinition/StatusCode;>;Lcom/draravan/jopt/framework/codedefinition/IInfoCode;")]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IInfoCode" })]
	[global::IKVM.Attributes.SourceFile(null)]
	public sealed class StatusCode : global::java.lang.Enum, IInfoCode
	{
		
		// Like every static field below, this one is internal and is assigned only in the static
		// constructor. Outside code reads it through the public property with the matching
		// constant name, here LICENSE_CHECK_VALID.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode LicenseValidCode;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode LicenseInvalidCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode InitializedCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoInitializedCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoStartingCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoDoneCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutoFilterUnassignedCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode ProvidedSolutionCode;

		// From UserScheduleCode through AutoFilterExecuteCode the code is still the ordinal plus
		// one (8 → 9, 9 → 10). The fields after them break that pattern.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode UserScheduleCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutoFilterExecuteCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode ProtectionRemovedCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AllNodesProtectedCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode CorrectionSuccessCode;

		// Built with ordinal 13 and code 789632145, the largest code number in the set.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode ExternalStatusEventCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode SingleAssessSkipCode;

		// VersionCode has code 95125 while FreeModeLimitCode, one ordinal later, has 95124, so
		// sorting by code does not give ordinal order.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode VersionCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode FreeModeLimitCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AdditionalElementCode;
		
		// InfoCode is the last constant (ordinal 18), yet its code is 21, which is smaller than
		// several earlier codes.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode InfoCode;
		
		// Holds the text returned by getCodeMessage. It is set once in the constructor and never
		// reassigned in this class.
		private string message;
		
		// Holds the value returned by getCode. It matches the ordinal plus one only for ordinals 0
		// to 9, for example ordinal 0 → 1 and ordinal 9 → 10. All nineteen values are distinct.
		private int statusCodeNumber;
		
		// Filled at the end of the static constructor in ordinal order, so index i holds the
		// instance with ordinal i. For example, allValues[10] is ProtectionRemovedCode.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static StatusCode[] allValues;
		
		// Returns the numeric code, not the ordinal. For AUTOFILTER_PROTECTION_REMOVED that is
		// 1654 rather than 10.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.LineNumberTable(32)]
		public int getCode()
		{
			return this.statusCodeNumber;
	
		}
		
		// Returns the message fixed at construction, so every use of a constant yields the same
		// text. For example, AUTOFILTER_EXECUTE gives "AutoFilter executed.".
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.LineNumberTable(36)]
		public string getCodeMessage()
		{
			return this.message;
	
		}
		
		// The name and ordinal go to the java.lang.Enum base, which supplies name() and ordinal().
		// The code number and message are kept here. Only the static constructor calls this, and
		// nothing is validated: a null message or a repeated number would be stored as given.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.Signature("(ILjava/lang/String;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 68, 104, 163 })]
		private StatusCode(string name, int ordinal, int codeNumber, string codeMessage) : base(name, ordinal)
		{
			this.statusCodeNumber = codeNumber;
			this.message = codeMessage;
			global::System.GC.KeepAlive(this);
		}
		
		// Returns a fresh 19-element copy on every call. Callers may sort or overwrite their array
		// without changing the shared one or what later calls return.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 7 })]
		public static StatusCode[] values()
		{
			return (StatusCode[])StatusCode.allValues.Clone();
		}
		
		// Looks up an instance by the name passed as the constructor's first argument, matching
		// exact case. "AUTOFILTER_EXECUTE" yields AutoFilterExecuteCode, but the field name
		// "AutoFilterExecuteCode" or the code "10" does not match. java.lang.Enum.valueOf throws
		// IllegalArgumentException for an unknown name and NullPointerException for null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.LineNumberTable(1668)]
		public static StatusCode valueOf([global::IKVM.Attributes.RemappedClass(typeof(global::java.lang.String))] string str)
		{
			return (StatusCode)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.framework.codedefinition.StatusCode>.Value, str);
	
		}
	
		
		// static fields are initialized in static constructor
		static StatusCode()
		{
			StatusCode.LicenseValidCode = new StatusCode("LICENSE_CHECK_VALID", 0, 1, "License is valid");
			StatusCode.LicenseInvalidCode = new StatusCode("LICENSE_CHECK_INVALID", 1, 2, "License is not valid");
			StatusCode.InitializedCode = new StatusCode("OPTIMIZATION_INITIALIZED", 2, 3, "The otimization was initialized and is starting now.");
			StatusCode.AlgoInitializedCode = new StatusCode("OPTIMIZATION_ALGO_INITIALIZED", 3, 4, "Optimization algorithm was initialized => ");
			StatusCode.AlgoStartingCode = new StatusCode("OPTIMIZATION_ALGO_STARTING", 4, 5, "Optimization algorithm is starting => ");
			StatusCode.AlgoDoneCode = new StatusCode("OPTIMIZATION_ALGO_REPDONE", 5, 6, "Optimization algorithm is done => ");
			StatusCode.AutoFilterUnassignedCode = new StatusCode("OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES", 6, 7, "AutoFilter unassigned Nodes");
			StatusCode.ProvidedSolutionCode = new StatusCode("OPTIMIZATION_USING_PROVIDED_SOLUTION", 7, 8, "Using a provided solution as starting point for the optimization.");
			StatusCode.UserScheduleCode = new StatusCode("AUTOFILTER_USER_SCHEDULE", 8, 9, "AutoFilter tries using user provided execution list.");
			StatusCode.AutoFilterExecuteCode = new StatusCode("AUTOFILTER_EXECUTE", 9, 10, "AutoFilter executed.");
			// This is the first instance whose code breaks the ordinal-plus-one pattern: ordinal
			// 10 gets 1654 and ordinal 11 gets 1655.
			StatusCode.ProtectionRemovedCode = new StatusCode("AUTOFILTER_PROTECTION_REMOVED", 10, 1654, "AutoFilter protection removed.");
			StatusCode.AllNodesProtectedCode = new StatusCode("AUTOFILTER_ALL_NODES_PROTECTED", 11, 1655, "All node to be filtered out are protected.");
			StatusCode.CorrectionSuccessCode = new StatusCode("ENTITY_CORRECTION_ATTEMPT_SUCESS", 12, 1000, "Correction of the entity was successful.");
			StatusCode.ExternalStatusEventCode = new StatusCode("EXTERNAL_STATUS_EVENT", 13, 789632145, "");
			StatusCode.SingleAssessSkipCode = new StatusCode("SINGLEASSESS_LICENSE_SKIP", 14, 95123, "Single assessment scheme in use. Skipping license check.");
			StatusCode.VersionCode = new StatusCode("OPTIMIZATION_VERSION", 15, 95125, "JOpt version.");
			StatusCode.FreeModeLimitCode = new StatusCode("LICENCE_LIMIT", 16, 95124, "Using free mode of optimizer.");
			StatusCode.AdditionalElementCode = new StatusCode("ADDITIONAL_ELEMENT", 17, 5556, "Adding additional elements to be reassigned to optimization.");
			StatusCode.InfoCode = new StatusCode("STATUS_INFO", 18, 21, "Info.");
			// The array must be built after all nineteen assignments above, or it would hold nulls
			// for the fields not yet set. Its element order must equal the ordinals.
			StatusCode.allValues = new StatusCode[]
			{
				StatusCode.LicenseValidCode, StatusCode.LicenseInvalidCode, StatusCode.InitializedCode, StatusCode.AlgoInitializedCode,
				StatusCode.AlgoStartingCode, StatusCode.AlgoDoneCode, StatusCode.AutoFilterUnassignedCode, StatusCode.ProvidedSolutionCode,
				StatusCode.UserScheduleCode, StatusCode.AutoFilterExecuteCode, StatusCode.ProtectionRemovedCode, StatusCode.AllNodesProtectedCode,
				StatusCode.CorrectionSuccessCode, StatusCode.ExternalStatusEventCode, StatusCode.SingleAssessSkipCode, StatusCode.VersionCode,
				StatusCode.FreeModeLimitCode, StatusCode.AdditionalElementCode, StatusCode.InfoCode
			};
		}


		// The body is empty, but calling it still forces the static constructor to finish first.
		// As a result, all nineteen instances exist before the caller continues.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.LineNumberTable(30)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		// Returns the same instance as LicenseValidCode: name LICENSE_CHECK_VALID, ordinal 0, code
		// 1. HideFromJava hides the getter from the Java view.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode LICENSE_CHECK_VALID
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.LicenseValidCode;

			}
		}
		
		// Same instance as LicenseInvalidCode: ordinal 1, code 2.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode LICENSE_CHECK_INVALID
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.LicenseInvalidCode;

			}
		}


		
		// Same instance as InitializedCode: ordinal 2, code 3.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_INITIALIZED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.InitializedCode;

			}
		}


		
		// Same instance as AlgoInitializedCode: ordinal 3, code 4. Its message ends in " => ", as
		// do the messages of the next two constants.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_INITIALIZED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AlgoInitializedCode;

			}
		}


		
		// Same instance as AlgoStartingCode: ordinal 4, code 5.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_STARTING
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AlgoStartingCode;

			}
		}


		
		// Same instance as AlgoDoneCode: ordinal 5, code 6.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_REPDONE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AlgoDoneCode;

			}
		}


		
		// Same instance as AutoFilterUnassignedCode: ordinal 6, code 7.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AutoFilterUnassignedCode;

			}
		}


		
		// Same instance as ProvidedSolutionCode: ordinal 7, code 8.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_USING_PROVIDED_SOLUTION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.ProvidedSolutionCode;

			}
		}


		
		// Same instance as UserScheduleCode: ordinal 8, code 9.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_USER_SCHEDULE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.UserScheduleCode;

			}
		}


		
		// Same instance as AutoFilterExecuteCode: ordinal 9, code 10. It is the last constant
		// whose code equals its ordinal plus one.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_EXECUTE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AutoFilterExecuteCode;

			}
		}


		
		// Same instance as ProtectionRemovedCode: ordinal 10, code 1654.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_PROTECTION_REMOVED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.ProtectionRemovedCode;

			}
		}


		
		// Same instance as AllNodesProtectedCode: ordinal 11, code 1655.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_ALL_NODES_PROTECTED
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AllNodesProtectedCode;

			}
		}


		
		// Same instance as CorrectionSuccessCode: ordinal 12, code 1000.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode ENTITY_CORRECTION_ATTEMPT_SUCESS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.CorrectionSuccessCode;

			}
		}


		
		// Same instance as ExternalStatusEventCode: ordinal 13, code 789632145.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode EXTERNAL_STATUS_EVENT
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.ExternalStatusEventCode;

			}
		}


		
		// Same instance as SingleAssessSkipCode: ordinal 14, code 95123.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode SINGLEASSESS_LICENSE_SKIP
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.SingleAssessSkipCode;

			}
		}


		
		// Same instance as VersionCode: ordinal 15, code 95125.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_VERSION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.VersionCode;

			}
		}


		
		// Same instance as FreeModeLimitCode: ordinal 16, code 95124.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode LICENCE_LIMIT
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.FreeModeLimitCode;

			}
		}


		
		// Same instance as AdditionalElementCode: ordinal 17, code 5556.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode ADDITIONAL_ELEMENT
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.AdditionalElementCode;

			}
		}


		
		// Same instance as InfoCode: ordinal 18, code 21.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode STATUS_INFO
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
			    return StatusCode.InfoCode;

			}
		}
		
		// Each member's value equals the ordinal, not the status code. For example,
		// (int)__Enum.AUTOFILTER_EXECUTE is 9, while getCode returns 10. To add or reorder a
		// constant, change the static constructor, allValues and this enum together.
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			LICENSE_CHECK_VALID = 0,

			LICENSE_CHECK_INVALID = 1,

			OPTIMIZATION_INITIALIZED = 2,

			OPTIMIZATION_ALGO_INITIALIZED = 3,

			OPTIMIZATION_ALGO_STARTING = 4,

			OPTIMIZATION_ALGO_REPDONE = 5,

			OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES = 6,

			OPTIMIZATION_USING_PROVIDED_SOLUTION = 7,

			AUTOFILTER_USER_SCHEDULE = 8,

			AUTOFILTER_EXECUTE = 9,

			AUTOFILTER_PROTECTION_REMOVED = 10,

			AUTOFILTER_ALL_NODES_PROTECTED = 11,

			ENTITY_CORRECTION_ATTEMPT_SUCESS = 12,

			EXTERNAL_STATUS_EVENT = 13,

			SINGLEASSESS_LICENSE_SKIP = 14,

			OPTIMIZATION_VERSION = 15,

			LICENCE_LIMIT = 16,

			ADDITIONAL_ELEMENT = 17,

			STATUS_INFO = 18,
		}

	}

}
