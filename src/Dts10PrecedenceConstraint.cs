/*
 * Wraps an SSIS PrecedenceConstraint for the DtsCommon layer. Its evaluation mode is translated to
 * the matching DtsDTSPrecedenceEvalOp value on each read. The executables at either end are
 * wrapped through the shared Dts10Factory each time they are requested.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Dts.Runtime;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    internal class Dts10PrecedenceConstraint : IDtsPrecedenceConstraint
    {
        public Dts10PrecedenceConstraint(PrecedenceConstraint precedenceConstraint, Dts10Factory factory)
        {
            _precedenceConstraint = precedenceConstraint;
            _factory = factory;
        }

        public DtsDTSPrecedenceEvalOp EvalOp
        {
            // Nothing is cached, so a change to the underlying constraint shows up on the next
            // read.
            get { return ToDtsDTSPrecedenceEvalOp(_precedenceConstraint.EvalOp); }
        }

        private DtsDTSPrecedenceEvalOp ToDtsDTSPrecedenceEvalOp(DTSPrecedenceEvalOp evalOp)
        {
            switch (evalOp)
            {
                case DTSPrecedenceEvalOp.Constraint:
                    return DtsDTSPrecedenceEvalOp.Constraint;
                case DTSPrecedenceEvalOp.Expression:
                    return DtsDTSPrecedenceEvalOp.Expression;
                case DTSPrecedenceEvalOp.ExpressionAndConstraint:
                    return DtsDTSPrecedenceEvalOp.ExpressionAndConstraint;
                case DTSPrecedenceEvalOp.ExpressionOrConstraint:
                    return DtsDTSPrecedenceEvalOp.ExpressionOrConstraint;
                default:
                    // An evaluation mode outside the four named ones throws rather than being
                    // treated as a plain constraint.
                    throw new ArgumentOutOfRangeException("evalOp");
            }
        }

        public IDtsExecutable ConstrainedExecutable
        {
            // In SSIS, the constrained executable is the one that waits on this constraint to
            // decide whether it runs.
            get { return _factory.CreateExecutable(_precedenceConstraint.ConstrainedExecutable); }
        }

        public IDtsExecutable PrecedenceExecutable
        {
            // The precedence executable is the one whose outcome the constraint evaluates; each
            // read asks the factory for a new wrapper result.
            get { return _factory.CreateExecutable(_precedenceConstraint.PrecedenceExecutable); }
        }

        /// <summary>
        /// Compares the wrapped constraint with obj, unwrapping obj first when it is another
        /// Dts10PrecedenceConstraint, as Dts10Sequence.Equal does, so two wrappers of the same
        /// constraint match.
        /// </summary>
        public bool Equal(object obj)
        {
            var other = obj as Dts10PrecedenceConstraint;
            // For two wrappers a and b over one constraint, a.Equal(b) compares the inner
            // constraints and gives true. A raw PrecedenceConstraint, or null, is passed straight
            // to Equals.
            return _precedenceConstraint.Equals(other != null ? other._precedenceConstraint : obj);
        }

        private readonly PrecedenceConstraint _precedenceConstraint;
        private readonly Dts10Factory _factory;
    }
}
