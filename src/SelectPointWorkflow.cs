/*
 * Models a point-selection game as a state machine that a host drives by raising the events of an
 * IPointSelect service. Every event-driven branch runs the same three steps: it waits for one
 * event, calls SendMessage with a fixed text, and moves to the next state. From NotStartState,
 * StartSelect leads through FirstState, SecondState and ThirdState to CompletedState, and from
 * there Completed leads back to NotStartState. StopSelect in NotStartState moves to DoneState,
 * which ends the workflow.
 */
namespace SelectGameWorkflow
{
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    
    /// <summary>
    /// Each state listens for only one event, except NotStartState, so the host must raise
    /// StartSelect, First, Second, Third and Completed in that order.
    /// </summary>
    public sealed class SelectPointWorkflow : StateMachineWorkflowActivity
    {
        /// <summary>
        /// DoneState has no child activities and is named as CompletedStateName, so reaching it
        /// finishes the workflow instance.
        /// </summary>
        private StateActivity DoneState;
        private StateActivity ThirdState;
        private StateActivity SecondState;
        private StateActivity FirstState;
        private EventDrivenActivity eventStartSelect;
        private HandleExternalEventActivity handleExternalEventActivity1;
        private CallExternalMethodActivity callExternalMethodActivity1;
        private CallExternalMethodActivity callExternalMethodActivity2;
        private EventDrivenActivity eventStopSelect;
        private StateInitializationActivity stateInitializationActivity1;
        private SetStateActivity setStateActivity1;
        private CallExternalMethodActivity callExternalMethodActivity3;
        private HandleExternalEventActivity handleExternalEventActivity2;
        private SetStateActivity setStateActivity3;
        private CallExternalMethodActivity callExternalMethodActivity5;
        private HandleExternalEventActivity handleExternalEventActivity4;
        private EventDrivenActivity eventFirst;
        private SetStateActivity setStateActivity5;
        private CallExternalMethodActivity callExternalMethodActivity7;
        private HandleExternalEventActivity handleExternalEventActivity6;
        private SetStateActivity setStateActivity4;
        private CallExternalMethodActivity callExternalMethodActivity6;
        private HandleExternalEventActivity handleExternalEventActivity5;
        private EventDrivenActivity eventThird;
        private EventDrivenActivity eventSecond;
        private SetStateActivity setStateActivity2;
        private SetStateActivity setStateActivity6;
        private CallExternalMethodActivity callExternalMethodActivity4;
        private HandleExternalEventActivity handleExternalEventActivity3;
        private EventDrivenActivity eventCompleted;
        /// <summary>
        /// CompletedState is not the workflow's completed state, which is DoneState. It only waits
        /// for Completed and then returns to NotStartState.
        /// </summary>
        private StateActivity CompletedState;
        /// <summary>
        /// NotStartState handles two events. StartSelect moves to FirstState. StopSelect moves to
        /// DoneState and so ends the workflow. A Completed event while in CompletedState returns
        /// here, which lets a finished game start again.
        /// </summary>
        private StateActivity NotStartState;

        public SelectPointWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each TargetStateName is a plain string, so it must match the Name of one of the state
        /// activities added at the end of this method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            WorkflowParameterBinding completedMessageBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding thirdMessageBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding secondMessageBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding firstMessageBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding gameCompletedMessageBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding initMessageBinding = new WorkflowParameterBinding();
            WorkflowParameterBinding startedMessageBinding = new WorkflowParameterBinding();
            this.setStateActivity6 = new SetStateActivity();
            this.callExternalMethodActivity4 = new CallExternalMethodActivity();
            this.handleExternalEventActivity3 = new HandleExternalEventActivity();
            this.setStateActivity5 = new SetStateActivity();
            this.callExternalMethodActivity7 = new CallExternalMethodActivity();
            this.handleExternalEventActivity6 = new HandleExternalEventActivity();
            this.setStateActivity4 = new SetStateActivity();
            this.callExternalMethodActivity6 = new CallExternalMethodActivity();
            this.handleExternalEventActivity5 = new HandleExternalEventActivity();
            this.setStateActivity3 = new SetStateActivity();
            this.callExternalMethodActivity5 = new CallExternalMethodActivity();
            this.handleExternalEventActivity4 = new HandleExternalEventActivity();
            this.setStateActivity1 = new SetStateActivity();
            this.callExternalMethodActivity3 = new CallExternalMethodActivity();
            this.handleExternalEventActivity2 = new HandleExternalEventActivity();
            this.callExternalMethodActivity2 = new CallExternalMethodActivity();
            this.setStateActivity2 = new SetStateActivity();
            this.callExternalMethodActivity1 = new CallExternalMethodActivity();
            this.handleExternalEventActivity1 = new HandleExternalEventActivity();
            this.eventCompleted = new EventDrivenActivity();
            this.eventThird = new EventDrivenActivity();
            this.eventSecond = new EventDrivenActivity();
            this.eventFirst = new EventDrivenActivity();
            this.eventStopSelect = new EventDrivenActivity();
            this.stateInitializationActivity1 = new StateInitializationActivity();
            this.eventStartSelect = new EventDrivenActivity();
            this.CompletedState = new StateActivity();
            this.DoneState = new StateActivity();
            this.ThirdState = new StateActivity();
            this.SecondState = new StateActivity();
            this.FirstState = new StateActivity();
            this.NotStartState = new StateActivity();
            // 
            // setStateActivity6
            // 
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "NotStartState";
            // 
            // callExternalMethodActivity4
            // 
            this.callExternalMethodActivity4.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity4.MethodName = "SendMessage";
            this.callExternalMethodActivity4.Name = "callExternalMethodActivity4";
            completedMessageBinding.ParameterName = "message";
            completedMessageBinding.Value = "Completed";
            this.callExternalMethodActivity4.ParameterBindings.Add(completedMessageBinding);
            // 
            // handleExternalEventActivity3
            // 
            this.handleExternalEventActivity3.EventName = "Completed";
            this.handleExternalEventActivity3.InterfaceType = typeof(IPointSelect);
            this.handleExternalEventActivity3.Name = "handleExternalEventActivity3";
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "CompletedState";
            // 
            // callExternalMethodActivity7
            // 
            this.callExternalMethodActivity7.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity7.MethodName = "SendMessage";
            this.callExternalMethodActivity7.Name = "callExternalMethodActivity7";
            thirdMessageBinding.ParameterName = "message";
            thirdMessageBinding.Value = "Third Select";
            this.callExternalMethodActivity7.ParameterBindings.Add(thirdMessageBinding);
            // 
            // handleExternalEventActivity6
            // 
            this.handleExternalEventActivity6.EventName = "Third";
            this.handleExternalEventActivity6.InterfaceType = typeof(IPointSelect);
            this.handleExternalEventActivity6.Name = "handleExternalEventActivity6";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "ThirdState";
            // 
            // callExternalMethodActivity6
            // 
            this.callExternalMethodActivity6.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity6.MethodName = "SendMessage";
            this.callExternalMethodActivity6.Name = "callExternalMethodActivity6";
            secondMessageBinding.ParameterName = "message";
            secondMessageBinding.Value = "Second Select";
            this.callExternalMethodActivity6.ParameterBindings.Add(secondMessageBinding);
            // 
            // handleExternalEventActivity5
            // 
            this.handleExternalEventActivity5.EventName = "Second";
            this.handleExternalEventActivity5.InterfaceType = typeof(IPointSelect);
            this.handleExternalEventActivity5.Name = "handleExternalEventActivity5";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "SecondState";
            // 
            // callExternalMethodActivity5
            // 
            this.callExternalMethodActivity5.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity5.MethodName = "SendMessage";
            this.callExternalMethodActivity5.Name = "callExternalMethodActivity5";
            firstMessageBinding.ParameterName = "message";
            firstMessageBinding.Value = "First Select";
            this.callExternalMethodActivity5.ParameterBindings.Add(firstMessageBinding);
            // 
            // handleExternalEventActivity4
            // 
            this.handleExternalEventActivity4.EventName = "First";
            this.handleExternalEventActivity4.InterfaceType = typeof(IPointSelect);
            this.handleExternalEventActivity4.Name = "handleExternalEventActivity4";
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "DoneState";
            // 
            // callExternalMethodActivity3
            // 
            this.callExternalMethodActivity3.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity3.MethodName = "SendMessage";
            this.callExternalMethodActivity3.Name = "callExternalMethodActivity3";
            gameCompletedMessageBinding.ParameterName = "message";
            gameCompletedMessageBinding.Value = "Game completed";
            this.callExternalMethodActivity3.ParameterBindings.Add(gameCompletedMessageBinding);
            // 
            // handleExternalEventActivity2
            // 
            this.handleExternalEventActivity2.EventName = "StopSelect";
            this.handleExternalEventActivity2.InterfaceType = typeof(IPointSelect);
            this.handleExternalEventActivity2.Name = "handleExternalEventActivity2";
            // 
            // callExternalMethodActivity2
            // 
            this.callExternalMethodActivity2.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity2.MethodName = "SendMessage";
            this.callExternalMethodActivity2.Name = "callExternalMethodActivity2";
            initMessageBinding.ParameterName = "message";
            initMessageBinding.Value = "";
            this.callExternalMethodActivity2.ParameterBindings.Add(initMessageBinding);
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "FirstState";
            // 
            // callExternalMethodActivity1
            // 
            this.callExternalMethodActivity1.InterfaceType = typeof(IPointSelect);
            this.callExternalMethodActivity1.MethodName = "SendMessage";
            this.callExternalMethodActivity1.Name = "callExternalMethodActivity1";
            startedMessageBinding.ParameterName = "message";
            startedMessageBinding.Value = "Started Select";
            this.callExternalMethodActivity1.ParameterBindings.Add(startedMessageBinding);
            // 
            // handleExternalEventActivity1
            // 
            this.handleExternalEventActivity1.EventName = "StartSelect";
            this.handleExternalEventActivity1.InterfaceType = typeof(IPointSelect);
            this.handleExternalEventActivity1.Name = "handleExternalEventActivity1";
            // 
            // eventCompleted
            // 
            this.eventCompleted.Activities.Add(this.handleExternalEventActivity3);
            this.eventCompleted.Activities.Add(this.callExternalMethodActivity4);
            this.eventCompleted.Activities.Add(this.setStateActivity6);
            this.eventCompleted.Name = "eventCompleted";
            // 
            // eventThird
            // 
            this.eventThird.Activities.Add(this.handleExternalEventActivity6);
            this.eventThird.Activities.Add(this.callExternalMethodActivity7);
            this.eventThird.Activities.Add(this.setStateActivity5);
            this.eventThird.Name = "eventThird";
            // 
            // eventSecond
            // 
            this.eventSecond.Activities.Add(this.handleExternalEventActivity5);
            this.eventSecond.Activities.Add(this.callExternalMethodActivity6);
            this.eventSecond.Activities.Add(this.setStateActivity4);
            this.eventSecond.Name = "eventSecond";
            // 
            // eventFirst
            // 
            this.eventFirst.Activities.Add(this.handleExternalEventActivity4);
            this.eventFirst.Activities.Add(this.callExternalMethodActivity5);
            this.eventFirst.Activities.Add(this.setStateActivity3);
            this.eventFirst.Name = "eventFirst";
            // 
            // eventStopSelect
            // 
            this.eventStopSelect.Activities.Add(this.handleExternalEventActivity2);
            this.eventStopSelect.Activities.Add(this.callExternalMethodActivity3);
            this.eventStopSelect.Activities.Add(this.setStateActivity1);
            this.eventStopSelect.Name = "eventStopSelect";
            // 
            // stateInitializationActivity1
            // 
            this.stateInitializationActivity1.Activities.Add(this.callExternalMethodActivity2);
            this.stateInitializationActivity1.Name = "stateInitializationActivity1";
            // 
            // eventStartSelect
            // 
            this.eventStartSelect.Activities.Add(this.handleExternalEventActivity1);
            this.eventStartSelect.Activities.Add(this.callExternalMethodActivity1);
            this.eventStartSelect.Activities.Add(this.setStateActivity2);
            this.eventStartSelect.Name = "eventStartSelect";
            // 
            // CompletedState
            // 
            this.CompletedState.Activities.Add(this.eventCompleted);
            this.CompletedState.Name = "CompletedState";
            // 
            // DoneState
            // 
            this.DoneState.Name = "DoneState";
            // 
            // ThirdState
            // 
            this.ThirdState.Activities.Add(this.eventThird);
            this.ThirdState.Name = "ThirdState";
            // 
            // SecondState
            // 
            this.SecondState.Activities.Add(this.eventSecond);
            this.SecondState.Name = "SecondState";
            // 
            // FirstState
            // 
            this.FirstState.Activities.Add(this.eventFirst);
            this.FirstState.Name = "FirstState";
            // 
            // NotStartState
            // 
            this.NotStartState.Activities.Add(this.eventStartSelect);
            this.NotStartState.Activities.Add(this.stateInitializationActivity1);
            this.NotStartState.Activities.Add(this.eventStopSelect);
            this.NotStartState.Name = "NotStartState";
            // 
            // SelectPointWorkflow
            // 
            this.Activities.Add(this.NotStartState);
            this.Activities.Add(this.FirstState);
            this.Activities.Add(this.SecondState);
            this.Activities.Add(this.ThirdState);
            this.Activities.Add(this.DoneState);
            this.Activities.Add(this.CompletedState);
            this.CompletedStateName = "DoneState";
            this.DynamicUpdateCondition = null;
            this.InitialStateName = "NotStartState";
            this.Name = "SelectPointWorkflow";
            this.CanModifyActivities = false;
        }
    }
}
