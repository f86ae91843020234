/*
 * Checks the point-selection state machine end to end through the same wiring a host uses. Each
 * test starts instances with StartGame and raises events through PointSelectService's On methods
 * with an instance id. It then compares what the MessageReceived handler collected, and which ids
 * the WorkflowCompleted handler recorded, with the expected sequence. xUnit builds a new class
 * instance per test, so each test gets its own runtime and lists.
 */
namespace SelectGameWorkflow
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using Xunit;

    /// <summary>
    /// Joins the runtime, the data exchange, PointSelectService and SelectPointWorkflow as a host
    /// does, and reads what the workflow sends from MessageReceived.
    /// </summary>
    public class SelectPointWorkflowTests
    {
        private readonly WorkflowRuntime runtime = new WorkflowRuntime();
        private readonly PointSelectService service = new PointSelectService();
        /// <summary>
        /// Each message paired with the id of the instance that sent it, in arrival order.
        /// </summary>
        private readonly List<Tuple<Guid, string>> messages = new List<Tuple<Guid, string>>();
        private readonly List<Guid> completed = new List<Guid>();

        public SelectPointWorkflowTests()
        {
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            runtime.AddService(exchange);
            exchange.AddService(service);
            service.MessageReceived += (sender, e) => messages.Add(Tuple.Create(e.InstanceId, e.Message));
            runtime.WorkflowCompleted += (sender, e) => completed.Add(e.WorkflowInstance.InstanceId);
        }

        private Guid StartGame()
        {
            WorkflowInstance instance = runtime.CreateWorkflow(typeof(SelectPointWorkflow));
            instance.Start();
            return instance.InstanceId;
        }

        /// <summary>
        /// Clears the log, raises one event for id and returns only the message texts in order. The
        /// runtime here runs handlers on the calling thread, so every message the event caused is
        /// already logged when raise returns.
        /// </summary>
        private List<string> Sent(Action<ExternalDataEventArgs> raise, Guid id)
        {
            messages.Clear();
            raise(new ExternalDataEventArgs(id));
            return messages.ConvertAll(m => m.Item2);
        }

        [Fact]
        public void StartingAGameSendsTheEmptyMessageWithItsId()
        {
            Guid id = StartGame();
            // The initial state sends an empty message as soon as the instance starts, tagged with
            // that instance's id.
            Assert.Equal(new[] { Tuple.Create(id, "") }, messages);
        }

        [Fact]
        public void SelectingThePointsInOrderSendsEachMessage()
        {
            Guid id = StartGame();
            Assert.Equal(new[] { "Started Select" }, Sent(service.OnStartSelect, id));
            Assert.Equal(new[] { "First Select" }, Sent(service.OnFirst, id));
            Assert.Equal(new[] { "Second Select" }, Sent(service.OnSecond, id));
            Assert.Equal(new[] { "Third Select" }, Sent(service.OnThird, id));
        }

        [Fact]
        public void CompletedReturnsToNotStartStateForANewRound()
        {
            Guid id = StartGame();
            service.OnStartSelect(new ExternalDataEventArgs(id));
            service.OnFirst(new ExternalDataEventArgs(id));
            service.OnSecond(new ExternalDataEventArgs(id));
            service.OnThird(new ExternalDataEventArgs(id));
            // Completed yields two messages: its own, then the empty message the starting state
            // sends on re-entry. After that, StartSelect is accepted again without the workflow
            // ending.
            Assert.Equal(new[] { "Completed", "" }, Sent(service.OnCompleted, id));
            Assert.Equal(new[] { "Started Select" }, Sent(service.OnStartSelect, id));
            Assert.Empty(completed);
        }

        [Fact]
        public void StopSelectEndsTheGameAndTakesNoMoreEvents()
        {
            Guid id = StartGame();
            Assert.Equal(new[] { "Game completed" }, Sent(service.OnStopSelect, id));
            // StopSelect completes the workflow, and the runtime then forgets the instance, so the
            // next event for its id sends nothing.
            Assert.Equal(new[] { id }, completed);
            Assert.Empty(Sent(service.OnStartSelect, id));
        }

        [Fact]
        public void EventsOutOfTurnSendNothingAndKeepTheState()
        {
            Guid id = StartGame();
            // An event the current state does not handle sends nothing and leaves the state as it
            // was, as the later accepted events show.
            Assert.Empty(Sent(service.OnFirst, id));
            Assert.Empty(Sent(service.OnCompleted, id));
            Assert.Equal(new[] { "Started Select" }, Sent(service.OnStartSelect, id));
            Assert.Empty(Sent(service.OnThird, id));
            Assert.Empty(Sent(service.OnStopSelect, id));
            Assert.Equal(new[] { "First Select" }, Sent(service.OnFirst, id));
            Assert.Empty(completed);
        }

        [Fact]
        public void EachEventReachesOnlyTheInstanceWhoseIdItCarries()
        {
            Guid first = StartGame();
            Guid second = StartGame();
            Assert.Equal(new[] { Tuple.Create(first, ""), Tuple.Create(second, "") }, messages);
            messages.Clear();
            service.OnStartSelect(new ExternalDataEventArgs(second));
            Assert.Equal(new[] { Tuple.Create(second, "Started Select") }, messages);
            Assert.Empty(Sent(service.OnFirst, first));
            Assert.Equal(new[] { "First Select" }, Sent(service.OnFirst, second));
            // An id that belongs to no instance sends nothing.
            Assert.Empty(Sent(service.OnStartSelect, Guid.NewGuid()));
        }
    }
}
