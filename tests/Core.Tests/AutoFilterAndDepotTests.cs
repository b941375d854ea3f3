// Cases of the auto filter requested during a run and of the node depots.
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.node.simple;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.load.simple;
using java.util.concurrent;
using Core.Tests;
using Xunit;

// Asks the auto filter for two runs at once from the first step of the simulated annealing.
public class TwiceRequestingHost : RunnerHost
{
    public CompletableFuture First, Second;
    public override void setWorkEntity(IEntity ie)
    {
        base.setWorkEntity(ie);
        // Asks only once, on the first entity set while simulated annealing runs. Later steps
        // return here because First is already set.
        if (First != null || Runner?.GetCurrentAlgorithm()?.getTitle() != "SimulatedAnnealing") return;
        var filter = getOptimizationScheme().getAutoFilter();
        // Both requests are made before the next step, so they fall on the same pending run.
        First = filter.RunAsync();
        Second = filter.RunAsync();
    }
}

public class AutoFilterAndDepotTests
{
    // Two requests before the next step share one run, and both waiters are released.
    [Fact]
    public void EveryRequestedAutoFilterRunIsCompleted()
    {
        var host = new TwiceRequestingHost();
        Runs.RunAlgorithms(host);
        // NotNull shows the annealing step was reached, so the isDone checks test real requests.
        Assert.NotNull(host.First);
        Assert.True(host.First.isDone());
        Assert.True(host.Second.isDone());
    }

    // A second load with a stored id is merged into the stored one: one load of the summed value.
    [Fact]
    public void NodeDepotMergesALoadOfTheSameId()
    {
        INodeDepot depot = new SimpleNodeDepot("Depot");
        depot.add(new SimpleLoad("Fresh", 5, 1, true, false));
        depot.add(new SimpleLoad("Fresh", 3, 1, true, false));
        Assert.Equal(1, depot.getItems().size());
        // 5 + 3 = 8. The second load is merged into the stored one rather than kept as its own
        // item.
        Assert.Equal(8.0, ((ILoad)depot.getItems().get(0)).getLoadValue());
    }
}
