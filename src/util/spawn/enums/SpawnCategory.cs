namespace com.draravan.jopt.util.spawn.enums
{
	/// <summary>A kind of spawned run: an OPTIMIZATION_TYPE or a SCHEME_TYPE.</summary>
	public interface SpawnCategory
	{
	}
}
