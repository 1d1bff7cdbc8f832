// Tests open Forms; parallel Forms crash Mono.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
