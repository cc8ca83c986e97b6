// The jobs share the stand-in platform's static state (feedback, meta service), and the device tests
// wait on timed answers: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
