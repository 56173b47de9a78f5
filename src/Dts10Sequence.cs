/*
 * Wraps an SSIS Sequence container. Its child executables and precedence constraints are handed
 * out as DtsCommon wrappers, built lazily by the shared Dts10Factory. Executable exposes the raw
 * Sequence so that wrappers can be compared by the object they hold.
 */
using System;
using System.Collections.Generic;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Dts.Runtime;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10Sequence : IDtsSequence
    {
        public Dts10Sequence(Sequence executable, Dts10Factory dts10Factory)
        {
            // Both arguments are checked here, so the iterators and properties below use the
            // fields without further checks.
            if (executable == null) throw new ArgumentNullException("executable");
            if (dts10Factory == null) throw new ArgumentNullException("dts10Factory");

            _executable = executable;
            _dts10Factory = dts10Factory;
        }

        public IEnumerable<IDtsExecutable> Executables
        {
            get
            {
                foreach (Executable executable in _executable.Executables)
                {
                    // The factory runs afresh on every enumeration over the live child collection.
                    yield return _dts10Factory.CreateExecutable(executable);
                }
            }
        }

        public IEnumerable<IDtsPrecedenceConstraint> PrecedenceConstraints
        {
            get
            {
                foreach (PrecedenceConstraint pc in _executable.PrecedenceConstraints)
                {
                    // Constraints are those held directly by this Sequence, linking its own child
                    // executables.
                    yield return _dts10Factory.CreatePrecedenceConstraints(pc);
                }
            }
        }

        #region IDtsExecutable

        public string Name
        {
            get { return _executable.Name; }
        }

        public object Executable
        {
            get { return _executable; }
        }

        public bool Equal(IDtsExecutable executable)
        {
            // Compares by the underlying Sequence, not by wrapper, so another wrapper whose
            // Executable returns the same Sequence gives true. executable must not be null, since
            // its Executable property is read first.
            return _executable.Equals(executable.Executable);
        }

        #endregion

        private readonly Sequence _executable;
        private readonly Dts10Factory _dts10Factory;
    }
}
