/*
 * Describes a move of a list of element names with a label, a priority and an optional target. Its
 * fields and getters match MoveAllTask's, but Id always returns 0 here. The constructor keeps the
 * caller's list and Optional references rather than copies.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Descriptors
{
    [SourceFile(null)]
    public sealed class MoveTask : DescriptorBase
    {
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public global::java.util.List GetElements()
		{
			return elements;
		}

		public string GetLabel()
		{
			return label;
		}

		public int GetPriority()
		{
			return priority;
		}

		/// <summary>
		/// An empty Optional means no target was given. The field itself can still be null, because
		/// the constructor does not check it.
		/// </summary>
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public global::java.util.Optional GetTarget()
		{
			return target;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)V")]
		public MoveTask(global::java.util.List elements, string label, int priority, global::java.util.Optional target)
		{
			// Stores the reference, so later edits to the caller's list change what GetElements
			// returns and what GetName prints.
			this.elements = elements;
			this.label = label;
			this.priority = priority;
			this.target = target;
		}

		public sealed override int Id()
		{
			return 0;
		}

		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		private void SetElements(global::java.util.List elements)
		{
			this.elements = elements;
		}

		private void SetLabel(string label)
		{
			this.label = label;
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
			// Uses the list's toString, so an ArrayList of a and b yields "Move task with
			// elements: [a, b]", which is the same text MoveAllTask gives for that list.
			return new java.lang.StringBuilder("Move task with elements: ").append((object)elements).toString();
		}

		[Signature("Ljava/util/List<Ljava/lang/String;>;")]

		private global::java.util.List elements;
		private string label;
		private int priority;

		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]

		private global::java.util.Optional target;
    }
}
