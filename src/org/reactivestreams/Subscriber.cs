/*
 * Declares the receiving side of a reactive stream: it is given a Subscription, then receives
 * items through onNext and a final onError or onComplete.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace org.reactivestreams
{
	[SourceFile(null)]
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface Subscriber
	{
		void onSubscribe(global::org.reactivestreams.Subscription s);

		[Signature("(TT;)V")]
		void onNext(object obj);

		void onError(Exception t);

		void onComplete();
	}
}
