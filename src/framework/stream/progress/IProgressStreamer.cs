/*
 * Declares a progress streamer that does not derive from ICanStreamToOptimization but repeats its
 * optimization binding and PrintStream list. An IEntity can be streamed to the bound optimization,
 * streamed generally, or rendered as a progress string. The current progress value, repetition
 * count and a debug-data string are each held through a setter and getter pair.
 */
using System.Collections.Generic;
using java.io;
using java.util;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
namespace com.draravan.jopt.framework.stream.progress
{
    public interface IProgressStreamer
    {
        void setDebugData(string str);

        string getDebugData();

        void stream2Optimization(IEntity ie);

        void stream(IEntity ie);

        void setOptimization(IOptimization io);

        
        IOptimization getOptimization();

        void addPrintStream(PrintStream ps);

        
        List getPrintStreamer();

        string getAsProgressString(IEntity ie);

        IOptimizationAlgorithm getOptimizationAlgorithm();

        void setCurrentProgress(double d);

        void setCurrentRepetion(int i);

        double getCurrentProgress();

        int getCurrentRepetion();
    }
}
