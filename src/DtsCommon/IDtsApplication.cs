using System.Collections.Generic;

namespace TELLERA.SQLAngel.Service.DtsCommon
{
    /// <summary>
    /// Receives each load error as one formatted message.
    /// </summary>
    public delegate void ErrorCallback(string message);

    /// <summary>
    /// Creates the application through which every package is read.
    /// </summary>
    public interface IDtsFactory
    {
        IDtsApplication CreateApplication();
    }

    /// <summary>
    /// Checks for and loads packages stored on an SSIS server.
    /// </summary>
    public interface IDtsApplication
    {
        bool ExistsOnDtsServer(string pkgPath, string ssisHost);

        /// <summary>
        /// Load errors go to errorCallback before the load stops.
        /// </summary>
        IDtsPackage LoadFromDtsServer(string pkgPath, string ssisHost, ErrorCallback errorCallback);
    }

    /// <summary>
    /// A loaded package and its top-level steps.
    /// </summary>
    public interface IDtsPackage
    {
        IEnumerable<IDtsExecutable> Executables { get; }
    }

    /// <summary>
    /// A step of a package or sequence.
    /// </summary>
    public interface IDtsExecutable
    {
        /// <summary>
        /// The runtime object that the wrapper holds.
        /// </summary>
        object Executable { get; }

        /// <summary>
        /// True when both wrappers hold the same runtime object.
        /// </summary>
        bool Equal(IDtsExecutable executable);
    }

    /// <summary>
    /// A step that runs one task.
    /// </summary>
    public interface IDtsTaskHost : IDtsExecutable
    {
        /// <summary>
        /// The task's wrapper, to be cast to the neutral task interface expected; null for an
        /// unknown task.
        /// </summary>
        object InnerObject { get; }
    }

    /// <summary>
    /// A subplan: a named group of steps and the ordering links among them.
    /// </summary>
    public interface IDtsSequence : IDtsExecutable
    {
        string Name { get; }

        IEnumerable<IDtsExecutable> Executables { get; }

        IEnumerable<IDtsPrecedenceConstraint> PrecedenceConstraints { get; }
    }

    /// <summary>
    /// An ordering link: ConstrainedExecutable runs after PrecedenceExecutable.
    /// </summary>
    public interface IDtsPrecedenceConstraint
    {
        DtsDTSPrecedenceEvalOp EvalOp { get; }

        IDtsExecutable ConstrainedExecutable { get; }

        IDtsExecutable PrecedenceExecutable { get; }

        bool Equal(object obj);
    }
}
