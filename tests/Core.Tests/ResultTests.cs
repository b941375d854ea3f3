using Xunit;

public class ResultTests
{
    // The overview of the example's single assessment: its routes, elements, cost and distance.
    [Fact]
    public void OverviewReportsTheAssessedPlan()
    {
        var overview = Runs.Assess().toOverviewResult();
        // These figures hold only for the example problem assessed once, so any change to that
        // problem changes them.
        Assert.Contains(" Number of Route (sched.): 4", overview);
        Assert.Contains(" Total Route Elements    : 10", overview);
        Assert.Contains(" Total cost              : 2147.29", overview);
        Assert.Contains(" Total distance    [km]  : 2003", overview);
    }
}
