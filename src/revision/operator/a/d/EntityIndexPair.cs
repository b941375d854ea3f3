/*
 * Pairs an entity with a list: the constructor stores both references as given, and the two
 * getters return them unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.entity;
using java.lang;
using java.util;


namespace com.draravan.jopt.revision.@operator.a.d
{
	public sealed class EntityIndexPair : java.lang.Object
	{
		private IEntity entity;

		private List indices;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityIndexPair(IEntity ie, List l)
		{
			this.entity = ie;
			this.indices = l;
		}

		public IEntity GetEntity()
		{
			return entity;
		}

		public List GetIndices()
		{
			return indices;
		}
	}
}
