/*
 * Turns a license key string into an IRapotLicense by looking the key up in fixed tables that are
 * built on each call. One table maps a customer key to a customer name. Two more tables map groups
 * of temporary keys to a shared name, and each group is tied to its own fixed expiry. The
 * validator supplied at construction creates each license. When no table matches, the validator is
 * asked for a license marked invalid, with expiry zero and its key then overwritten.
 */
namespace com.draravan.jopt.framework.licensing
{
    [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
    public sealed class LicenseResolver : java.lang.Object, global::com.draravan.jopt.framework.licensing.ILicenseResolver
    {
        /// <summary>
        /// Creates every license this resolver hands out. It is supplied once, in the constructor.
        /// </summary>
        private global::com.draravan.jopt.framework.licensing.LicenseValidator validator;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseResolver(global::com.draravan.jopt.framework.licensing.LicenseValidator validator)
        {
            this.validator = validator;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.framework.licensing.IRapotLicense fromILFile(string str)
        {
            // The tables are rebuilt on every call, so nothing is cached between lookups.
            java.util.Map customerKeys = new java.util.HashMap();
            customerKeys.put((object)"LICENSE-KEY-CUSTOMER-01", (object)"customer-one.example");
            string temporaryName = "TMP-DRARAVAN";
            java.util.Map temporaryKeys2013 = new java.util.HashMap();
            temporaryKeys2013.put((object)"LICENSE-KEY-TEMP-2013-01", (object)temporaryName);
            temporaryKeys2013.put((object)"LICENSE-KEY-TEMP-2013-02", (object)temporaryName);
            temporaryKeys2013.put((object)"LICENSE-KEY-TEMP-2013-03", (object)temporaryName);
            temporaryKeys2013.put((object)"LICENSE-KEY-TEMP-2013-04", (object)temporaryName);
            temporaryKeys2013.put((object)"LICENSE-KEY-TEMP-2013-05", (object)temporaryName);
            java.util.Map temporaryKeys2014 = new java.util.HashMap();
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-01", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-02", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-03", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-04", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-05", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-06", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-07", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-08", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-09", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-10", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-11", (object)temporaryName);
            temporaryKeys2014.put((object)"LICENSE-KEY-TEMP-2014-12", (object)temporaryName);
            // getOrDefault with "" makes each table report no match as an empty string, which the
            // checks below test with isEmpty.
            string customerName = ((string)customerKeys.getOrDefault((object)str, (object)""));
            string temporary2013 = ((string)temporaryKeys2013.getOrDefault((object)str, (object)""));
            string temporary2014 = ((string)temporaryKeys2014.getOrDefault((object)str, (object)""));
            global::com.draravan.jopt.framework.licensing.IRapotLicense license = null;
            // Every license created here uses this same fixed version string.
            string version = "0.0.0";
            java.util.Date expiry;
            // Expiry is set through Date.setTime in milliseconds since the epoch. Each matching
            // branch uses its own fixed value and passes true as the last argument, while the
            // fallback passes false.
            if ((!java.lang.String.instancehelper_isEmpty(customerName)))
            {
                (expiry = new java.util.Date()).setTime(((long)50000000000000));
                license = this.validator.CreateLicense(customerName, expiry, version, true);
            }
            // The branches run in order and each overwrites license, so a key found in several
            // tables would end with the last match. The keys listed in the tables do not overlap.
            if ((!java.lang.String.instancehelper_isEmpty(temporary2013)))
            {
                (expiry = new java.util.Date()).setTime(((long)1514674800000));
                license = this.validator.CreateLicense(customerName, expiry, version, true);
            }
            if ((!java.lang.String.instancehelper_isEmpty(temporary2014)))
            {
                (expiry = new java.util.Date()).setTime(((long)1546210800000));
                license = this.validator.CreateLicense(customerName, expiry, version, true);
            }
            // Reached only when no table matched the key.
            if ((license == null))
            {
                (expiry = new java.util.Date()).setTime(((long)0));
                ((global::com.draravan.jopt.framework.licensing.RapoptLicense)(object)(license = this.validator.CreateLicense("INVALID", expiry, version, false))).setKey("00000000000000000000000");
            }
            // Returns whatever the validator produced on the last branch that ran.
            return license;
        }
    }
}
