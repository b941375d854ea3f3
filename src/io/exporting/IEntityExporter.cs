/*
 * Declares a serializable exporter that writes an IEntityContainer to an OutputStream and reports
 * the outcome as a bool, and that also accepts a title string.
 */
using System;
using com.draravan.jopt.io;
using com.draravan.jopt.io.shared;
using java.io;
using IllegalArgumentException = System.ArgumentException;

namespace com.draravan.jopt.io.exporting
{
   using IOptimization = com.draravan.jopt.framework.body.IOptimization;

   public interface IEntityExporter : IExporter, java.io.Serializable.__Interface
    {
        bool export(IEntityContainer iec, OutputStream os);

        void setTitle(string str);
    }
}
