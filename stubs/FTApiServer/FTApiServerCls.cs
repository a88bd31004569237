// Stand-in for the fund-transfer API's SOAP service UserCreation, which can't be had here.
// It answers only Login and UpdatePGLimits (SOAP 1.1 over HTTP, namespace http://tempuri.org/) on a loopback prefix,
// and keeps its users, sessions and limits in memory while it runs.
// Start: dotnet run --project stubs/FTApiServer -- http://127.0.0.1:8085/ user1:pass1 user2:pass2
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace FTApiServer
{
    public class FTApiServerCls
    {
        #region Declaration
        private static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace ServiceNs = "http://tempuri.org/";
        private readonly HttpListener loListener = new HttpListener();
        private readonly Dictionary<string, string> Users;
        public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        public readonly Dictionary<(string ClientCode, string ProductId), string> Limits = new Dictionary<(string, string), string>();
        #endregion

        public FTApiServerCls(string Prefix, Dictionary<string, string> Users)
        {
            this.Users = Users;
            loListener.Prefixes.Add(Prefix);
        }

        public static void Main(string[] args)
        {
            var Users = args.Skip(1).Select(a => a.Split(':', 2)).ToDictionary(a => a[0], a => a[1]);
            new FTApiServerCls(args[0], Users).Start();
            Console.WriteLine("FT API stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            loListener.Start();
            Task.Run(Serve);
        }

        #region private methods
        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context = await loListener.GetContextAsync();
                XElement loOperation = XDocument.Load(context.Request.InputStream).Root.Element(SoapNs + "Body").Elements().First();
                string strOperation = loOperation.Name.LocalName;
                string strRequest = loOperation.Elements().First().Value;
                string strResult = strOperation == "Login" ? Login(strRequest) : strOperation == "UpdatePGLimits" ? UpdatePGLimits(strRequest) : null;
                if (strResult == null)
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    continue;
                }
                var loEnvelope = new XElement(SoapNs + "Envelope", new XElement(SoapNs + "Body",
                    new XElement(ServiceNs + (strOperation + "Response"), new XElement(ServiceNs + (strOperation + "Result"), strResult))));
                byte[] bytes = Encoding.UTF8.GetBytes(loEnvelope.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static Dictionary<string, string> Fields(string strRequest)
        {
            var loFields = new Dictionary<string, string>();
            foreach (string[] Field in strRequest.Split('|').Select(f => f.Split('=', 2)))
                loFields[Field[0]] = Field.Length > 1 ? Field[1] : string.Empty;
            return loFields;
        }

        private string Login(string strRequest)
        {
            var loFields = Fields(strRequest);
            string UserName = loFields.GetValueOrDefault("67") ?? string.Empty;
            if (!Users.TryGetValue(UserName, out string Password) || Password != loFields.GetValueOrDefault("68"))
                return "63=FT1.0|64=102|18=0|19=Invalid user id or password";
            if (Sessions.ContainsKey(UserName)) return "63=FT1.0|64=102|18=0|19=User has already logged in";
            Sessions[UserName] = Guid.NewGuid().ToString("N");
            return "63=FT1.0|64=102|18=1|19=Logon Success|4=" + Sessions[UserName];
        }

        private string UpdatePGLimits(string strRequest)
        {
            var loFields = Fields(strRequest);
            string SessionID = loFields.GetValueOrDefault("4");
            string strReturn = "63=FT1.0|64=304|4=" + SessionID + "|18=";
            int iCheckSumAt = strRequest.IndexOf("|999=");
            if (iCheckSumAt < 0 || (strRequest.Substring(0, iCheckSumAt).Sum(c => c) % 256).ToString("d3") != loFields["999"])
                return strReturn + "0|19=Checksum mismatch";
            if (!Sessions.TryGetValue(loFields.GetValueOrDefault("67") ?? string.Empty, out string UserSessionID) || UserSessionID != SessionID)
                return strReturn + "0|19=Invalid session";
            Limits[(loFields.GetValueOrDefault("201"), loFields.GetValueOrDefault("253"))] = loFields.GetValueOrDefault("251");
            Console.WriteLine("Limit updated: client " + loFields.GetValueOrDefault("201") + ", product " + loFields.GetValueOrDefault("253")
                + ", group " + loFields.GetValueOrDefault("202") + ", amount " + loFields.GetValueOrDefault("251"));
            return strReturn + "1|19=Limit updated";
        }
        #endregion
    }
}
