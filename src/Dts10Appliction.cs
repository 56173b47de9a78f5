/*
 * Adapts the SSIS runtime Application to the shared IDtsApplication interface, so callers can
 * check for packages stored on an SSIS server and load them. A loaded package is wrapped by the
 * same factory that built this object. Load-time events reach the caller's error callback through
 * a listener passed to the runtime.
 */
using Microsoft.SqlServer.Dts.Runtime;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10Appliction : DtsCommon.IDtsApplication
    {
        private readonly Application _application;
        private readonly Dts10Factory _factory;

        public Dts10Appliction(Application application, Dts10Factory factory)
        {
            _application = application;
            _factory = factory;
        }

        #region Implementation of IDtsApplication

        public bool ExistsOnDtsServer(string pkgPath, string ssisHost)
        {
            return _application.ExistsOnDtsServer(pkgPath, ssisHost);
        }

        public DtsCommon.IDtsPackage LoadFromDtsServer(string pkgPath, string ssisHost, DtsCommon.ErrorCallback errorCallback)
        {
            return _factory.CreatePackage(_application.LoadFromDtsServer(pkgPath, ssisHost, new Dts10ParserListener(errorCallback)));
        }

        #endregion

    }
}
