/*
 * Checks one entity for a given info code, tries to correct it in place, and reports what remains.
 * For a duty-hours order error it reorders resource routes and reports the error again if the
 * problem persists. For a connection warning it fixes route endpoints, then reports either failure
 * with a route description or a success status. For mismatched duty hours it warns with a line per
 * resource and then reorders.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.util.Scheduling;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;


#pragma warning disable 108,109

namespace com.draravan.jopt.revision.algorithm.RouteValidation
{
	[Signature("<E::Lcom/draravan/jopt/member/bucket/entity/IEntity;>Ljava/lang/Object;")]
	[SourceFile(null)]
	internal sealed class PlausibilityValidator : Object
	{
		/// <summary>
		/// Receives the route-order warning. routeValidator receives the error reports and supplies
		/// the optimization whose property provider gets the success status.
		/// </summary>
		private RouteValidator outerValidator;

		[Signature("Lcom/draravan/jopt/revision/algorithm/c/c/c<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private RouteValidator routeValidator;

		/// <summary>
		/// Appends one "Res: id Hours: dutyHours" entry with no separator, so entries for
		/// consecutive resources run together in the builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AppendResourceLine(StringBuilder builder, IResource resource)
		{
			builder.append(new StringBuilder("Res: ").append(((IOptimizationElement)resource).getId()).append(" Hours: ").append((object)((IOptimizationElement)resource).getDutyHours()).toString());
		}

		[Signature("(Lcom/draravan/jopt/revision/algorithm/c/c/c;Lcom/draravan/jopt/revision/algorithm/c/c/c<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlausibilityValidator(RouteValidator outerValidator, RouteValidator routeValidator)
		{
			this.outerValidator = outerValidator;
			this.routeValidator = routeValidator;
		}

		[Signature("(Ljava/lang/Enum<+Lcom/draravan/jopt/framework/codedefinition/IInfoCode;>;Ljava/util/function/Function<TE;Ljava/util/List;>;TE;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckEntity(Enum infoCode, Function extractFromEntity, IEntity entity)
		{
			List list;
			if (infoCode.equals(ErrorCode.ResourcesWithIncorrectDutyHoursOrderCode))
			{
				// An empty list means nothing to correct, so the check ends before any reordering.
				if ((list = (List)extractFromEntity.apply(entity)).isEmpty())
				{
					return;
				}
				EntityPlausibilityValidator.ReorderResourceRoutes(entity, list);

				// Extracts again after reordering. If the result is still non-empty the correction
				// did not resolve it, and the original code is reported as an error.
				if (!((List)extractFromEntity.apply(entity)).isEmpty())
				{
					routeValidator.ReportError((ErrorCode)infoCode);
				}
			}

			if (infoCode.equals(WarningCode.OnsConnectionWarning))
			{
				if ((list = (List)extractFromEntity.apply(entity)).isEmpty())
				{
					return;
				}
				EntityPlausibilityValidator.FixAllRouteEndpoints(entity, list);

				List routeGroups;
				// Success here is judged on route groups still needing assessment, not by running
				// the extractor again.
				if (!(routeGroups = EntityRouteRules.GetRouteGroupsNeedingAssessment(entity)).isEmpty())
				{
					routeValidator.ReportErrorWithMessage(ErrorCode.EntityCorruptCorrectionFailedCode, EntityPlausibilityValidator.DescribeRoutes(routeGroups));
				}
				else
				{
					EntityPlausibilityValidator.ReportStatus(routeValidator.optimization.getPropertyProvider(), StatusCode.CorrectionSuccessCode, "");
				}
			}

			if (infoCode.equals(ErrorCode.RoutesWithMismatchDutyHoursCode))
			{
				// Finds the resources through EntityRouteRules instead of extractFromEntity.
				if (!(list = EntityRouteRules.GetResourcesWithRouteStarts(entity)).isEmpty())
				{
					StringBuilder builder = new StringBuilder();
					((Collection)list).stream().forEach(new ResourceLineWriter(builder));

					// The warning text is built before ReorderResourceRoutes runs, so it lists the
					// resources as they were found.
					outerValidator.ReportWarning(WarningCode.RoutesOrderWarning, builder.toString());
					EntityPlausibilityValidator.ReorderResourceRoutes(entity, list);
				}
			}
		}

		/// <summary>
		/// Adapts AppendResourceLine to Consumer for the stream. Each item is cast to IResource, so
		/// an item of any other type throws at the cast.
		/// </summary>
		private sealed class ResourceLineWriter : Consumer
		{
			private readonly StringBuilder builder;

			internal ResourceLineWriter(StringBuilder builder)
			{
				this.builder = builder;
			}

			public void accept(object resource)
			{
				AppendResourceLine(builder, (IResource)resource);
			}

			/// <summary>
			/// Delegates to the default composition of the Consumer interface.
			/// </summary>
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
