/*
 * Validates configuration either immediately or by collecting messages. check throws
 * IllegalConfigException on a false condition, ErrorAccumulator gathers failed conditions and
 * throws once with the whole list, and WarningAccumulator gathers messages and logs them at warn
 * level instead of throwing. Callers record conditions with add and then call check. Neither
 * accumulator clears its list, so calling check again reports the same messages again.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.draravan.jopt.config.types
{
	[SourceFile("ConfigConditions.java")]
	public class ConfigConditions : global::java.lang.Object
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void check(bool b, string str)
		{
			{
				if (!b)
				{
					throw new IllegalConfigException(str);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		ConfigConditions()
		{
		}
		
		[SourceFile("ConfigConditions.java")]
		public class ErrorAccumulator : global::java.lang.Object
		{
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[Signature("Ljava/util/List<Ljava/lang/String;>;")]
			global::java.util.List errors;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ErrorAccumulator()
			{
				errors = new global::java.util.ArrayList();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void add(string str)
			{
				errors.add(str);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void add(bool b, string str)
			{
				{
					// Records the message only when the condition is false, so a passing condition
					// leaves the list unchanged.
					if (!b)
					{
						errors.add(str);
					}
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void check()
			{
				// With no recorded errors this returns normally; otherwise a single exception
				// carries every message in the order it was added.
				if (!errors.isEmpty())
				{
					throw new IllegalConfigException(errors);
				}
			}
		}
		
		[SourceFile("ConfigConditions.java")]
		public class WarningAccumulator : global::java.lang.Object
		{
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
			static global::org.apache.logging.log4j.Logger logger;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void InitializeLoggerState()
			{
			}
			
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[Signature("Ljava/util/List<Ljava/lang/String;>;")]
			global::java.util.List warnings;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WarningAccumulator()
			{
				warnings = new global::java.util.ArrayList();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void add(bool b, string str)
			{
				{
					if (!b)
					{
						warnings.add(str);
					}
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void check()
			{
				if (!warnings.isEmpty())
				{
					// The whole list is logged as one warning entry, not one entry per message.
					logger.warn((object) warnings);
				}
			}

			static WarningAccumulator()
			{
				logger = global::org.apache.logging.log4j.LogManager.getLogger(ClassLiteral<WarningAccumulator>.Value);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void add(string str)
			{
				warnings.add(str);
			}
		}
	}
}
