namespace com.draravan.jopt.member.unit.condition.workinghour
{
	/// <summary>A constraint held by the working hours of a resource.</summary>
	public interface IWorkingHoursLevelConstraint : global::com.draravan.jopt.member.unit.condition.IConstraint
	{
	}
}
