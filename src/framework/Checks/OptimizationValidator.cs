/*
 * Decides whether an optimization may run, based on a license given as JSON text.
 * IsOptimizationValid parses the license, checks its Name() against Codec.ComputeToken, then lets
 * each licensed component map the optimization to a ValidationResult and inspects the severities.
 * Results are written to the optimization's status streamer as they are produced, except those
 * with severity 1. The nested Predicate, Consumer and Function classes only route stream calls to
 * the static helpers, keeping the IOptimization they were built with.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.unit.nodeedge.TimeIndexing;

namespace com.draravan.jopt.framework.Checks
{
	public class OptimizationValidator : java.lang.Object
	{
		/// <summary>
		/// Passes results whose severity is neither 4 nor 3; the default and/negate/or forward to
		/// the interface's default implementations, as in every nested class here.
		/// </summary>
		private sealed class NotRejectedFilter : Predicate
		{
			internal NotRejectedFilter()
				: base()
			{
			}

			public bool test(object obj)
			{
				return OptimizationValidator.IsNotRejected((ValidationResult)obj);
			}

			public Predicate @and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or(this, predicate);
			}
		}

		private sealed class NotPendingFilter : Predicate
		{
			internal NotPendingFilter()
				: base()
			{
			}

			public bool test(object obj)
			{
				return OptimizationValidator.IsNotPending((ValidationResult)obj);
			}

			public Predicate @and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or(this, predicate);
			}
		}

		/// <summary>
		/// Streams each result it receives to the status streamer of the optimization it was built
		/// with.
		/// </summary>
		private sealed class StatusReporter : Consumer
		{
			private readonly IOptimization optimization;

			internal StatusReporter(IOptimization iOptimization)
				: base()
			{
				optimization = iOptimization;
			}

			public void accept(object obj)
			{
				OptimizationValidator.ReportResult(optimization, (ValidationResult)obj);
			}

			public Consumer andThen(Consumer consumer)
			{
				return Consumer.__DefaultMethods.andThen(this, consumer);
			}
		}

		private sealed class NotRejectedAllFilter : Predicate
		{
			internal NotRejectedAllFilter()
				: base()
			{
			}

			public bool test(object obj)
			{
				return OptimizationValidator.IsNotRejected((ValidationResult)obj);
			}

			public Predicate @and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or(this, predicate);
			}
		}

		/// <summary>
		/// Maps one licensed component to its ValidationResult for the captured optimization.
		/// </summary>
		private sealed class ResultResolver : Function
		{
			private readonly IOptimization optimization;

			internal ResultResolver(IOptimization iOptimization)
				: base()
			{
				optimization = iOptimization;
			}

			public object apply(object obj)
			{
				return OptimizationValidator.MapWithResolver(optimization, (IOptimizationMapper)obj);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		private sealed class RejectedFilter : Predicate
		{
			internal RejectedFilter()
				: base()
			{
			}

			public bool test(object obj)
			{
				return OptimizationValidator.IsRejected((ValidationResult)obj);
			}

			public Predicate @and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or(this, predicate);
			}
		}

		private sealed class FallbackResolver : Function
		{
			private readonly IOptimization optimization;

			internal FallbackResolver(IOptimization iOptimization)
				: base()
			{
				optimization = iOptimization;
			}

			public object apply(object obj)
			{
				return OptimizationValidator.MapWithFallback(optimization, (IOptimizationMapper)obj);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		private sealed class AcceptedFilter : Predicate
		{
			internal AcceptedFilter()
				: base()
			{
			}

			public bool test(object obj)
			{
				return OptimizationValidator.IsAccepted((ValidationResult)obj);
			}

			public Predicate @and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or(this, predicate);
			}
		}

		private const string EncodedLicense = "ZXJlbyIibzE3ZjRzcHRwvRTgJtqpELHtAdHefBB1EDBzZdY9m5BjWQAHGW9rhBWfV173bAgtFJGpRMVmxDJmASLjUONkw27spwAyuL75CuP9XfPrj9TliZDeWYvnMKN3DrjgOHLmFKDbPZIkOVQdTAL2Up5oNFcqDXBUOKqvoRWpysLdENCtcB9rBBkyMROmXmNquuqkpTScPcmxqHk4mC1ykj0somVrfADwT07yneFyx0UbTxGOedV3oI7uKQDsCvq6zSCrLbIsx5SvYHUqTblDeFFphOAwnUA5MGgwoAJ1M7t6EMkoMvi8MYD9KOdclHzyAoPlPGLwq2DoVRkyWJXzRdIan5vxmWx6d8BIFkIprD7qILX=";

		private readonly IDateMatcher dateMatcher;

		private readonly List edges;

		/// <summary>
		/// Returns false for a null optimization, true when its scheme lists no algorithms, and
		/// otherwise true only when the license parses, its token matches, and no component result
		/// has severity 4 or 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsOptimizationValid(IOptimization io, string str)
		{
			if (io == null)
			{
				return false;
			}
			if (io.getOptimizationScheme().getOptimizationAlgorithms().isEmpty())
			{
				return true;
			}
			if (java.lang.String.instancehelper_isEmpty(str))
			{
				str = Codec.DecodeString("");
			}
			JsonLicense license;
			// Unparseable JSON is reported as a single severity-4 result and rejects the
			// optimization.
			try
			{
				license = LicenseInfo.FromJson(str);
			}
			catch (com.fasterxml.jackson.core.JsonProcessingException)
			{
				ArrayList arrayList = new ArrayList();
				arrayList.add(new ValidationResult(Optional.of((object)"VWtycmVydyBub29ubg=="), 4));
				ReportResults(io, arrayList);
				return false;
			}
			if (io == null || (object)license == null)
			{
				return false;
			}
			// The parsed license is streamed as info before any check, so it appears in the status
			// output even when validation fails.
			io.getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.InfoCode, ((LicenseInfo)license).toString());
			ArrayList results = new ArrayList();
			if (!HasValidToken(license))
			{
				results.add(new ValidationResult(Optional.of((object)"VWtycmVydyBub29ubg=="), 4));
				ReportResults(io, results);
			}
			else
			{
				results.addAll(ResolveResults(io, license));
				ReportResults(io, results);
				// An empty result list counts as valid, as when every component's second mapping
				// has a severity other than 2.
				if (results.isEmpty())
				{
					return true;
				}
				if (results.stream().allMatch(new NotRejectedFilter()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True only when a token can be computed and equals the license's Name(); either exception
		/// thrown while computing it counts as a mismatch instead of escaping.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasValidToken(JsonLicense license)
		{
			try
			{
				Optional token = Codec.ComputeToken(license);
				if (token.isPresent())
				{
					return java.lang.String.instancehelper_equals((string)token.get(), (object)license.Name());
				}
				return false;
			}
			catch (com.fasterxml.jackson.core.JsonProcessingException)
			{
				return false;
			}
			catch (java.io.UnsupportedEncodingException)
			{
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsAccepted(ValidationResult result)
		{
			if (result.GetSeverity() == 2)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReportResult(IOptimization iOptimization, ValidationResult result)
		{
			iOptimization.getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.InfoCode, result.toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ValidationResult MapWithFallback(IOptimization iOptimization, IOptimizationMapper mapper)
		{
			return mapper.MapOptimization(iOptimization);
		}

		/// <summary>
		/// Severity-1 results are dropped here and never reach the status streamer; all others are
		/// streamed in list order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReportResults(IOptimization iOptimization, List results)
		{
			results.stream().filter(new NotPendingFilter()).forEach(new StatusReporter(iOptimization));
		}

		/// <summary>
		/// An empty list counts as passing, like the same check in IsOptimizationValid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool AllNotRejected(List results)
		{
			if (results.isEmpty())
			{
				return true;
			}
			if (results.stream().allMatch(new NotRejectedAllFilter()))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsRejected(ValidationResult result)
		{
			if (result.GetSeverity() == 4 || result.GetSeverity() == 3)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReportLicense(IOptimization iOptimization, JsonLicense license)
		{
			iOptimization.getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.InfoCode, ((LicenseInfo)license).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ValidationResult MapWithResolver(IOptimization iOptimization, IOptimizationMapper mapper)
		{
			return mapper.MapOptimization(iOptimization);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsNotRejected(ValidationResult result)
		{
			if (result.GetSeverity() != 4 && result.GetSeverity() != 3)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsNotPending(ValidationResult result)
		{
			if (result.GetSeverity() != 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Maps components lazily and stops at the first result with severity 4 or 3, so later
		/// components may never be asked. When one is found, the call waits two seconds, restoring
		/// the interrupt flag if interrupted, and returns that result alone. Otherwise every
		/// component is mapped a second time and only severity-2 results are kept, so
		/// MapOptimization runs twice per component on the passing path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List ResolveResults(IOptimization iOptimization, JsonLicense license)
		{
			Optional rejected = license.Components().stream().map(new ResultResolver(iOptimization)).filter(new RejectedFilter()).findAny();
			ArrayList arrayList = new ArrayList();
			if (rejected.isPresent())
			{
				try
				{
					TimeUnit.SECONDS.sleep(2L);
				}
				catch (InterruptedException)
				{
					java.lang.Thread.currentThread().interrupt();
				}
				arrayList.add(0, rejected.get());
				return arrayList;
			}
			return (List)license.Components().stream().map(new FallbackResolver(iOptimization)).filter(new AcceptedFilter()).collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationValidator()
			: base()
		{
		}

		/// <summary>
		/// Same sequence as the license part of IsOptimizationValid, but starting from an already
		/// parsed license and ending in AllNotRejected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ValidateLicense(IOptimization io, JsonLicense license)
		{
			if (io == null || (object)license == null)
			{
				return false;
			}
			ReportLicense(io, license);
			ArrayList arrayList = new ArrayList();
			if (!HasValidToken(license))
			{
				arrayList.add(new ValidationResult(Optional.of((object)"VWtycmVydyBub29ubg=="), 4));
				ReportResults(io, arrayList);
				return false;
			}
			arrayList.addAll(ResolveResults(io, license));
			ReportResults(io, arrayList);
			return AllNotRejected(arrayList);
		}

		/// <summary>
		/// Like ValidateLicense without streaming anything: a bad token gives one severity-4
		/// result, otherwise the component results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List CollectResults(IOptimization iOptimization, JsonLicense license)
		{
			ArrayList arrayList = new ArrayList();
			if (!HasValidToken(license))
			{
				arrayList.add(new ValidationResult(Optional.of((object)"VWtycmVydyBub29ubg=="), 4));
				return arrayList;
			}
			arrayList.addAll(ResolveResults(iOptimization, license));
			return arrayList;
		}

		/// <summary>
		/// Stores both arguments as given; GetEdges and GetGraph return these same references, so
		/// changes to the list made by the caller show through GetEdges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationValidator(IDateMatcher searchDirection, List optimizationAlgorithmList)
			: base()
		{
			dateMatcher = searchDirection;
			edges = optimizationAlgorithmList;
		}

		public virtual List GetEdges()
		{
			return edges;
		}

		public virtual IDateMatcher GetGraph()
		{
			return dateMatcher;
		}
	}
}
