using System;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Core.BL;
using Xunit;

namespace PribeVio.Tests
{
    public class IC_ToolsTests
    {
        [Fact]
        public void CompressedPayloadRoundTripsAndIsGzipOfUnicodeText()
        {
            string xml = "<Items><Item><AssetNumber>Ä-100</AssetNumber></Item></Items>";
            byte[] payload = xml.CompressMyStringData();

            Assert.Equal(xml, payload.DecompressMyStringData());
            // the format IC_Common_Android.Decompress reads: gzip of UTF-16 text, its length in the last four bytes
            Assert.Equal(Encoding.Unicode.GetByteCount(xml), BitConverter.ToInt32(payload, payload.Length - 4));
            using (var gzip = new GZipStream(new MemoryStream(payload), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.Unicode))
            {
                Assert.Equal(xml, reader.ReadToEnd());
            }
            Assert.Equal(string.Empty, ((byte[])null).DecompressMyStringData());
        }

        [Fact]
        public void XmlReadersReadChildValuesAndGiveNullWhenMissingOrUnreadable()
        {
            XElement row = XElement.Parse("<Item><ItemUID>-7</ItemUID><Name>Hoist</Name><Active>1</Active><Deleted>false</Deleted>"
                + "<Factor>2.5</Factor><ModifiedDate>2024-03-01T10:20:30</ModifiedDate><Bad>x</Bad></Item>");

            Assert.Equal(-7, IC_Tools.GetIntFromXmlElement(row, "ItemUID"));
            Assert.Equal("Hoist", IC_Tools.GetStringFromXmlElement(row, "Name"));
            Assert.True(IC_Tools.GetBoolFromXmlElement(row, "Active"));
            Assert.False(IC_Tools.GetBoolFromXmlElement(row, "Deleted"));
            Assert.Equal(2.5f, IC_Tools.GetFloatFromXmlElement(row, "Factor"));
            Assert.Equal(new DateTime(2024, 3, 1, 10, 20, 30), IC_Tools.GetDateTimeFromXmlElement(row, "ModifiedDate"));

            Assert.Null(IC_Tools.GetStringFromXmlElement(row, "Missing"));
            Assert.Null(IC_Tools.GetIntFromXmlElement(row, "Bad"));
            Assert.Null(IC_Tools.GetBoolFromXmlElement(row, "Missing"));
            Assert.Null(IC_Tools.GetDateTimeFromXmlElement(row, "Bad"));
        }

        [Fact]
        public void ServiceFailuresBecomeTheSyncExceptionsTheScreensReport()
        {
            Assert.IsType<WebServiceTimeOutException>(IC_Tools.GenerateSyncException(new TimeoutException("slow")));
            Assert.IsType<WebServiceUnavailableException>(IC_Tools.GenerateSyncException(new AggregateException(new EndpointNotFoundException("down"))));
            Assert.IsType<ConnectionToWebServiceException>(IC_Tools.GenerateSyncException(new CommunicationException("reset")));
            var upload = new UploadException(UploadException.UploadError.ERROR_LOG_APPENDED);
            Assert.Same(upload, IC_Tools.GenerateSyncException(upload));
            Assert.IsType<SyncError>(IC_Tools.GenerateSyncException(new InvalidOperationException()));
        }
    }
}
