/*
 * Adds each visitable resource to the set being built for a node's day option; a resource already
 * present is not added again.
 */
using java.util;
using java.util.function;
using com.draravan.jopt.member.unit.resource;
namespace com.draravan.jopt.util.Support
{
    internal sealed class ResourceSetAdder : Consumer
    {
        private readonly Set resources;
        internal ResourceSetAdder(Set resources) { this.resources = resources; }
        public new void accept(object s)
        {
            IResource resource = (IResource)s;
            resources.add(resource);
        }
    }
}
