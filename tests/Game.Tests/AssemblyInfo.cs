// The engine stand-in's frame loop, the stand-in servers and the game's singletons are process-wide.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
