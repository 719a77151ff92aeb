/*
 * Supplies localized texts for purchase and offer labels: each Translate method switches on the
 * shared GameLanguage value and returns a fixed string literal for that language, falling back to
 * English when no case matches. The only state involved is GameLanguage, which is read afresh on
 * each call rather than stored, so a change of language takes effect on the next call with nothing
 * to reset. No method calls another, and none depends on a prior call, so they can be used in any
 * order. TranslatedText is private inside LocalizationTools, so only LocalizationTools code can
 * reach these methods.
 */
using System.Linq;

using UnityEngine;

namespace Brirovex
{
    public static partial class LocalizationTools
    {
        private static partial class TranslatedText
        {
            //Translate_4: "BUY"
            public static string Translate_4()
            {
                // The value of GameLanguage is taken at the moment of the call and matched against
                // constant case labels; nothing is cached, so the same call can return different
                // text after the language is switched. Every path ends in returning a non-empty
                // string literal, so the result is never null or empty.
                switch (GameLanguage)
                {
                    // Afrikaans and Dutch return the same text here, yet they are separate labels,
                    // so editing one leaves the other unchanged.
                    case UserLanguages.Afrikaans: return "Aankoop";
                    case UserLanguages.Arabic: return "شراء";
                    // Case labels must be distinct constants, and C# refuses to compile a switch
                    // in which one appears twice, so each language can map to only one text per
                    // method.
                    case UserLanguages.Basque: return "Erosteko";
                    case UserLanguages.Belarusian: return "купля";
                    case UserLanguages.Bulgarian: return "покупка";
                    // Catalan, Portuguese and Spanish all return this same word in this method;
                    // each keeps its own label, so they can diverge without any restructuring.
                    case UserLanguages.Catalan: return "Compra";
                    // Chinese has no statement of its own, so control falls into the
                    // ChineseSimplified label below it: with GameLanguage set to Chinese, the
                    // switch matches here and returns the simplified text. C# allows this stacking
                    // only for empty labels, so adding a return here would give Chinese its own
                    // text and end the sharing.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "采购";
                    // ChineseTraditional is matched separately and returns the traditional
                    // character form of the same word, so the Chinese fall-through above does not
                    // affect it.
                    case UserLanguages.ChineseTraditional: return "採購";
                    case UserLanguages.Czech: return "Nákup";
                    case UserLanguages.Danish: return "Køb";
                    case UserLanguages.Dutch: return "Aankoop";
                    // No case conversion is applied to any entry, so casing is exactly as written:
                    // English yields all capitals here, while German, for example, yields the word
                    // with only its first letter capitalized.
                    case UserLanguages.English: return "BUY";
                    case UserLanguages.Estonian: return "Ostmine";
                    case UserLanguages.Finnish: return "Ostaa";
                    case UserLanguages.French: return "Achat";
                    case UserLanguages.German: return "Kauf";
                    case UserLanguages.Greek: return "Αγορά";
                    // The Hebrew literal carries vowel marks, which a .NET string stores as
                    // separate combining characters, so its Length exceeds the number of base
                    // letters. Like the Arabic and Persian entries, it is returned as stored, with
                    // no handling of right-to-left direction in this method.
                    case UserLanguages.Hebrew: return "לִרְכּוֹשׁ";
                    case UserLanguages.Hungarian: return "megvesz";
                    case UserLanguages.Icelandic: return "Kaup";
                    case UserLanguages.Indonesian: return "Membeli";
                    case UserLanguages.Italian: return "Acquista";
                    case UserLanguages.Japanese: return "購入";
                    case UserLanguages.Korean: return "사다";
                    case UserLanguages.Latvian: return "Pirkums";
                    case UserLanguages.Lithuanian: return "Pirkimas";
                    case UserLanguages.Norwegian: return "Kjøp";
                    case UserLanguages.Polish: return "Zakup";
                    case UserLanguages.Portuguese: return "Compra";
                    case UserLanguages.Romanian: return "Cumpărare";
                    // Bulgarian and Russian return the identical lowercase word, while the
                    // Ukrainian entry below is capitalized; the returned casing is whatever each
                    // literal holds.
                    case UserLanguages.Russian: return "покупка";
                    case UserLanguages.SerboCroatian: return "куповина";
                    case UserLanguages.Slovak: return "nákup";
                    case UserLanguages.Slovenian: return "Nakup";
                    case UserLanguages.Spanish: return "Compra";
                    case UserLanguages.Swedish: return "Inköp";
                    case UserLanguages.Thai: return "ซื้อ";
                    case UserLanguages.Turkish: return "almak";
                    case UserLanguages.Ukrainian: return "Покупка";
                    case UserLanguages.Vietnamese: return "Mua";
                    // The languages from Bengali onward sit after Vietnamese rather than in
                    // alphabetical place; position has no effect, because a switch on constants
                    // jumps to the matching label wherever it appears.
                    case UserLanguages.Bengali: return "ক্রয়";
                    case UserLanguages.Filipino: return "Bumili";
                    case UserLanguages.Hindi: return "क्रय";
                    case UserLanguages.Malay: return "Pembelian";
                    case UserLanguages.Marathi: return "विकत घेणे";
                    case UserLanguages.Persian: return "خرید";
                    case UserLanguages.Telugu: return "కొనుగోలు";
                    // Unknown shares the default branch, so removing this label would not change
                    // the result: default already catches Unknown along with any value that has no
                    // case of its own here.
                    case UserLanguages.Unknown:
                    default:
                        // The fallback repeats the English literal instead of reaching the English
                        // case, so if the English wording is changed, both places need the same
                        // edit to stay alike.
                        return "BUY";
                }
            }

            //Translate_5: "Pointers"
            public static string Translate_5()
            {
                // Same lookup as in Translate_4: one read of GameLanguage, one literal per
                // language, English when nothing matches. A language added to UserLanguages needs
                // a case in each of these switches; a switch that lacks one returns English for
                // that text only, so a screen can end up showing mixed languages.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Wysers";
                    case UserLanguages.Arabic: return "مؤشرات";
                    case UserLanguages.Basque: return "Erakusleak";
                    case UserLanguages.Belarusian: return "паказальнікі";
                    case UserLanguages.Bulgarian: return "показалки";
                    // Catalan and Spanish share this spelling in this method, while Portuguese has
                    // its own.
                    case UserLanguages.Catalan: return "Punteros";
                    // The same Chinese-to-ChineseSimplified fall-through applies here, so both
                    // labels get the simplified characters and only ChineseTraditional differs.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "指针";
                    case UserLanguages.ChineseTraditional: return "指針";
                    case UserLanguages.Czech: return "Ukazatele";
                    case UserLanguages.Danish: return "Pile";
                    case UserLanguages.Dutch: return "Pijlen";
                    case UserLanguages.English: return "Pointers";
                    case UserLanguages.Estonian: return "Osutid";
                    case UserLanguages.Finnish: return "Viitteitä";
                    case UserLanguages.French: return "Pointeurs";
                    case UserLanguages.German: return "Zeiger";
                    case UserLanguages.Greek: return "Δείκτες";
                    case UserLanguages.Hebrew: return "מצביעים";
                    case UserLanguages.Hungarian: return "Pointerek";
                    case UserLanguages.Icelandic: return "Ábendingum";
                    case UserLanguages.Indonesian: return "Panah";
                    case UserLanguages.Italian: return "Puntatori";
                    // The Japanese entry is in katakana and the Korean one below in hangul, each a
                    // single word with no spaces.
                    case UserLanguages.Japanese: return "ポインタ";
                    case UserLanguages.Korean: return "포인터";
                    case UserLanguages.Latvian: return "Norādes";
                    case UserLanguages.Lithuanian: return "Rodyklės";
                    case UserLanguages.Norwegian: return "Pekere";
                    case UserLanguages.Polish: return "Wskaźniki";
                    case UserLanguages.Portuguese: return "Ponteiros";
                    case UserLanguages.Romanian: return "Pointeri";
                    case UserLanguages.Russian: return "указатели";
                    case UserLanguages.SerboCroatian: return "Показатељи";
                    case UserLanguages.Slovak: return "ukazovátka";
                    case UserLanguages.Slovenian: return "Kazalci";
                    case UserLanguages.Spanish: return "Punteros";
                    case UserLanguages.Swedish: return "Pekare";
                    case UserLanguages.Thai: return "ตัวชี้";
                    case UserLanguages.Turkish: return "İşaretçiler";
                    case UserLanguages.Ukrainian: return "Покажчики";
                    // The Vietnamese entry contains a space, so unlike most entries in this method
                    // it is two words; the method returns it whole and does nothing about line
                    // breaks.
                    case UserLanguages.Vietnamese: return "Con trỏ";
                    case UserLanguages.Bengali: return "পয়েন্টার";
                    case UserLanguages.Filipino: return "Mga payo";
                    case UserLanguages.Hindi: return "संकेत";
                    case UserLanguages.Malay: return "Penunjuk";
                    case UserLanguages.Marathi: return "पॉइन्टर";
                    case UserLanguages.Persian: return "اشاره گرها";
                    case UserLanguages.Telugu: return "గమనికలు";
                    // As in the other methods, Unknown and every value without its own case land
                    // on the English literal, so this method cannot fail or return null for any
                    // language value.
                    case UserLanguages.Unknown:
                    default:
                        return "Pointers";
                }
            }

            //Translate_6: "Warps"
            public static string Translate_6()
            {
                // Several languages share a spelling in this switch: Danish, Norwegian and
                // Swedish; Bulgarian, Serbo-Croatian and Ukrainian; Indonesian and Malay; Hindi
                // and Marathi. Each still has its own label, so changing one of them touches only
                // that language.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Portalen";
                    case UserLanguages.Arabic: return "بوابات";
                    case UserLanguages.Basque: return "atariak";
                    case UserLanguages.Belarusian: return "парталы";
                    case UserLanguages.Bulgarian: return "Портали";
                    case UserLanguages.Catalan: return "Portals";
                    case UserLanguages.Chinese:
                    // Chinese again shares this simplified text through the empty label above, and
                    // ChineseTraditional, on the next label, differs only in character forms.
                    case UserLanguages.ChineseSimplified: return "门户";
                    case UserLanguages.ChineseTraditional: return "門戶";
                    case UserLanguages.Czech: return "Portály";
                    case UserLanguages.Danish: return "Portaler";
                    case UserLanguages.Dutch: return "Portaal";
                    case UserLanguages.English: return "Warps";
                    case UserLanguages.Estonian: return "Portaalid";
                    case UserLanguages.Finnish: return "Portaali";
                    case UserLanguages.French: return "Portails";
                    case UserLanguages.German: return "Portale";
                    case UserLanguages.Greek: return "Πύλες";
                    case UserLanguages.Hebrew: return "פורטלים";
                    case UserLanguages.Hungarian: return "Portálok";
                    case UserLanguages.Icelandic: return "Gáttir";
                    case UserLanguages.Indonesian: return "Portal";
                    case UserLanguages.Italian: return "Portali";
                    case UserLanguages.Japanese: return "ポータル";
                    case UserLanguages.Korean: return "포털";
                    case UserLanguages.Latvian: return "Portāli";
                    case UserLanguages.Lithuanian: return "Portalai";
                    case UserLanguages.Norwegian: return "Portaler";
                    case UserLanguages.Polish: return "Portale";
                    case UserLanguages.Portuguese: return "Portais";
                    case UserLanguages.Romanian: return "Portaluri";
                    case UserLanguages.Russian: return "Порталы";
                    case UserLanguages.SerboCroatian: return "Портали";
                    case UserLanguages.Slovak: return "Portály";
                    case UserLanguages.Slovenian: return "Portali";
                    case UserLanguages.Spanish: return "Portales";
                    case UserLanguages.Swedish: return "Portaler";
                    case UserLanguages.Thai: return "พอร์ทัล";
                    case UserLanguages.Turkish: return "Portallar";
                    case UserLanguages.Ukrainian: return "Портали";
                    // The Vietnamese text is three words where most entries in this method are
                    // one, so its width differs most from the others.
                    case UserLanguages.Vietnamese: return "Cổng thông tin";
                    case UserLanguages.Bengali: return "পোর্টাল";
                    case UserLanguages.Filipino: return "Mga portal";
                    case UserLanguages.Hindi: return "पोर्टल";
                    case UserLanguages.Malay: return "Portal";
                    case UserLanguages.Marathi: return "पोर्टल";
                    case UserLanguages.Persian: return "پورتال ها";
                    case UserLanguages.Telugu: return "పోర్టల్స్";
                    case UserLanguages.Unknown:
                    default:
                        // Unknown and any unmatched value return the English literal, matching the
                        // English case above.
                        return "Warps";
                }
            }

            //Translate_7: "Unlock Fast Speed"
            public static string Translate_7()
            {
                // Text length varies widely across languages for this label. For instance,
                // ChineseSimplified returns 4 characters while German returns 39, so the same call
                // can hand back strings about ten times apart in length depending only on
                // GameLanguage.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Ontsluit Vinnige Spoed";
                    case UserLanguages.Arabic: return "فتح سرعة سريعه";
                    case UserLanguages.Basque: return "Desblokeatu Abiadura Azkarra";
                    case UserLanguages.Belarusian: return "Разблакаваць Хуткая хуткасць";
                    case UserLanguages.Bulgarian: return "Отключи бързата скорост";
                    case UserLanguages.Catalan: return "Desbloca Velocitat Ràpida";
                    case UserLanguages.Chinese:
                    // With GameLanguage set to Chinese or ChineseSimplified this returns the four
                    // simplified characters; ChineseTraditional, on the next label, differs only
                    // in the form of the second character.
                    case UserLanguages.ChineseSimplified: return "解锁快速";
                    case UserLanguages.ChineseTraditional: return "解鎖快速";
                    case UserLanguages.Czech: return "Odemkněte Rychlou Rychlost";
                    case UserLanguages.Danish: return "Lås op Hurtig Hastighed";
                    case UserLanguages.Dutch: return "Ontgrendel Snelle Snelheid";
                    case UserLanguages.English: return "Unlock Fast Speed";
                    case UserLanguages.Estonian: return "Avage Kiire Kiirus";
                    case UserLanguages.Finnish: return "Avaa Nopea Lukitus";
                    case UserLanguages.French: return "Débloquer la Vitesse Rapide";
                    // The German literal runs to 39 characters: Entsperren (10), Sie (3), Schnelle
                    // (8) and Geschwindigkeit (15), plus three spaces.
                    case UserLanguages.German: return "Entsperren Sie Schnelle Geschwindigkeit";
                    case UserLanguages.Greek: return "Ξεκλείδωμα γρήγορης ταχύτητας";
                    case UserLanguages.Hebrew: return "נעילת מהירות מהירה";
                    case UserLanguages.Hungarian: return "Gyors Sebesség Feloldása";
                    case UserLanguages.Icelandic: return "Aflæsa hraða hraða";
                    case UserLanguages.Indonesian: return "Buka Kunci Kecepatan Cepat";
                    case UserLanguages.Italian: return "Sblocca la Velocità Veloce";
                    case UserLanguages.Japanese: return "速いスピードのロックを解除する";
                    case UserLanguages.Korean: return "빠른 속도 잠금 해제";
                    case UserLanguages.Latvian: return "Atbloķēt ātru ātrumu";
                    case UserLanguages.Lithuanian: return "Atrakinti Greitą Greitį";
                    case UserLanguages.Norwegian: return "Lås opp Rask Hastighet";
                    case UserLanguages.Polish: return "Odblokuj Szybk";
                    case UserLanguages.Portuguese: return "Desbloquear a Velocidade Rápida";
                    case UserLanguages.Romanian: return "Deblocați Viteza Rapidă";
                    case UserLanguages.Russian: return "Быстрая скорость разблокировки";
                    case UserLanguages.SerboCroatian: return "Откључај брзу брзину";
                    case UserLanguages.Slovak: return "Odomknúť Rýchlu Rýchlosť";
                    case UserLanguages.Slovenian: return "Odkleni Hitro Hitrost";
                    case UserLanguages.Spanish: return "Desbloquear Velocidad Rápida";
                    case UserLanguages.Swedish: return "Lås upp Snabb Hastighet";
                    // The Thai literal contains no spaces, as Thai script does not separate words,
                    // so code that breaks lines only at spaces would treat the whole label as one
                    // unbreakable run.
                    case UserLanguages.Thai: return "ปลดล็อกความเร็วอย่างรวดเร็ว";
                    case UserLanguages.Turkish: return "Hızlı Hızı Kilidini Aç";
                    case UserLanguages.Ukrainian: return "Розблокувати швидку швидкість";
                    case UserLanguages.Vietnamese: return "Mở khóa tốc độ nhanh";
                    case UserLanguages.Bengali: return "দ্রুত গতি আনলক করুন";
                    case UserLanguages.Filipino: return "I-unlock ang Mabilis na Bilis";
                    case UserLanguages.Hindi: return "फास्ट स्पीड अनलॉक करें";
                    case UserLanguages.Malay: return "Buka kelajuan pantas";
                    case UserLanguages.Marathi: return "जलद गती अनलॉक करा";
                    case UserLanguages.Persian: return "سریع سرعت را باز کنید";
                    case UserLanguages.Telugu: return "ఫాస్ట్ స్పీడ్ అన్లాక్";
                    case UserLanguages.Unknown:
                    default:
                        // The fallback mirrors the English case; both must be edited together if
                        // the English wording changes.
                        return "Unlock Fast Speed";
                }
            }

            //Translate_8: "Unlock All Levels"
            public static string Translate_8()
            {
                // Calling this method alone is enough; no method here sets up anything another
                // relies on, and none writes GameLanguage, so the result depends only on the
                // language in effect at the call.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Ontsluit Alle Vlakke";
                    case UserLanguages.Arabic: return "فتح جميع المستويات";
                    case UserLanguages.Basque: return "Desblokeatu Maila Guztiak";
                    case UserLanguages.Belarusian: return "Разблакаваць усе ўзроўні";
                    case UserLanguages.Bulgarian: return "Отключи всички нива";
                    case UserLanguages.Catalan: return "Desbloca tots els nivells";
                    case UserLanguages.Chinese:
                    // Simplified and Traditional Chinese differ here in two characters, and
                    // Chinese reaches the simplified text through the empty label above.
                    case UserLanguages.ChineseSimplified: return "解锁所有关卡";
                    case UserLanguages.ChineseTraditional: return "解鎖所有關卡";
                    case UserLanguages.Czech: return "Odemkněte všechny úrovně";
                    case UserLanguages.Danish: return "Lås op alle niveauer";
                    case UserLanguages.Dutch: return "Ontgrendel alle niveaus";
                    case UserLanguages.English: return "Unlock All Levels";
                    case UserLanguages.Estonian: return "Avage kõik tasemed";
                    case UserLanguages.Finnish: return "Avaa kaikki tasot";
                    case UserLanguages.French: return "Débloquer Tous Les Niveaux";
                    case UserLanguages.German: return "Schalte alle Ebenen frei";
                    case UserLanguages.Greek: return "Ξεκλείδωμα όλα τα επίπεδα";
                    case UserLanguages.Hebrew: return "נעילת כל הרמות";
                    case UserLanguages.Hungarian: return "Az összes szint feloldása";
                    case UserLanguages.Icelandic: return "Aflæsa öllum stigum";
                    case UserLanguages.Indonesian: return "Buka kunci semua level";
                    case UserLanguages.Italian: return "Sblocca tutti i livelli";
                    case UserLanguages.Japanese: return "すべてのレベルのロックを解除";
                    case UserLanguages.Korean: return "모든 레벨 잠금 해제";
                    case UserLanguages.Latvian: return "Atbloķēt visus līmeņus";
                    case UserLanguages.Lithuanian: return "Atrakinti visus lygius";
                    case UserLanguages.Norwegian: return "Lås opp alle nivåer";
                    case UserLanguages.Polish: return "Odblokuj wszystkie poziomy";
                    case UserLanguages.Portuguese: return "Desbloquear todos os níveis";
                    case UserLanguages.Romanian: return "Deblocați toate nivelurile";
                    case UserLanguages.Russian: return "Разблокировать все уровни";
                    // The Serbo-Croatian entry is in Cyrillic, as in the other methods, and starts
                    // in lowercase; no casing is adjusted before return.
                    case UserLanguages.SerboCroatian: return "откључај све нивое";
                    case UserLanguages.Slovak: return "Odomknúť všetky úrovne";
                    case UserLanguages.Slovenian: return "Odkleni vse ravni";
                    case UserLanguages.Spanish: return "Desbloquear todos los niveles";
                    case UserLanguages.Swedish: return "Lås upp alla nivåer";
                    case UserLanguages.Thai: return "ปลดล็อกทุกระดับ";
                    case UserLanguages.Turkish: return "Tüm Seviyelerin Kilidini Aç";
                    case UserLanguages.Ukrainian: return "Розблокувати всі рівні";
                    case UserLanguages.Vietnamese: return "Mở khóa tất cả các cấp";
                    case UserLanguages.Bengali: return "সমস্ত স্তর আনলক করুন";
                    case UserLanguages.Filipino: return "I-unlock ang Lahat ng Antas";
                    case UserLanguages.Hindi: return "सभी स्तर अनलॉक करें";
                    case UserLanguages.Malay: return "Buka semua Tahap";
                    case UserLanguages.Marathi: return "सर्व स्तर अनलॉक";
                    case UserLanguages.Persian: return "باز کردن تمام سطوح";
                    case UserLanguages.Telugu: return "అన్ని స్థాయిలను అన్లాక్ చేయండి";
                    case UserLanguages.Unknown:
                    default:
                        // Any language value without a case, Unknown included, yields this English
                        // text.
                        return "Unlock All Levels";
                }
            }

            //Translate_9: "Package Deal"
            public static string Translate_9()
            {
                // Czech and Slovak return the identical word in this method; their labels stay
                // separate, so either can be changed alone.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Pakket Aanbod";
                    case UserLanguages.Arabic: return "صفقة صفقة";
                    case UserLanguages.Basque: return "Pakete Eskaintza";
                    case UserLanguages.Belarusian: return "пакет прапановы";
                    case UserLanguages.Bulgarian: return "Пакет сделка";
                    case UserLanguages.Catalan: return "Oferta de Paquet";
                    case UserLanguages.Chinese:
                    // Chinese and ChineseSimplified share these characters through the stacked
                    // labels; ChineseTraditional, just below, uses the traditional forms.
                    case UserLanguages.ChineseSimplified: return "一揽子协议";
                    case UserLanguages.ChineseTraditional: return "一攬子協議";
                    case UserLanguages.Czech: return "Balíček";
                    case UserLanguages.Danish: return "Pakkeaftale";
                    case UserLanguages.Dutch: return "Koppeltransactie";
                    case UserLanguages.English: return "Package Deal";
                    case UserLanguages.Estonian: return "Pakettaknad";
                    case UserLanguages.Finnish: return "Pakettitarjous";
                    case UserLanguages.French: return "Offre de Paquet";
                    case UserLanguages.German: return "Pauschalangebot";
                    case UserLanguages.Greek: return "Πακέτο Προσφοράς";
                    case UserLanguages.Hebrew: return "עסקת חבילה";
                    case UserLanguages.Hungarian: return "Csomagajánlat";
                    case UserLanguages.Icelandic: return "Pakkakostnaður";
                    case UserLanguages.Indonesian: return "Penawaran Paket";
                    case UserLanguages.Italian: return "Offerta Tutto Compreso";
                    case UserLanguages.Japanese: return "パッケージディール";
                    case UserLanguages.Korean: return "패키지 거래";
                    case UserLanguages.Latvian: return "Pakešu Darījums";
                    case UserLanguages.Lithuanian: return "Paketo Sandoris";
                    case UserLanguages.Norwegian: return "Pakkeavtale";
                    case UserLanguages.Polish: return "Oferta Pakietowa";
                    case UserLanguages.Portuguese: return "Oferta de Pacote";
                    case UserLanguages.Romanian: return "Pachet de Oferte";
                    case UserLanguages.Russian: return "Пакетное соглашение";
                    case UserLanguages.SerboCroatian: return "Пакет аранжман";
                    case UserLanguages.Slovak: return "Balíček";
                    case UserLanguages.Slovenian: return "Ponudba paketa";
                    case UserLanguages.Spanish: return "Oferta de Paquete";
                    case UserLanguages.Swedish: return "Paket Erbjudande";
                    case UserLanguages.Thai: return "ข้อเสนอแพคเกจ";
                    case UserLanguages.Turkish: return "Paket Teklifi";
                    case UserLanguages.Ukrainian: return "Пакетна пропозиція";
                    case UserLanguages.Vietnamese: return "Giao dịch trọn gói";
                    case UserLanguages.Bengali: return "প্যাকেজ ডীল";
                    case UserLanguages.Filipino: return "Pakikitungo sa Package";
                    case UserLanguages.Hindi: return "पैकेज डील";
                    case UserLanguages.Malay: return "Tawaran Pakej";
                    case UserLanguages.Marathi: return "पॅकेज सौदा";
                    case UserLanguages.Persian: return "معامله بسته";
                    case UserLanguages.Telugu: return "ప్యాకేజీ డీల్";
                    case UserLanguages.Unknown:
                    default:
                        // As elsewhere, unmatched values fall back to the English literal, so the
                        // method never returns null.
                        return "Package Deal";
                }
            }

            //Translate_10: "Best Value"
            public static string Translate_10()
            {
                // Unlike the other methods, ChineseSimplified and ChineseTraditional return the
                // same characters here, so Chinese, ChineseSimplified and ChineseTraditional all
                // give an identical result; the two labels remain separate, so either can be given
                // its own text without touching the other.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Beste waarde";
                    case UserLanguages.Arabic: return "القيمة الأفضل";
                    case UserLanguages.Basque: return "Balio Onena";
                    case UserLanguages.Belarusian: return "значэнне";
                    case UserLanguages.Bulgarian: return "Най-ценно";
                    case UserLanguages.Catalan: return "Millor Valor";
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "最超值";
                    // This literal matches the ChineseSimplified entry exactly; changing one does
                    // not change the other.
                    case UserLanguages.ChineseTraditional: return "最超值";
                    case UserLanguages.Czech: return "Nejlepší Hodnota";
                    case UserLanguages.Danish: return "Bedste Værdi";
                    case UserLanguages.Dutch: return "Beste Waarde";
                    case UserLanguages.English: return "Best Value";
                    case UserLanguages.Estonian: return "Parim Hind";
                    case UserLanguages.Finnish: return "Paras Arvo";
                    case UserLanguages.French: return "Meilleure Valeur";
                    case UserLanguages.German: return "Bester Wert";
                    case UserLanguages.Greek: return "Η καλύτερη αξία";
                    case UserLanguages.Hebrew: return "ערך";
                    case UserLanguages.Hungarian: return "Legjobb ár-érték";
                    case UserLanguages.Icelandic: return "Besta verðið";
                    case UserLanguages.Indonesian: return "Nilai Terbaik";
                    case UserLanguages.Italian: return "Miglior Valore";
                    case UserLanguages.Japanese: return "お買い得";
                    case UserLanguages.Korean: return "최고의 가치";
                    case UserLanguages.Latvian: return "Labakā Vērtība";
                    case UserLanguages.Lithuanian: return "Geriausia Vertė";
                    case UserLanguages.Norwegian: return "Beste Verdi";
                    case UserLanguages.Polish: return "Najlepsza Wartość";
                    case UserLanguages.Portuguese: return "Melhor Valor";
                    case UserLanguages.Romanian: return "Cel mai bun pret";
                    case UserLanguages.Russian: return "Лучшее значение";
                    case UserLanguages.SerboCroatian: return "Најбоља вредност";
                    case UserLanguages.Slovak: return "Najlepšia Hodnota";
                    case UserLanguages.Slovenian: return "Najboljša Vrednost";
                    case UserLanguages.Spanish: return "Mejor Valor";
                    case UserLanguages.Swedish: return "Bästa Värde";
                    case UserLanguages.Thai: return "คุ้มค่าที่สุด";
                    case UserLanguages.Turkish: return "En iyi değeri";
                    case UserLanguages.Ukrainian: return "Найкраща ціна";
                    case UserLanguages.Vietnamese: return "giá trị";
                    case UserLanguages.Bengali: return "শ্রেষ্ঠ মূল্য";
                    case UserLanguages.Filipino: return "Halaga";
                    case UserLanguages.Hindi: return "सबसे अच्छा मूल्य";
                    case UserLanguages.Malay: return "Nilai terbaik";
                    case UserLanguages.Marathi: return "चांगली किंमत";
                    case UserLanguages.Persian: return "بهترین ارزش";
                    case UserLanguages.Telugu: return "ఉత్తమ విలువ";
                    case UserLanguages.Unknown:
                    default:
                        // Unknown and any value without a case reach this branch and get the
                        // English label.
                        return "Best Value";
                }
            }

            //Translate_11: "Permanently remove timer from the fast speed button"
            public static string Translate_11()
            {
                // This label is the longest of the group in English, 51 characters across eight
                // words, and lengths spread widely: ChineseSimplified returns 12 characters and
                // Basque 66. Each literal is returned whole with no shortening, so whatever
                // displays the result receives that full range.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Verwyder timer van die snel spoedknoppie permanent";
                    case UserLanguages.Arabic: return "إزالة المؤقت بشكل دائم من زر السرعة";
                    case UserLanguages.Basque: return "Denbora-tarte iraunkorra kendu abiadura bizkorreko botoiaren bidez";
                    case UserLanguages.Belarusian: return "Пастаянна выдаліць таймер з кнопкай хуткай хуткасці";
                    case UserLanguages.Bulgarian: return "Постоянно изваждайте таймера от бутона за бърза скорост";
                    case UserLanguages.Catalan: return "Elimineu el temporitzador permanentment des del botó de velocitat ràpida";
                    case UserLanguages.Chinese:
                    // With GameLanguage set to Chinese or ChineseSimplified the twelve simplified
                    // characters come back; ChineseTraditional uses the traditional forms of the
                    // same sentence, also twelve characters.
                    case UserLanguages.ChineseSimplified: return "从快速按钮永久删除计时器";
                    case UserLanguages.ChineseTraditional: return "從快速按鈕永久刪除計時器";
                    case UserLanguages.Czech: return "Trvale odmontujte časovač z tlačítka rychlé rychlosti";
                    case UserLanguages.Danish: return "Permanent fjern timer fra hurtig hastighedsknappen";
                    case UserLanguages.Dutch: return "Verwijder de timer permanent van de hoge snelheidsknop";
                    case UserLanguages.English: return "Permanently remove timer from the fast speed button";
                    case UserLanguages.Estonian: return "Taimer eemaldatakse kiiresti kiire kiiruse nupust";
                    case UserLanguages.Finnish: return "Pysäytä ajastin pysyvästi pikavalintanäppäimestä";
                    case UserLanguages.French: return "Retirer définitivement la minuterie du bouton de vitesse rapide";
                    // The German sentence ends in a 28-letter compound,
                    // Schnellgeschwindigkeitstaste, with no space or hyphen inside it, so wrapping
                    // that breaks only at spaces has to keep it on one line.
                    case UserLanguages.German: return "Entfernen Sie den Timer dauerhaft von der Schnellgeschwindigkeitstaste";
                    case UserLanguages.Greek: return "Αφαιρέστε μόνιμα το χρονόμετρο από το κουμπί γρήγορης ταχύτητας";
                    case UserLanguages.Hebrew: return "הסר לצמיתות את הטיימר מכפתור המהירות המהירה";
                    case UserLanguages.Hungarian: return "A gyorsgomb gombját tartósan távolítsa el";
                    case UserLanguages.Icelandic: return "Fjarlægðu símann stöðugt úr hraðvirkum hnappinum";
                    case UserLanguages.Indonesian: return "Hapus timer secara permanen dari tombol kecepatan cepat";
                    case UserLanguages.Italian: return "Rimuovi permanentemente il timer dal pulsante di velocità veloce";
                    case UserLanguages.Japanese: return "速いスピードボタンからタイマーを永久に削除する";
                    case UserLanguages.Korean: return "빠른 속도 버튼에서 타이머를 영구히 제거하십시오";
                    case UserLanguages.Latvian: return "Noturīgi noņemiet taimeri no ātrā ātruma pogas";
                    case UserLanguages.Lithuanian: return "Visiškai išjunkite laikmačio greitojo greičio mygtuką";
                    case UserLanguages.Norwegian: return "Permanent fjern timer fra hurtighastighetsknappen";
                    case UserLanguages.Polish: return "Trwale usunąć timer z przycisku szybkiego przewijania";
                    case UserLanguages.Portuguese: return "Remover permanentemente o temporizador do botão de velocidade rápida";
                    case UserLanguages.Romanian: return "Înlăturați definitiv temporizatorul de la butonul de viteză rapidă";
                    case UserLanguages.Russian: return "Постоянно удалять таймер с кнопки быстрой скорости";
                    case UserLanguages.SerboCroatian: return "Трајно уклоните тајмер са брзог дугмета";
                    case UserLanguages.Slovak: return "Trvalo odpojte časovač od rýchlej rýchlosti";
                    case UserLanguages.Slovenian: return "Trajno odstranite od hitrosti gumba";
                    case UserLanguages.Spanish: return "Eliminar permanentemente el temporizador del botón de velocidad rápida";
                    case UserLanguages.Swedish: return "Ta permanent bort timer från snabbhastighetsknappen";
                    // As in the other methods, the Thai literal has no spaces between words and is
                    // returned as one unbroken run.
                    case UserLanguages.Thai: return "ลบตัวจับเวลาอย่างถาวรจากปุ่มความเร็วที่รวดเร็ว";
                    case UserLanguages.Turkish: return "Zamanlayıcıyı hızlı hızlı düğmesinden kalıcı olarak kaldırın";
                    case UserLanguages.Ukrainian: return "Завжди вимикати таймер із кнопки швидкої швидкості";
                    case UserLanguages.Vietnamese: return "Xóa vĩnh viễn bộ hẹn giờ khỏi nút tốc độ nhanh";
                    case UserLanguages.Bengali: return "দ্রুত গতির বাটন থেকে টাইমার সরান";
                    case UserLanguages.Filipino: return "Permanenteng alisin ang timer mula sa mabilisang pindutan ng bilis";
                    case UserLanguages.Hindi: return "तेजी से गति बटन से टाइमर को स्थायी रूप से हटा दें";
                    case UserLanguages.Malay: return "Mengalih keluar pemasa secara kekal dari butang laju pantas";
                    case UserLanguages.Marathi: return "जलद गती बटणावरुन टायमर कायमचे काढा";
                    case UserLanguages.Persian: return "همیشه تایمر را از دکمه سرعت سریع حذف کنید";
                    case UserLanguages.Telugu: return "వేగవంతమైన వేగం బటన్ నుండి టైమర్ను శాశ్వతంగా తొలగించండి";
                    case UserLanguages.Unknown:
                    default:
                        // The fallback equals the English case literal; C# interns identical
                        // string literals, so both branches return the same string instance.
                        return "Permanently remove timer from the fast speed button";
                }
            }
        }
    }
}
