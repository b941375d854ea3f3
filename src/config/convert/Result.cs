/*
 * Represents the outcome of a conversion step as either a Success holding one non-null value or a
 * Failure holding a non-empty list of error strings, and combines such outcomes. Every operation
 * goes through the abstract match, which each subclass answers by calling the first function with
 * its value or the second with its error list. The private Function classes carry captured
 * arguments into those calls. The map and flatMap instance methods skip their function once a
 * failure appears, whereas the multi-argument map overloads, Apply and sequence keep going and
 * concatenate the errors of every failed input in argument order. Results are built through
 * success, failure, fromOption or the subclass constructors, and are read back through match,
 * orThrow or toOption.
 */
namespace com.draravan.jopt.config.convert
{
	using global::System;

	/// <summary>
	/// Base of the two outcome kinds; only the nested Success and Failure classes shown here
	/// implement the abstract members, so match is the single branch point that every other method
	/// relies on.
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public abstract class Result : global::java.lang.Object
	{
		/// <summary>
		/// Returns the held value, or turns the error list into a throwable with f and throws it;
		/// Success never calls f.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.Throwable"
		})]
		[global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Throwable;>(Ljava/util/function/Function<Ljava/util/List<Ljava/lang/String;>;TE;>;)TR;^TE;")]
		public abstract object orThrow(global::java.util.function.Function f);

		/// <summary>
		/// Case analysis: Success passes its value to f1, Failure passes its error list to f2, and
		/// whatever that function returns is returned unchanged.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TR;TT;>;Ljava/util/function/Function<Ljava/util/List<Ljava/lang/String;>;TT;>;)TT;")]
		public abstract object match(global::java.util.function.Function f1, global::java.util.function.Function f2);

		/// <summary>
		/// Builds a Success; a null obj is rejected by the Success constructor with
		/// IllegalStateException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>(TR;)Lcom/draravan/jopt/config/convert/Result$Success<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result.Success success(object obj)
		{
			return new global::com.draravan.jopt.config.convert.Result.Success(obj);
		}

		/// <summary>
		/// Applies the function held by r to the value held by this result and accumulates errors
		/// from both. Both succeed: Success(fn(value)). r fails, this succeeds: r's errors. r
		/// succeeds, this fails: this result's errors. Both fail: r's errors followed by this
		/// result's errors. For example, r = Failure[a] and this = Failure[b] give Failure[a, b].
		/// The multi-argument map overloads rely on this order so that errors come out in argument
		/// order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/Result<Ljava/util/function/Function<TR;TT;>;>;)Lcom/draravan/jopt/config/convert/Result<TT;>;")]
		public global::com.draravan.jopt.config.convert.Result Apply(global::com.draravan.jopt.config.convert.Result r)
		{
			// r is matched first, so when r holds a function that function goes to MapWith on this
			// result, and when r holds errors they go to CombineErrors on this result.
			return (global::com.draravan.jopt.config.convert.Result)r.match(new global::com.draravan.jopt.config.convert.Result.ApplyFunctionFrom(this), new global::com.draravan.jopt.config.convert.Result.ApplyErrorsFrom(
				this));
		}

		/// <summary>
		/// Wraps one message in a single-element list so that it passes through the public list
		/// constructor, whose non-empty check then holds.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>(Ljava/lang/String;)Lcom/draravan/jopt/config/convert/Result$Failure<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result.Failure failure(string str)
		{
			return new global::com.draravan.jopt.config.convert.Result.Failure(global::com.google.common.collect.ImmutableList.of(str));
		}

		/// <summary>
		/// On Success, returns exactly the Result that f produces for the value; on Failure, f is
		/// never called and a new Failure with the same error list is returned. f must return a
		/// Result, because its output is cast to one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TR;Lcom/draravan/jopt/config/convert/Result<TT;>;>;)Lcom/draravan/jopt/config/convert/Result<TT;>;")]
		public global::com.draravan.jopt.config.convert.Result flatMap(global::java.util.function.Function f)
		{
			return (global::com.draravan.jopt.config.convert.Result)match(f, new global::com.draravan.jopt.config.convert.Result.WrapFailure());
		}

		/// <summary>
		/// Used by Apply once the function side has succeeded: Success(v) becomes
		/// Success(function(v)), and Failure is rebuilt with its own errors.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
		private global::com.draravan.jopt.config.convert.Result MapWith(global::java.util.function.Function function)
		{
			return (global::com.draravan.jopt.config.convert.Result)match(new global::com.draravan.jopt.config.convert.Result.MapValue(function), new global::com.draravan.jopt.config.convert.Result.WrapFailure());
		}

		/// <summary>
		/// Used by Apply once the function side has failed with the given errors. If this result
		/// succeeded, only those errors remain; if it failed too, its errors are appended after
		/// them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
		private global::com.draravan.jopt.config.convert.Result CombineErrors(global::java.util.List errors)
		{
			return (global::com.draravan.jopt.config.convert.Result.Failure)match(new global::com.draravan.jopt.config.convert.Result.KeepFailure2(errors), new global::com.draravan.jopt.config.convert.Result.ConcatFailures2(errors));
		}

		/// <summary>
		/// Second half of the two-argument map when r1 has failed with errors: if other succeeded,
		/// r1's errors alone are returned; otherwise other's errors are appended after r1's.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result CombineErrorsWith(global::com.draravan.jopt.config.convert.Result other, global::java.util.List errors)
		{
			return (global::com.draravan.jopt.config.convert.Result.Failure)other.match(new global::com.draravan.jopt.config.convert.Result.KeepErrors2(errors), new global::com.draravan.jopt.config.convert.Result.ConcatErrorsWith(errors));
		}

		/// <summary>
		/// Second half of the two-argument map when r1 has succeeded with first: if other
		/// succeeded, the curried function is applied to both values; if other failed, its errors
		/// are returned in a new Failure.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result ApplyPair(global::com.draravan.jopt.config.convert.Result other, global::java.util.function.Function function, object first)
		{
			return (global::com.draravan.jopt.config.convert.Result)other.match(new global::com.draravan.jopt.config.convert.Result.ApplyCurried2(function, first), new global::com.draravan.jopt.config.convert.Result.WrapFailure());
		}

		/// <summary>
		/// The Success constructor throws IllegalStateException if function returns null for value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result WrapApplied(global::java.util.function.Function function, object value)
		{
			return new global::com.draravan.jopt.config.convert.Result.Success(function.apply(value));
		}

		/// <summary>
		/// Error-side branch of ValuesOf: a Failure contributes no values, so the errors are
		/// ignored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.stream.Stream EmptyErrorStream(global::java.util.List errors)
		{
			return global::java.util.stream.Stream.empty();
		}

		/// <summary>
		/// Value-side branch of ErrorsOf: a Success contributes no errors, so its value is ignored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.stream.Stream EmptyValueStream(object value)
		{
			return global::java.util.stream.Stream.empty();
		}

		/// <summary>
		/// Value side of CombineErrors: the successful value is dropped and only the incoming
		/// errors are kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result.Failure KeepFailure(global::java.util.List errors, object value)
		{
			return new global::com.draravan.jopt.config.convert.Result.Failure(errors);
		}

		/// <summary>
		/// Concatenates the incoming errors with this result's errors into a new list; for example,
		/// [a] and [b, c] give [a, b, c]. Both inputs are non-empty, so the result satisfies the
		/// Failure constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result.Failure ConcatFailures(global::java.util.List errors, global::java.util.List otherErrors)
		{
			return new global::com.draravan.jopt.config.convert.Result.Failure((global::java.util.List)(object)global::java.util.stream.Stream.concat(errors.stream(), otherErrors.stream()).collect(
				global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// function is curried: it is applied to first, the returned Function is applied to second,
		/// and the final value is wrapped. For example, with f = a -&gt; b -&gt; a + b, first = 2
		/// and second = 3, the result is Success(5). A null final value makes Success throw.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result ApplyCurried(global::java.util.function.Function function, object first, object second)
		{
			return new global::com.draravan.jopt.config.convert.Result.Success(((global::java.util.function.Function)function.apply(first)).apply(second));
		}

		/// <summary>
		/// Counterpart of KeepFailure for the two-argument map path: other's successful value is
		/// discarded and r1's errors are kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result.Failure KeepErrors(global::java.util.List errors, object value)
		{
			return new global::com.draravan.jopt.config.convert.Result.Failure(errors);
		}

		/// <summary>
		/// Counterpart of ConcatFailures for the two-argument map path: r1's errors come first,
		/// then other's errors.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.convert.Result.Failure ConcatErrors(global::java.util.List errors, global::java.util.List otherErrors)
		{
			return new global::com.draravan.jopt.config.convert.Result.Failure((global::java.util.List)(object)global::java.util.stream.Stream.concat(errors.stream(), otherErrors.stream()).collect(
				global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// Yields a one-element stream holding the value of a Success and an empty stream for a
		/// Failure, so that flatMap in sequence collects only the values.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.stream.Stream ValuesOf(global::com.draravan.jopt.config.convert.Result result)
		{
			return (global::java.util.stream.Stream)result.match(new global::com.draravan.jopt.config.convert.Result.SingleValueStream(), new global::com.draravan.jopt.config.convert.Result.EmptyErrorStream2());
		}

		/// <summary>
		/// Yields the error strings of a Failure as a stream and an empty stream for a Success, so
		/// that flatMap in sequence collects every error in order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.stream.Stream ErrorsOf(global::com.draravan.jopt.config.convert.Result result)
		{
			return (global::java.util.stream.Stream)result.match(new global::com.draravan.jopt.config.convert.Result.EmptyValueStream2(), new global::com.draravan.jopt.config.convert.Result.ErrorsToStream());
		}

		/// <summary>
		/// Failure branch of toOption; the errors are discarded.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.Optional EmptyOptional(global::java.util.List errors)
		{
			return global::java.util.Optional.empty();
		}

		/// <summary>
		/// Five-input combine: the first four inputs are combined into a Result that holds the
		/// function still waiting for E, and Apply then feeds r5 into it. Errors from r1 to r5
		/// appear in that order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;D:Ljava/lang/Object;E:Ljava/lang/Object;R:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/Result<TA;>;Lcom/draravan/jopt/config/convert/Result<TB;>;Lcom/draravan/jopt/config/convert/Result<TC;>;Lcom/draravan/jopt/config/convert/Result<TD;>;Lcom/draravan/jopt/config/convert/Result<TE;>;Ljava/util/function/Function<TA;Ljava/util/function/Function<TB;Ljava/util/function/Function<TC;Ljava/util/function/Function<TD;Ljava/util/function/Function<TE;TR;>;>;>;>;>;)Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result map(global::com.draravan.jopt.config.convert.Result r1, global::com.draravan.jopt.config.convert.Result r2, global::com.draravan.jopt.config.convert.Result r3, global::com.draravan.jopt.config.convert.Result r4, global::com.draravan.jopt.config.convert.Result r5, global::java.util.function.Function f)
		{
			return r5.Apply(global::com.draravan.jopt.config.convert.Result.map(r1, r2, r3, r4, f));
		}

		/// <summary>
		/// Four-input combine built on the three-input overload in the same way; r4's errors, if
		/// any, are appended after those of r1 to r3.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;D:Ljava/lang/Object;R:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/Result<TA;>;Lcom/draravan/jopt/config/convert/Result<TB;>;Lcom/draravan/jopt/config/convert/Result<TC;>;Lcom/draravan/jopt/config/convert/Result<TD;>;Ljava/util/function/Function<TA;Ljava/util/function/Function<TB;Ljava/util/function/Function<TC;Ljava/util/function/Function<TD;TR;>;>;>;>;)Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result map(global::com.draravan.jopt.config.convert.Result r1, global::com.draravan.jopt.config.convert.Result r2, global::com.draravan.jopt.config.convert.Result r3, global::com.draravan.jopt.config.convert.Result r4, global::java.util.function.Function f)
		{
			return r4.Apply(global::com.draravan.jopt.config.convert.Result.map(r1, r2, r3, f));
		}

		/// <summary>
		/// Three-input combine: map(r1, r2, f) yields a Result holding f(a)(b), a function of C,
		/// and r3.Apply runs it. With r1 = Failure[x], r2 = Success and r3 = Failure[z], the inner
		/// result is Failure[x], and Apply appends r3's errors to give Failure[x, z].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;R:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/Result<TA;>;Lcom/draravan/jopt/config/convert/Result<TB;>;Lcom/draravan/jopt/config/convert/Result<TC;>;Ljava/util/function/Function<TA;Ljava/util/function/Function<TB;Ljava/util/function/Function<TC;TR;>;>;>;)Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result map(global::com.draravan.jopt.config.convert.Result r1, global::com.draravan.jopt.config.convert.Result r2, global::com.draravan.jopt.config.convert.Result r3, global::java.util.function.Function f)
		{
			return r3.Apply(global::com.draravan.jopt.config.convert.Result.map(r1, r2, f));
		}

		/// <summary>
		/// Base case of the combining overloads. Unlike flatMap, both inputs are always inspected,
		/// so when both fail the errors of r1 and r2 are merged. f must be curried: a function of A
		/// that returns a function of B.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;B:Ljava/lang/Object;R:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/Result<TA;>;Lcom/draravan/jopt/config/convert/Result<TB;>;Ljava/util/function/Function<TA;Ljava/util/function/Function<TB;TR;>;>;)Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result map(global::com.draravan.jopt.config.convert.Result r1, global::com.draravan.jopt.config.convert.Result r2, global::java.util.function.Function f)
		{
			// r1 decides the branch: its value goes to ApplyPair together with r2 and f, and its
			// errors go to CombineErrorsWith together with r2.
			return (global::com.draravan.jopt.config.convert.Result)r1.match(new global::com.draravan.jopt.config.convert.Result.ApplyPairWith(r2, f), new global::com.draravan.jopt.config.convert.Result.ApplyFailuresWith(r2));
		}

		/// <summary>
		/// Turns a list of results into one result over a list. Each result is visited twice, once
		/// for its value and once for its errors. An empty input gives Success of an empty list,
		/// because both counts are zero.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>(Ljava/util/List<Lcom/draravan/jopt/config/convert/Result<TR;>;>;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/List<TR;>;>;")]
		public static global::com.draravan.jopt.config.convert.Result sequence(global::java.util.List l)
		{
			// Each Success contributes exactly one value and each Failure none, so this list's
			// size counts the successes.
			global::java.util.List list = (global::java.util.List)(object)l.stream().flatMap(new global::com.draravan.jopt.config.convert.Result.SuccessValuesStream()).collect(global::java.util.stream.Collectors.toList());
			// All error strings, in input order, with each Failure's own errors kept contiguous.
			global::java.util.List list2 = (global::java.util.List)(object)l.stream().flatMap(
				new global::com.draravan.jopt.config.convert.Result.ErrorValuesStream()).collect(global::java.util.stream.Collectors.toList());
			// Sizes match only when no input failed. For example, [Success 1, Failure[x],
			// Failure[y, z]] gives one value for three inputs, so the result is Failure[x, y, z].
			if (list.size() == l.size())
			{
				return new global::com.draravan.jopt.config.convert.Result.Success(list);
			}
			// Reached only when at least one input failed, so this list is non-empty and the
			// Failure constructor accepts it.
			return new global::com.draravan.jopt.config.convert.Result.Failure(list2);
		}

		/// <summary>
		/// Public no-argument constructor shared by both subclasses; it holds no state of its own.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result()
			: base()
		{
		}

		/// <summary>
		/// Turns a present Optional into Success of its content and an empty one into Failure[str].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>(Ljava/util/Optional<TR;>;Ljava/lang/String;)Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result fromOption(global::java.util.Optional o, string str)
		{
			// The argument to orElse is evaluated before the call, so failure(str) is built even
			// when o holds a value and is then discarded.
			return (global::com.draravan.jopt.config.convert.Result)o.map(new global::com.draravan.jopt.config.convert.Result.ToSuccess()).orElse(global::com.draravan.jopt.config.convert.Result.failure(str));
		}

		/// <summary>
		/// Returns Optional.of(value) for a Success and Optional.empty() for a Failure, so the
		/// error messages are lost on this path.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<TR;>;")]
		public global::java.util.Optional toOption()
		{
			return (global::java.util.Optional)match(new global::com.draravan.jopt.config.convert.Result.ToOptional(), new global::com.draravan.jopt.config.convert.Result.ErrorsToEmptyOptional());
		}

		/// <summary>
		/// Applies f to a successful value and wraps the output in a new Success through flatMap;
		/// failures pass through without calling f. A null output from f is rejected by the Success
		/// constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TR;TT;>;)Lcom/draravan/jopt/config/convert/Result<TT;>;")]
		public global::com.draravan.jopt.config.convert.Result map(global::java.util.function.Function f)
		{
			return flatMap(f.andThen(new global::com.draravan.jopt.config.convert.Result.WrapSuccess()));
		}

		/// <summary>
		/// Six-input combine: the first five inputs go through the five-input overload, then r6 is
		/// applied. The errors of all six inputs accumulate in argument order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;B:Ljava/lang/Object;C:Ljava/lang/Object;D:Ljava/lang/Object;E:Ljava/lang/Object;F:Ljava/lang/Object;R:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/Result<TA;>;Lcom/draravan/jopt/config/convert/Result<TB;>;Lcom/draravan/jopt/config/convert/Result<TC;>;Lcom/draravan/jopt/config/convert/Result<TD;>;Lcom/draravan/jopt/config/convert/Result<TE;>;Lcom/draravan/jopt/config/convert/Result<TF;>;Ljava/util/function/Function<TA;Ljava/util/function/Function<TB;Ljava/util/function/Function<TC;Ljava/util/function/Function<TD;Ljava/util/function/Function<TE;Ljava/util/function/Function<TF;TR;>;>;>;>;>;>;)Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		public static global::com.draravan.jopt.config.convert.Result map(global::com.draravan.jopt.config.convert.Result r1, global::com.draravan.jopt.config.convert.Result r2, global::com.draravan.jopt.config.convert.Result r3, global::com.draravan.jopt.config.convert.Result r4, global::com.draravan.jopt.config.convert.Result r5, global::com.draravan.jopt.config.convert.Result r6, global::java.util.function.Function f)
		{
			return r6.Apply(global::com.draravan.jopt.config.convert.Result.map(r1, r2, r3, r4, r5, f));
		}

		/// <summary>
		/// Drains the stream into a list and delegates to the list overload, so the stream is
		/// consumed and cannot be reused afterwards.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>(Ljava/util/stream/Stream<Lcom/draravan/jopt/config/convert/Result<TR;>;>;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/List<TR;>;>;")]
		public static global::com.draravan.jopt.config.convert.Result sequence(global::java.util.stream.Stream s)
		{
			return global::com.draravan.jopt.config.convert.Result.sequence((global::java.util.List)(object)s.collect(global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// Failed outcome; the constructors guarantee the error list is non-null and non-empty,
		/// which the concatenating helpers and sequence depend on.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		public sealed class Failure : global::com.draravan.jopt.config.convert.Result
		{
			/// <summary>
			/// The list is stored exactly as passed to the public constructor; it is neither copied
			/// nor wrapped.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/String;>;")]
			private global::java.util.List errors;

			/// <summary>
			/// Rejects null and empty lists with IllegalStateException before storing the list.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)V")]
			public Failure(global::java.util.List l)
				: base()
			{
				// A null check comes first because isEmpty on a null reference would fail before
				// the intended message is raised.
				if ((object)l == null)
				{
					string message = "Errors in Result.Failure cannot be null";
					throw new global::java.lang.IllegalStateException(message);
				}
				// An empty error list is rejected, so every Failure carries at least one message.
				if (l.isEmpty())
				{
					string message = "Errors in Result.Failure cannot be empty";
					throw new global::java.lang.IllegalStateException(message);
				}
				errors = l;
			}

			/// <summary>
			/// Single-message form: a null message is rejected, and the message is then wrapped in
			/// a one-element immutable list.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Failure(string error)
				: base()
			{
				if (error == null)
				{
					string message = "Error in Result.Failure cannot be null";
					throw new global::java.lang.IllegalStateException(message);
				}
				errors = global::com.google.common.collect.ImmutableList.of(error);
			}

			/// <summary>
			/// Never returns normally: f is always called with the errors, and its result is cast
			/// to an exception and thrown.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ThrowsAttribute(new string[] {
				"java.lang.Throwable"
			})]
			[global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Throwable;>(Ljava/util/function/Function<Ljava/util/List<Ljava/lang/String;>;TE;>;)TR;^TE;")]
			public sealed override object orThrow(global::java.util.function.Function f)
			{
				// f must return an exception object; otherwise the cast fails here instead of the
				// intended throwable being raised.
				throw (global::System.Exception)f.apply(errors);
			}

			/// <summary>
			/// Ignores f1 and passes the error list to f2.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TR;TT;>;Ljava/util/function/Function<Ljava/util/List<Ljava/lang/String;>;TT;>;)TT;")]
			public sealed override object match(global::java.util.function.Function f1, global::java.util.function.Function f2)
			{
				return f2.apply(errors);
			}
		}

		/// <summary>
		/// Successful outcome holding exactly one non-null value.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("<R:Ljava/lang/Object;>Lcom/draravan/jopt/config/convert/Result<TR;>;")]
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		public sealed class Success : global::com.draravan.jopt.config.convert.Result
		{
			/// <summary>
			/// Non-null value set once in the constructor.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.SignatureAttribute("TR;")]
			private object value;

			/// <summary>
			/// Rejects a null value with IllegalStateException, so every Success holds something
			/// that match can pass to f1.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("(TR;)V")]
			public Success(object obj)
				: base()
			{
				if (obj == null)
				{
					string message = "Value in Result.Success cannot be null";
					throw new global::java.lang.IllegalStateException(message);
				}
				this.value = obj;
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] {
				"java.lang.Throwable"
			})]
			[global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Throwable;>(Ljava/util/function/Function<Ljava/util/List<Ljava/lang/String;>;TE;>;)TR;^TE;")]
			public sealed override object orThrow(global::java.util.function.Function f)
			{
				// Returns the value without calling f.
				return this.value;
			}

			/// <summary>
			/// Ignores f2 and passes the stored value to f1.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TR;TT;>;Ljava/util/function/Function<Ljava/util/List<Ljava/lang/String;>;TT;>;)TT;")]
			public sealed override object match(global::java.util.function.Function f1, global::java.util.function.Function f2)
			{
				return f1.apply(this.value);
			}
		}

		/// <summary>
		/// Function used by fromOption: wraps the Optional's content in a Success. Like the other
		/// nested classes, its compose and andThen just delegate to the interface's default
		/// implementations.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ToSuccess : global::java.util.function.Function
		{
			internal ToSuccess()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::com.draravan.jopt.config.convert.Result)(object)global::com.draravan.jopt.config.convert.Result.success(e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Success branch of toOption: wraps the value in a present Optional; the value is never
		/// null, because Success rejects null.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ToOptional : global::java.util.function.Function
		{
			internal ToOptional()
				: base()
			{
			}

			public object apply(object e)
			{
				return global::java.util.Optional.of(e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Failure branch of toOption: hands the error list to EmptyOptional, which ignores it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ErrorsToEmptyOptional : global::java.util.function.Function
		{
			internal ErrorsToEmptyOptional()
				: base()
			{
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.EmptyOptional((global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Second stage of map(f): wraps f's output in a new Success.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class WrapSuccess : global::java.util.function.Function
		{
			internal WrapSuccess()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::com.draravan.jopt.config.convert.Result)(object)new global::com.draravan.jopt.config.convert.Result.Success(e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Failure branch used by flatMap, MapWith and ApplyPair: builds a new Failure around the
		/// same error list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class WrapFailure : global::java.util.function.Function
		{
			internal WrapFailure()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::com.draravan.jopt.config.convert.Result)(object)new global::com.draravan.jopt.config.convert.Result.Failure((global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}
		}

		/// <summary>
		/// Captures the value-holding result for Apply; when the function side succeeds, the
		/// function it receives is run over that result by MapWith.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ApplyFunctionFrom : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.config.convert.Result result;

			internal ApplyFunctionFrom(global::com.draravan.jopt.config.convert.Result e)
				: base()
			{
				result = e;
			}

			public object apply(object e)
			{
				return result.MapWith((global::java.util.function.Function)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures the value-holding result for Apply; when the function side fails, the errors it
		/// receives are merged with that result by CombineErrors.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ApplyErrorsFrom : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.config.convert.Result result;

			internal ApplyErrorsFrom(global::com.draravan.jopt.config.convert.Result e)
				: base()
			{
				result = e;
			}

			public object apply(object e)
			{
				return result.CombineErrors((global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures r2 and the curried function for the two-argument map; receives r1's value and
		/// continues in ApplyPair.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ApplyPairWith : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.config.convert.Result other;

			private readonly global::java.util.function.Function function;

			internal ApplyPairWith(global::com.draravan.jopt.config.convert.Result e, global::java.util.function.Function f)
				: base()
			{
				other = e;
				function = f;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.ApplyPair(other, function, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures r2 for the two-argument map; receives r1's errors and continues in
		/// CombineErrorsWith.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ApplyFailuresWith : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.config.convert.Result other;

			internal ApplyFailuresWith(global::com.draravan.jopt.config.convert.Result e)
				: base()
			{
				other = e;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.CombineErrorsWith(other, (global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Per-element function for sequence's first flatMap: casts each element to a Result and
		/// streams its value, if any.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SuccessValuesStream : global::java.util.function.Function
		{
			internal SuccessValuesStream()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::java.util.stream.Stream)global::com.draravan.jopt.config.convert.Result.ValuesOf((global::com.draravan.jopt.config.convert.Result)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Per-element function for sequence's second flatMap: casts each element to a Result and
		/// streams its errors, if any.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ErrorValuesStream : global::java.util.function.Function
		{
			internal ErrorValuesStream()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::java.util.stream.Stream)global::com.draravan.jopt.config.convert.Result.ErrorsOf((global::com.draravan.jopt.config.convert.Result)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Success branch of ErrorsOf: maps any value to an empty stream.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EmptyValueStream2 : global::java.util.function.Function
		{
			internal EmptyValueStream2()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::java.util.stream.Stream)global::com.draravan.jopt.config.convert.Result.EmptyValueStream(e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Failure branch of ErrorsOf: streams the error list in its stored order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ErrorsToStream : global::java.util.function.Function
		{
			internal ErrorsToStream()
				: base()
			{
			}

			public object apply(object e)
			{
				return ((global::java.util.List)e).stream();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Success branch of ValuesOf: a stream of exactly one element.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SingleValueStream : global::java.util.function.Function
		{
			internal SingleValueStream()
				: base()
			{
			}

			public object apply(object e)
			{
				return global::java.util.stream.Stream.of(e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Failure branch of ValuesOf: maps any error list to an empty stream.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EmptyErrorStream2 : global::java.util.function.Function
		{
			internal EmptyErrorStream2()
				: base()
			{
			}

			public object apply(object e)
			{
				return (global::java.util.stream.Stream)global::com.draravan.jopt.config.convert.Result.EmptyErrorStream((global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures r1's errors; used when other succeeded in the two-argument map, so only r1's
		/// errors survive.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class KeepErrors2 : global::java.util.function.Function
		{
			private readonly global::java.util.List errors;

			internal KeepErrors2(global::java.util.List e)
				: base()
			{
				errors = e;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.KeepErrors(errors, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures r1's errors; used when other also failed, so other's errors are appended after
		/// r1's.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ConcatErrorsWith : global::java.util.function.Function
		{
			private readonly global::java.util.List errors;

			internal ConcatErrorsWith(global::java.util.List e)
				: base()
			{
				errors = e;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.ConcatErrors(errors, (global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures the curried function and r1's value; when r2 succeeds, it completes the call
		/// with r2's value as the second argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ApplyCurried2 : global::java.util.function.Function
		{
			private readonly global::java.util.function.Function function;

			private readonly object first;

			internal ApplyCurried2(global::java.util.function.Function e, object f)
				: base()
			{
				function = e;
				first = f;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.ApplyCurried(function, first, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures the function side's errors for CombineErrors; used when this result succeeded,
		/// so only those errors remain.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class KeepFailure2 : global::java.util.function.Function
		{
			private readonly global::java.util.List errors;

			internal KeepFailure2(global::java.util.List e)
				: base()
			{
				errors = e;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.KeepFailure(errors, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures the function side's errors for CombineErrors; used when this result also
		/// failed, so its errors are appended after them.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ConcatFailures2 : global::java.util.function.Function
		{
			private readonly global::java.util.List errors;

			internal ConcatFailures2(global::java.util.List e)
				: base()
			{
				errors = e;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.ConcatFailures(errors, (global::java.util.List)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Captures the function taken from the successful function side of Apply and applies it to
		/// this result's value through WrapApplied.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MapValue : global::java.util.function.Function
		{
			private readonly global::java.util.function.Function function;

			internal MapValue(global::java.util.function.Function e)
				: base()
			{
				function = e;
			}

			public object apply(object e)
			{
				return global::com.draravan.jopt.config.convert.Result.WrapApplied(function, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function e)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, e);
			}
		}
	}
}
