/*
 * Declares license handling: creating an IRapotLicense from two strings, a Date and a flag,
 * reading one from an ObjectInputStream, writing one, checking licensed state and reporting expiry
 * as a LocalDate.
 */
using java.io;
using java.lang;
using java.security;
using java.time;
using java.util;
using Math = System.Math;
namespace com.draravan.jopt.framework.licensing
{
    public interface ILicenseManager
    {
        
        IRapotLicense CreateLicense(string str1, Date d, string str2, bool b);

        void ReadLicense(ObjectInputStream ois);

        void WriteLicense(IRapotLicense irl);

        [System.Obsolete]
        void ImportLicense(string str);

        bool IsLicensed();

        LocalDate GetExpiryDate();

    }
    
}
