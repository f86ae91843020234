// A stand-in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel), which no package
// serves for this platform. It holds only what SelectGameWorkflow and its host call.
namespace System.Workflow.ComponentModel
{
    using System.Collections.Generic;

    public class Activity
    {
        public string Name { get; set; }

        internal virtual void Execute(System.Workflow.Runtime.WorkflowInstance instance)
        {
        }
    }

    public class CompositeActivity : Activity
    {
        private readonly List<Activity> _activities = new List<Activity>();

        public IList<Activity> Activities { get { return _activities; } }

        /// <summary>
        /// This has no effect in this stub, which lets Activities change at any time; Windows
        /// Workflow Foundation rejects such changes unless this is true.
        /// </summary>
        protected bool CanModifyActivities { get; set; }

        internal override void Execute(System.Workflow.Runtime.WorkflowInstance instance)
        {
            foreach (Activity activity in _activities)
                activity.Execute(instance);
        }
    }

    public class WorkflowParameterBinding
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public abstract class ActivityCondition
    {
    }
}

namespace System.Workflow.ComponentModel.Compiler { internal static class Marker { } }
namespace System.Workflow.ComponentModel.Serialization { internal static class Marker { } }
namespace System.Workflow.ComponentModel.Design { internal static class Marker { } }
