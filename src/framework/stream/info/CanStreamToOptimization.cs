/*
 * Collects events of one kind, hands each to an attached optimization through the subclass's typed
 * hook, and then prints it on every registered print stream. The print stream list and the
 * optimization reference are the only state. Subclasses supply only the abstract
 * stream(IOptimization, object) hook, and public callers enter through stream(object). If neither
 * an optimization nor a print stream is present when stream(object) runs, standard output is
 * added, and it stays in the list for every later call.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.framework.stream.info
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using IKVM.Attributes;
	using ikvm.@internal;
	using Runtime = ikvm.@internal.Runtime;

	using JavaList = java.util.List;

	/// <summary>
	/// Base for the info streamers: events go to the optimization when one is set, and every print
	/// stream then receives the event as a line of text.
	/// </summary>
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/framework/stream/info/ICanStreamToOptimization<TT;>;")]
	public abstract class CanStreamToOptimization : java.lang.Object, ICanStreamToOptimization
	{
		/// <summary>
		/// Starts empty. getPrintStreamer returns this same list, so changes made through it affect
		/// every later stream call.
		/// </summary>
		[Signature("Ljava/util/List<Ljava/io/PrintStream;>;")]
		private JavaList printStreams;

		/// <summary>
		/// Null until setOptimization is called. While it is null, events are only printed.
		/// </summary>
		private IOptimization opti;

		/// <summary>
		/// Called by stream(object) only while an optimization is set. Each subclass casts obj to
		/// its own event type, so an event of the wrong type fails at that cast.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;TT;)V")]
		protected internal abstract void stream(IOptimization io, object obj);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addPrintStream(global::java.io.PrintStream ps)
		{
			printStreams.add(ps);
		}

		public IOptimization getOptimization()
		{
			return opti;
		}

		[Signature("()Ljava/util/List<Ljava/io/PrintStream;>;")]
		public JavaList getPrintStreamer()
		{
			return printStreams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CanStreamToOptimization()
		{
			printStreams = new java.util.ArrayList();opti = null;
		}

		public void setOptimization(IOptimization io)
		{
			opti = io;
		}

		[Signature("(TT;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void stream(object obj)
		{
			
				{
					// With nothing attached, standard output is added so the event still appears
					// somewhere. With an optimization set and no streams, nothing is printed.
					if (getOptimization() == null && getPrintStreamer().isEmpty())
					{
						addPrintStream(global::java.lang.System.@out);
					}
					if (getOptimization() != null)
					{
						// The optimization is notified before any printing, so if the hook throws,
						// this event is not printed.
						stream(getOptimization(), obj);
					}
					// Each print stream gets the event's text on a line of its own.
					getPrintStreamer().forEach(new EventPrinter(obj));
					return;
				}
			
		}

		[SpecialName]
		private sealed class EventPrinter : java.util.function.Consumer
		{
			private readonly object obj;

			internal EventPrinter(object obj)
			{
				this.obj = obj;
			}

			/// <summary>
			/// println(Object) prints the event's string form, so the event's toString decides the
			/// text.
			/// </summary>
			public void accept(object a0)
			{
				{
					((global::java.io.PrintStream)a0).println(obj);
				}
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer a0)
			{
				{
					return global::java.util.function.Consumer.__DefaultMethods.andThen(this, a0);
				}
			}
		}
	}
}
