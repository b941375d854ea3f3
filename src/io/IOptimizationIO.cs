/*
 * Declares writing an optimization to an OutputStream for an ExportTarget, with one overload
 * taking an extra flag. Reading from an InputStream either yields an IOptimization or fills one
 * that is passed in.
 */
using System;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using java.lang;
using java.io;
using java.util;
using Exception = System.Exception;
namespace com.draravan.jopt.io
{
    public interface IOptimizationIO
    {
        void write(OutputStream os, ExportTarget et);

        IOptimization read(InputStream @is);

        void read(InputStream @is, IOptimization io);

        void write(OutputStream os, ExportTarget et, bool b);
    }
}
