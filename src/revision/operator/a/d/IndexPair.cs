/*
 * Holds a route number and a position within that route; the constructor stores both as given,
 * with no range or sign check, and nothing shown changes them afterwards.
 */
namespace com.draravan.jopt.revision.@operator.a.d
{
  [global::IKVM.Attributes.SourceFile(null)]
  public sealed class IndexPair : global::java.lang.Object
  {
    private int route;

    private int position;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IndexPair(int route, int position)
    {
      this.route = route;
      this.position = position;
    }

    public int Route()
    {
      return this.route;
    }

    public int Position()
    {
      return this.position;
    }
  }
}
