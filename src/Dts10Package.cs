/*
 * Presents an SSIS runtime Package through IDtsPackage, turning each top-level executable into a
 * DtsCommon wrapper by way of the Dts10Factory it shares with the other wrappers.
 */
using System.Collections.Generic;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Dts.Runtime;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10Package : IDtsPackage
    {
        public Dts10Package(Package package, Dts10Factory factory)
        {
            _package = package;
            _factory = factory;
        }

        public IEnumerable<IDtsExecutable> Executables
        {
            get
            {
                // Lazy: the live Executables collection is walked, and the factory called again,
                // each time the sequence is enumerated.
                foreach (Executable executable in _package.Executables)
                {
                    yield return _factory.CreateExecutable(executable);
                }
            }
        }

        private readonly Package _package;
        private readonly Dts10Factory _factory;
    }
}
