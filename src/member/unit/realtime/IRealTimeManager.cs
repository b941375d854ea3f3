/*
 * Declares a serializable real-time manager with a no-argument setRealTime call and a lockRoute
 * call that takes an ILogicEntityRoute. Implementations decide what state each call changes.
 */
using com.draravan.jopt.member.bucket.route;
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.realtime
{
    [SourceFile(default)]
    [Implements(new string[] { "java.io.Serializable" })]
    public interface IRealTimeManager : java.io.Serializable.__Interface
    {
        void setRealTime();

        void lockRoute(ILogicEntityRoute iler);
    }
}
