using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using R = MinoZo.Properties.Resources;

namespace MinoZo.Tests
{
    /// <summary>The rules the jobs rest on: checksums, encodings, the registration data, passwords, addresses and domains.</summary>
    [Collection("Addin")]
    public class UtilitiesTests
    {
        private const string Hex128 = "^[0-9A-F]{128}$";
        private readonly AddinFixture _f;
        public UtilitiesTests(AddinFixture f) { _f = f; }

        /// <summary>Upper-case hex of SHA-512 over the UTF-8 text: the form of the stock checksums in Connect.</summary>
        [Theory]
        [InlineData("abc", "DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F")]
        [InlineData("", "CF83E1357EEFB8BDF1542850D66D8007D620E4050B5715DC83F4A921D36CE9CE47D0D13C5D85F2B0FF8318D2877EEC2F63B931BD47417A81A538327AF927DA3E")]
        public void FileChecksumIsTheHexSha512OfTheText(string text, string expected)
        {
            Assert.Equal(expected, Utilities.GetFileChecksum(text));
        }

        /// <summary>The rules file is checked over its encoded text as read: any file but the stock one of its language is flagged modified.</summary>
        [Fact]
        public void RulesFileNotMatchingTheStockChecksumIsFlaggedModified()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanmeLioRecommends_en.xml");
            string checksum = Utilities.GetFileChecksum(File.ReadAllText(file));
            Assert.Matches(Hex128, checksum);
            Assert.Matches(Hex128, Connect.LANMELIO_RECOMMENDS_FILE_EN_CHECKSUM);
            // The test copy must differ from the stock file, or the flag below could not be seen
            // to change.
            Assert.NotEqual(Connect.LANMELIO_RECOMMENDS_FILE_EN_CHECKSUM, checksum);
            // Both the flag and the rules list are static and shared across the "Addin"
            // collection, so the flag is put back in finally.
            bool was = Connect._modifiedLanmeLioRecommendsFile;
            int rules = Connect.Globals.RulesList.Count;
            try
            {
                Connect._modifiedLanmeLioRecommendsFile = false;
                _f.Host.OnUi(() => { XMLUtilities.GetRulesSettings(file, "EN"); return 0; });
                Assert.True(Connect._modifiedLanmeLioRecommendsFile);
                // Flagging the file as modified leaves the number of rules as it was.
                Assert.Equal(rules, Connect.Globals.RulesList.Count);
            }
            finally { Connect._modifiedLanmeLioRecommendsFile = was; }
        }

        /// <summary>The settings keep passwords and account values in this encoding; the readers decode it back.</summary>
        [Theory]
        [InlineData("Pass1234!")]
        [InlineData("Grüße ✓ 日本")]
        [InlineData("")]
        public void EncodedStringsDecodeBack(string plain)
        {
            string encoded = Utilities.GetEncodedString(plain);
            // Plain Base64 of the UTF-8 bytes, so non-ASCII text survives and "" encodes to "".
            Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes(plain)), encoded);
            Assert.Equal(plain, Utilities.GetDecodedString(encoded));
            Assert.Equal(plain, Utilities.Base64Decode(Utilities.Base64Encode(plain)));
        }

        /// <summary>
        /// Text that is not Base64, and null, decode to "" and do not throw.
        /// </summary>
        [Theory]
        [InlineData("not base64!")]
        [InlineData(null)]
        public void UndecodableTextGivesEmpty(string encoded)
        {
            Assert.Equal("", Utilities.Base64Decode(encoded));
            Assert.Equal("", Utilities.GetDecodedString(encoded));
        }

        /// <summary>The registration data file as the service reads it: RSA-wrapped AES key line, then the AES text of the headers.</summary>
        [Theory]
        [InlineData(1, "Secret#123", false, null)]
        [InlineData(8, "Secret#123", false, "Secret#123")]
        [InlineData(7, "Secret#123", true, "Secret#123")]
        [InlineData(8, "", false, "random")]
        public void RegistrationDataRoundTripsThroughTheServicesDecryption(int option, string password, bool tls, string expectedPassword)
        {
            // Each case gets its own folder, so theory cases never share a data file.
            string folder = Path.Combine(Path.GetTempPath(), "minozo-regdata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "regdata.txt");
            // These are pairs of setting name and value for the run of the lambda.
            RegisteredDriver.With(new object[] { "SystemGeneratedPasswordDefault", true, "AutoPasswordDefault", false, "ActiveTrackingEnabled", false, "DistributorCodeEnabled", false }, () =>
            {
                StringBuilder headers = Utilities.CreateRegDataFileStream(path, (SendingOptions)option, password);
                Assert.True(File.Exists(path));
                // The headers are written into the file that CreateRegDataFileStream created, and
                // AESEncryptRegData reads that file before removing it.
                File.WriteAllText(path, headers.ToString());
                string secure = Utilities.AESEncryptRegData(path);
                Assert.False(File.Exists(path));
                Assert.Equal(R.SecureExtension, Path.GetExtension(secure));

                string[] lines = File.ReadAllLines(secure);
                // There are exactly two lines: the RSA-wrapped key and IV data, then the AES text
                // of the headers.
                Assert.Equal(2, lines.Length);
                var crypto = new Crypto();
                string key, iv;
                XMLUtilities.GetMinoZoDataNodes(crypto.RSADecrypt(lines[0]), out key, out iv);
                string plain = crypto.AESDecrypt(lines[1], key, iv);
                Assert.Equal(headers.ToString(), plain);
                Assert.StartsWith(R.XPostOutlookAppString, plain);
                // The format is filled with an empty value, so group 1 takes the rest of that
                // header line. '.' also matches '\r', which is why the value is trimmed or matched
                // with '\r?'.
                string passwordHeader = Regex.Escape(string.Format(R.XPostPassword, "")) + "(.*)";
                Match m = Regex.Match(plain, passwordHeader);
                // Option 1 carries no password header at all. Option 8 with an empty password gets
                // a random 12-character one.
                if (expectedPassword == null) Assert.False(m.Success);
                else if (expectedPassword == "random") Assert.Matches("^[A-Za-z0-9]{12}\r?$", m.Groups[1].Value);
                else Assert.Equal(expectedPassword, m.Groups[1].Value.TrimEnd('\r'));
                // Of the cases here, only option 7 adds the TLS header.
                Assert.Equal(tls, plain.Contains(R.XRPostSendTLS));
            });
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData("Abcdefg", false)]
        [InlineData("Abcdefgh", true)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void EncryptionPasswordNeedsEightCharacters(string password, bool valid)
        {
            Assert.Equal(valid, Utilities.ValidateEncryptionPassword(password));
            // There is an upper bound too: 101 characters are rejected, however valid the rest.
            Assert.False(Utilities.ValidateEncryptionPassword(new string('a', 101)));
        }

        [Theory]
        [InlineData("Short1!", 8, true, true, true, false)]
        [InlineData("longenough", 8, false, false, false, true)]
        [InlineData("longenough", 8, true, false, false, false)]
        [InlineData("Longenough", 8, true, true, false, false)]
        [InlineData("Longenough1", 8, true, true, true, false)]
        [InlineData("Longenough1!", 8, true, true, true, true)]
        [InlineData("", 0, false, false, false, false)]
        public void PasswordRulesCheckLengthUpperCaseDigitAndSymbol(string password, int min, bool upper, bool number, bool symbol, bool valid)
        {
            Assert.Equal(valid, Utilities.IsPasswordValid(password, min, upper, number, symbol));
        }

        [Theory]
        [InlineData("12345", false)]
        [InlineData("123456", true)]
        [InlineData(null, false)]
        public void ServiceAccountPasswordNeedsSixCharacters(string password, bool valid)
        {
            Assert.Equal(valid, Utilities.IsLargeMailPasswordValid(password));
        }

        [Theory]
        [InlineData("jane@example.com", true)]
        [InlineData("jane.doe+tag@sub.example.co.uk", true)]
        [InlineData("\"jane doe\"@example.com", true)]
        [InlineData("jane@[192.0.2.1]", true)]
        [InlineData("a@example.com, b@example.org", true)]
        [InlineData("jane..doe@example.com", false)]
        [InlineData("jane@-example.com", false)]
        [InlineData("jane@", false)]
        [InlineData("@example.com", false)]
        [InlineData("a@example.com, not an address", false)]
        [InlineData("", false)]
        public void Rfc5321ChecksEachAddressAndNamesTheFirstBadOne(string addresses, bool valid)
        {
            string error;
            Assert.Equal(valid, Utilities.RFC5321(addresses, out error));
            if (valid) Assert.Equal("", error);
            else Assert.StartsWith(R.EnterValidEmailAddress, error);
            // The error ends with the first address that failed, not with the whole list.
            if (addresses.EndsWith("not an address")) Assert.EndsWith("not an address", error);
        }

        [Theory]
        [InlineData("jane@example.com", true)]
        [InlineData(" jane@example.com ", true)]
        [InlineData("jane@example", false)]
        [InlineData("jane example@example.com", false)]
        [InlineData("a@b.com;c@d.com", false)]
        [InlineData(null, false)]
        public void EmailFormat(string address, bool valid)
        {
            Assert.Equal(valid, Utilities.IsValidEmailFormat(address));
        }

        [Theory]
        [InlineData("Jane@Example.COM", "example.com")]
        [InlineData("<jane@sub.example.org>", "sub.example.org")]
        [InlineData("\"a@b\"@example.net", "example.net")]
        [InlineData("jane@", "")]
        [InlineData("no address", "")]
        [InlineData(null, "")]
        public void DomainIsThePartAfterTheLastAt(string address, string domain)
        {
            Assert.Equal(domain, Utilities.GetDomainFromAddress(address));
        }

        /// <summary>Each domain is led by a comma, so the list appends straight to the internal domains (ConstructInternalRecipsList).</summary>
        [Theory]
        [InlineData("a@One.com; b@two.org,c@", ",one.com,two.org")]
        [InlineData("", "")]
        public void DomainsOfAnAddressListAreCommaLed(string addresses, string domains)
        {
            Assert.Equal(domains, Utilities.GetDomainsFromAddresses(addresses));
        }

        [Theory]
        [InlineData("Example.com; @Sub.Example.org, example.com", "example.com,sub.example.org")]
        [InlineData("localhost;bad domain.com", "")]
        [InlineData("", "")]
        public void InternalDomainsKeepOnlyHostNamesWithADot(string domains, string kept)
        {
            Assert.Equal(kept, Utilities.CheckInternalDomains(domains));
        }

        /// <summary>The internal/external split's settings: the internal domains are cleaned, and an empty list turns the split off.</summary>
        [Theory]
        [InlineData("Example.com;@Partner.org;nodot", true, "example.com,partner.org")]
        [InlineData("nodot", false, "")]
        public void InternalSendingLogicCleansTheDomainsOrTurnsTheSplitOff(string domains, bool stays, string kept)
        {
            RegisteredDriver.With(new object[] { "NonRegisterInternal", true, "NonRegisterInternalExtended", false, "NonRegisterInternalDomains", domains, "SendButtonSeal", true }, () =>
            {
                XMLUtilities.CheckInternalDomainSendingLogic();
                // When no domain survives the cleaning, the split is turned off.
                Assert.Equal(stays, MinoZoSettingsProvider.NonRegisterInternal);
                Assert.Equal(kept, MinoZoSettingsProvider.NonRegisterInternalDomains);
                // SendButtonSeal ends off in both cases.
                Assert.False(MinoZoSettingsProvider.SendButtonSeal);
            });
        }
    }
}
