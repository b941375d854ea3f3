/*
 * Declares a timed load, an ILoad that also gives a maximal transport time in milliseconds. That
 * value is written to and read from JSON under the fixed name maxTransportTimeMillis.
 */
using com.draravan.jopt.member.unit.pnd;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.load.timed;
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.pnd.load.timed
{
    [SourceFile(default)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.pnd.load.ILoad" })]
    public interface ITimedLoad : ILoad, IPNDItem
    {
        [JsonPropertyAttribute(value = "maxTransportTimeMillis")]
        long getMaxTransportTimeMillis();
    }
}
