/*
 * Maps a visitable resource to its id, the key into the day's resource hours index.
 */
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceIdOf : Function
    {
        internal ResourceIdOf() { }
        public new object apply(object s)
        {
            return ((IResource)s).getId();
        }
    }
}
