/*
 * Tests of package-level behaviour through the library: existence by path and host, walking a
 * loaded package into its subplan, tasks and links, comparing constraints across two enumerations,
 * and the error report for an unknown task. All loads go through Store on host localhost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELLERA.SQLAngel.Service.DtsCommon;
using Xunit;

namespace Dts100PkgParser.Tests
{
    public class PackageTests
    {
        [Fact]
        public void ExistsOnDtsServerAnswersWhetherThePackageIsStored()
        {
            IDtsApplication application = Store.Application();

            Assert.True(application.ExistsOnDtsServer(@"\Plans\Nightly", "localhost"));
            Assert.False(application.ExistsOnDtsServer(@"\Plans\Weekly", "localhost"));
            // The same path on another host is absent because packages are stored per host.
            Assert.False(application.ExistsOnDtsServer(@"\Plans\Nightly", "otherhost"));
        }

        [Fact]
        public void LoadedPackageIsWalkedThroughItsSequence()
        {
            // Nightly holds exactly one top-level step, a sequence named Subplan_1 whose three
            // task hosts follow file order.
            var sequence = Assert.IsAssignableFrom<IDtsSequence>(Assert.Single(Store.Load(@"\Plans\Nightly").Executables));
            List<IDtsTaskHost> steps = sequence.Executables.Select(Assert.IsAssignableFrom<IDtsTaskHost>).ToList();
            List<IDtsPrecedenceConstraint> constraints = sequence.PrecedenceConstraints.ToList();

            Assert.Equal("Subplan_1", sequence.Name);
            Assert.IsAssignableFrom<IDbMaintenanceCheckIntegrityTask>(steps[0].InnerObject);
            Assert.IsAssignableFrom<IDtsDbMaintenanceBackupTask>(steps[1].InnerObject);
            Assert.IsAssignableFrom<IDtsReportingTask>(steps[2].InnerObject);
            Assert.Equal(DtsDTSPrecedenceEvalOp.Constraint, constraints[0].EvalOp);
            Assert.Equal(DtsDTSPrecedenceEvalOp.ExpressionOrConstraint, constraints[1].EvalOp);
            // Equal is checked both ways: each end of the second link matches its own step and no
            // other.
            Assert.True(constraints[1].PrecedenceExecutable.Equal(steps[1]));
            Assert.False(constraints[1].PrecedenceExecutable.Equal(steps[2]));
            Assert.True(constraints[1].ConstrainedExecutable.Equal(steps[2]));
            Assert.False(constraints[1].ConstrainedExecutable.Equal(steps[0]));
        }

        [Fact]
        public void ConstraintsOfTwoEnumerationsAreEqualForTheSameLink()
        {
            var sequence = (IDtsSequence)Store.Load(@"\Plans\Nightly").Executables.Single();
            List<IDtsPrecedenceConstraint> first = sequence.PrecedenceConstraints.ToList();
            List<IDtsPrecedenceConstraint> second = sequence.PrecedenceConstraints.ToList();

            // Wrappers from separate enumerations are compared with Equal, which must pair the
            // same link and tell the two links apart.
            Assert.True(first[0].Equal(second[0]));
            Assert.True(first[1].Equal(second[1]));
            Assert.False(first[0].Equal(second[1]));
        }

        [Fact]
        public void UnknownTaskReachesTheErrorCallbackAndStopsTheLoad()
        {
            var messages = new List<string>();

            Assert.Throws<InvalidOperationException>(() => Store.Load(@"\Plans\BadTask", messages.Add));

            string message = Assert.Single(messages);
            // Exactly one message reaches the callback; it ends with the subcomponent, here the
            // unknown task's name, then the description.
            Assert.StartsWith("Error in ", message);
            Assert.EndsWith("/DbMaintenanceBogusTask : unknown task", message);
        }
    }
}
