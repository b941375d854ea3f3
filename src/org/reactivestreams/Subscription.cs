/*
 * Links a subscriber to a publisher, letting the subscriber request a count of further items or
 * cancel.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace org.reactivestreams
{
	[SourceFile(null)]
	public interface Subscription
	{
		void request(long l);

		void cancel();
	}
}
