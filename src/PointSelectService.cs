namespace SelectGameWorkflow
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Common;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;

    /// <summary>
    /// A service that provides an external data exchange for sending messages.
    /// </summary>
    public class PointSelectService : IPointSelect
    {
        #region Events
        public event EventHandler<ExternalDataEventArgs> StartSelect;
        public event EventHandler<ExternalDataEventArgs> StopSelect;
        public event EventHandler<ExternalDataEventArgs> First;
        public event EventHandler<ExternalDataEventArgs> Second;
        public event EventHandler<ExternalDataEventArgs> Third;
        public event EventHandler<ExternalDataEventArgs> Completed;
        /// <summary>
        /// Invoked when a message is received. See SendMessage.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;
        #endregion Events

        #region Service Methods

        /// <summary>
        /// Method to send a message to the workflow.
        /// </summary>
        /// <param name="message">The message to send to the workflow service.</param>
        public void SendMessage(string message)
        {
            // WorkflowEnvironment.WorkflowInstanceId is only available on the workflow's own
            // thread. So this method is meant to be called by CallExternalMethodActivity, not
            // directly by the host.
            if (MessageReceived != null)
                MessageReceived(this, new MessageReceivedEventArgs(WorkflowEnvironment.WorkflowInstanceId, message));
        }
        #endregion Service Methods

        #region Event raisers
        /// <summary>
        /// The sender is null. The workflow runtime routes each event by the InstanceId in the
        /// ExternalDataEventArgs, so the host must build e with the target instance's id. An event
        /// the current state does not handle is not acted on by this workflow.
        /// </summary>
        public void OnStartSelect(ExternalDataEventArgs e) { if (StartSelect != null) StartSelect(null, e); }
        public void OnStopSelect(ExternalDataEventArgs e) { if (StopSelect != null) StopSelect(null, e); }
        public void OnFirst(ExternalDataEventArgs e) { if (First != null) First(null, e); }
        public void OnSecond(ExternalDataEventArgs e) { if (Second != null) Second(null, e); }
        public void OnThird(ExternalDataEventArgs e) { if (Third != null) Third(null, e); }
        public void OnCompleted(ExternalDataEventArgs e) { if (Completed != null) Completed(null, e); }
        #endregion Event raisers

    }

    /// <summary>
    /// Event args that contain the message. 
    /// </summary>
    [Serializable]
    public class MessageReceivedEventArgs : ExternalDataEventArgs
    {
        private string _message;
        /// <summary>
        /// The message to return.
        /// </summary>
        public string Message { get { return _message; } set { _message = value; } }

        /// <summary>
        /// Creates the event args for the given workflow instance and message.
        /// </summary>
        /// <param name="instanceId">The workflow instance ID.</param>
        /// <param name="message">The message</param>
        public MessageReceivedEventArgs(Guid instanceId, string message)
            : base(instanceId)
        {
            // The message is passed through unchanged and may be empty. NotStartState's
            // initialization sends an empty string each time that state is entered.
            Message = message;
        }
    }

    /// <summary>
    /// Your local service interface that sets up what events & methods will be exposed via the ExternalDataExchange.
    /// </summary>
    [ExternalDataExchange]    // required to allow this interface to be used with the ExternalDataExchange.
    public interface IPointSelect
    {
        /// <summary>
        /// These event names are matched by string against HandleExternalEventActivity.EventName in
        /// SelectPointWorkflow. Renaming one breaks that binding.
        /// </summary>
        event EventHandler<ExternalDataEventArgs> StartSelect;
        event EventHandler<ExternalDataEventArgs> StopSelect;
        event EventHandler<ExternalDataEventArgs> First;
        event EventHandler<ExternalDataEventArgs> Second;
        event EventHandler<ExternalDataEventArgs> Third;
        event EventHandler<ExternalDataEventArgs> Completed;
        /// <summary>
        /// The parameter must stay named "message", because the workflow binds its values by that
        /// parameter name.
        /// </summary>
        void SendMessage(string message);
    }
}
