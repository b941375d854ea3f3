using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.framework.stream.info.autofilter;
using global::io.reactivex.subjects;
using java.util.concurrent;

namespace com.draravan.jopt.framework.body.@event
{
	/// <summary>
	/// The event hub of one optimization: one subject per kind of event and the future of the
	/// final result. The streamers push into the subjects; users and the optimization itself
	/// subscribe to them.
	/// </summary>
	public class OptimizationEvents : java.lang.Object
	{
		/// <summary>Progress events (IOptimizationProgress).</summary>
		public readonly PublishSubject hak = PublishSubject.create();

		/// <summary>Error events (IErrorEvent).</summary>
		public readonly PublishSubject hal = PublishSubject.create();

		/// <summary>Warning events (IWarningEvent).</summary>
		public readonly PublishSubject ham = PublishSubject.create();

		/// <summary>Status events (IStatusEvent).</summary>
		public readonly PublishSubject han = PublishSubject.create();

		/// <summary>Node filtering events (NodeFilteringEvent).</summary>
		public readonly PublishSubject hao = PublishSubject.create();

		/// <summary>
		/// Unlike the five public subjects, this one is reached only through
		/// requestedResultSubject.
		/// </summary>
		private readonly PublishSubject requestedResults = PublishSubject.create();

		private readonly PublishSubject requestCodeExecutionDone = PublishSubject.create();

		/// <summary>
		/// Nothing in this class completes it. LicenseValidator.CreateJobDoneFuture ends the run
		/// from whenComplete on this future.
		/// </summary>
		private readonly CompletableFuture result = new CompletableFuture();

		public virtual PublishSubject progressSubject()
		{
			return hak;
		}

		public PublishSubject ProgressSubject => hak;

		public virtual PublishSubject nodeFilteringSubject()
		{
			return hao;
		}

		/// <summary>Results handed out on request while the run goes on (IOptimizationResult).</summary>
		public virtual PublishSubject requestedResultSubject()
		{
			return requestedResults;
		}

		/// <summary>The strings returned by requested code executions such as a state export.</summary>
		public virtual PublishSubject requestCodeExecutionDoneSubject()
		{
			return requestCodeExecutionDone;
		}

		/// <summary>Completed once with the final IOptimizationResult.</summary>
		public virtual CompletableFuture resultFuture()
		{
			return result;
		}

		public CompletableFuture ResultFuture => result;

		/// <summary>
		/// A replaying subject that receives the items of the source that pass the predicate, from
		/// the moment of this call on.
		/// </summary>
		public static ReplaySubject createBoundSubject(global::io.reactivex.Observable source, java.util.function.Predicate filter)
		{
			// Each later subscriber to the bound subject gets everything forwarded so far. Only
			// items are forwarded, so completion or an error of the source never ends the bound
			// subject. The subscription is never disposed.
			ReplaySubject bound = ReplaySubject.create();
			source.subscribe(new Forwarder(bound, filter));
			return bound;
		}

		/// <summary>
		/// Joins the listener's callbacks to the subjects and to the result future. A callback that
		/// throws is handed to the error consumer. When the run ends the subjects complete.
		/// </summary>
		public virtual void bindListener(IOptimizationEventListener listener, global::io.reactivex.functions.Consumer onError)
		{
			// All seven subscriptions share one onError. In RxJava, a callback that throws
			// disposes its own subscription, so after that the listener gets no more events of
			// that kind. Calling this twice delivers every event twice.
			han.subscribe(new Callback(listener, Callback.Status), onError);
			ham.subscribe(new Callback(listener, Callback.Warning), onError);
			hal.subscribe(new Callback(listener, Callback.Error), onError);
			hak.subscribe(new Callback(listener, Callback.Progress), onError);
			hao.subscribe(new Callback(listener, Callback.NodeFiltering), onError);
			requestedResults.subscribe(new Callback(listener, Callback.RequestedResult), onError);
			requestCodeExecutionDone.subscribe(new Callback(listener, Callback.CodeExecutionDone), onError);
		}

		/// <summary>Ends every subject; later requests fall back to the listener callbacks.</summary>
		public virtual void complete()
		{
			// Because of the hasComplete check, complete can be called more than once without
			// completing a subject twice.
			foreach (PublishSubject subject in new[] { hak, hal, ham, han, hao, requestedResults, requestCodeExecutionDone })
			{
				if (!subject.hasComplete())
				{
					subject.onComplete();
				}
			}
		}

		private sealed class Forwarder : global::io.reactivex.functions.Consumer
		{
			private readonly ReplaySubject target;

			private readonly java.util.function.Predicate filter;

			internal Forwarder(ReplaySubject target, java.util.function.Predicate filter)
			{
				this.target = target;
				this.filter = filter;
			}

			public void accept(object item)
			{
				// A null filter forwards every item.
				if (filter == null || filter.test(item))
				{
					target.onNext(item);
				}
			}
		}

		private sealed class Callback : global::io.reactivex.functions.Consumer
		{
			/// <summary>
			/// Selects the listener overloads that accept calls. Any other value falls to the
			/// default branch and is treated as a finished code execution.
			/// </summary>
			internal const int Status = 0, Warning = 1, Error = 2, Progress = 3, NodeFiltering = 4, RequestedResult = 5, CodeExecutionDone = 6;

			private readonly IOptimizationEventListener listener;

			private readonly int kind;

			internal Callback(IOptimizationEventListener listener, int kind)
			{
				this.listener = listener;
				this.kind = kind;
			}

			public void accept(object item)
			{
				switch (kind)
				{
					case Status:
						// Each event reaches the listener twice: first as the event object, then
						// as its code and text. If the first call throws, the second is skipped.
						listener.onStatus((IStatusEvent)item);
						listener.onStatus(((IInfoEvent)item).getCode().getCode(), ((IStatusEvent)item).getDescription());
						break;
					case Warning:
						listener.onWarning((IWarningEvent)item);
						listener.onWarning(((IInfoEvent)item).getCode().getCode(), ((IWarningEvent)item).getDescription());
						break;
					case Error:
						IErrorEvent error = (IErrorEvent)item;
						listener.onError(error);
						// Uses the cause's message when there is a cause, otherwise the code's
						// message. A cause without a message passes null.
						listener.onError(((IInfoEvent)error).getCode().getCode(), error.getCause() == null ? ((IInfoEvent)error).getCode().getCodeMessage() : java.lang.Throwable.instancehelper_getMessage(error.getCause()));
						break;
					case Progress:
						listener.onProgress((IOptimizationProgress)item);
						listener.onProgress(((IOptimizationProgress)item).getProgressString());
						break;
					case NodeFiltering:
						NodeFilteringEvent filtering = (NodeFilteringEvent)item;
						listener.onNodeFiltering(filtering);
						listener.onNodeFiltering(filtering.getCode().getCode(), filtering.getCode().getCodeMessage(), filtering.getFilterReasons());
						break;
					case RequestedResult:
						listener.requestedAsynchronousOptimizationResult((IOptimizationResult)item);
						break;
					default:
						// The item must be a string, or the cast throws.
						listener.onRequestCodeExecutionDone((string)item);
						break;
				}
			}
		}
	}
}
