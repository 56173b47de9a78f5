// Stand-in for the SSIS runtime's object model (Microsoft.SqlServer.Dts.Runtime, not served by
// any registry): only the types and members that the Dts10 wrappers use.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Dts.Runtime
{
    public abstract class DtsObject
    {
    }

    /// <summary>
    /// A step that a package or sequence holds.
    /// </summary>
    public interface Executable
    {
    }

    public abstract class DtsContainer : DtsObject, Executable
    {
        public string Name { get; set; }
    }

    public class Package : DtsContainer
    {
        public List<Executable> Executables { get; } = new List<Executable>();
    }

    public class Sequence : DtsContainer
    {
        public List<Executable> Executables { get; } = new List<Executable>();

        public List<PrecedenceConstraint> PrecedenceConstraints { get; } = new List<PrecedenceConstraint>();
    }

    public class TaskHost : DtsContainer
    {
        /// <summary>
        /// The task that this step runs.
        /// </summary>
        public object InnerObject { get; set; }
    }

    public enum DTSPrecedenceEvalOp
    {
        Constraint,
        Expression,
        ExpressionAndConstraint,
        ExpressionOrConstraint
    }

    /// <summary>
    /// An ordering link: ConstrainedExecutable runs after PrecedenceExecutable.
    /// </summary>
    public class PrecedenceConstraint
    {
        public DTSPrecedenceEvalOp EvalOp { get; set; }

        public Executable ConstrainedExecutable { get; set; }

        public Executable PrecedenceExecutable { get; set; }
    }

    /// <summary>
    /// Receives the runtime's events; the stand-in raises only OnError, while loading.
    /// </summary>
    public interface IDTSEvents
    {
        /// <summary>
        /// Answers whether the runtime may go on after the error.
        /// </summary>
        bool OnError(DtsObject source, int errorCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError);
    }

    public interface IDTSBreakpointSite
    {
    }

    public class BreakpointTarget
    {
    }

    public enum DTSExecStatus
    {
    }

    public class Variable
    {
    }
}
