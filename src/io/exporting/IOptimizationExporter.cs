/*
 * Declares a serializable exporter for an IOptimization, on top of the generic object export it
 * inherits from IExporter. Both of its overloads write to an OutputStream and return a bool, and
 * the second one adds a flag.
 */
using System;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using java.io;
using java.lang;
using java.nio.file;
using java.util;
using Exception = System.Exception;
using IllegalArgumentException = System.ArgumentException;
namespace com.draravan.jopt.io.exporting
{
    using com.draravan.jopt.config.convert;
   using IOptimization = com.draravan.jopt.framework.body.IOptimization;

    public interface IOptimizationExporter : IExporter, java.io.Serializable.__Interface
    {
        bool export(IOptimization io, OutputStream os);

        bool export(IOptimization io, OutputStream os, bool b);
    }
}
