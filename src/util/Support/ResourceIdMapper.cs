/*
 * Maps a resource to its id for the debug text of a node day option.
 */
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceIdMapper : Function
    {
        internal ResourceIdMapper() { }
        public new object apply(object s)
        {
            return ((IResource)s).getId();
        }
    }
}
