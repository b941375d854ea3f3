/*
 * An excluding constraint that marks itself hard in its constructor and reports the title BANNED
 * RESOURCE; its checking and cost logic are inherited unchanged from ExcludingResourceConstraint.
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
    public class BannedResourceConstraint : ExcludingResourceConstraint
    {
        private const long serialVersionUID = -3601257561300778143L;
        
        public const string MY_TITLE = "BANNED RESOURCE";

		public override string getTitle() { return "BANNED RESOURCE"; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BannedResourceConstraint()
		{
			this.setIsHard(true);
		}

        [HideFromJava]
        protected BannedResourceConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
