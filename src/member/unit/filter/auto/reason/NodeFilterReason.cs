/*
 * Holds why one optimization element was filtered or protected: a reason text, the element, a
 * violation quotient, a protected flag and optional extra info. toString lays these out as a
 * multi-line block.
 */
using System;

namespace com.draravan.jopt.member.unit.filter.auto.reason {
	[global::IKVM.Attributes.SourceFileAttribute("NodeFilterReason.java")]
	public sealed class NodeFilterReason : global::java.lang.Object, INodeFilterReason {
		private global::System.String description;

		/// <summary>
		/// Left at 0 until setQuotient is called.
		/// </summary>
		private double quotient;

		private global::com.draravan.jopt.member.unit.IOptimizationElement node;

		private bool protectedNode;

		private global::System.String extraInfo;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeFilterReason(global::System.String str, global::com.draravan.jopt.member.unit.IOptimizationElement ioe) : base() {
			description = "";
			protectedNode = false;
			extraInfo = "";
			description = str;
			node = ioe;
		}

		public bool isProtected() {
			return this.protectedNode;
		}

		public void setExtraInfo(global::System.String str) {
			this.extraInfo = str;
		}

		public global::com.draravan.jopt.member.unit.IOptimizationElement getNode() {
			return this.node;
		}

		public void setQuotient(double d) {
			this.quotient = d;
		}

		public double getQuotient() {
			return this.quotient;
		}

		public global::System.String getDescription() {
			return description;
		}

		/// <summary>
		/// One-way switch; no member here clears the flag again.
		/// </summary>
		public void setProtected() {
			this.protectedNode = true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString() {
			global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
			sb.append("\n STATUS             : ").append(isProtected() ? "PROTECTED" : "FILTERED");
			// A null element makes this line throw when getId is called.
			sb.append("\n Element            : ").append(node.getId());
			sb.append("\n Reason             : ").append(description);
			sb.append("\n Violation quotient : ").append(quotient);
			// The extra info line is added only when non-empty text was set; setting the text to
			// null makes this Length check throw.
			if (extraInfo.Length != 0) {
				sb.append("\n Extra Info : ").append(extraInfo);
			}
			return sb.toString();
		}
	}
}
