/*
 * Declares a provider that holds property items, validates string pairs into PropertyItem results
 * and carries an invalid-node bucket plus four streamers (warning, error, status and auto-filter),
 * each reachable through a getter and setter pair.
 */
using System.Collections.Generic;
using java.util;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.framework.inputplausibility.properties.validation;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.framework.stream.info.autofilter;
namespace com.draravan.jopt.framework.inputplausibility.properties
{
    public interface IPropertyProvider
    {
        INodeCollector getInvalidNodeBucket();

        PropertyProviderHelper getPropertyProviderHelper();

        IWarningStreamer getWarningStreamer();

        
        List getPropertyItems();

        
        List getValidatedProperties();

        IStatusStreamer getStatusStreamer();

        /// <summary>
        /// Takes a java.util.Properties set, the same type getValidatedPropertiesAsProps returns
        /// for the validated result.
        /// </summary>
        void invokeUserProperties(Properties p);

        void setInvalidNodeBucket(INodeCollector p0);

        void setAutoFilterStreamer(IAutoFilterStreamer iafs);

        void setErrorStreamer(IErrorStreamer ies);

        void setStatusStreamer(IStatusStreamer iss);

        void setWarningStreamer(IWarningStreamer iws);

        IAutoFilterStreamer getAutoFilterStreamer();

        IErrorStreamer getErrorStreamer();

        PropertyItem getPropertyItem(string str);

        Properties getValidatedPropertiesAsProps();

        
        List getValidatedUserProperties();

        /// <summary>
        /// Takes two strings and returns a PropertyItem, the type that getPropertyItem looks up by
        /// a single string.
        /// </summary>
        PropertyItem validateProperty(string str1, string str2);
    }
}
