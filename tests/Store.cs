using System;
using System.IO;
using TELLERA.SQLAngel.Service.DtsCommon;
using TELLERA.SQLAngel.Service.Dts100PkgParser;

namespace Dts100PkgParser.Tests
{
    /// <summary>
    /// Opens the test packages under tests/store through the library, as a caller does.
    /// </summary>
    internal static class Store
    {
        public static IDtsApplication Application()
        {
            Environment.SetEnvironmentVariable("DTS_PACKAGE_STORE", Path.Combine(AppContext.BaseDirectory, "store"));
            return new Dts10Factory().CreateApplication();
        }

        public static IDtsPackage Load(string pkgPath, ErrorCallback errorCallback = null)
        {
            return Application().LoadFromDtsServer(pkgPath, "localhost", errorCallback ?? (message => { }));
        }
    }
}
