/*
 * Adds auto-filter reporting to the base streamer: a StatusCode is sent with a list whose element
 * type the signature leaves open. IPropertyProvider holds one of these beside its error, status
 * and warning streamers.
 */
using System.Collections.Generic;
using java.util;

namespace com.draravan.jopt.framework.stream.info.autofilter
{
   using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
   using IOptimization = com.draravan.jopt.framework.body.IOptimization;
   using NodeFilteringEvent = com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent;
   using ICanStreamToOptimization = com.draravan.jopt.framework.stream.info.ICanStreamToOptimization;

    public interface IAutoFilterStreamer : ICanStreamToOptimization
    {
        void stream(StatusCode sc, List l);
    }
}
