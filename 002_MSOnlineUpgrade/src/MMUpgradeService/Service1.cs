/*
 * Client proxy of the update web service. Both programs build it: the upgrader to fetch the
 * files of a newer version, GPSLog to ask for the newest version number. The address is the
 * WebServiceUrl setting in Properties/Settings.Designer.cs, which each program's .config can
 * point elsewhere.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace MSOnlineUpgrade.MMUpgradeService
{
    [WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
    public partial class Service1 : SoapHttpClientProtocol
    {
        public Service1()
        {
            this.Url = global::MSOnlineUpgrade.Properties.Settings.Default.MMOnlineUpgrade_MMUpgradeServer_Service1;
        }

        [SoapDocumentMethod("http://tempuri.org/GetLastSoftwareVersion")]
        public string GetLastSoftwareVersion()
        {
            return (string)this.Invoke("GetLastSoftwareVersion", new object[0])[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetMainApplicationName")]
        public string GetMainApplicationName()
        {
            return (string)this.Invoke("GetMainApplicationName", new object[0])[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetDatabaseUpgradeString")]
        public bool GetDatabaseUpgradeString(out string[] sqlstr)
        {
            object[] results = this.Invoke("GetDatabaseUpgradeString", new object[0]);
            sqlstr = (string[])results[1];
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetDownloadFileInfo")]
        public bool GetDownloadFileInfo(string oldversion, out string[] uri, out string[] filename, out string[] filepath,
                                        out bool[] needregist, out bool[] needrun, out string[] runparam, out string[] fromversion, out long totalsize)
        {
            object[] results = this.Invoke("GetDownloadFileInfo", new object[] { oldversion });
            uri = (string[])results[1];
            filename = (string[])results[2];
            filepath = (string[])results[3];
            needregist = (bool[])results[4];
            needrun = (bool[])results[5];
            runparam = (string[])results[6];
            fromversion = (string[])results[7];
            totalsize = (long)results[8];
            return (bool)results[0];
        }
    }
}
