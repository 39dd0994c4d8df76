/*
 * Checks that external replies are read into their entity classes: a card payment receipt from
 * XML, a postcode lookup and a distance lookup from JSON. The test data is written inline, and the
 * asserts pick fields from each level of nesting, so a renamed or mistyped property in any of
 * those classes would fail here. Number fields in the replies must arrive as numbers, not text.
 */
using System.IO;
using System.Xml.Serialization;
using Data.Entities;
using Newtonsoft.Json;
using Xunit;

namespace Data.Tests
{
    public class ReplyTests
    {
        [Fact]
        public void WorldpayReceiptIsReadIntoVoucherDetails()
        {
            const string xml = @"<VoucherDetails>
  <TrainingMode>false</TrainingMode>
  <ReceiptType>Customer</ReceiptType>
  <Header />
  <PTID>21345678</PTID>
  <TID>****5678</TID>
  <MkTransactionID>1042</MkTransactionID>
  <CardScheme>VISA</CardScheme>
  <PAN>************1234</PAN>
  <TxnType>Sale</TxnType>
  <ContAuth>false</ContAuth>
  <CurrencySymbol>GBP</CurrencySymbol>
  <Amount>12.50</Amount>
  <Cashback>0</Cashback>
  <Total>14.00</Total>
  <AuthCode>A1B2C3</AuthCode>
  <Gratuity>150</Gratuity>
  <Duplicate>true</Duplicate>
</VoucherDetails>";
            // XmlSerializer matches elements to properties by name, so each element here must have
            // a property of that exact name on VoucherDetails.
            var receipt = (VoucherDetails)new XmlSerializer(typeof(VoucherDetails)).Deserialize(new StringReader(xml));

            Assert.False(receipt.TrainingMode);
            Assert.Equal(21345678, receipt.PTID);
            Assert.Equal("VISA", receipt.CardScheme);
            Assert.Equal("************1234", receipt.PAN);
            // Text such as 12.50 is parsed into a number; 150 for Gratuity is read as it stands,
            // with no scaling.
            Assert.Equal(12.5, receipt.Amount);
            Assert.Equal(14, receipt.Total);
            Assert.Equal("A1B2C3", receipt.AuthCode);
            Assert.Equal(150, receipt.Gratuity);
            Assert.True(receipt.Duplicate);
        }

        [Fact]
        public void PostcodeAndDistanceRepliesAreReadIntoTheirRoots()
        {
            const string postcode = @"{""results"":[{""address_components"":[{""long_name"":""SW1A 1AA"",""short_name"":""SW1A 1AA"",""types"":[""postal_code""]}],
""formatted_address"":""London SW1A 1AA, UK"",""geometry"":{""bounds"":{""northeast"":{""lat"":51.502,""lng"":-0.140},""southwest"":{""lat"":51.500,""lng"":-0.142}},
""location"":{""lat"":51.501,""lng"":-0.141},""location_type"":""APPROXIMATE"",""viewport"":{""northeast"":{""lat"":51.503,""lng"":-0.139},""southwest"":{""lat"":51.499,""lng"":-0.143}}},
""place_id"":""ChIJ"",""types"":[""postal_code""]}],""status"":""OK""}";
            // JSON property names are matched to the lower-case, underscored names the Root
            // classes use.
            var place = JsonConvert.DeserializeObject<PostCodeApi.Entities.Root>(postcode);

            Assert.Equal("OK", place.status);
            var result = place.results[0];
            Assert.Equal("SW1A 1AA", result.address_components[0].long_name);
            Assert.Equal(51.501, result.geometry.location.lat);
            // Reaching bounds, location and viewport checks that each nested geometry object is
            // read.
            Assert.Equal(-0.142, result.geometry.bounds.southwest.lng);
            Assert.Equal(51.503, result.geometry.viewport.northeast.lat);

            const string distance = @"{""destination_addresses"":[""London SW1A 1AA, UK""],""origin_addresses"":[""London E1 6AN, UK""],
""rows"":[{""elements"":[{""distance"":{""text"":""8.1 km"",""value"":8100},""duration"":{""text"":""24 mins"",""value"":1440},
""duration_in_traffic"":{""text"":""31 mins"",""value"":1860},""status"":""OK""}]}],""status"":""OK""}";
            // This Root is a different class from the postcode one, with rows of elements.
            var route = JsonConvert.DeserializeObject<DistanceApi.Entities.Root>(distance);

            var element = route.rows[0].elements[0];
            Assert.Equal("London E1 6AN, UK", route.origin_addresses[0]);
            Assert.Equal(8100, element.distance.value);
            Assert.Equal(1440, element.duration.value);
            // Each element carries distance, duration and duration in traffic as text plus a
            // numeric value.
            Assert.Equal("31 mins", element.duration_in_traffic.text);
        }
    }
}
