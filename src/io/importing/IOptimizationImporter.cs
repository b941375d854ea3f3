/*
 * Declares an importer for optimizations. Besides reading an InputStream into an Optional, it
 * updates an existing IOptimization from a stream, through overloads that add flags, an Optional
 * and a Properties set, each returning a bool.
 */
using com.draravan.jopt.config.serialize;
using java.io;
using java.util;

namespace com.draravan.jopt.io.importing
{
    using java.nio.file;

    using IOptimization = com.draravan.jopt.framework.body.IOptimization;
   using com.draravan.jopt.member.unit.nodeedge;

   public interface IOptimizationImporter : IImporter
    {
        Optional read(InputStream @is);

        bool update(InputStream @is, IOptimization io);

        bool update(InputStream @is, IOptimization io, bool b);

        bool update(InputStream @is, IOptimization io, Optional o, Properties p, bool b);

        bool update(InputStream @is, IOptimization io, Optional o, Properties p, bool b1, bool b2);
    }
}
