/*
 * Keeps an ordered list of string-keyed pairs and declines to add a pair whose key equals a stored
 * pair's key while its value matches that pair's value under a caller-supplied two-argument test.
 * TryAdd streams the list, keeps only pairs with an equal key through KeyMatcher, then asks
 * ValueMatcher whether any of their values match; only if none do is the new pair appended. The
 * same key with a non-matching value is still accepted, so one key can appear several times.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.util;
using java.util.function;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.member.unit.condition.workinghour.Evaluation
{
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public sealed class UniquePairList : java.lang.Object
	{
		[Signature("Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;TT;>;>;")]
		private List pairs;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/BiPredicate<TT;TT;>;")]
		private BiPredicate valueMatch;

		[Signature("()Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;TT;>;>;")]
		public List GetPairs()
		{
			// Returns the backing list itself, so pairs added through it do not pass TryAdd's
			// check.
			return pairs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/BiPredicate<TT;TT;>;)V")]
		public UniquePairList(BiPredicate bp)
		{
			pairs = (List)new ArrayList(10);
			valueMatch = bp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;TT;)Z")]
		public bool TryAdd(string str, object obj)
		{
			// With ("a",1) stored and plain equality as the test, TryAdd("a",1) returns false,
			// while TryAdd("a",2) and TryAdd("b",1) return true.
			if (((Collection)pairs).stream().filter((Predicate)(object)new KeyMatcher(str)).anyMatch((Predicate)(object)new ValueMatcher(this, obj)))
			{
				return false;
			}
			pairs.add((object)Pair.of((object)str, obj));
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;TT;>;)Z")]
		public bool TryAdd(Pair p)
		{
			// The left side is cast to string, so a pair with a non-string left fails here.
			return TryAdd((string)p.getLeft(), p.getRight());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private bool MatchesValue(object value, Pair pair)
		{
			// Gives the test the stored value first and the candidate second, which matters when
			// the test is not symmetric.
			return valueMatch.test((object)pair.getRight(), value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool MatchesKey(string key, Pair pair)
		{
			// Keys are compared by exact string equality, not by the supplied test.
			return java.lang.String.instancehelper_equals((string)pair.getLeft(), (object)key);
		}

		[SpecialName]
		private sealed class KeyMatcher : Predicate
		{
			private readonly string key;

			internal KeyMatcher(string d)
			{
				key = d;
			}

			public bool test(object d)
			{
				return UniquePairList.MatchesKey(key, (Pair)d);
			}

			[SpecialName]
			public Predicate and(Predicate d)
			{
				return Predicate.__DefaultMethods.@and(this, d);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate _param1)
			{
				return Predicate.__DefaultMethods.@or(this, _param1);
			}
		}

		[SpecialName]
		private sealed class ValueMatcher : Predicate
		{
			private readonly UniquePairList owner;

			private readonly object value;

			internal ValueMatcher(UniquePairList d, object e)
			{
				owner = d;
				value = e;
			}

			public bool test(object d)
			{
				return owner.MatchesValue(value, (Pair)d);
			}

			[SpecialName]
			public Predicate and(Predicate d)
			{
				return Predicate.__DefaultMethods.@and(this, d);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate _param1)
			{
				return Predicate.__DefaultMethods.@or(this, _param1);
			}
		}
	}
}
