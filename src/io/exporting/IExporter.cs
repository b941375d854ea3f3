/*
 * Declares the base export contract: write any object to an OutputStream and return a bool.
 */
using com.draravan.jopt.config.serialize;
using java.io;
using java.lang;
namespace com.draravan.jopt.io.exporting
{
    public interface IExporter
    {
        bool export(object element, OutputStream os);
    }
}
