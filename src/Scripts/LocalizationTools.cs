/*
 * Chooses the game's display language, saves it through SqliteMethods, picks a font for it, and
 * turns UI keys and product keys into localized text and price strings. Initialize does nothing
 * once GameValues.GameStarted is true. Otherwise, on a first start it derives the language from
 * Unity's system language, or from PreciseLocale when Unity reports Unknown, and saves it; on
 * later starts it reloads the saved id. SetGameLanguage and both Initialize branches set
 * GameLanguage and then refresh CurrentFont. GetLocalizedText sends a key to one Translate_ method
 * of the nested TranslatedText class, which switches on the same static GameLanguage.
 * GetRegionalCurrency prefers store prices from GameValues.PurchaserRef and falls back to fixed
 * dollar defaults.
 */
using UnityEngine;

namespace Brirovex
{
    public static partial class LocalizationTools
    {
        #region script reference
        /// <summary>
        /// Sets GameLanguage and CurrentFont at startup. isFirstStart chooses between two paths:
        /// detect the device language and save it, or read the saved id back from SqliteMethods. In
        /// both paths SetCurrentFont runs after the language is assigned, either directly or
        /// through SetGameLanguage.
        /// </summary>
        public static void Initialize(bool isFirstStart)
        {
            // When GameValues.GameStarted is true the whole call is skipped. Calling Initialize
            // again mid-game therefore neither re-detects nor reloads the language, and
            // CurrentFont keeps its current value.
            if (!GameValues.GameStarted)
            {
                // On a first start the detected language is written back with SetGameLanguage, so
                // later starts take the else branch and read the same id. The direct cast from
                // SystemLanguage to UserLanguages relies on the two enums sharing numeric values.
                // Any value that no switch in this class lists lands in their default cases: the
                // Cybertron font and English text.
                if (isFirstStart)
                {
                    //build locale language collection
                    //This Unity language returns "unknown" on Android ... so I use this line to get the precise local devide language such as "pt-BR"
                    if (Application.systemLanguage == SystemLanguage.Unknown)
                        GameLanguage = GetPreciseLocaleLanguage();
                    else
                        GameLanguage = (UserLanguages)Application.systemLanguage;

                    //ALWAYS force SAVE on first start,
                    //so version 2 to version 3 update keeps the same language setting
                    SetGameLanguage((int)GameLanguage);
                }
                else
                {
                    // Later starts read the stored id. GetLanguageId is the read counterpart of
                    // the SetLanguageId call made in SetGameLanguage.
                    int languageId = SqliteMethods.GetLanguageId();
                    // The cast does not check the id against UserLanguages. An id that no switch
                    // lists falls to the default cases, giving the Cybertron font and English
                    // text.
                    GameLanguage = (UserLanguages)languageId;
                    // Needed because this branch bypasses SetGameLanguage. Without it CurrentFont
                    // would keep its previous value, which is null in a fresh process because it
                    // is a static reference property.
                    SetCurrentFont();
                }
            }
        }
        #endregion

        /// <summary>
        /// Font chosen by SetCurrentFont for the current GameLanguage. Resources.Load returns null
        /// when the asset is not found, and the "as Font" cast gives null for a non-font asset, so
        /// readers of this property can receive null.
        /// </summary>
        public static Font CurrentFont { get; set; }
        /// <summary>
        /// Current language. Every Translate_ method reads it at call time, so text fetched before
        /// a language change is not updated by the change; callers must fetch it again. The public
        /// setter does not refresh CurrentFont; SetGameLanguage does.
        /// </summary>
        public static UserLanguages GameLanguage { get; set; }

        /// <summary>
        /// Changes the language in one step: persists the id, updates GameLanguage, then reloads
        /// CurrentFont. Initialize uses it on a first start. Any int is accepted, stored and cast
        /// without a range check.
        /// </summary>
        public static void SetGameLanguage(int languageId)
        {
            // Saving comes first, so the stored id and GameLanguage agree afterwards.
            // SetCurrentFont must run after GameLanguage is assigned because it switches on that
            // property.
            SqliteMethods.SetLanguageId(languageId);
            GameLanguage = (UserLanguages)languageId;
            SetCurrentFont();
        }

        /// <summary>
        /// Maps the device language code from PreciseLocale to a UserLanguages value; Initialize
        /// calls it when Unity reports SystemLanguage.Unknown. Codes are matched after lowercasing,
        /// so "PT" and "pt" both give Portuguese. Any unlisted code, including an empty string,
        /// leaves the result Unknown, which later selects the Cybertron font and English text.
        /// </summary>
        private static UserLanguages GetPreciseLocaleLanguage()
        {
            // Only the language part is switched on here. The region is read separately, and only
            // for Chinese.
            string language = PreciseLocale.GetLanguage().ToLower();
            // Starting value, and the result for every code that matches no case.
            UserLanguages myLanguage = UserLanguages.Unknown;
            switch (language)
            {
                case "en":
                    myLanguage = UserLanguages.English;
                    break;
                case "af":
                    myLanguage = UserLanguages.Afrikaans;
                    break;
                case "ar":
                    myLanguage = UserLanguages.Arabic;
                    break;
                case "bn":
                    myLanguage = UserLanguages.Bengali;
                    break;
                case "eu":
                    myLanguage = UserLanguages.Basque;
                    break;
                case "be":
                    myLanguage = UserLanguages.Belarusian;
                    break;
                case "bg":
                    myLanguage = UserLanguages.Bulgarian;
                    break;
                case "ca":
                    myLanguage = UserLanguages.Catalan;
                    break;
                // For Chinese the region decides the script. For example, a device reporting
                // language "zh" and region "tw" gets "TW" after ToUpper and yields
                // ChineseTraditional.
                case "zh":
                    // chinese covers simplified, normal, traditional, zh-tw, zh-cn .. and more.
                    switch (PreciseLocale.GetRegion().ToUpper())
                    {
                        // TW and HK share the traditional-script entry; the stacked labels fall
                        // through to one assignment.
                        case "TW":
                        case "HK":
                            myLanguage = UserLanguages.ChineseTraditional;
                            break;
                        // Only the CN region maps to ChineseSimplified.
                        case "CN":
                            myLanguage = UserLanguages.ChineseSimplified;
                            break;
                        // Any other region, including an empty one, gives plain Chinese. Each
                        // Translate_ method groups Chinese with ChineseSimplified, and
                        // SetCurrentFont gives all three Chinese values the same font.
                        default:
                            myLanguage = UserLanguages.Chinese;
                            break;
                    }
                    break;
                case "cs":
                    myLanguage = UserLanguages.Czech;
                    break;
                case "da":
                    myLanguage = UserLanguages.Danish;
                    break;
                case "nl":
                    myLanguage = UserLanguages.Dutch;
                    break;
                case "et":
                    myLanguage = UserLanguages.Estonian;
                    break;
                case "fil":
                    myLanguage = UserLanguages.Filipino;
                    break;
                case "fi":
                    myLanguage = UserLanguages.Finnish;
                    break;
                case "fr":
                    myLanguage = UserLanguages.French;
                    break;
                case "de":
                    myLanguage = UserLanguages.German;
                    break;
                case "el":
                    myLanguage = UserLanguages.Greek;
                    break;
                // Hebrew is matched on "iw" only; a device reporting "he" matches no case and ends
                // up Unknown.
                case "iw":
                    myLanguage = UserLanguages.Hebrew;
                    break;
                case "hi":
                    myLanguage = UserLanguages.Hindi;
                    break;
                case "hu":
                    myLanguage = UserLanguages.Hungarian;
                    break;
                case "is":
                    myLanguage = UserLanguages.Icelandic;
                    break;
                // Both "in" and "id" are accepted for Indonesian.
                case "in":
                case "id":
                    myLanguage = UserLanguages.Indonesian;
                    break;
                case "it":
                    myLanguage = UserLanguages.Italian;
                    break;
                case "ja":
                    myLanguage = UserLanguages.Japanese;
                    break;
                case "ko":
                    myLanguage = UserLanguages.Korean;
                    break;
                case "lv":
                    myLanguage = UserLanguages.Latvian;
                    break;
                case "lt":
                    myLanguage = UserLanguages.Lithuanian;
                    break;
                case "ms":
                    myLanguage = UserLanguages.Malay;
                    break;
                case "mr":
                    myLanguage = UserLanguages.Marathi;
                    break;
                // Only "no" is listed for Norwegian; any other code, such as "nb", falls to
                // Unknown.
                case "no":
                    myLanguage = UserLanguages.Norwegian;
                    break;
                case "fa":
                    myLanguage = UserLanguages.Persian;
                    break;
                case "pl":
                    myLanguage = UserLanguages.Polish;
                    break;
                case "pt":
                    myLanguage = UserLanguages.Portuguese;
                    break;
                case "ro":
                    myLanguage = UserLanguages.Romanian;
                    break;
                case "ru":
                    myLanguage = UserLanguages.Russian;
                    break;
                // "sr" maps to SerboCroatian. The Translate_ methods answer it with Cyrillic text,
                // and SetCurrentFont puts it in the same group as Russian.
                case "sr":
                    myLanguage = UserLanguages.SerboCroatian;
                    break;
                case "sk":
                    myLanguage = UserLanguages.Slovak;
                    break;
                case "sl":
                    myLanguage = UserLanguages.Slovenian;
                    break;
                case "es":
                    myLanguage = UserLanguages.Spanish;
                    break;
                case "sv":
                    myLanguage = UserLanguages.Swedish;
                    break;
                case "te":
                    myLanguage = UserLanguages.Telugu;
                    break;
                case "th":
                    myLanguage = UserLanguages.Thai;
                    break;
                case "tr":
                    myLanguage = UserLanguages.Turkish;
                    break;
                case "uk":
                    myLanguage = UserLanguages.Ukrainian;
                    break;
                case "vi":
                    myLanguage = UserLanguages.Vietnamese;
                    break;
            }
            // Returned to Initialize, which saves it through SetGameLanguage even when it is
            // Unknown.
            return myLanguage;
        }

        /// <summary>
        /// Loads the font for GameLanguage from Resources, except for the Arial group, which uses
        /// Unity's built-in Arial. Each group is a run of case labels that fall through to one
        /// assignment. A language not listed in any group takes the default Cybertron font, the
        /// same as Unknown. Resource paths are relative to a Resources folder and must match the
        /// asset names, or CurrentFont becomes null.
        /// </summary>
        private static void SetCurrentFont()
        {
            switch (GameLanguage)
            {
                //default primary language font
                case UserLanguages.Afrikaans:
                case UserLanguages.Basque:
                case UserLanguages.Catalan:
                case UserLanguages.Czech:
                case UserLanguages.Danish:
                case UserLanguages.Dutch:
                case UserLanguages.English:
                case UserLanguages.Estonian:
                case UserLanguages.Finnish:
                case UserLanguages.French:
                case UserLanguages.German: 
                case UserLanguages.Icelandic:
                case UserLanguages.Indonesian:
                case UserLanguages.Italian:
                case UserLanguages.Korean:
                case UserLanguages.Norwegian:
                case UserLanguages.Portuguese:
                case UserLanguages.Slovenian:
                case UserLanguages.Spanish:
                case UserLanguages.Swedish:
                case UserLanguages.Turkish:
                // Unknown is grouped with the Latin-script languages, which matches the English
                // text the Translate_ methods return for it.
                case UserLanguages.Unknown:
                //languages that use the same characters as English ... but use some minor differences.
                case UserLanguages.Filipino:
                case UserLanguages.Malay:
                    // Loaded again from Resources on each call, that is, on every language change.
                    CurrentFont = Resources.Load("Fonts/Cybertron") as Font;
                    break;
                //set Russian/Cyrillic font
                case UserLanguages.Arabic:
                case UserLanguages.Belarusian:
                case UserLanguages.Bulgarian:
                case UserLanguages.Greek:
                case UserLanguages.Russian:
                case UserLanguages.SerboCroatian:
                case UserLanguages.Ukrainian:
                //India >> requires many characters
                case UserLanguages.Bengali:
                case UserLanguages.Hindi:
                case UserLanguages.Marathi:
                case UserLanguages.Persian: //40% based on Arabic alphabet
                case UserLanguages.Telugu:
                    // One font serves this whole group, which mixes Arabic, Cyrillic, Greek,
                    // Persian and Indic-script languages, so it has to contain glyphs for all of
                    // them.
                    CurrentFont = Resources.Load("Fonts/Jupiter") as Font;
                    break;
                //osaka unicode = asia font?
                case UserLanguages.Chinese:
                case UserLanguages.Japanese:
                case UserLanguages.Thai:
                case UserLanguages.ChineseSimplified:
                case UserLanguages.ChineseTraditional:
                    // All three Chinese values, Japanese and Thai share this font.
                    CurrentFont = Resources.Load("Fonts/osaka_unicode") as Font;
                    break;
                //USE ARIAL
                case UserLanguages.Hungarian:
                case UserLanguages.Latvian:
                case UserLanguages.Lithuanian:
                case UserLanguages.Polish:
                case UserLanguages.Romanian:
                case UserLanguages.Slovak:
                case UserLanguages.Vietnamese:
                    // GetBuiltinResource takes Unity's bundled Arial rather than an asset from the
                    // project's Resources folder, so no font file is needed for this group.
                    CurrentFont = (Font)Resources.GetBuiltinResource(typeof(Font), "Arial.ttf");
                    break;
                //hebrew
                case UserLanguages.Hebrew:
                    // Hebrew is the only language with a font of its own.
                    CurrentFont = Resources.Load("Fonts/Noto Serif Hebrew") as Font;
                    break;
                // Reached by any UserLanguages value not listed above, for example an out-of-range
                // id read from the database.
                default:
                    CurrentFont = Resources.Load("Fonts/Cybertron") as Font;
                    break;
            }
        }

        //called by UITools
        public static string GetLocalizedText(string key)
        {
            // Null or empty keys are returned unchanged before any lookup, because FindTextKey
            // calls ToLower on the key and would throw on null.
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            // Translated text for a known key, or the key itself. GameLanguage is read inside the
            // Translate_ method at this moment, so the result reflects the language current at the
            // call.
            string translatedText = FindTextKey(key);
            return translatedText;
        }

        /// <summary>
        /// Maps a UI key to its Translate_ method. The key is lowercased before matching, so
        /// "Play", "PLAY" and "play" all reach Translate_1, and every case label must stay
        /// lowercase to be reachable. Matching is otherwise exact, spaces included: "rate" and
        /// "rate our game" are separate entries.
        /// </summary>
        private static string FindTextKey(string key)
        {
            //text key source values AND text keys in existing scene are all lowercase
            switch (key.ToLower())
            {
                // Translate_00 and Translate_0 are distinct methods: "level" uses the first,
                // "enter" the second.
                case "level":
                    return TranslatedText.Translate_00();
                case "enter":
                    return TranslatedText.Translate_0();
                case "play":
                    return TranslatedText.Translate_1();
                case "shop":
                    return TranslatedText.Translate_2();
                case "options":
                    return TranslatedText.Translate_3();
                case "buy":
                    return TranslatedText.Translate_4();
                case "pointers":
                    return TranslatedText.Translate_5();
                case "warps":
                    return TranslatedText.Translate_6();
                case "unlock fast speed":
                    return TranslatedText.Translate_7();
                case "unlock all levels":
                    return TranslatedText.Translate_8();
                case "package deal":
                    return TranslatedText.Translate_9();
                case "best value":
                    return TranslatedText.Translate_10();
                // Short keys like this one stand as given and must equal the lowercased key
                // exactly.
                case "prtffs":
                    return TranslatedText.Translate_11();
                case "uasaal":
                    return TranslatedText.Translate_12();
                case "5 sets for":
                    return TranslatedText.Translate_13();
                case "10 sets for":
                    return TranslatedText.Translate_14();
                case "15 sets for":
                    return TranslatedText.Translate_15();
                case "5 for":
                    return TranslatedText.Translate_16();
                case "10 for":
                    return TranslatedText.Translate_17();
                case "15 for":
                    return TranslatedText.Translate_18();
                case "15 pointer sets":
                    return TranslatedText.Translate_19();
                case "15 warps":
                    return TranslatedText.Translate_20();
                case "promotional code":
                    return TranslatedText.Translate_21();
                case "high score":
                    return TranslatedText.Translate_22();
                case "best time":
                    return TranslatedText.Translate_23();
                case "time bonus":
                    return TranslatedText.Translate_24();
                case "coming soon":
                    return TranslatedText.Translate_25();
                case "rate":
                    return TranslatedText.Translate_26();
                case "rate our game":
                    return TranslatedText.Translate_27();
                case "syowtw":
                    return TranslatedText.Translate_28();
                case "send feedback":
                    return TranslatedText.Translate_29();
                case "later":
                    return TranslatedText.Translate_30();
                case "tutorial":
                    return TranslatedText.Translate_31();
                case "try the warp":
                    return TranslatedText.Translate_32();
                case "follow the pointers":
                    return TranslatedText.Translate_33();
                case "new levels unlocked":
                    return TranslatedText.Translate_34();
                case "level cleared":
                    return TranslatedText.Translate_35();
                case "wavagsp":
                    return TranslatedText.Translate_36();
                case "agree title":
                    return TranslatedText.Translate_37();
                case "watch tutorial":
                    return TranslatedText.Translate_38();
                case "aysywtq":
                    return TranslatedText.Translate_39();
                case "yes":
                    return TranslatedText.Translate_40();
                // This "no" is a UI key and has nothing to do with the "no" locale code matched in
                // GetPreciseLocaleLanguage.
                case "no":
                    return TranslatedText.Translate_41();
                case "agree message":
                    return TranslatedText.Translate_42();
                case "privacy policy":
                    return TranslatedText.Translate_43();
                case "terms of service":
                    return TranslatedText.Translate_44();
                case "get free hints":
                    return TranslatedText.Translate_45();
                case "bonus free hints":
                    return TranslatedText.Translate_46();
                case "ok":
                    return TranslatedText.Translate_47();
                case "c or gc":
                    return TranslatedText.Translate_48();
                case "utcyr":
                    return TranslatedText.Translate_49();
                case "credits":
                    return TranslatedText.Translate_50();
                case "full intro":
                    return TranslatedText.Translate_51();
                case "accept":
                    return TranslatedText.Translate_52();
            }
            // Unknown keys come back in their original casing, not lowercased, so a key without a
            // translation shows on screen as written.
            return key;
        }

        //called by UITools
        public static string GetRegionalCurrency(string key)
        {
            // The price lookup runs before the empty check, so a null or empty key still reaches
            // FindCurrencyKey. No case matches it, the default lookup also finds nothing, and that
            // result is discarded in favour of returning the key. When PurchaserRef is null, this
            // path also writes the debug log.
            string priceWithCurrency = FindCurrencyKey(key);
            // A null or empty key gives back the key itself.
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            // One of three results: the store price string, a default from GetDefaultPrice, or the
            // key itself for an unknown key.
            return priceWithCurrency;
        }

        /// <summary>
        /// Picks the price string for a product key from GameValues.PurchaserRef. Unlike
        /// FindTextKey, the key is not lowercased, so "Package_1" matches nothing. Example: for
        /// "10_warps", a Prc_10Warps of "$1.49" returns "$1.49", while an empty or null Prc_10Warps
        /// returns the default "$1.99".
        /// </summary>
        private static string FindCurrencyKey(string key)
        {
            // Without a purchaser reference every key goes straight to the defaults, so prices
            // still show while PurchaserRef is null.
            if (GameValues.PurchaserRef != null)
            {
                // Stays empty when the key matches no case. It then routes to GetDefaultPrice and,
                // for an unknown key, back to the key itself.
                string originalCurrencyAndValue = string.Empty;
                //text key source values AND text keys in existing scene are all lowercase
                switch (key)
                {
                    // Each product key reads its own Prc_ property. Adding a product means adding
                    // a case both here and in GetDefaultPrice.
                    case "5_pointers":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_5Pointers;
                        break;
                    case "10_pointers":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_10Pointers;
                        break;
                    case "15_pointers":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_15Pointers;
                        break;

                    case "5_warps":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_5Warps;
                        break;
                    case "10_warps":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_10Warps;
                        break;
                    case "15_warps":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_15Warps;
                        break;

                    case "unlock_speed":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_UnlockSpeed;
                        break;

                    case "unlock_all_levels":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_UnlockAllLevels;
                        break;

                    case "package_1":
                        originalCurrencyAndValue = GameValues.PurchaserRef.Prc_Package1;
                        break;
                }
                // Empty, null and the exact string "$0.01" are all replaced by the default price
                // for the key. Any other string, whatever its currency, is returned as is.
                if (string.IsNullOrEmpty(originalCurrencyAndValue) || originalCurrencyAndValue == "$0.01")
                {
                    //default value
                    return GetDefaultPrice(key);
                }
                // Store string returned unchanged, with its own currency symbol and formatting.
                return originalCurrencyAndValue;
            }
            else
            {
                // Logged through Unity's Debug.Log on every call while PurchaserRef is null, that
                // is, once per price shown.
                Debug.Log("GameValues.PurchaserRef == null");
                return GetDefaultPrice(key);
            }
        }


        /// <summary>
        /// Fixed dollar prices per product key, used when no store price is usable. Pointer and
        /// warp packs share the same tiers: 5 at "$0.99", 10 at "$1.99", 15 at "$2.99". Keys must
        /// match the labels in FindCurrencyKey exactly for a default to apply.
        /// </summary>
        private static string GetDefaultPrice(string key)
        {
            switch (key)
            {
                case "5_pointers":
                    return "$0.99";
                case "10_pointers":
                    return "$1.99";
                case "15_pointers":
                    return "$2.99";

                case "5_warps":
                    return "$0.99";
                case "10_warps":
                    return "$1.99";
                case "15_warps":
                    return "$2.99";

                case "unlock_speed":
                    return "$1.99";

                case "unlock_all_levels":
                    return "$2.99";

                case "package_1":
                    return "$6.99";
            }
            // Unknown keys come back unchanged, so the label shows the key rather than a price.
            return key;
        }

        //GENERATED CONTENT
        private static partial class TranslatedText
        {
            /// <summary>
            /// Text for the "level" key. Each Translate_ method below has the same shape: one case
            /// per UserLanguages value that has a translation, each returning a literal, and an
            /// English fallback after the switch. Adding a language means adding a case to each
            /// method; leaving one out shows English for that key only.
            /// </summary>
            public static string Translate_00()
            {
                // Reads the outer class's static GameLanguage directly, so it takes no argument
                // and always uses the language current at the call.
                switch (LocalizationTools.GameLanguage)
                {
                    case UserLanguages.Afrikaans:
                        return "vlak";

                    case UserLanguages.Arabic:
                        return "مستوى";

                    case UserLanguages.Basque:
                        return "Maila";

                    case UserLanguages.Belarusian:
                        return "ўзровень";

                    case UserLanguages.Bulgarian:
                        return "ниво";

                    case UserLanguages.Catalan:
                        return "Nivell";

                    // Chinese and ChineseSimplified share one case, and ChineseTraditional has its
                    // own, even where the two strings are identical, as they are here.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified:
                        return "水平";

                    case UserLanguages.ChineseTraditional:
                        return "水平";

                    case UserLanguages.Czech:
                        return "Úroveň";

                    case UserLanguages.Danish:
                        return "Niveau";

                    case UserLanguages.Dutch:
                        return "Niveau";

                    // English is title case here, while the later methods return upper case
                    // ("ENTER", "PLAY"). The case is part of the stored string and nothing in this
                    // class adjusts it.
                    case UserLanguages.English:
                        return "Level";

                    case UserLanguages.Estonian:
                        return "Tase";

                    case UserLanguages.Finnish:
                        return "Taso";

                    case UserLanguages.French:
                        return "Niveau";

                    case UserLanguages.German:
                        return "Niveau";

                    case UserLanguages.Greek:
                        return "Επίπεδο";

                    case UserLanguages.Hebrew:
                        return "רָמָה";

                    case UserLanguages.Hungarian:
                        return "Szint";

                    case UserLanguages.Icelandic:
                        return "Stig";

                    case UserLanguages.Indonesian:
                        return "Tingkat";

                    case UserLanguages.Italian:
                        return "Livello";

                    case UserLanguages.Japanese:
                        return "レベル";

                    case UserLanguages.Korean:
                        return "수평";

                    case UserLanguages.Latvian:
                        return "Līmenis";

                    case UserLanguages.Lithuanian:
                        return "Lygis";

                    case UserLanguages.Norwegian:
                        return "Nivå";

                    case UserLanguages.Polish:
                        return "Poziom";

                    case UserLanguages.Portuguese:
                        return "Nível";

                    case UserLanguages.Romanian:
                        return "Nivel";

                    case UserLanguages.Russian:
                        return "уровень";

                    case UserLanguages.SerboCroatian:
                        return "Левел";

                    case UserLanguages.Slovak:
                        return "hladina";

                    case UserLanguages.Slovenian:
                        return "Raven";

                    case UserLanguages.Spanish:
                        return "Nivel";

                    case UserLanguages.Swedish:
                        return "Nivå";

                    case UserLanguages.Thai:
                        return "ชั้น";

                    case UserLanguages.Turkish:
                        return "seviye";

                    case UserLanguages.Ukrainian:
                        return "Рівень";

                    case UserLanguages.Vietnamese:
                        return "Cấp độ";

                    case UserLanguages.Bengali:
                        return "উচ্চতা";

                    case UserLanguages.Filipino:
                        return "Antas";

                    case UserLanguages.Hindi:
                        return "स्तर";

                    case UserLanguages.Malay:
                        return "Tahap";

                    case UserLanguages.Marathi:
                        return "स्तर";

                    case UserLanguages.Persian:
                        return "سطح";

                    case UserLanguages.Telugu:
                        return "స్థాయి";

                    // Unknown has an explicit English entry, with the same text as the fallback
                    // below.
                    case UserLanguages.Unknown:
                        return "Level";
                }
                // Fallback for values with no case, such as an out-of-range id cast from the
                // database.
                return "Level";
            }

            /// <summary>
            /// Text for the "enter" key, with the same structure as Translate_00.
            /// </summary>
            public static string Translate_0()
            {
                switch (LocalizationTools.GameLanguage)
                {
                    case UserLanguages.Afrikaans:
                        return "Tik";

                    case UserLanguages.Arabic:
                        return "أدخل";

                    case UserLanguages.Basque:
                        return "Sartu";

                    case UserLanguages.Belarusian:
                        return "ўводзіць";

                    case UserLanguages.Bulgarian:
                        return "Въведете";

                    case UserLanguages.Catalan:
                        return "Entra";

                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified:
                        return "输入";

                    case UserLanguages.ChineseTraditional:
                        return "輸入";

                    case UserLanguages.Czech:
                        return "Zadejte";

                    case UserLanguages.Danish:
                        return "Gå ind";

                    case UserLanguages.Dutch:
                        return "invoeren";

                    case UserLanguages.English:
                        // Upper-case English, reused for Unknown and for the fallback.
                        return "ENTER";

                    case UserLanguages.Estonian:
                        return "Sisestage";

                    case UserLanguages.Finnish:
                        return "astua";

                    case UserLanguages.French:
                        return "Entrer";

                    case UserLanguages.German:
                        return "Geben Sie ein";

                    case UserLanguages.Greek:
                        return "Πληκτρολογήστε";

                    case UserLanguages.Hebrew:
                        return "הזן";

                    case UserLanguages.Hungarian:
                        return "belép";

                    case UserLanguages.Icelandic:
                        return "Sláðu inn";

                    case UserLanguages.Indonesian:
                        return "Enter";

                    case UserLanguages.Italian:
                        return "entrare";

                    case UserLanguages.Japanese:
                        return "入力";

                    case UserLanguages.Korean:
                        return "들어가기";

                    case UserLanguages.Latvian:
                        return "Ievadiet";

                    case UserLanguages.Lithuanian:
                        return "Įveskite";

                    case UserLanguages.Norwegian:
                        return "skriv";

                    case UserLanguages.Polish:
                        return "Wejdź";

                    case UserLanguages.Portuguese:
                        return "Entrar";

                    case UserLanguages.Romanian:
                        return "introduce";

                    case UserLanguages.Russian:
                        return "входить";

                    case UserLanguages.SerboCroatian:
                        return "Ентер";

                    case UserLanguages.Slovak:
                        return "vstúpiť";

                    case UserLanguages.Slovenian:
                        return "Vnesite";

                    case UserLanguages.Spanish:
                        return "Entrar";

                    case UserLanguages.Swedish:
                        return "ange";

                    case UserLanguages.Thai:
                        return "เข้าสู่";

                    case UserLanguages.Turkish:
                        return "girmek";

                    case UserLanguages.Ukrainian:
                        return "Введіть";

                    case UserLanguages.Vietnamese:
                        return "Nhập";

                    case UserLanguages.Bengali:
                        return "প্রবেশ করান";

                    case UserLanguages.Filipino:
                        return "Ipasok";

                    case UserLanguages.Hindi:
                        return "दर्ज";

                    case UserLanguages.Malay:
                        return "Masukkan";

                    case UserLanguages.Marathi:
                        return "प्रविष्ट करा";

                    case UserLanguages.Persian:
                        return "وارد";

                    case UserLanguages.Telugu:
                        return "ఎంటర్";

                    case UserLanguages.Unknown:
                        return "ENTER";
                }
                return "ENTER";
            }

            /// <summary>
            /// Text for the "play" key.
            /// </summary>
            public static string Translate_1()
            {
                switch (LocalizationTools.GameLanguage)
                {
                    case UserLanguages.Afrikaans:
                        return "Speel";

                    case UserLanguages.Arabic:
                        return "لعب";

                    case UserLanguages.Basque:
                        return "Jokatu";

                    case UserLanguages.Belarusian:
                        return "гуляць";

                    case UserLanguages.Bulgarian:
                        return "играя";

                    case UserLanguages.Catalan:
                        return "Jugar";

                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified:
                        return "玩";

                    // ChineseTraditional repeats the simplified character here, but the variant is
                    // still listed separately.
                    case UserLanguages.ChineseTraditional:
                        return "玩";

                    case UserLanguages.Czech:
                        return "Hrát si";

                    case UserLanguages.Danish:
                        return "Spille";

                    case UserLanguages.Dutch:
                        return "Spelen";

                    case UserLanguages.English:
                        return "PLAY";

                    case UserLanguages.Estonian:
                        return "Mängi";

                    case UserLanguages.Finnish:
                        return "Pelata";

                    case UserLanguages.French:
                        return "Jouer";

                    case UserLanguages.German:
                        return "Abspielen";

                    case UserLanguages.Greek:
                        return "Παίζω";

                    case UserLanguages.Hebrew:
                        return "לְשַׂחֵק";

                    case UserLanguages.Hungarian:
                        return "Játék";

                    case UserLanguages.Icelandic:
                        return "Leika";

                    case UserLanguages.Indonesian:
                        return "Bermain";

                    case UserLanguages.Italian:
                        return "Giocare";

                    case UserLanguages.Japanese:
                        return "遊びます";

                    case UserLanguages.Korean:
                        return "놀이";

                    case UserLanguages.Latvian:
                        return "Spēlēt";

                    case UserLanguages.Lithuanian:
                        return "žaisti";

                    case UserLanguages.Norwegian:
                        return "Spille";

                    case UserLanguages.Polish:
                        return "Grać";

                    case UserLanguages.Portuguese:
                        return "Toque";

                    case UserLanguages.Romanian:
                        return "Joaca";

                    case UserLanguages.Russian:
                        return "Играть";

                    case UserLanguages.SerboCroatian:
                        return "Игра";

                    case UserLanguages.Slovak:
                        return "hrať";

                    case UserLanguages.Slovenian:
                        return "Igraj";

                    case UserLanguages.Spanish:
                        return "Jugar";

                    case UserLanguages.Swedish:
                        return "Spela";

                    case UserLanguages.Thai:
                        return "เล่น";

                    case UserLanguages.Turkish:
                        return "Oyun";

                    case UserLanguages.Ukrainian:
                        return "Грати";

                    case UserLanguages.Vietnamese:
                        return "Chơi";

                    case UserLanguages.Bengali:
                        return "খেলা";

                    case UserLanguages.Filipino:
                        return "Maglaro";

                    case UserLanguages.Hindi:
                        return "प्ले";

                    case UserLanguages.Malay:
                        return "Bermain";

                    case UserLanguages.Marathi:
                        return "खेळा";

                    case UserLanguages.Persian:
                        return "بازی";

                    case UserLanguages.Telugu:
                        return "ప్లే";

                    case UserLanguages.Unknown:
                        return "PLAY";
                }
                // Same English fallback as the Unknown case.
                return "PLAY";
            }

            /// <summary>
            /// Text for the "shop" key.
            /// </summary>
            public static string Translate_2()
            {
                switch (LocalizationTools.GameLanguage)
                {
                    case UserLanguages.Afrikaans:
                        return "Winkel";

                    case UserLanguages.Arabic:
                        return "متجر";

                    case UserLanguages.Basque:
                        return "Denda";

                    case UserLanguages.Belarusian:
                        return "крама";

                    case UserLanguages.Bulgarian:
                        return "магазин";

                    case UserLanguages.Catalan:
                        return "Botiga";

                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified:
                        return "店";

                    case UserLanguages.ChineseTraditional:
                        return "店";

                    case UserLanguages.Czech:
                        return "Prodejna";

                    case UserLanguages.Danish:
                        return "Butik";

                    case UserLanguages.Dutch:
                        return "Winkel";

                    case UserLanguages.English:
                        return "SHOP";

                    case UserLanguages.Estonian:
                        return "Pood";

                    case UserLanguages.Finnish:
                        return "Myymälä";

                    case UserLanguages.French:
                        return "Boutique";

                    case UserLanguages.German:
                        return "Geschäft";

                    case UserLanguages.Greek:
                        return "Κατάστημα";

                    case UserLanguages.Hebrew:
                        return "לִקְנוֹת";

                    case UserLanguages.Hungarian:
                        return "Üzlet";

                    case UserLanguages.Icelandic:
                        return "Versla";

                    case UserLanguages.Indonesian:
                        return "Toko";

                    case UserLanguages.Italian:
                        return "Negozio";

                    case UserLanguages.Japanese:
                        return "ショップ";

                    case UserLanguages.Korean:
                        return "가게";

                    case UserLanguages.Latvian:
                        return "Veikals";

                    case UserLanguages.Lithuanian:
                        return "Parduotuvė";

                    case UserLanguages.Norwegian:
                        return "Butikk";

                    case UserLanguages.Polish:
                        return "Sklep";

                    case UserLanguages.Portuguese:
                        return "Loja";

                    case UserLanguages.Romanian:
                        return "Magazin";

                    case UserLanguages.Russian:
                        return "Магазин";

                    case UserLanguages.SerboCroatian:
                        return "Схоп";

                    case UserLanguages.Slovak:
                        return "predajňa";

                    case UserLanguages.Slovenian:
                        return "Trgovina";

                    case UserLanguages.Spanish:
                        return "tienda";

                    case UserLanguages.Swedish:
                        return "affär";

                    case UserLanguages.Thai:
                        return "ร้านขายของ";

                    case UserLanguages.Turkish:
                        return "Dükkan";

                    case UserLanguages.Ukrainian:
                        return "Магазин";

                    case UserLanguages.Vietnamese:
                        return "cửa tiệm";

                    case UserLanguages.Bengali:
                        return "দোকান";

                    case UserLanguages.Filipino:
                        return "Mamili";

                    case UserLanguages.Hindi:
                        return "दुकान";

                    case UserLanguages.Malay:
                        return "Kedai";

                    case UserLanguages.Marathi:
                        return "खरेदी करा";

                    case UserLanguages.Persian:
                        return "فروشگاه";

                    case UserLanguages.Telugu:
                        return "షాప్";

                    // Unknown gets English, which matches the Latin-script Cybertron font
                    // SetCurrentFont gives it.
                    case UserLanguages.Unknown:
                        return "SHOP";
                }
                return "SHOP";
            }

            /// <summary>
            /// Text for the "options" key, reached from FindTextKey through the lowercased
            /// "options" label.
            /// </summary>
            public static string Translate_3()
            {
                switch (LocalizationTools.GameLanguage)
                {
                    case UserLanguages.Afrikaans:
                        return "Opsies";

                    case UserLanguages.Arabic:
                        return "خيارات";

                    case UserLanguages.Basque:
                        return "Aukerak";

                    case UserLanguages.Belarusian:
                        return "опцыі";

                    case UserLanguages.Bulgarian:
                        return "Настроики";

                    case UserLanguages.Catalan:
                        return "Opcions";

                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified:
                        return "选项";

                    case UserLanguages.ChineseTraditional:
                        return "選項";

                    case UserLanguages.Czech:
                        return "Možnosti";

                    case UserLanguages.Danish:
                        return "Muligheder";

                    case UserLanguages.Dutch:
                        return "Opties";

                    case UserLanguages.English:
                        return "OPTIONS";

                    case UserLanguages.Estonian:
                        return "Valikud";

                    case UserLanguages.Finnish:
                        return "vaihtoehdot";

                    case UserLanguages.French:
                        return "Options";

                    case UserLanguages.German:
                        return "Optionen";

                    case UserLanguages.Greek:
                        return "Επιλογές";

                    case UserLanguages.Hebrew:
                        return "אפשרויות";

                    case UserLanguages.Hungarian:
                        return "Lehetőségek";

                    case UserLanguages.Icelandic:
                        return "Valkostir";

                    case UserLanguages.Indonesian:
                        return "Pilihan";

                    case UserLanguages.Italian:
                        return "Opzioni";

                    case UserLanguages.Japanese:
                        return "オプション";

                    case UserLanguages.Korean:
                        return "옵션";

                    case UserLanguages.Latvian:
                        return "Iespējas";

                    case UserLanguages.Lithuanian:
                        return "Galimybės";

                    case UserLanguages.Norwegian:
                        return "alternativer";

                    case UserLanguages.Polish:
                        return "Opcje";

                    case UserLanguages.Portuguese:
                        return "Opções";

                    case UserLanguages.Romanian:
                        return "Opțiuni";

                    case UserLanguages.Russian:
                        return "Опции";

                    case UserLanguages.SerboCroatian:
                        return "Опције";

                    case UserLanguages.Slovak:
                        return "možnosti";

                    case UserLanguages.Slovenian:
                        return "Opcije";

                    case UserLanguages.Spanish:
                        return "Opciones";

                    case UserLanguages.Swedish:
                        return "alternativ";

                    case UserLanguages.Thai:
                        return "ตัวเลือก";

                    case UserLanguages.Turkish:
                        return "Seçenekler";

                    case UserLanguages.Ukrainian:
                        return "Параметри";

                    case UserLanguages.Vietnamese:
                        return "Tùy chọn";

                    case UserLanguages.Bengali:
                        return "বিকল্প";

                    case UserLanguages.Filipino:
                        return "Mga Opsyon";

                    case UserLanguages.Hindi:
                        return "विकल्प";

                    case UserLanguages.Malay:
                        return "Pilihan";

                    case UserLanguages.Marathi:
                        return "पर्याय";

                    case UserLanguages.Persian:
                        return "گزینه ها";

                    case UserLanguages.Telugu:
                        return "ఎంపికలు";

                    case UserLanguages.Unknown:
                        return "OPTIONS";
                }
                // English fallback. These methods have no other default, so a language absent from
                // a method always shows this English text for that key.
                return "OPTIONS";
            }
        }//END OF TRANSLATION CLASS
    }
}
