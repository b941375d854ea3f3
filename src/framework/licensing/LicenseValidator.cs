using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.@event;
using java.io;
using java.time;
using java.util;
using java.util.concurrent;

namespace com.draravan.jopt.framework.licensing
{
	/// <summary>
	/// The legacy licence manager of an optimization. It keeps the key it is built with and the
	/// licence it is given, and reports that licence's expiry. The legacy key scheme is not part of
	/// this library, so it never answers licensed: a run needs a valid JSON licence
	/// (OptimizationValidator), or a scheme without algorithms.
	/// </summary>
	public class LicenseValidator : java.lang.Object, ILicenseManager
	{
		private readonly string productKey;

		private IRapotLicense license;

		public LicenseValidator(string productKey)
		{
			this.productKey = productKey;
		}

		public virtual IRapotLicense CreateLicense(string holder, Date expiry, string version, bool multicore)
		{
			return new RapoptLicense(holder, expiry, version, multicore);
		}

		public virtual void ReadLicense(ObjectInputStream ois)
		{
			// readObject must return an IRapotLicense. Any other type throws on the cast and
			// leaves license unchanged, and stream errors propagate.
			license = (IRapotLicense)ois.readObject();
		}

		public virtual void WriteLicense(IRapotLicense irl)
		{
			// The reference is stored as given. A null clears the licence, and GetExpiryDate then
			// returns null.
			license = irl;
		}

		[System.Obsolete]
		public virtual void ImportLicense(string str)
		{
			// An imported licence has no holder, expiry or version, so GetExpiryDate returns null
			// after an import.
			RapoptLicense imported = new RapoptLicense(null, null, null, false);
			imported.setKey(str);
			license = imported;
		}

		public virtual bool IsLicensed()
		{
			return false;
		}

		public virtual LocalDate GetExpiryDate()
		{
			if (license == null || license.getExpiringDate() == null)
			{
				return null;
			}
			// The conversion uses the system default time zone, so the date depends on the
			// machine. For example, an expiry at 23:30 UTC is the next day in UTC+2.
			return Instant.ofEpochMilli(license.getExpiringDate().getTime()).atZone(ZoneId.systemDefault()).toLocalDate();
		}

		/// <summary>
		/// Joins the optimization's listener callbacks to its events and returns the future that
		/// completes when the run ends: with no value once the result arrives, exceptionally when
		/// the result fails. An error while delivering an event goes to the error consumer and
		/// fails the future.
		/// </summary>
		public static CompletableFuture CreateJobDoneFuture(Optimization optimization, OptimizationEvents events, global::io.reactivex.functions.Consumer onError)
		{
			CompletableFuture jobDone = new CompletableFuture();
			// An error while delivering an event both reaches the caller's consumer and fails
			// jobDone. Once jobDone has failed, any later complete call on it has no effect.
			global::io.reactivex.functions.Consumer failing = new FailingErrorConsumer(onError, jobDone);
			// The listener is bound before whenComplete is set. If the result is already done, the
			// handler runs at once and completes the subjects, and a listener bound afterwards
			// would get no events.
			events.bindListener(optimization, failing);
			events.resultFuture().whenComplete(new RunEndHandler(optimization, events, jobDone, failing));
			return jobDone;
		}

		private sealed class FailingErrorConsumer : global::io.reactivex.functions.Consumer
		{
			private readonly global::io.reactivex.functions.Consumer onError;

			private readonly CompletableFuture jobDone;

			internal FailingErrorConsumer(global::io.reactivex.functions.Consumer onError, CompletableFuture jobDone)
			{
				this.onError = onError;
				this.jobDone = jobDone;
			}

			public void accept(object ex)
			{
				onError.accept(ex);
				// onError runs first, so if it throws, jobDone is not failed. The cast requires ex
				// to be an Exception.
				jobDone.completeExceptionally((System.Exception)ex);
			}
		}

		private sealed class RunEndHandler : java.util.function.BiConsumer
		{
			private readonly Optimization optimization;

			private readonly OptimizationEvents events;

			private readonly CompletableFuture jobDone;

			private readonly global::io.reactivex.functions.Consumer onError;

			internal RunEndHandler(Optimization optimization, OptimizationEvents events, CompletableFuture jobDone, global::io.reactivex.functions.Consumer onError)
			{
				this.optimization = optimization;
				this.events = events;
				this.jobDone = jobDone;
				this.onError = onError;
			}

			public void accept(object result, object ex)
			{
				if (ex == null)
				{
					try
					{
						// The listener gets the final result before the subjects end. A throw here
						// goes to the failing consumer, which fails jobDone, so the complete(null)
						// below then has no effect.
						optimization.onAsynchronousOptimizationResult((com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)result);
					}
					catch (System.Exception e)
					{
						onError.accept(e);
					}
				}
				// Runs on both paths, so the subjects end even when the result fails.
				events.complete();
				if (ex == null)
				{
					jobDone.complete(null);
				}
				else
				{
					jobDone.completeExceptionally((System.Exception)ex);
				}
			}

			public java.util.function.BiConsumer andThen(java.util.function.BiConsumer after)
			{
				return java.util.function.BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
