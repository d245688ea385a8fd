using Xunit;

// The Unity and ironSource stand-ins keep one scene and one SDK, as the engine does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
