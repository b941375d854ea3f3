/*
 * Declares an auto-filter runner that is also an algorithm hook. It runs for one entity, for a
 * list of Double values, or asynchronously, and can release an entity.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java.util;
using java.util.concurrent;
using java.lang;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.Hooks;
using com.draravan.jopt.member.unit.filter.auto;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.filter.auto {

[Implements(new string[] { "com.draravan.jopt.revision.algorithm.c.e" })]
[SourceFile(null)]

public interface IAutoFilterRunner : IAlgorithmHooks
{
    void RunForEntity(IEntity entity);

    [Signature(@"(Ljava/util/List<Ljava/lang/Double;>;)V")]
    void RunForValues(List values);

    void ReleaseEntity(IEntity entity);

    // Flagged obsolete by both System.Obsolete and Deprecated, so C# and Java callers both get a
    // warning.
    [System.Obsolete]
    [Deprecated]
    void RunForAlgorithm(IOptimizationAlgorithm algorithm);

    // Returns CompletableFuture<Void> per the Signature, so completion is signalled without a
    // result value.
    [Signature(@"()Ljava/util/concurrent/CompletableFuture<Ljava/lang/Void;>;")]
    CompletableFuture RunAsync();

}

} // com.draravan.jopt.member.unit.filter.auto

#pragma warning restore 1591
