using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using FTApiServer;
using Model.Encryption;
using Oracle.ManagedDataAccess.Client;
using Xunit;

namespace FTApiCall.Tests
{
    /// <summary>
    /// LimitRequest against the FT API stand-in, in-process on a free loopback port, and a fresh SQLite file with the shipped schema.
    /// </summary>
    public class LimitRequestTests
    {
        #region Declaration
        private readonly FTApiServerCls loServer;
        private readonly string EndPointAddress;
        /// <summary>
        /// A GUID file name gives each test instance its own session table, so one test's stored
        /// session never reaches another.
        /// </summary>
        private readonly OracleConnection loConnection = new OracleConnection("Data Source=" + Guid.NewGuid().ToString("N") + ".db");
        #endregion

        public LimitRequestTests()
        {
            // Binding to port 0 makes the OS pick a free port; it is read and released at once so
            // HttpListener can take it.
            var loPort = new TcpListener(IPAddress.Loopback, 0);
            loPort.Start();
            EndPointAddress = "http://127.0.0.1:" + ((IPEndPoint)loPort.LocalEndpoint).Port + "/";
            loPort.Stop();
            loServer = new FTApiServerCls(EndPointAddress, new Dictionary<string, string> { { "user1", "pass1" } });
            loServer.Start();
            // Fill only runs the schema script here, and the DataTable it fills is discarded.
            new OracleDataAdapter(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "TblFtApiSessionId.sql")), loConnection).Fill(new DataTable());
        }

        #region private methods
        /// <summary>
        /// Only the password, connection and access key vary; an empty key and a null connection
        /// drive the error cases.
        /// </summary>
        private string LimitRequest(string Password, OracleConnection Connection, string key = "YOUR_ACCESS_KEY")
        {
            var loFTApiCall = new FTApiCallCls { loConnection = Connection };
            return loFTApiCall.LimitRequest(EncryptionAlgorithm.Encrypt<AesManaged>("user1"), EncryptionAlgorithm.Encrypt<AesManaged>(Password),
                EndPointAddress, key, "CL001", "PRD1,PRD2", "GRP1", 5000);
        }

        /// <summary>
        /// Reads the first stored row and throws if the table is empty.
        /// </summary>
        private string StoredSessionID()
        {
            DataTable dt = new DataTable();
            new OracleDataAdapter("Select cSessionid from TblFtApiSessionId", loConnection).Fill(dt);
            return Convert.ToString(dt.Rows[0][0]);
        }
        #endregion

        [Fact]
        public void LogsInStoresTheSessionAndUpdatesEachProduct()
        {
            Assert.Equal("99~Limit updated", LimitRequest("pass1", loConnection));
            Assert.Equal("5000", loServer.Limits[("CL001", "PRD1")]);
            Assert.Equal("5000", loServer.Limits[("CL001", "PRD2")]);
            Assert.Equal(loServer.Sessions["user1"], StoredSessionID());
        }

        [Fact]
        public void UserAlreadyLoggedInReusesTheStoredSession()
        {
            LimitRequest("pass1", loConnection);
            // Clearing Limits shows that the second call writes both products again.
            loServer.Limits.Clear();

            Assert.Equal("99~Limit updated", LimitRequest("pass1", loConnection));
            Assert.Equal(2, loServer.Limits.Count);
            Assert.Equal(loServer.Sessions["user1"], StoredSessionID());
        }

        [Fact]
        public void ErrorsComeBackAsZeroOne()
        {
            Assert.Equal("01~You do not have rights to access this method", LimitRequest("pass1", loConnection, string.Empty));
            Assert.Equal("01~Connection not estabilished", LimitRequest("pass1", null));
            Assert.Equal("01~Invalid user id or password", LimitRequest("wrong", loConnection));

            LimitRequest("pass1", loConnection);
            var oda = new OracleDataAdapter("update TblFtApiSessionId set cSessionid = :cSessionid", loConnection);
            oda.SelectCommand.Parameters.Add(new OracleParameter("cSessionid", "stale"));
            oda.Fill(new DataTable());
            Assert.Equal("01~Invalid session", LimitRequest("pass1", loConnection));
        }
    }
}
