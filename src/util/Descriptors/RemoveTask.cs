/*
 * Describes removing a list of element names: the constructor keeps the list reference,
 * GetElements returns it, and Id always returns 1.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Descriptors
{
    [SourceFile(null)]
    public sealed class RemoveTask : DescriptorBase
    {
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public global::java.util.List GetElements()
		{
			return elements;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public RemoveTask(global::java.util.List elements)
		{
			this.elements = elements;
		}

		public sealed override int Id()
		{
			return 1;
		}

		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		private void SetElements(global::java.util.List elements)
		{
			this.elements = elements;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string GetName()
		{
			// The list prints through its own toString, so an empty ArrayList gives "Remove task
			// with elements: []" and a null list gives the text null.
			return new java.lang.StringBuilder("Remove task with elements: ").append((object)elements).toString();
		}

		[Signature("Ljava/util/List<Ljava/lang/String;>;")]

		private global::java.util.List elements;
    }
}
