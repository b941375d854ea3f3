/*
 * A binding constraint that sets itself soft, matching the default from
 * AbstractResourceConstraint's constructor; checking, costs and the title BINDING RESOURCE come
 * from BindingResourceConstraint.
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
    public class PreferredResourceConstraint : BindingResourceConstraint
    {
        private const long serialVersionUID = 4757807984915536923L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreferredResourceConstraint()
        {
            this.setIsHard(false);
        }

        [HideFromJava]
        protected PreferredResourceConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
