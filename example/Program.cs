/*
 * Wires a runtime, a data exchange and PointSelectService together, starts one SelectPointWorkflow
 * instance, and turns each trimmed input line into the matching On call on the service, with event
 * args carrying that instance's id. Messages and completion come back through the two handlers.
 * The read loop stops at end of input or once the completion handler has run.
 */
namespace SelectGameWorkflow
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;

    /// <summary>
    /// A host that runs one SelectPointWorkflow, raising the event named on each line of standard
    /// input and printing each message the workflow sends.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            WorkflowRuntime runtime = new WorkflowRuntime();
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            runtime.AddService(exchange);
            PointSelectService service = new PointSelectService();
            exchange.AddService(service);

            bool completed = false;
            service.MessageReceived += (sender, e) => Console.WriteLine("\"{0}\"", e.Message);
            runtime.WorkflowCompleted += (sender, e) =>
            {
                Console.WriteLine("Workflow {0} completed.", e.WorkflowInstance.InstanceId);
                completed = true;
            };

            WorkflowInstance instance = runtime.CreateWorkflow(typeof(SelectPointWorkflow));
            instance.Start();

            string line;
            while (!completed && (line = Console.ReadLine()) != null)
            {
                // Each event gets fresh args; the id they carry is what the runtime uses to find
                // the instance to deliver to.
                ExternalDataEventArgs e = new ExternalDataEventArgs(instance.InstanceId);
                switch (line.Trim())
                {
                    case "StartSelect": service.OnStartSelect(e); break;
                    case "StopSelect": service.OnStopSelect(e); break;
                    case "First": service.OnFirst(e); break;
                    case "Second": service.OnSecond(e); break;
                    case "Third": service.OnThird(e); break;
                    case "Completed": service.OnCompleted(e); break;
                    // Matching is exact after trimming, so a differently cased name lands here.
                    default: Console.WriteLine("No event is named {0}.", line); break;
                }
            }
        }
    }
}
