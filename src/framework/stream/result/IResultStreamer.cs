/*
 * Declares a result streamer shaped like the progress streamer. It streams an IEntity to the
 * optimization or generally and renders it as a result string. Besides PrintStreams, it collects
 * ObjectOutputStreams that getObjectOutputStreams lists, and debug data is added rather than set.
 */
using System.Collections.Generic;
using java.io;
using java.util;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
namespace com.draravan.jopt.framework.stream.result
{
    public interface IResultStreamer
    {
        void addDebugData(string str);

        void stream2Optimization(IEntity ie);

        void stream(IEntity ie);

        void setOptimization(IOptimization io);

        
        IOptimization getOptimization();

        void addPrintStream(PrintStream ps);

        
        List getPrintStreamer();

        string getAsResultString(IEntity ie);

        IOptimizationAlgorithm getOptimizationAlgorithm();

        void addObjectOutputStream(ObjectOutputStream oos);

        
        List getObjectOutputStreams();
    }
}
