/*
 * Holds two element names for an exchange descriptor: the constructor stores both strings as
 * given, the getters return them, and Id always returns 2.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Descriptors
{
    [SourceFile(null)]
    public sealed class ExchangeTask : DescriptorBase
    {
		public string GetFirstElement()
		{
			return firstElement;
		}

		public string GetSecondElement()
		{
			return secondElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExchangeTask(string firstElement, string secondElement)
		{
			this.firstElement = firstElement;
			this.secondElement = secondElement;
		}

		public sealed override int Id()
		{
			return 2;
		}

		private void SetFirstElement(string firstElement)
		{
			this.firstElement = firstElement;
		}

		private void SetSecondElement(string secondElement)
		{
			this.secondElement = secondElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string GetName()
		{
			// Joins both names after a fixed prefix, so elements a and b give "Exchange task with
			// elements: a, b"; a null name is appended as the text null.
			return new java.lang.StringBuilder("Exchange task with elements: ").append(firstElement).append(", ").append(secondElement).toString();
		}

		private string firstElement;
		private string secondElement;
    }
}
