/*
 * Runs a saved optimization, then reruns a copy of it after route tasks are applied, and returns
 * the second run's result. Subclasses supply how an optimization is read from a file, how it is
 * copied and which scheme it gets. AnalyzeResult reads and runs the original; RunWithTasks then
 * copies it, applies the task list to the copy's work entity using the original scheme's cost
 * assessor, and runs the copy. Both runs block until they finish. The printEvents flag, fixed at
 * construction, decides whether console printers are subscribed to the copy's event streams, and
 * each nested consumer forwards one event type to a static printer.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.OptimizationLoading
{
    [SourceFile(null)]
    public abstract class OptimizationRunner : global::java.lang.Object, IOptimizationLoader
    {
		[HideFromJava]
		public abstract global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme CreateScheme(global::com.draravan.jopt.framework.body.IOptimization optimization);

		[HideFromJava]
		public abstract global::com.draravan.jopt.framework.body.IOptimization ReadOptimization(global::java.io.FileInputStream input);

		[HideFromJava]
		public abstract global::com.draravan.jopt.framework.body.IOptimization WrapOptimization(global::com.draravan.jopt.framework.body.IOptimization optimization);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationRunner(bool printEvents)
		{
			// Fixed for the runner's lifetime; only RunWithTasks and the URL overload of
			// AnalyzeResult read it.
			this.printEvents = printEvents;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]

		[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Lcom/draravan/jopt/util/Descriptors/ILabeledCounter;>;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		private global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult RunWithTasks(global::com.draravan.jopt.framework.body.IOptimization optimization, global::java.util.List tasks)
		{
			// Copies before anything is changed, so the original keeps its work entity and scheme
			// while the copy receives the tasks.
			global::com.draravan.jopt.framework.body.IOptimization wrapped = this.WrapOptimization(optimization);
			// Ensures the original has a scheme, built with create(), before its cost assessor is
			// read on the next step.
			if (optimization.getOptimizationScheme() == null)
			{
				optimization.setOptimizationScheme(this.CreateScheme(optimization));
				optimization.getOptimizationScheme().create();
			}
			// Route tasks are priced by the original's cost assessor but written into the copy,
			// and the entity returned by ApplyRouteTasks replaces the copy's work entity.
			wrapped.setWorkEntity(global::com.draravan.jopt.util.Descriptors.RouteTaskApplier.ApplyRouteTasks(wrapped.getWorkEntity(), optimization.getOptimizationScheme().getCostAssessor(), tasks));
			// Built after the new work entity is set, so the copy's scheme is created from the
			// updated copy rather than from the original.
			wrapped.setOptimizationScheme(this.CreateScheme(wrapped));
			if (printEvents)
			{
				// Subscriptions go on the copy only, so the first run in AnalyzeResult never
				// prints. Each consumer casts its item, so a subject emitting another type would
				// throw ClassCastException.
				wrapped.getOptimizationEvents().han.subscribe(new StatusConsumer());
				wrapped.getOptimizationEvents().hal.subscribe(new ErrorConsumer());
				wrapped.getOptimizationEvents().hak.subscribe(new ProgressConsumer());
				wrapped.getOptimizationEvents().nodeFilteringSubject().subscribe(new FilteringConsumer());
			}
			// Waits on get() for the copy's run to finish and returns its outcome as the method's
			// result.
			return (global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)wrapped.startRunAsync().get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void PrintError(global::com.draravan.jopt.framework.codedefinition.IErrorEvent errorEvent)
		{
			// Prints code and cause separated by a space; both are appended through their
			// toString, so a null cause prints as null.
			global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append((object)errorEvent.getCode()).append(" ").append((object)errorEvent.getCause()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void PrintStatus(global::com.draravan.jopt.framework.codedefinition.IStatusEvent statusEvent)
		{
			global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append((object)statusEvent.getCode()).append(" ").append(statusEvent.getDescription()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void PrintProgress(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress progress)
		{
			global::java.lang.System.@out.println(progress.getProgressString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void PrintFilteringEvent(global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent filteringEvent)
		{
			// Filter reasons print through their own toString after the code and a space.
			global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append((object)filteringEvent.getCode()).append(" ").append((object)filteringEvent.getFilterReasons()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationRunner()
		: this(false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]

		[Signature("(Ljava/net/URL;Ljava/util/List<Lcom/draravan/jopt/util/Descriptors/ILabeledCounter;>;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		private global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult AnalyzeResult(global::java.net.URL url, global::java.util.List tasks)
		{
			// getFile() returns the URL's path with any query string, and that text is then opened
			// as a local file name.
			global::java.io.FileInputStream input = new global::java.io.FileInputStream(url.getFile());
			global::com.draravan.jopt.framework.body.IOptimization optimization = this.ReadOptimization(input);
			optimization.setOptimizationScheme(this.CreateScheme(optimization));
			// The first run is awaited and its result discarded; the copy below is taken from the
			// optimization in its post-run state.
			optimization.startRunAsync().get();

			// From here the steps repeat RunWithTasks, but with the Url consumer classes for
			// printing.
			global::com.draravan.jopt.framework.body.IOptimization wrapped = this.WrapOptimization(optimization);
			if (optimization.getOptimizationScheme() == null)
			{
				optimization.setOptimizationScheme(this.CreateScheme(optimization));
				optimization.getOptimizationScheme().create();
			}
			wrapped.setWorkEntity(global::com.draravan.jopt.util.Descriptors.RouteTaskApplier.ApplyRouteTasks(wrapped.getWorkEntity(), optimization.getOptimizationScheme().getCostAssessor(), tasks));
			wrapped.setOptimizationScheme(this.CreateScheme(wrapped));
			if (printEvents)
			{
				wrapped.getOptimizationEvents().han.subscribe(new UrlStatusConsumer());
				wrapped.getOptimizationEvents().hal.subscribe(new UrlErrorConsumer());
				wrapped.getOptimizationEvents().hak.subscribe(new UrlProgressConsumer());
				wrapped.getOptimizationEvents().nodeFilteringSubject().subscribe(new UrlFilteringConsumer());
			}
			global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult result = (global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)wrapped.startRunAsync().get();
			// The stream stays open through both runs and is closed only once the second result is
			// in hand.
			input.close();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]

		[Signature("(Ljava/io/FileInputStream;Ljava/util/List<Lcom/draravan/jopt/util/Descriptors/ILabeledCounter;>;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		public global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult AnalyzeResult(global::java.io.FileInputStream fis, global::java.util.List l)
		{
			global::com.draravan.jopt.framework.body.IOptimization optimization = this.ReadOptimization(fis);
			optimization.setOptimizationScheme(this.CreateScheme(optimization));
			// Runs the original to completion before RunWithTasks copies it, so the copy starts
			// from the finished state; the result of this first run is not kept.
			optimization.startRunAsync().get();
			return this.RunWithTasks(optimization, l);
		}

		[SpecialName]
		private sealed class StatusConsumer : global::io.reactivex.functions.Consumer
		{

			/// <summary>
			/// Each consumer is a stateless adapter from RxJava's Consumer to one static printer,
			/// and the Url variants behave the same as these.
			/// </summary>
			public void accept(object d)
			{
				OptimizationRunner.PrintStatus((global::com.draravan.jopt.framework.codedefinition.IStatusEvent)d);
			}

			internal StatusConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class ErrorConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintError((global::com.draravan.jopt.framework.codedefinition.IErrorEvent)d);
			}

			internal ErrorConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class ProgressConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintProgress((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress)d);
			}

			internal ProgressConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class FilteringConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintFilteringEvent((global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent)d);
			}

			internal FilteringConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class UrlStatusConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintStatus((global::com.draravan.jopt.framework.codedefinition.IStatusEvent)d);
			}

			internal UrlStatusConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class UrlErrorConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintError((global::com.draravan.jopt.framework.codedefinition.IErrorEvent)d);
			}

			internal UrlErrorConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class UrlProgressConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintProgress((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress)d);
			}

			internal UrlProgressConsumer()
			{
			}
		}

		[SpecialName]
		private sealed class UrlFilteringConsumer : global::io.reactivex.functions.Consumer
		{

			public void accept(object d)
			{
				OptimizationRunner.PrintFilteringEvent((global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent)d);
			}

			internal UrlFilteringConsumer()
			{
			}
		}

		private bool printEvents;
    }
}
