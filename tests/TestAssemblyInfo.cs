// The code keeps process-wide static state: no parallel test runs.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
