using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using java.util;
using java.util.function;

namespace com.draravan.jopt.config.convert
{
	/// <summary>
	/// What an export reads from: a whole optimization, or a single entity.
	/// </summary>
	public sealed class ExportTarget : java.lang.Object
	{
		private readonly IOptimization optimization;

		private readonly IEntity entity;

		/// <summary>
		/// Exactly one field is non-null. Each factory rejects a null argument with
		/// NullPointerException and leaves the other field null.
		/// </summary>
		private ExportTarget(IOptimization optimization, IEntity entity)
		{
			this.optimization = optimization;
			this.entity = entity;
		}

		public static ExportTarget of(IOptimization optimization)
		{
			return new ExportTarget((IOptimization)Objects.requireNonNull(optimization, "optimization"), null);
		}

		public static ExportTarget of(IEntity entity)
		{
			return new ExportTarget(null, (IEntity)Objects.requireNonNull(entity, "entity"));
		}

		/// <summary>
		/// Applies f to the optimization or to the entity, whichever this target holds.
		/// </summary>
		public object match(Function onOptimization, Function onEntity)
		{
			// The optimization is tested first, so onEntity runs only when no optimization is
			// held.
			return optimization != null ? onOptimization.apply(optimization) : onEntity.apply(entity);
		}

		/// <summary>
		/// The function's value for an entity target; empty for an optimization target.
		/// </summary>
		public Optional matchEntity(Function f)
		{
			// A null result from f also gives empty, so an empty result does not prove an
			// optimization target.
			return entity != null ? Optional.ofNullable(f.apply(entity)) : Optional.empty();
		}

		/// <summary>
		/// The function's value for an optimization target; empty for an entity target.
		/// </summary>
		public Optional matchOptimization(Function f)
		{
			return optimization != null ? Optional.ofNullable(f.apply(optimization)) : Optional.empty();
		}
	}
}
