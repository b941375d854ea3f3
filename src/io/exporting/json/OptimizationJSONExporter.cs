/*
 * Writes an optimization to a stream through the bzip2-wrapped core optimization writer and
 * reports success as a boolean. The overloads without a flag pass false for the default flag.
 * Conversion, serialization and IO failures are logged and turned into false, while any other
 * exception propagates. A new writer is created on each call, so the exporter keeps no state
 * between exports.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using java.io;
using org.apache.logging.log4j;
using System;

namespace com.draravan.jopt.io.exporting.json
{
    [Serializable]
    public class OptimizationJSONExporter : java.lang.Object, IOptimizationExporter, IExporter, Serializable.__Interface
    {
        private const long serialVersionUID = 3363263122637876758L;

        private static readonly Logger errorlogger =
            LogManager.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(OptimizationJSONExporter).TypeHandle));

        public OptimizationJSONExporter()
        {
        }

        public virtual bool export(IOptimization io, OutputStream os)
        {
            return export(io, os, false);
        }

        public virtual bool export(IOptimization io, OutputStream os, bool @default)
        {
            var bzio = new BZip2JsonOptimizationIO();
            try
            {
                // ExportTarget.of wraps the optimization, and the default flag is passed unchanged
                // down to the core writer.
                bzio.write(os, ExportTarget.of(io), @default);
                // The stream is already closed by the compressor, so this flush and close act on a
                // closed stream and do nothing.
                os.flush();
                os.close();
            }
            catch (ConvertException e)
            {
                errorlogger.error((object)e);
                return false;
            }
            catch (SerializationException e)
            {
                errorlogger.error((object)e);
                return false;
            }
            catch (IOException e)
            {
                errorlogger.error((object)e);
                return false;
            }

            return true;
        }

        public virtual bool export(object obj, OutputStream os)
        {
            // An argument that is not an IOptimization fails the cast and throws instead of
            // returning false.
            return export((IOptimization)obj, os);
        }
    }
}
