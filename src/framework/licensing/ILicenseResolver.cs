/*
 * Declares a single resolver that turns a string argument into an IRapotLicense.
 */
using java.lang;
using java.io;
using java.security;
namespace com.draravan.jopt.framework.licensing
{
    public interface ILicenseResolver
    {
        IRapotLicense fromILFile(string str);
    }
    
}
