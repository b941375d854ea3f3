/*
 * A binding constraint that marks itself hard in its constructor; its allowed-list checking and
 * costs come from BindingResourceConstraint, and it keeps that class's title, BINDING RESOURCE.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;
using IKVM.Runtime;

using java.io;

namespace com.draravan.jopt.member.unit.condition.resource
{
    [Serializable]
    [SourceFile(null)]
    public class MandatoryResourceConstraint : BindingResourceConstraint
    {
        private const long serialVersionUID = 3928640062176649191L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MandatoryResourceConstraint()
        {
            this.setIsHard(true);
        }

        [HideFromJava]
        protected MandatoryResourceConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
