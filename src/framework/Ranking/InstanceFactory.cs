namespace com.draravan.jopt.framework.Ranking
{
	/// <summary>A function of three arguments that makes an instance.</summary>
	public interface InstanceFactory
	{
		object apply(object first, object second, object third);

		/// <summary>This factory followed by the given function.</summary>
		InstanceFactory a(global::java.util.function.Function after);

		/// <summary>
		/// Wraps factory so that after receives its result. Composed.a calls this again, so each
		/// chained call adds one more wrapper around the previous one.
		/// </summary>
		static InstanceFactory hpb(InstanceFactory factory, global::java.util.function.Function after)
		{
			return new Composed(factory, after);
		}

		private sealed class Composed : InstanceFactory
		{
			private readonly InstanceFactory factory;

			private readonly global::java.util.function.Function after;

			internal Composed(InstanceFactory factory, global::java.util.function.Function after)
			{
				this.factory = factory;
				this.after = after;
			}

			public object apply(object first, object second, object third)
			{
				// after is applied to whatever factory returns, including null. If factory throws,
				// after is never called.
				return after.apply(factory.apply(first, second, third));
			}

			public InstanceFactory a(global::java.util.function.Function then)
			{
				return hpb(this, then);
			}
		}
	}
}
