namespace com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider
{
	/// <summary>An external connection provider kept apart from the regular ones, for tests.</summary>
	public interface ISeparatedTestConnectionProvider : global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider
	{
	}
}
