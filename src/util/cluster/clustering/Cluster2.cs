/*
 * Holds a growable list of cluster items of one type. Add appends without checking for duplicates.
 * Contains looks for the exact same object reference rather than an equal one, and toString joins
 * the items' own strings. The nested predicate and consumer classes carry the searched item or the
 * string builder into those streams.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.util.cluster.clustering;

[Signature("<T::Lcom/draravan/jopt/util/cluster/b/b<**>;>Ljava/lang/Object;")]
[SourceFile(null)]
public sealed class Cluster2 : global::java.lang.Object
{
	/// <summary>
	/// Created empty in the constructor and never replaced. GetItems hands out this same list, so
	/// changes made through it change the cluster.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/List<TT;>;")]
	private global::java.util.List items;

	[Signature("()Ljava/util/List<TT;>;")]
	public global::java.util.List GetItems()
	{
		return items;
	}

	/// <summary>
	/// Reference comparison: an item equal to one in the list but a different object makes Contains
	/// return false.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsSameReference(global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator item, global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator bVar)
	{
		if (bVar == item)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Each item is written followed by ", ", so items a and b give "a, b, " and an empty cluster
	/// gives an empty string.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static void AppendItem(global::java.lang.StringBuilder sb, global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator bVar)
	{
		sb.append(new global::java.lang.StringBuilder().append(bVar).append(", ").toString());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Cluster2()
	{
		items = new global::java.util.ArrayList();
	}

	/// <summary>
	/// No duplicate check, so adding the same item twice stores it twice and prints it twice.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(TT;)V")]
	public void Add(global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator bVar)
	{
		items.add(bVar);
	}

	/// <summary>
	/// Returns false for an empty cluster and stops at the first matching item.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(TT;)Z")]
	public bool Contains(global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator item)
	{
		return items.stream().anyMatch(new SameReferencePredicate(item));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override string toString()
	{
		global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
		// Walks the list in order, so the string follows insertion order.
		GetItems().forEach(new AppendItemConsumer(sb));
		return sb.toString();
	}

	private sealed class SameReferencePredicate : global::java.util.function.Predicate
	{
		private readonly global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator item;

		internal SameReferencePredicate(global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator item)
		{
			this.item = item;
		}

		public bool test(object obj)
		{
			return IsSameReference(item, (global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator)obj);
		}

		public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
		{
			return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
		}

		public global::java.util.function.Predicate negate()
		{
			return global::java.util.function.Predicate.__DefaultMethods.negate(this);
		}

		public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
		{
			return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
		}
	}

	private sealed class AppendItemConsumer : global::java.util.function.Consumer
	{
		private readonly global::java.lang.StringBuilder sb;

		internal AppendItemConsumer(global::java.lang.StringBuilder sb)
		{
			this.sb = sb;
		}

		public void accept(object obj)
		{
			AppendItem(sb, (global::com.draravan.jopt.util.cluster.Aggregation.IClusterAccumulator)obj);
		}

		public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
		{
			return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
		}
	}
}
