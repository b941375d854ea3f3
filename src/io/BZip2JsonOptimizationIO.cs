/*
 * Combines bzip2 compression with the core optimization reader and writer, so that a single
 * no-argument type covers both.
 */
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.io
{
    public class BZip2JsonOptimizationIO : Bzip2CompressedIO
    {
        public BZip2JsonOptimizationIO() : base(new CoreOptimizationIO())
        {

        }
    }
}
