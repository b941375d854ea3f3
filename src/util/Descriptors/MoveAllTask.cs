/*
 * Describes a move over a list of element names with a label, a priority and an optional target.
 * The constructor stores all four values as given, the public getters hand them back, and Id
 * always returns 3. The list and the Optional are kept as shared references rather than copies, so
 * changes made through the caller's list show up here.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Descriptors
{
    [SourceFile(null)]
    public sealed class MoveAllTask : DescriptorBase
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

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public global::java.util.Optional GetTarget()
		{
			return target;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)V")]
		public MoveAllTask(global::java.util.List elements, string label, int priority, global::java.util.Optional target)
		{
			this.elements = elements;
			this.label = label;
			this.priority = priority;
			this.target = target;
		}

		public sealed override int Id()
		{
			return 3;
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
			// Relies on the list's own toString, so an ArrayList holding a and b gives "Move task
			// with elements: [a, b]". Label, priority and target are left out, and the prefix
			// matches MoveTask's, so only Id tells the two apart.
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
