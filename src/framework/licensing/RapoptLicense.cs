using java.util;

namespace com.draravan.jopt.framework.licensing
{
	/// <summary>
	/// A legacy licence as LicenseValidator.CreateLicense makes it: holder, expiry, version and
	/// multicore flag, plus the key it was issued under.
	/// </summary>
	[System.Serializable]
	public class RapoptLicense : java.lang.Object, IRapotLicense
	{
		private const long serialVersionUID = 1L;

		/// <summary>
		/// The only field that can change after construction, set through setKey, for example by
		/// ImportLicense.
		/// </summary>
		private string key;

		private readonly string licenseHolder;

		private readonly Date expiringDate;

		private readonly string version;

		private readonly bool multicore;

		public RapoptLicense(string licenseHolder, Date expiringDate, string version, bool multicore)
		{
			this.licenseHolder = licenseHolder;
			this.expiringDate = expiringDate;
			this.version = version;
			this.multicore = multicore;
		}

		public virtual void setKey(string key)
		{
			this.key = key;
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual Date getExpiringDate()
		{
			return expiringDate;
		}

		public virtual string getLicenseHolder()
		{
			return licenseHolder;
		}

		public virtual string getVersion()
		{
			return version;
		}

		public virtual bool isMulticore()
		{
			return multicore;
		}

		public virtual string getDescription()
		{
			// Null parts print as "null". An imported licence, for example, reads "null, version
			// null, expires null", with no multicore suffix.
			return new java.lang.StringBuilder().append(licenseHolder).append(", version ").append(version).append(", expires ").append(expiringDate).append(multicore ? ", multicore" : "").toString();
		}

		public override string toString()
		{
			return getDescription();
		}

		/// <summary>
		/// Lets a RapoptLicense be passed where java.io.Serializable is expected. The wrapper holds
		/// this same object.
		/// </summary>
		public static implicit operator java.io.Serializable(RapoptLicense license)
		{
			java.io.Serializable result = default(java.io.Serializable);
			result.__ref = license;
			return result;
		}
	}
}
