/*
 * Adds error reporting to the base streamer by pairing an ErrorCode with an Exception.
 */
using System;
using java.io;
using java.util;
using com.draravan.jopt.framework.codedefinition;
namespace com.draravan.jopt.framework.stream.info
{
    public interface IErrorStreamer : ICanStreamToOptimization
    {
        void stream(ErrorCode ec, Exception t);

        /// <summary>
        /// Obsolete overload that takes an int code and a message string in place of an ErrorCode.
        /// </summary>
        [System.Obsolete]
        void stream(int i, string str);
    }
}
