/*
 * Holds one status code and the list of filter reasons behind a node filtering step. Both are set
 * once in the constructor and read through getters. The code is also returned as an IInfoCode for
 * callers that see the event only as an IInfoEvent. toString maps each reason to a string through
 * ReasonFormatter and reasonToString, then joins the results inside a fixed
 * NodeFilteringEvent(...) wrapper.
 */
using System;
namespace com.draravan.jopt.framework.stream.info.autofilter
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;
	using EditorBrowsableAttribute = global::System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;

	using IInfoCode = com.draravan.jopt.framework.codedefinition.IInfoCode;
	using IInfoEvent = com.draravan.jopt.framework.codedefinition.IInfoEvent;
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using INodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason;
	using IKVM.Attributes;
	using ikvm.@internal;

	using JavaList = java.util.List;
	using Collectors = java.util.stream.Collectors;

	public class NodeFilteringEvent : java.lang.Object, IInfoEvent
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private StatusCode code;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private JavaList filterReasons;

		/// <summary>
		/// Returns the concrete StatusCode. IInfoEvent callers receive the same object through
		/// GetInfoCode.
		/// </summary>
		public virtual StatusCode getCode()
		{
			return code;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		public  virtual JavaList getFilterReasons()
		{
			return filterReasons;
		}

		[Signature("(Lcom/draravan/jopt/framework/codedefinition/StatusCode;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeFilteringEvent(StatusCode sc, JavaList l)
		{
				code = sc;filterReasons = l;
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IInfoCode GetInfoCode()
		{
			return getCode();
		}

		/// <summary>
		/// This is an explicit interface member so that IInfoEvent.getCode and the class's own
		/// getCode, which differ only in return type, can both exist.
		/// </summary>
		IInfoCode IInfoEvent.getCode()
		{
			return GetInfoCode();
		}

		[Modifiers(Modifiers.Static | Modifiers.Synthetic | Modifiers.Private)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string reasonToString(INodeFilterReason n)
		{
			return n.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Calls stream() on filterReasons, so the list must be non-null. Each element passes
			// through ReasonFormatter, and a null element fails inside reasonToString.
			JavaList strList = (JavaList)(object)((java.util.Collection)filterReasons).stream().map(new ReasonFormatter()).collect(Collectors.toList());
			// Reasons are joined with a bare comma. Code C with reasons r1 and r2 gives
			// NodeFilteringEvent(C, r1,r2), and an empty list gives NodeFilteringEvent(C, ).
			return java.lang.String.format("NodeFilteringEvent(%s, %s)", new object[] { code, java.lang.String.join(java.lang.CharSequence.Cast(","), (global::java.lang.Iterable)strList) });
		}

		[SpecialName]
		private sealed class ReasonFormatter : java.util.function.Function
		{
			/// <summary>
			/// Casts each list element to INodeFilterReason before formatting, so the list must
			/// hold only reasons.
			/// </summary>
			public object apply(object a0)
			{
				{
					return NodeFilteringEvent.reasonToString((INodeFilterReason)a0);
				}
			}

			public global::java.util.function.Function compose(global::java.util.function.Function a0)
			{
				{
					return global::java.util.function.Function.__DefaultMethods.compose(this, a0);
				}
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function a0)
			{
				{
					return global::java.util.function.Function.__DefaultMethods.andThen(this, a0);
				}
			}
		}
	}
}
