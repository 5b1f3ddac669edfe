/*
 * Static helpers used across the core: web service address lookup, XML serialization, GZip
 * compression of strings and bytes, null-tolerant readers of XML child elements, default-value
 * conversions, sync id creation and the mapping of communication exceptions to sync exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Core.BL
{
    public static class IC_Tools
    {
        public const string DB_VERSION = "3.3.6";

        /// <summary>
        /// The address of the web service, read from the setting PRIBEVIO_ENDPOINT_URL
        /// </summary>
        public static string EndpointURL
        {
            // Read again on every access, so a change to the environment variable takes effect at
            // once; null when the variable is unset.
            get { return Environment.GetEnvironmentVariable("PRIBEVIO_ENDPOINT_URL"); }
        }

        /// <summary>
        /// The app is talking to a development web service (the setting points at a "dev" address)
        /// </summary>
        public static bool IsPointingToDevWS
        {
            // A case-insensitive substring test, so any address containing those letters anywhere
            // counts; an unset address gives false.
            get { return EndpointURL != null && EndpointURL.IndexOf("dev", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        public enum SyncType
        {
            ADHOC,
            FULLSYNC
        }

        public class MyXmlSerializer
        {
            private readonly XmlSerializer _serializer;

            public MyXmlSerializer(Type type)
            {
                _serializer = new XmlSerializer(type);
            }

            public string GetXml(object obj)
            {
                // StringWriter's encoding is UTF-16, so the XML declaration the serializer writes
                // names utf-16.
                using (var writer = new StringWriter(CultureInfo.InvariantCulture))
                {
                    _serializer.Serialize(writer, obj);
                    return writer.ToString();
                }
            }
        }

        #region Compression

        /// <summary>
        /// GZip of the string's UTF-16 bytes: the format IC_Common_Android.Decompress reads (after Base64)
        /// </summary>
        public static byte[] CompressMyStringData(this string data)
        {
            // A null string compresses as the empty string, which still yields a non-empty GZip
            // stream holding only header and footer; DecompressMyStringData turns that back into
            // the empty string.
            return CompressMyData(Encoding.Unicode.GetBytes(data ?? string.Empty));
        }

        public static string DecompressMyStringData(this byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return string.Empty;
            }
            return Encoding.Unicode.GetString(DecompressMyData(data));
        }

        public static byte[] CompressMyData(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                // The GZip stream is disposed before ToArray so its last block and footer reach
                // the output; reading earlier would give a truncated stream. ToArray still works
                // after that disposal closes the MemoryStream.
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] DecompressMyData(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }

        #endregion

        #region XElement readers

        public static string GetStringFromXmlElement(XElement element, string name)
        {
            // A null element and a missing child both give null, so the typed readers below need
            // no checks of their own.
            XElement child = element == null ? null : element.Element(name);
            return child == null ? null : child.Value;
        }

        public static int? GetIntFromXmlElement(XElement element, string name)
        {
            int value;
            return int.TryParse(GetStringFromXmlElement(element, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }

        public static float? GetFloatFromXmlElement(XElement element, string name)
        {
            float value;
            // Invariant culture, so 1.5 reads as one and a half even where the locale uses a
            // decimal comma; a thousands separator as in 1,500 is not allowed by
            // NumberStyles.Float and gives null.
            return float.TryParse(GetStringFromXmlElement(element, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : (float?)null;
        }

        public static bool? GetBoolFromXmlElement(XElement element, string name)
        {
            string text = GetStringFromXmlElement(element, name);
            // Missing or empty text gives null; whitespace-only text passes this check and becomes
            // false after trimming.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            text = text.Trim();
            // Only 1 and true in any case are true; every other non-empty value, such as 0, yes or
            // false, gives false.
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime? GetDateTimeFromXmlElement(XElement element, string name)
        {
            DateTime value;
            // RoundtripKind keeps the kind the text states: a trailing Z gives a Utc value, text
            // without a zone gives Unspecified; missing or unparseable text gives null.
            return DateTime.TryParse(GetStringFromXmlElement(element, name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : (DateTime?)null;
        }

        #endregion

        #region Values

        public static int GetIntValue(this int? value, int defaultValue = -1)
        {
            return value ?? defaultValue;
        }

        public static int GetIntValue(this string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        public static DateTime GetDateTimeValue(DateTime? value, DateTime defaultValue)
        {
            return value ?? defaultValue;
        }

        public static string GetStringFromNullableDateTime(DateTime? value, string format)
        {
            return value.HasValue ? value.Value.ToString(format, CultureInfo.InvariantCulture) : string.Empty;
        }

        public static IEnumerable<T> DistinctBy<T, TKey>(IEnumerable<T> list, Func<T, TKey> key)
        {
            return list.GroupBy(key).Select(g => g.First());
        }

        public static bool IEnumeableIsNullOrEmpty<T>(IEnumerable<T> list)
        {
            return list == null || !list.Any();
        }

        public static int getPercent(long numerator, long denominator)
        {
            if (numerator < 1 || denominator < 1)
            {
                return 0;
            }
            // Capped at 100, otherwise rounded to even: 2 of 3 gives 67, and 1 of 8, which is
            // 12.5, gives 12.
            return numerator > denominator ? 100 : (int)Math.Round(numerator * 100.0 / denominator);
        }

        #endregion

        #region Sync

        public static string GetNewSyncID(string readerID, SyncType syncType)
        {
            // Reader id, sync type name and UTC time to the millisecond joined by underscores, for
            // example R1_FULLSYNC_ followed by 17 digits; two calls for the same reader and type
            // within one millisecond give the same id.
            return string.Format("{0}_{1}_{2:yyyyMMddHHmmssfff}", readerID, syncType, DateTime.UtcNow);
        }

        /// <summary>
        /// Turns an exception raised while talking to the web service into the SyncException the screens report
        /// </summary>
        public static Exception GenerateSyncException(Exception ex)
        {
            if (ex is AggregateException && ex.InnerException != null)
            {
                return GenerateSyncException(ex.InnerException);
            }
            if (ex is SyncException)
            {
                return ex;
            }
            if (ex is TimeoutException)
            {
                return new WebServiceTimeOutException(ex.Message, (TimeoutException)ex);
            }
            // EndpointNotFoundException is itself a CommunicationException, so this check has to
            // stay above the general one or unreachable services would be reported as connection
            // errors.
            if (ex is EndpointNotFoundException)
            {
                return new WebServiceUnavailableException(ex.Message, ex);
            }
            if (ex is CommunicationException)
            {
                return new ConnectionToWebServiceException(ex.Message, ex);
            }
            return new SyncError(ex);
        }

        public static void writeDebugInfoToOutputWindow(string tag, string message)
        {
            // Debug.WriteLine is conditional on the DEBUG symbol, so these calls are dropped from
            // builds without it.
            System.Diagnostics.Debug.WriteLine(string.Format("{0}: {1}", tag, message));
        }

        #endregion
    }
}
