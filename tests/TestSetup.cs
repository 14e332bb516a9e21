// The program's managers and the Unity stand-in's frame loop are process-wide, as in a running
// game: tests run one at a time, the job tests first (they share the one started client, as a
// player's session goes on from job to job), in the order of their names.
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("JobsFirst", "Tests")]

public class JobsFirst : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName.Contains("JobTests") ? 0 : 1).ThenBy(c => c.DisplayName, System.StringComparer.Ordinal);
    }
}
