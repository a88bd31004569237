// The library's example: does what a caller of FTApiCallCls.LimitRequest does.
// dotnet run --project example -- <endpoint> <user> <password> <client code> <product ids, comma-separated> <group id> <amount>
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using FTApiCall;
using Model.Encryption;
using Oracle.ManagedDataAccess.Client;

string EncUserName = EncryptionAlgorithm.Encrypt<AesManaged>(args[1]);
string EncPassword = EncryptionAlgorithm.Encrypt<AesManaged>(args[2]);

var loConnection = new OracleConnection("Data Source=ftapi.db");
new OracleDataAdapter(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "TblFtApiSessionId.sql")), loConnection).Fill(new DataTable());

var loFTApiCall = new FTApiCallCls { loConnection = loConnection };
Console.WriteLine(loFTApiCall.LimitRequest(EncUserName, EncPassword, args[0], "YOUR_ACCESS_KEY", args[3], args[4], args[5], double.Parse(args[6], CultureInfo.InvariantCulture)));
