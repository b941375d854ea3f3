/*
 * Holds one shared FeaturePillarLicenseModule, built by the static constructor and handed out by
 * GetInstance, InstanceAccessor.GetModule, FromJson and CopyOf. The pillar check itself is
 * inherited from PillarCheckBase, and this type adds no state of its own. FromJson and CopyOf
 * first build a throwaway InstanceAccessor through NewAccessor. When CopyOf is not given an
 * existing module, it then returns the shared instance, and FromJson always does.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.PillarCheck
{
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	public sealed class FeaturePillarLicenseModule : global::com.draravan.jopt.framework.PillarCheck.PillarCheckBase
	{
		/// <summary>
		/// Set once by the static constructor. The private constructor is called nowhere else in
		/// the shown code, so this is the only instance created here.
		/// </summary>
		private static readonly FeaturePillarLicenseModule Instance;

		/// <summary>
		/// The body is empty, so calling this does no setup of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		public static FeaturePillarLicenseModule GetInstance()
		{
			return global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private FeaturePillarLicenseModule()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FeaturePillarLicenseModule.InstanceAccessor NewAccessor()
		{
			// The byte argument only selects the internal constructor, and its value is ignored.
			return new FeaturePillarLicenseModule.InstanceAccessor((byte)0);
		}

		public bool equals([global::javax.annotation.Nullable] object obj)
		{
			// This is reference equality: only the very same object gives true, and any other
			// object, including null, gives false.
			if (this == obj)
			{
				return true;
			}
			return false;
		}

		public int hashCode()
		{
			// A constant hash keeps equal objects, which are always the same reference, on equal
			// hash codes.
			return 0;
		}

		public string toString()
		{
			return "FeaturePillarLimitationLicenseModule{}";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
		private static FeaturePillarLicenseModule FromJson()
		{
			// The accessor built here is discarded, and the result is always the shared instance.
			NewAccessor();
			return global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule CopyOf(global::com.draravan.jopt.framework.PillarCheck.PillarCheckBase check)
		{
			// An existing module is returned as is, not copied. Any other PillarCheckBase, such as
			// a DefaultCheck, maps to the shared instance.
			if (check is global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule)
			{
				return (global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule)check;
			}
			NewAccessor();
			return global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule.Instance;
		}

		static FeaturePillarLicenseModule()
		{
			global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule.Instance = new FeaturePillarLicenseModule();
		}

		/// <summary>
		/// This subclass declares no members of its own, so it runs the same inherited
		/// MapOptimization.
		/// </summary>
		[Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfo(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.__Enum.NONE)]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class DefaultCheck : global::com.draravan.jopt.framework.PillarCheck.PillarCheckBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DefaultCheck()
				: base()
			{
			}
		}

		public class InstanceAccessor : object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private InstanceAccessor()
				: base()
			{
			}

			/// <summary>
			/// The module is read through GetInstance, so this returns the object set by the static
			/// constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule GetModule()
			{
				return global::com.draravan.jopt.framework.PillarCheck.FeaturePillarLicenseModule.GetInstance();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal InstanceAccessor(byte _)
				: this()
			{
			}
		}
	}
}
