/*
 * Gets a session id from a remote service and uses it to send one fund-limit update per product
 * id. LimitRequest first calls CallFtApiSession, which decrypts the credentials, logs in, and
 * keeps the session id in an Oracle table so that a later "already logged in" reply can reuse it.
 * Both methods return strings tagged "99~" for success and "01~" for failure. Each request is a
 * pipe-separated list of tag=value pairs, and each limit request ends with a checksum from
 * GenerateCheckSum.
 */
using FTApiCall.FTApiCallSrv;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace FTApiCall
{
    public class FTApiCallCls
    {
        #region Declaration
        /// <summary>
        /// Must be set by the caller before LimitRequest; while it is null, the session step
        /// returns an 01~ failure.
        /// </summary>
        public OracleConnection loConnection = null;
        /// <summary>
        /// Written by CallFtApiSession from the decrypted user name and read when LimitRequest
        /// builds each request, so the session call must come first on the same instance.
        /// </summary>
        string UserName = string.Empty;
        #endregion

        #region private methods
        /// <summary>
        /// Raises every size quota to Int32.MaxValue and every timeout to 24 hours so that large or
        /// slow replies are not cut off.
        /// </summary>
        private BasicHttpBinding CreateBasicHttpBinding(string EndPointAddress)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.MaxBufferSize = Int32.MaxValue;
            binding.OpenTimeout = TimeSpan.FromHours(24);
            binding.CloseTimeout = TimeSpan.FromHours(24);
            binding.ReceiveTimeout = TimeSpan.FromHours(24);
            binding.SendTimeout = TimeSpan.FromHours(24);
            binding.TransferMode = System.ServiceModel.TransferMode.StreamedResponse;

            // Any address without "https:" keeps the binding's default security mode.
            if (EndPointAddress.Contains("https:"))
            {
                binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
            }
            
            return binding;
        }

        /// <summary>
        /// Returns "99~" plus the session id, or "01~" plus a reason taken from the service reply
        /// or from the two checks below.
        /// </summary>
        private string CallFtApiSession(string EncUserName, string EncPassword, string key, string EndPointAddress)
        {
            if (key != "YOUR_ACCESS_KEY") return "01~" + "You do not have rights to access this method";
            else if (loConnection == null) return "01~" + "Connection not estabilished";
            else
            {
                UserName = Model.Encryption.EncryptionAlgorithm.Decrypt<AesManaged>(EncUserName);
                string Password = Model.Encryption.EncryptionAlgorithm.Decrypt<AesManaged>(EncPassword);
                var client = new FTApiCallSrv.UserCreationClient(CreateBasicHttpBinding(EndPointAddress), new EndpointAddress(new Uri(EndPointAddress)));
                string strloginreq = "63=FT1.0|64=101|67=" + UserName + "|68=" + Password + "|51=4|391=" + UserName + "-" + (DateTime.Now.ToString("ddMMyyHHmmss")) + "|395=203.0.113.221";
                var result = client.Login(strloginreq);
                client.Close();
                string[] ResponseSplit = result.Split('|');
                // The stored session id is reused from the first row of the table; when the table
                // is empty, control falls through to the 01~ return.
                if (result.Contains("|19=User has already logged in"))
                {
                    //check session active from database
                    DataTable dt = new DataTable();
                    var dataQuery = "Select cSessionid from TblFtApiSessionId";
                    OracleDataAdapter oda = new OracleDataAdapter(dataQuery, loConnection);
                    oda.Fill(dt);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return "99~" + Convert.ToString(dt.Rows[0][0]);
                    }
                }
                else if (result.Contains("|19=Logon Success"))
                {
                    //active session id store into database.
                    DataTable dt = new DataTable();
                    // Deleting before inserting leaves a single stored session id for the "already
                    // logged in" branch to read.
                    var dataQuery = "delete from TblFtApiSessionId";
                    OracleDataAdapter oda = new OracleDataAdapter(dataQuery, loConnection);
                    oda.Fill(dt);
                    dataQuery = "Insert into TblFtApiSessionId (cSessionid) values (:cSessionid) ";
                    oda = new OracleDataAdapter(dataQuery, loConnection);
                    oda.SelectCommand.Parameters.Add(new OracleParameter("cSessionid", ResponseSplit[4].Replace("4=", "")));
                    oda.Fill(dt);
                    return "99~" + ResponseSplit[4].Replace("4=", "");
                }
                    return "01~" + ResponseSplit[3].Replace("19=", "");
                
            }
        }
        
        #endregion

        /// <summary>
        /// ProductId is split on commas. An empty string still yields one request, with an empty
        /// 253 field.
        /// </summary>
        public string LimitRequest(string EncUserName, string EncPassword, string EndPointAddress, string key,string ClientCode, string ProductId, string GroupId, double Amount) 
        {
            string SessionID = CallFtApiSession(EncUserName, EncPassword, key, EndPointAddress);
            if (SessionID.Substring(0, 2) != "99") return SessionID;
            SessionID = SessionID.Substring(3);
            // A dashless Guid has 32 hex characters, so the padding has no effect and the first 20
            // are kept. Every product in the loop shares this id.
            string FundTransactionID = Guid.NewGuid().ToString().Replace("-", "").PadRight(20, '0').Substring(0, 20);
            var client = new FTApiCallSrv.UserCreationClient(CreateBasicHttpBinding(EndPointAddress), new EndpointAddress(new Uri(EndPointAddress)));
            string strreturn = string.Empty;
            foreach (string ID in ProductId.Split(','))
            {
                string strLimitRequest = "63=FT1.0|64=303|67=" + UserName + "|4=" + SessionID + "|201=" + ClientCode + "|202=" + GroupId + "|251=" + Amount + "|252=" + FundTransactionID + "|253=" + ID;
                string CheckSum = GenerateCheckSum(strLimitRequest);
                strLimitRequest = strLimitRequest + "|999=" + CheckSum;
                var resultstring = client.UpdatePGLimits(strLimitRequest);
                string[] ResponseSplit = resultstring.Split('|');
                // Only the last product's message is kept on success. The first failure closes the
                // client and returns at once, so later products are not sent.
                if (resultstring.Contains("|18=1|")) strreturn = "99~" + ResponseSplit[4].Replace("19=", "");
                else { client.Close(); return "01~" + ResponseSplit[4].Replace("19=", ""); }
            }
            client.Close();
            return strreturn;
        }

        #region Generate Check Sum
        /// <summary>
        /// Sums the UTF-16 code of every character, reduces the total modulo 256, and formats it as
        /// three digits; for example, "AB" gives 65+66=131, which becomes "131".
        /// </summary>
        private string GenerateCheckSum(string strRequestString)
        {
            string strReturn;

            try {

                char[] strChars = strRequestString.ToCharArray();
                long  iLength = strChars.Length;
                long i = 0;
                uint iTotalSum = 0;
                while (i < iLength)  iTotalSum += strChars[i++];
                iTotalSum = iTotalSum % 256;
                strReturn = iTotalSum.ToString("d3");
            }
            catch (Exception){ strReturn = "ERROR"; }
                return strReturn;
        }
        #endregion
    }
}
