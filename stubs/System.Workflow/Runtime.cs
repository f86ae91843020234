// A stand-in for Windows Workflow Foundation 3 (System.Workflow.Runtime), which no package serves
// for this platform. It holds only what SelectGameWorkflow and its host call, and runs each
// instance synchronously on the thread that starts it or raises its event.
namespace System.Workflow.Runtime
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    public class WorkflowRuntime
    {
        private readonly List<object> _services = new List<object>();
        private readonly Dictionary<Guid, WorkflowInstance> _instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public void AddService(object service)
        {
            _services.Add(service);
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null)
                exchange.Runtime = this;
        }

        public WorkflowInstance CreateWorkflow(Type workflowType)
        {
            // The cast admits only state machine workflows, where Windows Workflow Foundation
            // accepts any activity type.
            WorkflowInstance instance = new WorkflowInstance(this, (StateMachineWorkflowActivity)Activator.CreateInstance(workflowType));
            _instances.Add(instance.InstanceId, instance);
            return instance;
        }

        internal object GetExchangedService(Type interfaceType)
        {
            return _services.OfType<ExternalDataExchangeService>()
                .Select(exchange => exchange.GetService(interfaceType))
                .FirstOrDefault(service => service != null);
        }

        internal void RaiseEvent(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            WorkflowInstance instance;
            // An id with no live instance, including a completed one, drops the event silently;
            // Windows Workflow Foundation throws EventDeliveryFailedException instead.
            if (_instances.TryGetValue(e.InstanceId, out instance))
                instance.HandleEvent(interfaceType, eventName);
        }

        internal void Complete(WorkflowInstance instance)
        {
            _instances.Remove(instance.InstanceId);
            if (WorkflowCompleted != null)
                WorkflowCompleted(this, new WorkflowCompletedEventArgs(instance));
        }
    }

    /// <summary>
    /// One running state machine: its current state, and the state a SetStateActivity asked for.
    /// </summary>
    public class WorkflowInstance
    {
        private readonly StateMachineWorkflowActivity _workflow;
        private StateActivity _currentState;

        internal WorkflowInstance(WorkflowRuntime runtime, StateMachineWorkflowActivity workflow)
        {
            Runtime = runtime;
            InstanceId = Guid.NewGuid();
            _workflow = workflow;
        }

        public Guid InstanceId { get; private set; }

        internal WorkflowRuntime Runtime { get; private set; }

        internal string NextStateName { get; set; }

        public void Start()
        {
            EnterState(_workflow.InitialStateName);
        }

        internal void HandleEvent(Type interfaceType, string eventName)
        {
            if (_currentState == null)
                return;
            EventDrivenActivity handler = _currentState.Activities.OfType<EventDrivenActivity>().FirstOrDefault(eventDriven =>
            {
                HandleExternalEventActivity first = eventDriven.Activities.FirstOrDefault() as HandleExternalEventActivity;
                return first != null && first.InterfaceType == interfaceType && first.EventName == eventName;
            });
            // An event the current state has no handler for is dropped and the state kept; in
            // Windows Workflow Foundation the raise throws EventDeliveryFailedException.
            if (handler != null)
                Run(handler);
        }

        private void EnterState(string stateName)
        {
            if (stateName == _workflow.CompletedStateName)
            {
                Runtime.Complete(this);
                return;
            }
            _currentState = _workflow.Activities.OfType<StateActivity>().First(state => state.Name == stateName);
            foreach (StateInitializationActivity initialization in _currentState.Activities.OfType<StateInitializationActivity>())
                Run(initialization);
        }

        private void Run(CompositeActivity activity)
        {
            NextStateName = null;
            activity.Execute(this);
            if (NextStateName != null)
                EnterState(NextStateName);
        }
    }

    public class WorkflowCompletedEventArgs : EventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance instance)
        {
            WorkflowInstance = instance;
        }

        public WorkflowInstance WorkflowInstance { get; private set; }
    }

    public static class WorkflowEnvironment
    {
        [ThreadStatic]
        private static Guid _workflowInstanceId;

        public static Guid WorkflowInstanceId
        {
            get { return _workflowInstanceId; }
            internal set { _workflowInstanceId = value; }
        }
    }
}
