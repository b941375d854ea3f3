/*
 * Holds a route number, a position within that route and a third index; all three are stored as
 * given, with no range or sign check, and the three accessors only return them unchanged.
 */
namespace com.draravan.jopt.revision.@operator.a.d
{
  [global::IKVM.Attributes.SourceFile(null)]
  public sealed class IndexTriple : global::java.lang.Object
  {
    private int route;

    private int position;

    private int index;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IndexTriple(int route, int position, int index)
    {
      this.route = route;
      this.position = position;
      this.index = index;
    }

    public int Route()
    {
      return this.route;
    }

    public int Position()
    {
      return this.position;
    }

    public int Index()
    {
      return this.index;
    }
  }
}
