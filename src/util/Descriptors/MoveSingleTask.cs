/*
 * Describes a move of a single element named by two strings, with a priority and an optional
 * target. The constructor stores the four values without checks, the getters return them, and Id
 * always returns 4.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Descriptors
{
    [SourceFile(null)]
    public sealed class MoveSingleTask : DescriptorBase
    {
		public string GetFirst()
		{
			return first;
		}

		public string GetSecond()
		{
			return second;
		}

		public int GetPriority()
		{
			return priority;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public global::java.util.Optional GetTarget()
		{
			return target;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)V")]
		public MoveSingleTask(string first, string second, int priority, global::java.util.Optional target)
		{
			this.first = first;
			this.second = second;
			this.priority = priority;
			this.target = target;
		}

		public sealed override int Id()
		{
			return 4;
		}

		private void SetFirst(string first)
		{
			this.first = first;
		}

		private void SetSecond(string second)
		{
			this.second = second;
		}

		private void SetPriority(int priority)
		{
			this.priority = priority;
		}

		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
		private void SetTarget(global::java.util.Optional target)
		{
			this.target = target;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string GetName()
		{
			// Only the first string goes into the name, so first a and second b give "Move task
			// with elements: a"; second, priority and target are omitted.
			return new java.lang.StringBuilder("Move task with elements: ").append(first).toString();
		}

		private string first;
		private string second;
		private int priority;

		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]

		private global::java.util.Optional target;
    }
}
