/*
 * Supplies button label text in the player's current language. Each method reads GameLanguage
 * once, switches on it, and returns a fixed string for the matching UserLanguages member. Unknown,
 * and any value without its own case, gets the English text. Nothing is cached or stored between
 * calls, so the methods can be called in any order and each result follows whatever language is
 * set at that moment. A caller that keeps a returned string must call again after the language
 * changes. TranslatedText has no access modifier, so as a nested type it is private and only code
 * inside LocalizationTools, across its partial files, can reach these methods.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Brirovex
{
    public static partial class LocalizationTools
    {
        static partial class TranslatedText
        {
            #region Buttons

            /// <summary>
            /// Returns the label whose English form is "Full Intro". For example, with GameLanguage
            /// set to German the switch reaches the German case and yields "Lange Einführung"; with
            /// Unknown it yields "Full Intro".
            /// </summary>
            public static string Translate_51()
            {
                // GameLanguage is read only here, once per call. Every case section ends in a
                // return, which is why no break is needed: C# does not let control fall from one
                // non-empty case section into the next. A new case must also end in return or
                // break, or it will not compile.
                switch (GameLanguage)
                {
                    // The English literal is repeated in the Unknown and default branches below.
                    // When changing the English wording, change those two as well, or players with
                    // an unlisted language will see the old text.
                    case UserLanguages.English:
                        return "Full Intro";

                    // ChineseSimplified and the plain Chinese member return identical text. Keep
                    // them in step when editing, or the two settings will show different labels
                    // for the same button.
                    case UserLanguages.ChineseSimplified:
                        return "长篇介绍";

                    // The Traditional case uses different characters from the two simplified
                    // cases, so it is edited separately.
                    case UserLanguages.ChineseTraditional:
                        return "長篇介紹";

                    case UserLanguages.Chinese:
                        return "长篇介绍";

                    case UserLanguages.French:
                        return "Longue introduction";

                    case UserLanguages.German:
                        return "Lange Einführung";

                    case UserLanguages.Italian:
                        return "Lunga introduzione";

                    case UserLanguages.Japanese:
                        return "長い紹介";

                    case UserLanguages.Korean:
                        return "긴 소개";

                    case UserLanguages.Spanish:
                        return "Larga introducción";

                    // The order of case labels has no effect on which one matches, because a
                    // switch on an enum selects by value. A new language can go anywhere in the
                    // list, but a label repeated within one switch will not compile.
                    case UserLanguages.Afrikaans:
                        return "Lang Inleiding";

                    case UserLanguages.Arabic:
                        return "مقدمة طويلة";

                    case UserLanguages.Basque:
                        return "Sarrera luzea";

                    case UserLanguages.Belarusian:
                        return "доўгі ўвядзенне";

                    case UserLanguages.Bulgarian:
                        return "Дълго въведение";

                    case UserLanguages.Catalan:
                        return "Llarga introducció";

                    case UserLanguages.Czech:
                        return "Dlouhý úvod";

                    case UserLanguages.Danish:
                        return "Lang introduktion";

                    case UserLanguages.Dutch:
                        return "Lange introductie";

                    case UserLanguages.Estonian:
                        return "Pikk sissejuhatus";

                    case UserLanguages.Finnish:
                        return "Pitkä Johdanto";

                    case UserLanguages.Greek:
                        return "Μακρά Εισαγωγή";

                    case UserLanguages.Hebrew:
                        return "מבוא ארוך";

                    case UserLanguages.Hungarian:
                        return "Hosszú bevezetés";

                    case UserLanguages.Icelandic:
                        return "Long Inngangur";

                    case UserLanguages.Indonesian:
                        return "Diperpanjang Pengantar";

                    case UserLanguages.Latvian:
                        return "Long Ievads";

                    case UserLanguages.Lithuanian:
                        return "Ilgas įvadas";

                    case UserLanguages.Norwegian:
                        return "Lang introduksjon";

                    case UserLanguages.Polish:
                        return "Długie wprowadzenie";

                    case UserLanguages.Portuguese:
                        return "Introdução Longa";

                    case UserLanguages.Romanian:
                        return "Introducere lungă";

                    case UserLanguages.Russian:
                        return "Расширенное введение";

                    case UserLanguages.SerboCroatian:
                        return "Дуго увод";

                    case UserLanguages.Slovak:
                        return "Dlhý úvod";

                    case UserLanguages.Slovenian:
                        return "Dolg uvod";

                    case UserLanguages.Swedish:
                        return "Lång introduktion";

                    case UserLanguages.Thai:
                        return "บทนำยาว";

                    case UserLanguages.Turkish:
                        return "Uzun Giriş";

                    case UserLanguages.Ukrainian:
                        return "Довге вступн";

                    case UserLanguages.Vietnamese:
                        return "Giới thiệu dài";

                    case UserLanguages.Bengali:
                        return "দীর্ঘ শুরু";

                    case UserLanguages.Filipino:
                        return "Mahabang Panimula";

                    case UserLanguages.Hindi:
                        return "लंबा परिचय";

                    case UserLanguages.Malay:
                        return "Pengenalan Panjang";

                    case UserLanguages.Marathi:
                        return "दीर्घ परिचय";

                    case UserLanguages.Persian:
                        return "مقدمه بلند";

                    case UserLanguages.Telugu:
                        return "దీర్ఘ పరిచయం";

                    // Unknown is mapped to English explicitly, giving the same result as the
                    // default branch below.
                    case UserLanguages.Unknown:
                        return "Full Intro";

                    // Catches any UserLanguages value that has no case above. That includes an
                    // enum member that was never given a case here, and an integer cast to the
                    // enum that names no member. In every such case the English text is shown, so
                    // no call returns null.
                    default:
                        return "Full Intro";
                }
            }

            /// <summary>
            /// Returns the label whose English form is "Accept", using the same switch shape and
            /// fallbacks as Translate_51. For example, with Japanese it returns "同意する", and with
            /// Spanish it returns "Aceptar".
            /// </summary>
            public static string Translate_52()
            {
                // As in Translate_51, the language is read once and each section returns at once.
                // Two calls made either side of a language change can therefore return different
                // strings.
                switch (GameLanguage)
                {
                    case UserLanguages.English:
                        return "Accept";

                    case UserLanguages.ChineseSimplified:
                        return "接受";

                    case UserLanguages.ChineseTraditional:
                        return "接受";

                    // In this method all three Chinese cases return the same characters, unlike
                    // Translate_51, where the Traditional text differs. Each method's Chinese
                    // cases must be checked on their own.
                    case UserLanguages.Chinese:
                        return "接受";

                    case UserLanguages.French:
                        return "Acceptez";

                    case UserLanguages.German:
                        return "Akzeptieren";

                    case UserLanguages.Italian:
                        return "Accetta";

                    case UserLanguages.Japanese:
                        return "同意する";

                    case UserLanguages.Korean:
                        return "동의";

                    case UserLanguages.Spanish:
                        return "Aceptar";

                    case UserLanguages.Afrikaans:
                        return "aanvaar";

                    case UserLanguages.Arabic:
                        return "قبول";

                    case UserLanguages.Basque:
                        return "Onartu";

                    case UserLanguages.Belarusian:
                        return "згодныя";

                    case UserLanguages.Bulgarian:
                        return "приемам";

                    case UserLanguages.Catalan:
                        return "Accepta";

                    case UserLanguages.Czech:
                        return "Akceptovat";

                    case UserLanguages.Danish:
                        return "Acceptere";

                    case UserLanguages.Dutch:
                        return "Aanvaarden";

                    case UserLanguages.Estonian:
                        return "Nõustun";

                    case UserLanguages.Finnish:
                        return "Hyväksyä";

                    case UserLanguages.Greek:
                        return "Αποδέχομαι";

                    case UserLanguages.Hebrew:
                        return "לְהַסכִּים";

                    case UserLanguages.Hungarian:
                        return "Elfogad";

                    case UserLanguages.Icelandic:
                        return "Samþykkja";

                    case UserLanguages.Indonesian:
                        return "Setuju";

                    case UserLanguages.Latvian:
                        return "Pieņemt";

                    case UserLanguages.Lithuanian:
                        return "Priimti";

                    case UserLanguages.Norwegian:
                        return "Aksepterer";

                    case UserLanguages.Polish:
                        return "Zaakceptować";

                    case UserLanguages.Portuguese:
                        return "Aceitar";

                    case UserLanguages.Romanian:
                        return "accepta";

                    case UserLanguages.Russian:
                        return "принимать";

                    case UserLanguages.SerboCroatian:
                        return "Прихвати";

                    case UserLanguages.Slovak:
                        return "akceptovať";

                    case UserLanguages.Slovenian:
                        return "Sprejmi";

                    case UserLanguages.Swedish:
                        return "Acceptera";

                    case UserLanguages.Thai:
                        return "ยอมรับ";

                    case UserLanguages.Turkish:
                        return "Kabul etmek";

                    case UserLanguages.Ukrainian:
                        return "Прийміть";

                    case UserLanguages.Vietnamese:
                        return "Chấp nhận";

                    case UserLanguages.Bengali:
                        return "গ্রহণ করা";

                    case UserLanguages.Filipino:
                        return "Tanggapin";

                    case UserLanguages.Hindi:
                        return "स्वीकार करना";

                    case UserLanguages.Malay:
                        return "Terima";

                    case UserLanguages.Marathi:
                        return "स्वीकार करा";

                    case UserLanguages.Persian:
                        return "تایید کنید";

                    case UserLanguages.Telugu:
                        return "అంగీకరించు";

                    // The Unknown and default branches repeat the English "Accept". Update them
                    // with the English case so the fallbacks stay the same.
                    case UserLanguages.Unknown:
                        return "Accept";

                    // Reached for any value not listed above, so every UserLanguages value, named
                    // or not, gets a non-null string.
                    default:
                        return "Accept";
                }
            }

            #endregion



            /// <summary>
            /// Sits outside the Buttons region but has the same shape as the methods above. One
            /// case per UserLanguages member, plus Unknown and default. Every branch here returns
            /// the same literal, so today the result does not depend on GameLanguage.
            /// </summary>
            public static string Translate_1000()
            {
                // GameLanguage is still read and switched on. Changing the literal in one branch
                // changes the output only for that language, while the others keep theirs.
                switch (GameLanguage)
                {
                    case UserLanguages.English:
                        return "";

                    case UserLanguages.ChineseSimplified:
                        return "";

                    case UserLanguages.ChineseTraditional:
                        return "";

                    case UserLanguages.Chinese:
                        return "";

                    case UserLanguages.French:
                        return "";

                    case UserLanguages.German:
                        return "";

                    case UserLanguages.Italian:
                        return "";

                    case UserLanguages.Japanese:
                        return "";

                    case UserLanguages.Korean:
                        return "";

                    case UserLanguages.Spanish:
                        return "";

                    case UserLanguages.Afrikaans:
                        return "";

                    case UserLanguages.Arabic:
                        return "";

                    case UserLanguages.Basque:
                        return "";

                    case UserLanguages.Belarusian:
                        return "";

                    case UserLanguages.Bulgarian:
                        return "";

                    case UserLanguages.Catalan:
                        return "";

                    case UserLanguages.Czech:
                        return "";

                    case UserLanguages.Danish:
                        return "";

                    case UserLanguages.Dutch:
                        return "";

                    case UserLanguages.Estonian:
                        return "";

                    case UserLanguages.Finnish:
                        return "";

                    case UserLanguages.Greek:
                        return "";

                    case UserLanguages.Hebrew:
                        return "";

                    case UserLanguages.Hungarian:
                        return "";

                    case UserLanguages.Icelandic:
                        return "";

                    case UserLanguages.Indonesian:
                        return "";

                    case UserLanguages.Latvian:
                        return "";

                    case UserLanguages.Lithuanian:
                        return "";

                    case UserLanguages.Norwegian:
                        return "";

                    case UserLanguages.Polish:
                        return "";

                    case UserLanguages.Portuguese:
                        return "";

                    case UserLanguages.Romanian:
                        return "";

                    case UserLanguages.Russian:
                        return "";

                    case UserLanguages.SerboCroatian:
                        return "";

                    case UserLanguages.Slovak:
                        return "";

                    case UserLanguages.Slovenian:
                        return "";

                    case UserLanguages.Swedish:
                        return "";

                    case UserLanguages.Thai:
                        return "";

                    case UserLanguages.Turkish:
                        return "";

                    case UserLanguages.Ukrainian:
                        return "";

                    case UserLanguages.Vietnamese:
                        return "";

                    case UserLanguages.Bengali:
                        return "";

                    case UserLanguages.Filipino:
                        return "";

                    case UserLanguages.Hindi:
                        return "";

                    case UserLanguages.Malay:
                        return "";

                    case UserLanguages.Marathi:
                        return "";

                    case UserLanguages.Persian:
                        return "";

                    case UserLanguages.Telugu:
                        return "";

                    // Unknown is listed explicitly, as in the other methods. Its result is
                    // identical to the default branch.
                    case UserLanguages.Unknown:
                        return "";

                    // Any value without its own case lands here. A language added to the enum but
                    // not to this switch will get this branch's text, the same way the button
                    // methods fall back to English.
                    default:
                        return "";
                }
            }
        }
    }
}
