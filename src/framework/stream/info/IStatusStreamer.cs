/*
 * Adds status reporting to the base streamer by pairing a StatusCode with a message string.
 */
using java.io;
using java.util;
using com.draravan.jopt.framework.codedefinition;
namespace com.draravan.jopt.framework.stream.info
{
    public interface IStatusStreamer : ICanStreamToOptimization
    {
        void stream(StatusCode sc, string str);
    }
}
