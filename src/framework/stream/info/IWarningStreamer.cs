/*
 * Adds warning reporting to the base streamer, pairing a WarningCode with a message string.
 */
namespace com.draravan.jopt.framework.stream.info
{
   using PrintStream = java.io.PrintStream;
   using WarningCode = com.draravan.jopt.framework.codedefinition.WarningCode;

   public interface IWarningStreamer : ICanStreamToOptimization
   {
        void stream(WarningCode wc, string str);
    }
}
