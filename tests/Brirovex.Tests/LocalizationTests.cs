/*
 * Tests of LocalizationTools: the font chosen for each language and the language saved to the
 * database, lookups falling back to English, the first start reading the device culture, and
 * prices taken from the store or from defaults.
 */
using System.Globalization;
using Xunit;

namespace Brirovex.Tests
{
    public class LocalizationTests : GameFixture
    {
        [Theory]
        [InlineData(UserLanguages.English, "Cybertron")]
        [InlineData(UserLanguages.Russian, "Jupiter")]
        [InlineData(UserLanguages.Japanese, "osaka_unicode")]
        [InlineData(UserLanguages.Polish, "Arial")]
        [InlineData(UserLanguages.Hebrew, "Noto Serif Hebrew")]
        public void EachLanguageGetsTheFontOfItsScriptAndIsSaved(UserLanguages language, string font)
        {
            LocalizationTools.SetGameLanguage((int)language);
            Assert.Equal(font, LocalizationTools.CurrentFont.name);
            // The language id is written to the settings database as well as applied in memory.
            Assert.Equal((int)language, SqliteMethods.GetLanguageId());
        }

        [Fact]
        public void TextsAreTranslatedWithEnglishForAnyOtherLanguage()
        {
            LocalizationTools.GameLanguage = UserLanguages.German;
            Assert.Equal("Bewerte unser Spiel", LocalizationTools.GetLocalizedText("Rate Our Game"));
            LocalizationTools.GameLanguage = UserLanguages.Italian;
            Assert.Equal("Accetta", LocalizationTools.GetLocalizedText("accept"));
            LocalizationTools.GameLanguage = UserLanguages.Unknown;
            // For an unsupported language the English text is returned, here for a lowercase key.
            Assert.Equal("Rate Our Game", LocalizationTools.GetLocalizedText("rate our game"));
            // A key with no entry comes back unchanged instead of throwing.
            Assert.Equal("no such key", LocalizationTools.GetLocalizedText("no such key"));
        }

        [Fact]
        public void FirstStartTakesTheDeviceLanguageFromThePreciseLocale()
        {
            // The culture is swapped only around Initialize and restored in finally, so later
            // tests keep the machine's culture even if Initialize throws.
            CultureInfo saved = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo("hi-IN");
            try { LocalizationTools.Initialize(true); }
            finally { CultureInfo.CurrentUICulture = saved; }
            Assert.Equal(UserLanguages.Hindi, LocalizationTools.GameLanguage);
            Assert.Equal((int)UserLanguages.Hindi, SqliteMethods.GetLanguageId());
        }

        [Fact]
        public void PricesAreTheStoresOrTheDefaults()
        {
            // With no purchaser set on the fixture, the default price is expected.
            Assert.Equal("$6.99", LocalizationTools.GetRegionalCurrency("package_1"));
            GameValues.PurchaserRef = new Purchaser { Prc_5Pointers = "1,09 €", Prc_5Warps = "$0.01" };
            Assert.Equal("1,09 €", LocalizationTools.GetRegionalCurrency("5_pointers"));
            // A store price of "$0.01" is expected to give way to the default "$0.99", while "1,09
            // €" is used as given.
            Assert.Equal("$0.99", LocalizationTools.GetRegionalCurrency("5_warps"));
            Assert.Equal("$2.99", LocalizationTools.GetRegionalCurrency("unlock_all_levels"));
        }
    }
}
