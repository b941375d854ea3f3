/*
 * Declares the source side of a reactive stream: a publisher accepts a subscriber for its element
 * type through subscribe.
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
	public interface Publisher
	{
		[Signature("(Lorg/reactivestreams/Subscriber<-TT;>;)V")]
		void subscribe(global::org.reactivestreams.Subscriber s);
	}
}
