// The program's container (ObjectFactory) and ObjectStorage are static: tests that set them run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
