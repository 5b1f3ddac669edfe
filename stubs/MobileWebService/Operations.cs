// Stand-in for the company server's operations: each public method does the contract operation of the same name
// (parameters in the contract's order). This part: connection checks, log-on, the key and CAS security values,
// and the helpers every group shares (payloads compressed as Core.BL.IC_Tools does).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Core.BL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileWebServiceStandIn
{
    public partial class Operations
    {
        readonly Store _store;
        readonly string _data;
        readonly HashSet<string> _validKeys = new HashSet<string>();
        readonly Dictionary<string, int> _securityValues = new Dictionary<string, int>();

        public Operations(Store store, string data)
        {
            _store = store;
            _data = data;
        }

        #region Connection and log-on

        public bool isConnected()
        {
            return true;
        }

        /// <summary>The client's echo test: its text back, less the last character</summary>
        public byte[] canConnectToWebService(byte[] input)
        {
            string text = input.DecompressMyStringData();
            return text.Substring(0, Math.Max(0, text.Length - 1)).CompressMyStringData();
        }

        public string getSyncStartTimeUtcFromServer()
        {
            return Store.Now();
        }

        /// <summary>The client's employees of that name with their BCrypt hashes, as JSON BasicEmployeeRecord[]; nothing when none</summary>
        public byte[] getEmployeeByUsernameAndClientUID(string username, int clientUid)
        {
            var records = _store.Rows(Store.Employees)
                .Where(e => Store.Int(e, "ClientUID") == clientUid && string.Equals((string)e.Element("Name"), username, StringComparison.OrdinalIgnoreCase))
                .Select(e => new { Name = (string)e.Element("Name"), Id = Store.Int(e, "EmployeeID"), bcryptHash = (string)e.Element("pwbcrypthash"),
                    Status = (string)e.Element("Status"), RoleID = (string)e.Element("RoleID") })
                .ToList();
            return records.Count == 0 ? new byte[0] : JsonConvert.SerializeObject(records).CompressMyStringData();
        }

        #endregion

        #region Key and security values

        /// <summary>
        /// Checks a call's key (the XML of Authenticator.WebServiceToken: Username, Password, ClientUID) against the stored
        /// employees and returns its client; a security value from GetSecurityValueFromKey is taken in its place
        /// </summary>
        int Client(string key, int? clientUID = null)
        {
            int client;
            if (key != null && _securityValues.TryGetValue(key, out client) && (clientUID == null || clientUID == client))
            {
                return client;
            }
            XElement token;
            try
            {
                token = XElement.Parse(key);
            }
            catch (Exception)
            {
                throw new FaultException("InvalidKey");
            }
            client = (int?)Store.Int(token, "ClientUID") ?? 0;
            if (clientUID != null && clientUID != client)
            {
                throw new FaultException("InvalidKey");
            }
            if (!_validKeys.Contains(key))
            {
                string password = (string)token.Element("Password") ?? string.Empty;
                bool valid = _store.Rows(Store.Employees).Any(e => Store.Int(e, "ClientUID") == client && (string)e.Element("Status") != "D"
                    && string.Equals((string)e.Element("Name"), (string)token.Element("Username"), StringComparison.OrdinalIgnoreCase)
                    && e.Element("pwbcrypthash") != null && BCrypt.Net.BCrypt.Verify(password, (string)e.Element("pwbcrypthash")));
                if (!valid)
                {
                    throw new FaultException("InvalidKey");
                }
                _validKeys.Add(key);
            }
            return client;
        }

        public string GetSecurityValueFromKey(string key)
        {
            return NewSecurityValue(Client(key));
        }

        public void DiscardCasSecurity(string target)
        {
            _securityValues.Remove(target ?? string.Empty);
        }

        string NewSecurityValue(int client)
        {
            string value = Guid.NewGuid().ToString();
            _securityValues[value] = client;
            return value;
        }

        /// <summary>The client of a live security value</summary>
        int Secured(string securityValue, int clientUID)
        {
            int client;
            if (securityValue == null || !_securityValues.TryGetValue(securityValue, out client) || client != clientUID)
            {
                throw new FaultException("InvalidSecurityValue");
            }
            return client;
        }

        #endregion

        #region Shared helpers

        /// <summary>The client and its customers</summary>
        HashSet<int> Allowed(int client)
        {
            var owners = new HashSet<int> { client };
            owners.UnionWith(_store.Rows(Store.ClientsCustomers).Where(c => Store.Int(c, "ClientUID") == client)
                .Select(c => Store.Int(c, "CustomersClientUID") ?? 0));
            return owners;
        }

        /// <summary>The clients whose assets a client may look up (CAS): its customers and the clients it is a customer of</summary>
        HashSet<int> Group(int client)
        {
            HashSet<int> owners = Allowed(client);
            owners.UnionWith(_store.Rows(Store.ClientsCustomers).Where(c => Store.Int(c, "CustomersClientUID") == client)
                .Select(c => Store.Int(c, "ClientUID") ?? 0));
            return owners;
        }

        /// <summary>The selected customers the client may sync</summary>
        HashSet<int> Customers(int client, int[] customers)
        {
            HashSet<int> owners = Allowed(client);
            owners.IntersectWith(customers ?? new int[0]);
            return owners;
        }

        static IEnumerable<XElement> Page(IEnumerable<XElement> rows, int startingIndex, int numRecords)
        {
            return rows.Skip(Math.Max(startingIndex, 1) - 1).Take(numRecords);
        }

        static IEnumerable<XElement> Named(string name, IEnumerable<XElement> rows)
        {
            return rows.Select(r => new XElement(name, r.Elements()));
        }

        /// <summary>Rows as the client's parsers read them: one document, each row element named as asked, compressed</summary>
        static byte[] Document(params IEnumerable<XElement>[] rows)
        {
            return new XElement("NewDataSet", rows).ToString(SaveOptions.DisableFormatting).CompressMyStringData();
        }

        static byte[] Json(IEnumerable<XElement> rows)
        {
            var list = new JArray(rows.Select(r => new JObject(r.Elements().Select(c => new JProperty(c.Name.LocalName, JsonValue(c.Value))))));
            return list.ToString(Formatting.None).CompressMyStringData();
        }

        static JToken JsonValue(string text)
        {
            long number;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return text == "true" || text == "false" ? new JValue(text == "true") : new JValue(text);
        }

        static byte[] Text(string text)
        {
            return text.CompressMyStringData();
        }

        static HashSet<int> Ids(IEnumerable<int> ids)
        {
            return new HashSet<int>(ids ?? new int[0]);
        }

        static HashSet<string> Strings(IEnumerable<XElement> rows, string column)
        {
            return new HashSet<string>(rows.Select(r => (string)r.Element(column)).Where(v => v != null));
        }

        static XElement Parse(byte[] data)
        {
            return XElement.Parse(data.DecompressMyStringData());
        }

        #endregion
    }
}
