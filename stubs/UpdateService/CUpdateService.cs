/*
 * Stand-in for the maker's update web service (SOAP 1.1, document/literal, namespace
 * http://tempuri.org/), which can't be had here. It listens on localhost with HttpListener and
 * answers FindUpdates from a data file of updates: for the asked upgrade code, the newest update
 * whose target version is above the current version and whose ID is not among the installed
 * patches is recommended; when none is, IsUpdateRecommended is false.
 *
 * Usage: UpdateService.exe [port [data file]]; the port defaults to that of the library's default
 * service URL, the data file to updates.xml beside the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace UpdateService
{
    public class CUpdateService
    {
        private static readonly XNamespace s_nsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace s_nsService = "http://tempuri.org/";

        private HttpListener m_listener = new HttpListener();
        private XElement m_updates;

        /// <summary>
        /// Starts listening on the port; requests are answered on a background thread.
        /// </summary>
        public CUpdateService(int nPort, string strDataFile)
        {
            m_updates = XElement.Load(strDataFile);
            m_listener.Prefixes.Add(string.Format("http://localhost:{0}/", nPort));
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        public static void Main(string[] args)
        {
            int nPort = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string strDataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates.xml");
            new CUpdateService(nPort, strDataFile);
            Console.WriteLine("Update service stand-in listening on http://localhost:{0}/ServiceSoftwareUpdater.asmx; Enter stops it.", nPort);
            Console.ReadLine();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }

                try
                {
                    XElement request = XElement.Load(context.Request.InputStream).Descendants(s_nsService + "FindUpdates").Single();
                    Answer(context.Response, 200, new XElement(s_nsService + "FindUpdatesResponse",
                        new XElement(s_nsService + "FindUpdatesResult", FindUpdates(
                            (string)request.Element(s_nsService + "strUpgradeCode"),
                            (string)request.Element(s_nsService + "strCurrentVersion"),
                            request.Descendants(s_nsService + "string").Select(x => x.Value).ToArray()))));
                }
                catch (Exception err)
                {
                    Answer(context.Response, 500, new XElement(s_nsSoap + "Fault",
                        new XElement("faultcode", "soap:Client"), new XElement("faultstring", err.Message)));
                }
            }
        }

        private object[] FindUpdates(string strUpgradeCode, string strCurrentVersion, string[] listInstalledPatches)
        {
            Version current = new Version(strCurrentVersion);
            XElement update = m_updates.Elements("Update")
                .Where(x => (string)x.Attribute("UpgradeCode") == strUpgradeCode
                            && new Version((string)x.Attribute("TargetVersion")) > current
                            && !listInstalledPatches.Contains((string)x.Attribute("UpdateID")))
                .OrderByDescending(x => new Version((string)x.Attribute("TargetVersion")))
                .FirstOrDefault();

            if (update == null)
            {
                return new object[] { new XElement(s_nsService + "IsUpdateRecommended", false), new XElement(s_nsService + "IsPatch", false) };
            }

            return new object[] {
                new XElement(s_nsService + "IsUpdateRecommended", true),
                new XElement(s_nsService + "IsPatch", (bool)update.Attribute("IsPatch")),
                new XElement(s_nsService + "UpdateUrl", (string)update.Attribute("UpdateUrl")),
                new XElement(s_nsService + "TargetVersion", (string)update.Attribute("TargetVersion")),
                new XElement(s_nsService + "Description", update.Value),
                new XElement(s_nsService + "UpdateID", (string)update.Attribute("UpdateID")) };
        }

        private static void Answer(HttpListenerResponse response, int nStatus, XElement body)
        {
            response.StatusCode = nStatus;
            response.ContentType = "text/xml; charset=utf-8";
            new XDocument(new XElement(s_nsSoap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", s_nsSoap),
                new XElement(s_nsSoap + "Body", body))).Save(response.OutputStream);
            response.Close();
        }
    }
}
