// The program's managers and the Unity stand-in's frame loop are process-wide, as in a running
// game: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
