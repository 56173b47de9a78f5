/*
 * Listens to SSIS runtime events and forwards only errors, each formatted as one line of text, to
 * the ErrorCallback given at construction. Every other handler is an empty virtual method that a
 * subclass may override. OnQueryCancel always answers false, so this listener never asks the
 * runtime to cancel.
 */
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Dts.Runtime;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10ParserListener : IDTSEvents
    {
        public Dts10ParserListener(ErrorCallback errorCallback)
        {
            _errorCallback = errorCallback;
        }

        public virtual void OnBreakpointHit(IDTSBreakpointSite breakpointSite, BreakpointTarget breakpointTarget)
        {
        }
        public virtual void OnCustomEvent(TaskHost taskHost, string eventName, string eventText, ref object[] arguments, string subComponent, ref bool fireAgain)
        {
        }
        /// <summary>
        /// The error code, help file, help context and interface id are dropped; only the source,
        /// subcomponent and description reach the callback.
        /// </summary>
        public virtual bool OnError(DtsObject source, int errorCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError)
        {
            // The source is formatted through its ToString result, so a call yields text such as
            // "Error in <source>/<subComponent> : <description>".
            _errorCallback(string.Format("Error in {0}/{1} : {2}", source, subComponent, description));
            return false;
        }
        public virtual void OnExecutionStatusChanged(Executable exec, DTSExecStatus newStatus, ref bool fireAgain)
        {
        }
        public virtual void OnInformation(DtsObject source, int informationCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError, ref bool fireAgain)
        {
        }
        public virtual void OnPostExecute(Executable exec, ref bool fireAgain)
        {
        }
        public virtual void OnPostValidate(Executable exec, ref bool fireAgain)
        {
        }
        public virtual void OnPreExecute(Executable exec, ref bool fireAgain)
        {
        }
        public virtual void OnPreValidate(Executable exec, ref bool fireAgain)
        {
        }
        public virtual void OnProgress(TaskHost taskHost, string progressDescription, int percentComplete, int progressCountLow, int progressCountHigh, string subComponent, ref bool fireAgain)
        {
        }
        /// <summary>
        /// The runtime polls this to ask whether to stop; returning false means it never requests
        /// cancellation.
        /// </summary>
        public virtual bool OnQueryCancel()
        {
            return false;
        }
        public virtual void OnTaskFailed(TaskHost taskHost)
        {
        }
        public virtual void OnVariableValueChanged(DtsContainer DtsContainer, Variable variable, ref bool fireAgain)
        {
        }
        /// <summary>
        /// Warnings are discarded, like information and progress events, so only OnError produces
        /// callback output.
        /// </summary>
        public virtual void OnWarning(DtsObject source, int warningCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError)
        {
        }

        /// <summary>
        /// Set once in the constructor and invoked once per error event, possibly many times for a
        /// single operation.
        /// </summary>
        private readonly ErrorCallback _errorCallback;
    }
}
