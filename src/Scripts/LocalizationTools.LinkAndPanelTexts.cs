/*
 * Supplies localized text for eight fixed user-interface strings, with one static method per
 * string. Each method reads LocalizationTools.GameLanguage at the moment of the call and maps it
 * through a switch to a string literal. Nothing is cached, so a change of language takes effect on
 * the next call without any reset. The methods share no state other than that language value and
 * do not call each other, so they can be used in any order. A language value with no case of its
 * own, and Unknown, both yield the English text, so every call returns a non-empty literal and
 * never null. The enclosing TranslatedText class is private and nested, so only members of
 * LocalizationTools can reach these methods.
 */
using UnityEngine;

namespace Brirovex
{
    /// <summary>
    /// The class holds the functions that handle localization
    /// </summary>
    public static partial class LocalizationTools
    {
        private static partial class TranslatedText
        {
            /// <summary>
            /// Returns the privacy policy label for the current language. The switch has one
            /// section per listed language plus a default, and every section ends in a return.
            /// Control therefore never falls through, and no code is needed after the switch. For
            /// example, with GameLanguage set to Finnish, the switch jumps straight to the Finnish
            /// case, and the method returns that literal without touching any other section.
            /// </summary>
            public static string Translate_43()
            {
				// GameLanguage is read once here, and the switch compares it against the
				// UserLanguages constants. C# requires case labels within one switch to be
				// distinct, so adding a second case for a language that already has one fails to
				// compile rather than silently overriding the first.
				switch (LocalizationTools.GameLanguage)
				{

					// Placing default first does not change matching. C# checks every explicit
					// label before default, which only catches values that have no label of their
					// own, such as an enum member with no case here or an integer cast to
					// UserLanguages. Removing default would stop compilation: the compiler cannot
					// prove the labels cover every possible enum value, so some path would end
					// without a return.
					default: return "Privacy Policy";
					case UserLanguages.Afrikaans: return "Privaatheidsbeleid";
					case UserLanguages.Arabic: return "سياسة الخصوصية";
					case UserLanguages.Basque: return "Pribatutasun politika";
					case UserLanguages.Belarusian: return "Палітыка прыватнасці";
					case UserLanguages.Bulgarian: return "Правила за поверителност";
					case UserLanguages.Catalan: return "Política de privacitat";
					// Chinese and ChineseSimplified return the same simplified text, while
					// ChineseTraditional has its own spelling. An edit to either of the first two
					// has to be copied to the other to keep them in step.
					case UserLanguages.Chinese: return "隐私政策";
					case UserLanguages.ChineseSimplified: return "隐私政策";
					case UserLanguages.ChineseTraditional: return "隱私政策";
					case UserLanguages.Czech: return "Zásady ochrany osobních údajů";
					case UserLanguages.Danish: return "Fortrolighedspolitik";
					case UserLanguages.Dutch: return "Privacybeleid";
					case UserLanguages.English: return "Privacy Policy";
					case UserLanguages.Estonian: return "Privaatsuspoliitika";
					case UserLanguages.Finnish: return "Tietosuojakäytäntö";
					case UserLanguages.French: return "Politique de confidentialité";
					case UserLanguages.German: return "Datenschutz-Bestimmungen";
					case UserLanguages.Greek: return "Πολιτική Απορρήτου";
					case UserLanguages.Hebrew: return "מדיניות פרטיות";
					case UserLanguages.Hungarian: return "Adatvédelmi irányelvek";
					case UserLanguages.Icelandic: return "Friðhelgisstefna";
					case UserLanguages.Indonesian: return "Kebijakan pribadi";
					case UserLanguages.Italian: return "politica sulla riservatezza";
					case UserLanguages.Japanese: return "個人情報保護方針";
					case UserLanguages.Korean: return "개인 정보 정책";
					case UserLanguages.Latvian: return "Privātuma politika";
					case UserLanguages.Lithuanian: return "Privatumo politika";
					case UserLanguages.Norwegian: return "Personvernregler";
					case UserLanguages.Polish: return "Polityka prywatności";
					case UserLanguages.Portuguese: return "Política de Privacidade";
					case UserLanguages.Romanian: return "Politica de confidentialitate";
					case UserLanguages.Russian: return "политика конфиденциальности";
					case UserLanguages.SerboCroatian: return "Правила о приватности";
					case UserLanguages.Slovak: return "Zásady ochrany osobných údajov";
					case UserLanguages.Slovenian: return "Politika zasebnosti";
					case UserLanguages.Spanish: return "Política de privacidad";
					case UserLanguages.Swedish: return "Integritetspolicy";
					case UserLanguages.Thai: return "นโยบายส่วนบุคคล";
					case UserLanguages.Turkish: return "Gizlilik Politikası";
					case UserLanguages.Ukrainian: return "Політика конфіденційності";
					case UserLanguages.Vietnamese: return "Chính sách bảo mật";
					case UserLanguages.Bengali: return "গোপনীয়তা নীতি";
					case UserLanguages.Filipino: return "Patakaran sa Pagkapribado";
					case UserLanguages.Hindi: return "गोपनीयता नीति";
					case UserLanguages.Malay: return "Dasar Privasi";
					case UserLanguages.Marathi: return "गोपनीयता धोरण";
					case UserLanguages.Persian: return "سیاست حفظ حریم خصوصی";
					case UserLanguages.Telugu: return "గోప్యతా విధానం";
					// Unknown is matched by its own label rather than by default. Both give the
					// same English text, so callers see English whether the language is Unknown or
					// a value that has no case at all.
					case UserLanguages.Unknown: return "Privacy Policy"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns the terms of service label. It is built the same way as the privacy policy
            /// method: one literal per language, with English for default and Unknown. The language
            /// is read on each call, so a string already obtained keeps the old wording. It has to
            /// be fetched again after GameLanguage changes.
            /// </summary>
            public static string Translate_44()
            {
				// Same dispatch as every other method in this class. A language added to
				// UserLanguages but given no section here falls to default and gets English, so a
				// translation has to be added to each method separately.
				switch (LocalizationTools.GameLanguage)
				{

					// Sections can appear in any order without changing the result. New languages
					// can be inserted anywhere in the list, and the text returned for the other
					// languages stays the same.
					default: return "Terms of Service";
					case UserLanguages.Afrikaans: return "diensbepalings";
					case UserLanguages.Arabic: return "شروط الخدمة";
					case UserLanguages.Basque: return "Zerbitzu-baldintzak";
					case UserLanguages.Belarusian: return "Умовы прадастаўлення паслуг";
					case UserLanguages.Bulgarian: return "Условия за обслужване";
					case UserLanguages.Catalan: return "Termes del servei";
					case UserLanguages.Chinese: return "服务条款";
					case UserLanguages.ChineseSimplified: return "服务条款";
					case UserLanguages.ChineseTraditional: return "服務條款";
					case UserLanguages.Czech: return "podmínky servis";
					case UserLanguages.Danish: return "Servicevilkår";
					case UserLanguages.Dutch: return "Servicevoorwaarden";
					case UserLanguages.English: return "Terms of Service";
					case UserLanguages.Estonian: return "Kasutustingimused";
					case UserLanguages.Finnish: return "Käyttöehdot";
					case UserLanguages.French: return "Conditions d'utilisation";
					case UserLanguages.German: return "Nutzungsbedingungen";
					case UserLanguages.Greek: return "Όροι χρήσης";
					case UserLanguages.Hebrew: return "תנאי השירות";
					case UserLanguages.Hungarian: return "Szolgáltatás feltételei";
					case UserLanguages.Icelandic: return "Skilmálar þjónustu";
					case UserLanguages.Indonesian: return "Ketentuan Layanan";
					case UserLanguages.Italian: return "Termini di servizio";
					case UserLanguages.Japanese: return "利用規約";
					case UserLanguages.Korean: return "서비스 약관";
					case UserLanguages.Latvian: return "Pakalpojumu sniegšanas noteikumi";
					case UserLanguages.Lithuanian: return "Paslaugų teikimo sąlygos";
					case UserLanguages.Norwegian: return "Vilkår for bruk";
					case UserLanguages.Polish: return "Warunki usługi";
					case UserLanguages.Portuguese: return "Termos de serviço";
					case UserLanguages.Romanian: return "Termenii serviciului";
					case UserLanguages.Russian: return "Условия использования";
					case UserLanguages.SerboCroatian: return "Услови коришћења";
					case UserLanguages.Slovak: return "Podmienky služby";
					case UserLanguages.Slovenian: return "Pogoji storitve";
					case UserLanguages.Spanish: return "Términos de servicio";
					case UserLanguages.Swedish: return "Användarvillkor";
					case UserLanguages.Thai: return "เงื่อนไขการให้บริการ";
					case UserLanguages.Turkish: return "Kullanım Şartları";
					case UserLanguages.Ukrainian: return "Умови обслуговування";
					case UserLanguages.Vietnamese: return "Điều khoản dịch vụ";
					case UserLanguages.Bengali: return "সেবা পাবার শর্ত";
					case UserLanguages.Filipino: return "Mga palatuntunan";
					case UserLanguages.Hindi: return "सेवा की शर्तें";
					case UserLanguages.Malay: return "Syarat Perkhidmatan";
					case UserLanguages.Marathi: return "सेवा अटी";
					case UserLanguages.Persian: return "شرایط استفاده از خدمات";
					case UserLanguages.Telugu: return "సేవా నిబంధనలు";
					case UserLanguages.Unknown: return "Terms of Service"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns the text offering free hints. Like the other methods, it does no formatting,
            /// concatenation or lookup beyond the switch, so the caller receives the literal
            /// unchanged. Any placeholder, count or markup has to be added on the caller's side.
            /// </summary>
            public static string Translate_45()
            {
				// Each section is a direct return of a constant. The cost of a call is one switch
				// dispatch, no allocation of new strings, and it is the same whichever language is
				// active.
				switch (LocalizationTools.GameLanguage)
				{

					default: return "Get Free Hints";
					case UserLanguages.Afrikaans: return "Kry gratis wenke";
					case UserLanguages.Arabic: return "الحصول على تلميحات مجانية";
					case UserLanguages.Basque: return "Talde aholku liburuak";
					case UserLanguages.Belarusian: return "Атрымаеце бясплатныя падказкі";
					case UserLanguages.Bulgarian: return "Получете безплатни съвети";
					case UserLanguages.Catalan: return "Obteniu suggeriments gratuïts";
					case UserLanguages.Chinese: return "获得免费提示";
					case UserLanguages.ChineseSimplified: return "获得免费提示";
					case UserLanguages.ChineseTraditional: return "獲得免費提示";
					case UserLanguages.Czech: return "Získejte bezplatné rady";
					case UserLanguages.Danish: return "Få gratis tips";
					case UserLanguages.Dutch: return "Ontvang gratis tips";
					case UserLanguages.English: return "Get Free Hints";
					case UserLanguages.Estonian: return "Hankige tasuta nõuanded";
					case UserLanguages.Finnish: return "Saat ilmaisia vinkkejä";
					case UserLanguages.French: return "Obtenez des conseils gratuits";
					case UserLanguages.German: return "Erhalten Sie kostenlose Hinweise";
					case UserLanguages.Greek: return "Λάβετε δωρεάν συμβουλές";
					case UserLanguages.Hebrew: return "קבל רמזים חינם";
					case UserLanguages.Hungarian: return "Ingyenes tanácsok";
					case UserLanguages.Icelandic: return "Fáðu ókeypis vísbendingar";
					case UserLanguages.Indonesian: return "Dapatkan Petunjuk Gratis";
					case UserLanguages.Italian: return "Ottieni suggerimenti gratuiti";
					case UserLanguages.Japanese: return "無料ヒントを得る";
					case UserLanguages.Korean: return "무료 힌트 얻기";
					case UserLanguages.Latvian: return "Iegūstiet bezmaksas padomus";
					case UserLanguages.Lithuanian: return "Gauti nemokamus patarimus";
					case UserLanguages.Norwegian: return "Få gratis tips";
					case UserLanguages.Polish: return "Uzyskaj bezpłatne wskazówki";
					case UserLanguages.Portuguese: return "Receba dicas grátis";
					case UserLanguages.Romanian: return "Obțineți sugestii gratuite";
					case UserLanguages.Russian: return "Получите бесплатные подсказки";
					case UserLanguages.SerboCroatian: return "Узмите бесплатне савјете";
					case UserLanguages.Slovak: return "Získajte bezplatné rady";
					case UserLanguages.Slovenian: return "Get Free Namigi";
					case UserLanguages.Spanish: return "Obtenga sugerencias gratuitas";
					case UserLanguages.Swedish: return "Få gratis tips";
					case UserLanguages.Thai: return "รับคำแนะนำฟรี";
					case UserLanguages.Turkish: return "Ücretsiz İpuçları Alın";
					case UserLanguages.Ukrainian: return "Отримайте безкоштовні підказки";
					case UserLanguages.Vietnamese: return "Nhận gợi ý miễn phí";
					case UserLanguages.Bengali: return "বিনামূল্যে নির্দেশাবলী পান";
					case UserLanguages.Filipino: return "Kumuha ng Libreng Mga Pahiwatig";
					case UserLanguages.Hindi: return "नि: शुल्क संकेत प्राप्त करें";
					case UserLanguages.Malay: return "Dapatkan Petua Percuma";
					case UserLanguages.Marathi: return "मोफत इशारे मिळवा";
					case UserLanguages.Persian: return "نکات رایگان";
					case UserLanguages.Telugu: return "ఉచిత సూచనలు పొందండి";
					case UserLanguages.Unknown: return "Get Free Hints"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns the bonus free hints text. Entries differ in length and punctuation from one
            /// language to the next, so any code that lays out, trims or compares this string
            /// cannot rely on a fixed length or suffix. It has to handle whatever literal the
            /// active language yields.
            /// </summary>
            public static string Translate_46()
            {
				// The switch value is the same shared static language used by the other methods.
				// Setting GameLanguage to Icelandic, for instance, makes this method and every
				// other one return its Icelandic entry on the next call.
				switch (LocalizationTools.GameLanguage)
				{

					// English is the fallback phrase. Any value outside the listed labels receives
					// it exactly as written here.
					default: return "Bonus: Free Hints!";
					case UserLanguages.Afrikaans: return "Bonus: Gratis wenke!";
					case UserLanguages.Arabic: return "مكافأة تلميحات مجانية";
					case UserLanguages.Basque: return "Hobari: aholku liburuak!";
					case UserLanguages.Belarusian: return "Бонус: Бясплатныя парады!";
					case UserLanguages.Bulgarian: return "Бонус: Безплатни съвети!";
					case UserLanguages.Catalan: return "Consells gratuïts";
					case UserLanguages.Chinese: return "奖金免费提示";
					case UserLanguages.ChineseSimplified: return "奖金免费提示";
					case UserLanguages.ChineseTraditional: return "獎金免費提示";
					case UserLanguages.Czech: return "Bonusové: rady zdarma!";
					case UserLanguages.Danish: return "Gratis tips!";
					case UserLanguages.Dutch: return "Premie: gratis hints!";
					case UserLanguages.English: return "Bonus: Free Hints!";
					case UserLanguages.Estonian: return "Boonus: tasuta vihjeid!";
					case UserLanguages.Finnish: return "lisäpalkkio: Vapaita vinkkejä!";
					case UserLanguages.French: return "Prime: conseils gratuits!";
					case UserLanguages.German: return "Prämie: kostenlose tipps!";
					case UserLanguages.Greek: return "Μπόνους δωρεάν συμβουλές";
					case UserLanguages.Hebrew: return "בונוס חינם רמזים";
					case UserLanguages.Hungarian: return "Bónuszmentes Tippek!";
					case UserLanguages.Icelandic: return "Bónus: ókeypis vísbendingar!";
					case UserLanguages.Indonesian: return "Premi: gratis petunjuk!";
					case UserLanguages.Italian: return "Indennità: suggerimenti gratuiti!";
					case UserLanguages.Japanese: return "ボーナス無料ヒント";
					case UserLanguages.Korean: return "보너스 무료 힌트";
					case UserLanguages.Latvian: return "Prēmija: brīvie padomi!";
					case UserLanguages.Lithuanian: return "Premija: nemokami patarimai!";
					case UserLanguages.Norwegian: return "Bonus: gratis tips!";
					case UserLanguages.Polish: return "Darmowe wskazówki";
					case UserLanguages.Portuguese: return "Bônus: sugestões grátis!";
					case UserLanguages.Romanian: return "Primă: sugestii gratuite!";
					case UserLanguages.Russian: return "Бонусные бесплатные подсказки";
					case UserLanguages.SerboCroatian: return "Бонус бесплатни савети";
					case UserLanguages.Slovak: return "Bonusové: rady zadarmo!";
					case UserLanguages.Slovenian: return "Premija: prosti namigi!";
					case UserLanguages.Spanish: return "Prima: consejos gratuitos!";
					case UserLanguages.Swedish: return "Premie: gratis tips!";
					case UserLanguages.Thai: return "คำแนะนำฟรีโบนัส";
					case UserLanguages.Turkish: return "Ikramiye ücretsiz ipuçları";
					case UserLanguages.Ukrainian: return "бонусні безкоштовні підказки";
					case UserLanguages.Vietnamese: return "tiền thưởng miễn phí tiền thưởng";
					case UserLanguages.Bengali: return "বোনাস: ফ্রি টিপস";
					case UserLanguages.Filipino: return "Libreng Mga Pahiwatig";
					case UserLanguages.Hindi: return "बोनस मुफ्त संकेत";
					case UserLanguages.Malay: return "Bonus: Petua Percuma!";
					case UserLanguages.Marathi: return "बोनस: विनामूल्य इशारे";
					case UserLanguages.Persian: return "پاداش نکات رایگان";
					case UserLanguages.Telugu: return "బోనస్: ఉచిత సూచనలు";
					case UserLanguages.Unknown: return "Bonus: Free Hints!"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns the confirmation text whose English form is OK. Here ChineseTraditional
            /// shares its literal with the two simplified entries, unlike in the other methods, so
            /// all three Chinese values return the same string.
            /// </summary>
            public static string Translate_47()
            {
				// All eight methods switch on this same value, so every text changes language
				// together when GameLanguage changes. One text never reflects a different language
				// from the others read after it.
				switch (LocalizationTools.GameLanguage)
				{

					// A value without its own label gets the two-letter English text.
					default: return "OK";
					case UserLanguages.Afrikaans: return "Regso";
					case UserLanguages.Arabic: return "حسنا";
					case UserLanguages.Basque: return "ongi";
					case UserLanguages.Belarusian: return "добра";
					case UserLanguages.Bulgarian: return "добре";
					case UserLanguages.Catalan: return "bé";
					case UserLanguages.Chinese: return "好的";
					case UserLanguages.ChineseSimplified: return "好的";
					case UserLanguages.ChineseTraditional: return "好的";
					case UserLanguages.Czech: return "dobře";
					case UserLanguages.Danish: return "i orden";
					case UserLanguages.Dutch: return "in orde";
					case UserLanguages.English: return "OK";
					case UserLanguages.Estonian: return "korras";
					case UserLanguages.Finnish: return "hyvä on";
					case UserLanguages.French: return "d'accord";
					case UserLanguages.German: return "in Ordung";
					case UserLanguages.Greek: return "καλώς";
					case UserLanguages.Hebrew: return "בְּסֵדֶר";
					case UserLanguages.Hungarian: return "rendben";
					case UserLanguages.Icelandic: return "allt í lagi";
					case UserLanguages.Indonesian: return "baik";
					case UserLanguages.Italian: return "va bene";
					case UserLanguages.Japanese: return "はい";
					case UserLanguages.Korean: return "괜찮아";
					case UserLanguages.Latvian: return "Labi";
					case UserLanguages.Lithuanian: return "Gerai";
					case UserLanguages.Norwegian: return "greit";
					case UserLanguages.Polish: return "w porządku";
					case UserLanguages.Portuguese: return "bem";
					case UserLanguages.Romanian: return "bine";
					case UserLanguages.Russian: return "хорошо";
					case UserLanguages.SerboCroatian: return "У реду";
					case UserLanguages.Slovak: return "dobre";
					case UserLanguages.Slovenian: return "v redu";
					case UserLanguages.Spanish: return "bueno";
					case UserLanguages.Swedish: return "Okej";
					case UserLanguages.Thai: return "ถูก";
					case UserLanguages.Turkish: return "Tamam";
					case UserLanguages.Ukrainian: return "Гаразд";
					case UserLanguages.Vietnamese: return "đuợc";
					case UserLanguages.Bengali: return "ঠিক আছে";
					case UserLanguages.Filipino: return "Sige";
					case UserLanguages.Hindi: return "ठीक है";
					case UserLanguages.Malay: return "baik";
					case UserLanguages.Marathi: return "ठीक आहे";
					case UserLanguages.Persian: return "باشه";
					case UserLanguages.Telugu: return "ఓకే";
					case UserLanguages.Unknown: return "OK"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns the text whose English form is Classic. Unlike the first five methods, the
            /// cases here are sorted alphabetically with every language in one run, and default
            /// sits near the end. This ordering changes nothing at run time, because which section
            /// runs depends only on label values, not on their position.
            /// </summary>
            public static string Translate_48()
            {
				// A language missing from this list falls to default and receives the English
				// word. Entries for different languages are independent, so editing one never
				// affects another.
				switch (LocalizationTools.GameLanguage)
				{
					case UserLanguages.Afrikaans: return "Klassieke";
					case UserLanguages.Arabic: return "كلاسيكي هندسي متاهة";
					case UserLanguages.Basque: return "Klasikoa";
					case UserLanguages.Belarusian: return "Гео лабірынт класічны";
					case UserLanguages.Bengali: return "সর্বোত্তম জ্যামিতিক গোলকধাঁধা";
					case UserLanguages.Bulgarian: return "Гео лабиринт класически";
					case UserLanguages.Catalan: return "Clàssic";
					case UserLanguages.Chinese: return "几何迷宫经典";
					case UserLanguages.ChineseSimplified: return "几何迷宫经典";
					case UserLanguages.ChineseTraditional: return "地理迷宮經典";
					case UserLanguages.Czech: return "Geo-bludiště Klasický";
					case UserLanguages.Danish: return "klassisk";
					case UserLanguages.Dutch: return "Klassiek";
					case UserLanguages.English: return "Classic";
					case UserLanguages.Estonian: return "Klassikaline";
					case UserLanguages.Filipino: return "Geo-labirint Klasiko";
					case UserLanguages.Finnish: return "Klassikko";
					case UserLanguages.French: return "Classique";
					case UserLanguages.German: return "Klassisch";
					case UserLanguages.Greek: return "γεωμετρία λαβύρινθο κλασικό";
					case UserLanguages.Hebrew: return "גיאו מבוך קלאסי";
					case UserLanguages.Hindi: return "भू भूलभुलैया क्लासिक";
					case UserLanguages.Hungarian: return "Geo-labirintus Klasszikus";
					case UserLanguages.Icelandic: return "klassískt";
					case UserLanguages.Indonesian: return "Klasik";
					case UserLanguages.Italian: return "Classico";
					case UserLanguages.Japanese: return "ジオ迷路 クラシック";
					case UserLanguages.Korean: return "지리적 미로 권위 있는";
					case UserLanguages.Latvian: return "Geo-labirints Klasisks";
					case UserLanguages.Lithuanian: return "Geo-labirintas Klasikinis";
					case UserLanguages.Malay: return "Klasik";
					case UserLanguages.Marathi: return "भूमितीय चक्रव्यूह क्लासिक";
					case UserLanguages.Norwegian: return "klassiker";
					case UserLanguages.Persian: return "کلاسیک هندسی دخمه پرپیچ و خم";
					case UserLanguages.Polish: return "Labirynt geometri Klasyczny";
					case UserLanguages.Portuguese: return "Clássico";
					case UserLanguages.Romanian: return "Clasic";
					case UserLanguages.Russian: return "Гео-лабиринт классический";
					case UserLanguages.SerboCroatian: return "Гео-лабиринт Цлассиц";
					case UserLanguages.Slovak: return "Geo-bludisko klasický";
					case UserLanguages.Slovenian: return "Geo-labirint Klasika";
					case UserLanguages.Spanish: return "Clásico";
					case UserLanguages.Swedish: return "Klassisk";
					case UserLanguages.Telugu: return "క్లాసిక్ రేఖాగణిత చిట్టడవి";
					case UserLanguages.Thai: return "เขาวงกตเรขาคณิตคลาสสิก";
					case UserLanguages.Turkish: return "Geo-labirent Klasik";
					case UserLanguages.Ukrainian: return "Гео-лабіринт Класичний";
					case UserLanguages.Vietnamese:  return "Mê cung hình học Cổ điển";
					// Default placed after the explicit cases still only catches values with no
					// label. Unknown, listed after it, is matched by its own case and never
					// reaches default.
					default: return "Classic";
					case UserLanguages.Unknown: return "Classic"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns a generic failure message whose English form is Unable to complete your
            /// request. The method only supplies the wording. It takes no argument and carries no
            /// error code or detail, so anything about what failed must be reported by the caller.
            /// </summary>
            public static string Translate_49()
            {
				// Same lookup as the other methods: a language that is absent from this list falls
				// to default and gets the English sentence.
				switch (LocalizationTools.GameLanguage)
				{
					case UserLanguages.Afrikaans: return "Kan nie jou versoek voltooi nie";
					case UserLanguages.Arabic: return "لا يمكن إكمال طلبك";
					case UserLanguages.Basque: return "Ezin da zure eskaera osatu";
					case UserLanguages.Belarusian: return "Немагчыма выканаць запыт";
					case UserLanguages.Bengali: return "আপনার অনুরোধটি সম্পূর্ণ করতে অক্ষম";
					case UserLanguages.Bulgarian: return "Заявката ви не можа да бъде завършена";
					case UserLanguages.Catalan: return "No es pot completar la vostra sol·licitud";
					case UserLanguages.Chinese: return "无法完成您的请求";
					case UserLanguages.ChineseSimplified: return "无法完成您的请求";
					case UserLanguages.ChineseTraditional: return "無法完成您的請求";
					case UserLanguages.Czech: return "Vaše žádost nelze dokončit";
					case UserLanguages.Danish: return "Kan ikke gennemføre din anmodning";
					case UserLanguages.Dutch: return "Kan uw verzoek niet voltooien";
					case UserLanguages.English: return "Unable to complete your request";
					case UserLanguages.Estonian: return "Teie taotlust pole võimalik täita";
					case UserLanguages.Filipino: return "Hindi makumpleto ang iyong kahilingan";
					case UserLanguages.Finnish: return "Pyyntöäsi ei voi suorittaa";
					case UserLanguages.French: return "Impossible de compléter votre demande";
					case UserLanguages.German: return "Ihre Anfrage konnte nicht abgeschlossen werden";
					case UserLanguages.Greek: return "Δεν είναι δυνατή η ολοκλήρωση του αιτήματός σας";
					case UserLanguages.Hebrew: return "לא ניתן להשלים את הבקשה שלך";
					case UserLanguages.Hindi: return "आपका अनुरोध पूरा करने में असमर्थ हैं";
					case UserLanguages.Hungarian: return "Nem sikerült befejezni kérését";
					case UserLanguages.Icelandic: return "Ekki tókst að ljúka beiðninni þinni";
					case UserLanguages.Indonesian: return "Tidak dapat menyelesaikan permintaan Anda";
					case UserLanguages.Italian: return "Impossibile completare la richiesta";
					case UserLanguages.Japanese: return "リクエストを完了できません";
					case UserLanguages.Korean: return "요청을 완료 할 수 없습니다.";
					case UserLanguages.Latvian: return "Nevar aizpildīt jūsu pieprasījumu";
					case UserLanguages.Lithuanian: return "Nepavyko užpildyti jūsų užklausos";
					case UserLanguages.Marathi: return "आपली विनंती पूर्ण करण्यात अक्षम";
					case UserLanguages.Malay: return "Tidak dapat melengkapkan permintaan anda";
					case UserLanguages.Norwegian: return "Kan ikke fullføre forespørselen din";
					case UserLanguages.Persian: return "نمیتوان درخواست شما را تکمیل کرد";
					case UserLanguages.Polish: return "nie można wykonać Twojego żądania";
					case UserLanguages.Portuguese: return "Não foi possível concluir sua solicitação";
					case UserLanguages.Romanian: return "Imposibil de completat cererea";
					case UserLanguages.Russian: return "Не удалось выполнить ваш запрос";
					case UserLanguages.SerboCroatian: return "Не можете да завршите свој захтев";
					case UserLanguages.Slovak: return "Vašu žiadosť sa nepodarilo dokončiť";
					case UserLanguages.Slovenian: return "Vaše zahteve ni bilo mogoče dokončati";
					case UserLanguages.Spanish: return "No se puede completar su petición";
					case UserLanguages.Swedish: return "Det gick inte att slutföra din förfrågan";
					case UserLanguages.Telugu: return "మీ అభ్యర్థనను పూర్తి చేయడం సాధ్యం కాలేదు";
					case UserLanguages.Thai: return "ไม่สามารถดำเนินการตามคำขอของคุณได้";
					case UserLanguages.Turkish: return "İsteğiniz tamamlanamadı";
					case UserLanguages.Ukrainian: return "Не вдається виконати ваш запит";
					case UserLanguages.Vietnamese: return "Không thể hoàn thành yêu cầu của bạn";
					// Default here returns the same sentence as the English case, so English users
					// and unlisted languages see identical text.
					default: return "Unable to complete your request";
					case UserLanguages.Unknown: return "Unable to complete your request"; // just in case if have any problem
				}
            }

            /// <summary>
            /// Returns the credits heading. Here default sits between Dutch and English, and
            /// Unknown comes before Vietnamese. As in every switch in this class, the textual order
            /// of sections does not matter; only the label values decide which return runs.
            /// </summary>
            public static string Translate_50()
            {
				// GameLanguage is evaluated once per call, just as in the earlier methods, so two
				// calls made on either side of a language change can return different headings.
				switch (LocalizationTools.GameLanguage)
				{
					case UserLanguages.Afrikaans: return "Erkennings";
					case UserLanguages.Arabic: return "شكر وتقدير";
					case UserLanguages.Basque: return "Eskerrak";
					case UserLanguages.Belarusian: return "пацверджання";
					case UserLanguages.Bengali: return "প্রাপ্তি স্বীকার";
					case UserLanguages.Bulgarian: return "Благодарности";
					case UserLanguages.Catalan: return "Agraïments";
					case UserLanguages.Chinese: return "致谢";
					case UserLanguages.ChineseSimplified: return "致谢";
					case UserLanguages.ChineseTraditional: return "致謝";
					case UserLanguages.Czech: return "Poděkování";
					case UserLanguages.Danish: return "Kredit";
					case UserLanguages.Dutch: return "Krediet";
					// Default has no label value of its own. Placing it in the middle of the list,
					// as here, still lets English and every other listed language be matched by
					// their own cases.
					default: return "Credits";
					case UserLanguages.English: return "Credits";
					case UserLanguages.Estonian: return "Autorid";
					case UserLanguages.Filipino: return "Mga Kredito";
					case UserLanguages.Finnish: return "Kiitokset";
					case UserLanguages.French: return "Crédits";
					case UserLanguages.German: return "Kredite";
					case UserLanguages.Greek: return "Πιστώσεις";
					case UserLanguages.Hebrew: return "קרדיטים";
					case UserLanguages.Hindi: return "मान्यता";
					case UserLanguages.Hungarian: return "Köszönetnyilvánítás";
					case UserLanguages.Icelandic: return "Viðurkenningar";
					case UserLanguages.Indonesian: return "Pengakuan";
					case UserLanguages.Italian: return "Ringraziamenti";
					case UserLanguages.Japanese: return "謝辞";
					case UserLanguages.Korean: return "인정함";
					case UserLanguages.Latvian: return "Kredīts";
					case UserLanguages.Lithuanian: return "Pripažinimas";
					case UserLanguages.Marathi: return "क्रेडिट्स";
					case UserLanguages.Malay: return "Pengiktirafan";
					case UserLanguages.Norwegian: return "Bekreftelser";
					case UserLanguages.Persian: return "تقدیرنامه ها";
					case UserLanguages.Polish: return "Podziękowanie";
					case UserLanguages.Portuguese: return "Reconhecimento";
					case UserLanguages.Romanian: return "Recunoasteri";
					case UserLanguages.Russian: return "кредиты";
					case UserLanguages.SerboCroatian: return "признање";
					case UserLanguages.Slovak: return "Uznanie";
					case UserLanguages.Slovenian: return "Priznanje";
					case UserLanguages.Spanish: return "Reconocimiento";
					case UserLanguages.Swedish: return "Erkännande";
					case UserLanguages.Telugu: return "రసీదులు";
					case UserLanguages.Thai: return "กิตติกรรมประกาศ";
					case UserLanguages.Turkish: return "Teşekkür";
					case UserLanguages.Ukrainian: return "Подяка";
					case UserLanguages.Unknown: return "Credits"; // just in case if have any problem
					// This last section also returns, so no statement after the switch is
					// reachable or needed. A section that ended without return or break would fail
					// to compile, because C# forbids falling through from one non-empty case into
					// the next.
					case UserLanguages.Vietnamese: return "Tín dụng";
				}
            }
        }
    }
}
