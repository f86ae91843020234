// A stand-in for Windows Workflow Foundation 3 (System.Workflow.Activities), which no package
// serves for this platform. It holds only what SelectGameWorkflow and its host call, and runs the
// state machine that a StateMachineWorkflowActivity's activity tree describes.
namespace System.Workflow.Activities
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;

    public class StateActivity : CompositeActivity
    {
    }

    public class StateMachineWorkflowActivity : StateActivity
    {
        public string InitialStateName { get; set; }
        public string CompletedStateName { get; set; }
        public ActivityCondition DynamicUpdateCondition { get; set; }
    }

    public class EventDrivenActivity : CompositeActivity
    {
    }

    public class StateInitializationActivity : CompositeActivity
    {
    }

    /// <summary>
    /// Marks where an EventDrivenActivity waits. The event has arrived by the time it runs.
    /// </summary>
    public class HandleExternalEventActivity : Activity
    {
        /// <summary>
        /// This stub has no ParameterBindings or Invoked event, so the event's arguments never
        /// reach the workflow, unlike WF3's HandleExternalEventActivity, which binds them.
        /// </summary>
        public Type InterfaceType { get; set; }
        public string EventName { get; set; }
    }

    public class CallExternalMethodActivity : Activity
    {
        private readonly List<WorkflowParameterBinding> _parameterBindings = new List<WorkflowParameterBinding>();

        public Type InterfaceType { get; set; }
        public string MethodName { get; set; }
        public IList<WorkflowParameterBinding> ParameterBindings { get { return _parameterBindings; } }

        internal override void Execute(WorkflowInstance instance)
        {
            MethodInfo method = InterfaceType.GetMethod(MethodName);
            object[] arguments = method.GetParameters()
                .Select(p => _parameterBindings.Where(b => b.ParameterName == p.Name).Select(b => b.Value).FirstOrDefault())
                .ToArray();
            object service = instance.Runtime.GetExchangedService(InterfaceType);
            Guid outer = WorkflowEnvironment.WorkflowInstanceId;
            WorkflowEnvironment.WorkflowInstanceId = instance.InstanceId;
            try
            {
                // The method's return value and any out or ref arguments are discarded here,
                // whereas WF3's CallExternalMethodActivity writes them back through its parameter
                // bindings, with the return value under the "(ReturnValue)" binding.
                method.Invoke(service, arguments);
            }
            finally
            {
                WorkflowEnvironment.WorkflowInstanceId = outer;
            }
        }
    }

    public class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }

        internal override void Execute(WorkflowInstance instance)
        {
            instance.NextStateName = TargetStateName;
        }
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        private Guid _instanceId;

        public ExternalDataEventArgs(Guid instanceId)
        {
            _instanceId = instanceId;
        }

        public Guid InstanceId { get { return _instanceId; } }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    /// <summary>
    /// Hooks the events of each [ExternalDataExchange] interface that a local service implements,
    /// handing them to the runtime it was added to, and serves those interfaces to
    /// CallExternalMethodActivity.
    /// </summary>
    public class ExternalDataExchangeService
    {
        private readonly List<object> _services = new List<object>();

        internal WorkflowRuntime Runtime { get; set; }

        public void AddService(object service)
        {
            _services.Add(service);
            foreach (Type interfaceType in ExchangedInterfaces(service))
            {
                foreach (EventInfo eventInfo in interfaceType.GetEvents())
                {
                    EventHandler<ExternalDataEventArgs> handler =
                        (sender, e) => Runtime.RaiseEvent(interfaceType, eventInfo.Name, e);
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, handler.Target, handler.Method));
                }
            }
        }

        internal object GetService(Type interfaceType)
        {
            return _services.FirstOrDefault(s => ExchangedInterfaces(s).Contains(interfaceType));
        }

        private static IEnumerable<Type> ExchangedInterfaces(object service)
        {
            return service.GetType().GetInterfaces().Where(i => i.IsDefined(typeof(ExternalDataExchangeAttribute), false));
        }
    }
}

namespace System.Workflow.Activities.Common { internal static class Marker { } }
namespace System.Workflow.Activities.Rules { internal static class Marker { } }
