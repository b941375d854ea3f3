/*
 * Adds bzip2 to another optimization reader and writer. Every read wraps the incoming stream in a
 * decompressor, and every write wraps the outgoing stream in a compressor; the wrapped instance
 * then does the actual format work.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using java.io;
using org.apache.commons.compress.compressors.bzip2;

namespace com.draravan.jopt.io
{
    public class Bzip2CompressedIO : IOptimizationIO
    {
        private readonly IOptimizationIO io;

        public Bzip2CompressedIO(IOptimizationIO ioio)
        {
            this.io = ioio;
        }

        public virtual IOptimization read(InputStream @is)
        {
            var bzin = new BZip2CompressorInputStream(@is);
            return io.read(bzin);
        }

        /// <summary>
        /// The parameter named io is the target to fill, so the wrapped delegate has to be reached
        /// through this.io.
        /// </summary>
        public virtual void read(InputStream @is, IOptimization io)
        {
            var bzin = new BZip2CompressorInputStream(@is);
            this.io.read(bzin, io);
            bzin.close();
        }

        public virtual void write(OutputStream os, ExportTarget et)
        {
            var bzout = new BZip2CompressorOutputStream(os);
            io.write(bzout, et);
            // Closing writes the final bzip2 block and trailer; without it the compressed output
            // is incomplete.
            bzout.close();
        }

        public virtual void write(OutputStream os, ExportTarget et, bool @default)
        {
            var bzout = new BZip2CompressorOutputStream(os);
            io.write(bzout, et, @default);
            bzout.close();
        }

    }
}
