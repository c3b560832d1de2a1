// Stand-in for the licence web service (SG2008WebService, Service.asmx), which always refuses: written for this
// project; only the operations SG2008's ServiceSoapClient calls. A plain HttpListener on http://localhost:<port>/
// (port from the first argument, default 8731) answers SOAP 1.1 for the nine operations of ServiceSoap with a
// refusal: no first access, not able to access, LogOn and RegisterMe -1, no days, no country, LogActions false,
// no user name, no version. It never grants access. It runs until killed.

#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

#endregion

namespace SG2008.LicenceServer
{
    /// <summary>
    /// The licence web service stand-in: answers every ServiceSoap operation with a refusal.
    /// </summary>
    public static class LicenceServer
    {
        #region Constants

        /// <summary>
        /// The namespace of the service's operations and of the SOAP actions.
        /// </summary>
        private const string ServiceNamespace = "http://tempuri.org/";

        /// <summary>
        /// The SOAP 1.1 envelope namespace.
        /// </summary>
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// The port used when none is given.
        /// </summary>
        private const int DefaultPort = 8731;

        #endregion

        #region Static Fields

        /// <summary>
        /// The refusal each operation answers, as the text of its Result element.
        /// </summary>
        private static readonly Dictionary<string, string> Answers = new Dictionary<string, string>
        {
            { "IsFirstAccess", "false" },
            { "AbleToAccess", "false" },
            { "LogOn", "-1" },
            { "RegisterMe", "-1" },
            { "GetApplicationDaysAvailable", "0" },
            { "GetIdCountry", "0" },
            { "LogActions", "false" },
            { "GetUserName", string.Empty },
            { "GetApplicationVersion", string.Empty }
        };

        #endregion

        #region Public Methods

        /// <summary>
        /// Listens on the localhost port and answers requests until the process is killed.
        /// </summary>
        /// <param name="args">
        /// Optional: the port (default 8731).
        /// </param>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("Licence server stand-in (always refuses) listening on http://localhost:" + port + "/");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Answers one request with the operation's refusal, or a SOAP fault for an unknown operation.
        /// </summary>
        /// <param name="context">
        /// The request and its response.
        /// </param>
        private static void Answer(HttpListenerContext context)
        {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            string operation = GetOperation(context.Request.Headers["SOAPAction"], body);
            string answer = null;
            string envelopeBody;
            if (operation != null && Answers.TryGetValue(operation, out answer))
            {
                envelopeBody = "<" + operation + "Response xmlns=\"" + ServiceNamespace + "\"><" + operation + "Result>"
                               + answer + "</" + operation + "Result></" + operation + "Response>";
                context.Response.StatusCode = 200;
            }
            else
            {
                envelopeBody = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown operation "
                               + System.Security.SecurityElement.Escape(operation ?? string.Empty) + "</faultstring></soap:Fault>";
                context.Response.StatusCode = 500;
            }

            Console.WriteLine((operation ?? "(none)") + " -> " + (answer ?? "fault"));

            byte[] bytes = Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>"
                + envelopeBody + "</soap:Body></soap:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>
        /// Gets the operation's name from the SOAPAction header ("http://tempuri.org/Operation") or, without
        /// one, from the first element inside the SOAP body.
        /// </summary>
        /// <param name="soapAction">
        /// The SOAPAction header, or null.
        /// </param>
        /// <param name="body">
        /// The request body.
        /// </param>
        /// <returns>
        /// The operation's name, or null when none is found.
        /// </returns>
        private static string GetOperation(string soapAction, string body)
        {
            string action = soapAction == null ? string.Empty : soapAction.Trim().Trim('"');
            if (action.Length > 0)
            {
                return action.Substring(action.LastIndexOf('/') + 1);
            }

            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(body);
                XmlNamespaceManager names = new XmlNamespaceManager(document.NameTable);
                names.AddNamespace("soap", SoapNamespace);
                XmlNode element = document.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
                return element == null ? null : element.LocalName;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        #endregion
    }
}
