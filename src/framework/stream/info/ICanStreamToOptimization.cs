/*
 * Declares the shared base for the info streamers. Each one is bound to an IOptimization, accepts
 * any object through stream, and can have PrintStreams added and listed.
 */
using System.Collections.Generic;
using java.util;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.framework.stream.info
{
    public interface ICanStreamToOptimization
    {
        void setOptimization(IOptimization io);

        void stream(object t);

        void addPrintStream(java.io.PrintStream ps);

        List getPrintStreamer();

        IOptimization getOptimization();
    }
}
