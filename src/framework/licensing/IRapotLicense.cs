/*
 * Describes a serializable license record that exposes, through getters only, its expiry Date,
 * key, holder, version, description and a multicore flag.
 */
using System;
using java.util;
using java.time;
namespace com.draravan.jopt.framework.licensing
{
    public interface IRapotLicense : java.io.Serializable.__Interface
    {

        Date getExpiringDate();

        string getKey();

        string getLicenseHolder();
        
        string getVersion();

        bool isMulticore();
        
        string getDescription();
    }
}
