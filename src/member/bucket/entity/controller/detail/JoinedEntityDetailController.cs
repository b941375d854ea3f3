/*
 * Adds a productive-time counter to the shared joined detail controller. Its reset zeroes that
 * counter together with the clock, idle, distance, transit, termination and flex values set
 * through base-class setters. copy clones the object; if cloning is refused, it logs and returns
 * null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.entity.controller.detail
{
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.bucket.entity.controller.detail.IJoinedEntityDetailController" })]
	public class JoinedEntityDetailController : com.draravan.jopt.member.bucket.shared.AbstractJoinedDetailController, IJoinedEntityDetailController
	{
		private const long serialVersionUID = 3065412854256873625L;

		private long productiveTime;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JoinedEntityDetailController()
		{
			productiveTime = (long)0;
		}

		public virtual void setCurProductiveTime(long l)
		{
			productiveTime = (long)l;
		}

		// setCurProductiveTime is the only call that resets this class's own field; every other
		// call goes through a base-class setter.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			setCurAbsoluteClockTime((long)0);
			setCurIdleTime((long)0);
			setCurWhiteSpaceIdleTime((long)0);
			setCurInducedIdleTime((long)0);
			setCurDistance((float)0);
			setCurTransitTime((long)0);
			setCurProductiveTime((long)0);
			setTerminationTransitDistance((float)0);
			setTerminationTransitTime((long)0);
			setCurFlexTimeUsage((long)0);
			setCurPostFlexTimeUsage((long)0);
		}

		// Accumulates onto the current value: after a reset, adding 30 and then 45 gives 75.
		public virtual void addCurProductiveTime(long l)
		{
			productiveTime = (long)(productiveTime + (long)l);
		}

		public override long getCurProductiveTime()
		{
			return productiveTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.member.bucket.shared.IJoinedDetailController copy()
		{
			try
			{
				// Object.clone makes a shallow copy, so productiveTime is copied by value along
				// with the base-class fields.
				return (com.draravan.jopt.member.bucket.shared.IJoinedDetailController)this.clone();
			}
			catch (java.lang.CloneNotSupportedException e)
			{
				// The logger is looked up under JoinedRouteDetailController, so these messages
				// appear under that class's name.
				org.apache.logging.log4j.Logger logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.bucket.route.controller.detail.JoinedRouteDetailController>.Value);
				string message = "JoinedDetailController was not copied succesfully!";
				java.lang.Throwable cause = java.lang.Throwable.instancehelper_getCause(e);
				logger.error(message, cause);
				return null;
			}
		}

		// Deserialization is left entirely to the base-class constructor.
		[HideFromJava]
		protected JoinedEntityDetailController(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
