/*
 * Declares loader operations: read an optimization and analyze a result from file input streams,
 * build a scheme from an optimization, and wrap one optimization in another.
 */
using IKVM.Attributes;
using java.io;
using java.util;
using java.util.concurrent;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.outcomewrapper;

namespace com.draravan.jopt.util.OptimizationLoading
{
    public interface IOptimizationLoader
    {
        IOptimizationResult AnalyzeResult(FileInputStream fis, List l);

        IOptimization ReadOptimization(FileInputStream fis);

        IOptimizationScheme CreateScheme(IOptimization io);

        IOptimization WrapOptimization(IOptimization io);
    }
}
