/*
 * Turns the current GameLanguage value into fixed interface strings: a feedback label, a "later"
 * choice, a tutorial title, a warp prompt, a pointer hint, an unlock notice, a level-cleared
 * notice and a video offer. Each Translate_N method in the nested TranslatedText class is a pure
 * lookup. It reads GameLanguage once, matches it against UserLanguages constants in a switch, and
 * returns a string literal. Unknown, and any value without its own case, fall back to the English
 * text. The methods keep no state of their own and need no call order, so a language change shows
 * up on the very next call.
 */
namespace Brirovex
{

	public static partial class LocalizationTools
	{

	    private static partial class TranslatedText
	    {
	        /// <summary>
	        /// Returns the feedback-sending label for the current language, with English "Send
	        /// Feedback" for Unknown and unmatched values. The method is public, but TranslatedText
	        /// is a private nested class, so only code inside LocalizationTools can reach it. Every
	        /// branch returns a non-null literal, so the call allocates nothing and never yields
	        /// null. For example, with GameLanguage set to UserLanguages.German, control jumps
	        /// straight to that case and returns "Feedback abschicken". A value cast from an
	        /// integer that names no enum member reaches default instead and returns the English
	        /// text.
	        /// </summary>
	        public static string Translate_29()
	        {
	            // GameLanguage is evaluated once, when the switch starts, so a change made
	            // elsewhere during the call cannot mix two languages in one result. Each section
	            // ends in return, so no break is needed. C# rejects a non-empty section that could
	            // run on into the next one. The braces around each body only add a scope. Case
	            // order has no effect on matching, so the tail from Bengali onward being out of
	            // alphabetical order changes nothing. The compiler rejects a duplicated label, so
	            // each language can appear only once.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "Stuur terugvoering";
	                    }
	                // Arabic, and Hebrew and Persian further down, are right-to-left scripts. The
	                // literals carry no direction marks, so any bidirectional layout is left to
	                // whatever code draws the returned text.
	                case UserLanguages.Arabic: {
	                        return "ارسل رأيك";
	                    }
	                case UserLanguages.Basque: {
	                        return "Bidali iritzia";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "адправіць водгук";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "Изпратете отзиви";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Enviar comentaris";
	                    }
	                // Chinese and ChineseSimplified are stacked labels on one section, so both
	                // return the same simplified-character text. ChineseTraditional has its own
	                // case just below, with traditional characters. A new Chinese variant added to
	                // UserLanguages would reach default and show English until it gets a label
	                // here.
	                case UserLanguages.Chinese:
	                case UserLanguages.ChineseSimplified: {
	                        return "发送反馈";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "發送反饋";
	                    }
	                case UserLanguages.Czech: {
	                        return "Poslat zpětnou vazbu";
	                    }
	                case UserLanguages.Danish: {
	                        return "sende tilbagemeldinger";
	                    }
	                case UserLanguages.Dutch: {
	                        return "Feedback verzenden";
	                    }
	                // The English literal is repeated in the Unknown and default sections at the
	                // end. Changing the English wording therefore takes the same edit in all three
	                // places, or fallback users will see different text from English users.
	                case UserLanguages.English: {
	                        return "Send Feedback";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Saada tagasisidet";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Lähetä palautetta";
	                    }
	                case UserLanguages.French: {
	                        return "Envoyer des commentaires";
	                    }
	                case UserLanguages.German: {
	                        return "Feedback abschicken";
	                    }
	                case UserLanguages.Greek: {
	                        return "Στείλετε τα σχόλιά σας";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "שלח משוב";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "Visszajelzés küldése";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Senda athugasemdir";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Kirim Umpan Balik";
	                    }
	                case UserLanguages.Italian: {
	                        return "Inviare Risposta";
	                    }
	                case UserLanguages.Japanese: {
	                        return "フィードバックを送信";
	                    }
	                case UserLanguages.Korean: {
	                        return "의견 보내기";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Sūtiet atsauksmes";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Siųsti atsiliepimą";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "Send tilbakemelding";
	                    }
	                case UserLanguages.Polish: {
	                        return "Prześlij opinię";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Enviar comentários";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Trimite feedback";
	                    }
	                case UserLanguages.Russian: {
	                        return "Отправить отзыв";
	                    }
	                // The SerboCroatian entry is written in Cyrillic script, as it is in every
	                // method here. A font that covers only Latin letters cannot draw it.
	                case UserLanguages.SerboCroatian: {
	                        return "Пошаљи повратне информације";
	                    }
	                case UserLanguages.Slovak: {
	                        return "Poslať spätnú väzbu";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Pošlji povratno informacijo";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Enviar comentarios";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Skicka återkoppling";
	                    }
	                case UserLanguages.Thai: {
	                        return "ส่งความคิดเห็น";
	                    }
	                case UserLanguages.Turkish: {
	                        return "Geribildirim yolla";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Надіслати відгук";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Gửi phản hồi";
	                    }
	                // The entries from Bengali to Telugu sit after Vietnamese rather than in
	                // alphabetical order. Since matching is by value and not by position, a new
	                // language can be added anywhere in the list.
	                case UserLanguages.Bengali: {
	                        return "মতামত পাঠানো";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Magbigay ng katugunan";
	                    }
	                case UserLanguages.Hindi: {
	                        return "प्रतिक्रिया भेजें";
	                    }
	                case UserLanguages.Malay: {
	                        return "Hantar maklumbalas";
	                    }
	                case UserLanguages.Marathi: {
	                        return "अभिप्राय पाठवा";
	                    }
	                case UserLanguages.Persian: {
	                        return "ارسال بازخورد";
	                    }
	                case UserLanguages.Telugu: {
	                        return "అభిప్రాయాన్ని పంపండి";
	                    }
	                // Unknown is listed even though default returns the same literal. Deleting
	                // this section would not change any output, because Unknown would then reach
	                // default.
	                case UserLanguages.Unknown: {
	                        return "Send Feedback";
	                    }
	                // Without this section the method would not compile. An enum variable can hold
	                // any value of its underlying integer type, so the compiler needs a branch
	                // that returns for values with no named case. The section also catches
	                // UserLanguages members added later that have no case here.
	                default: {
	                        return "Send Feedback";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the word for putting something off until later, English "Later", using the
	        /// same switch-and-return pattern as the feedback label. Text length varies a lot
	        /// between languages. English "Later" has 5 characters, while Vietnamese and Hungarian
	        /// need several words, so the space this text is placed in must allow for the longest
	        /// entry. The result depends only on GameLanguage at the time of the call.
	        /// </summary>
	        public static string Translate_30()
	        {
	            // Like every switch here, this one returns from each section and relies on default
	            // for values that have no case, so it never falls out of the method without a
	            // return.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "volgende keer";
	                    }
	                case UserLanguages.Arabic: {
	                        return "في وقت لاحق";
	                    }
	                case UserLanguages.Basque: {
	                        return "Beranduago";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "пазней";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "По късно";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Més tard";
	                    }
	                case UserLanguages.Chinese:
	                case UserLanguages.ChineseSimplified: {
	                        // Chinese and ChineseSimplified share this simplified-character
	                        // literal. The traditional form has its own section below.
	                        return "后来";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "後來";
	                    }
	                case UserLanguages.Czech: {
	                        return "Později";
	                    }
	                case UserLanguages.Danish: {
	                        return "Senere";
	                    }
	                case UserLanguages.Dutch: {
	                        // The Dutch literal is stored starting with a lowercase letter.
	                        // Nothing here changes case, so it is shown exactly as written.
	                        return "de volgende keer";
	                    }
	                case UserLanguages.English: {
	                        return "Later";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Hiljem";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Myöhemmin";
	                    }
	                case UserLanguages.French: {
	                        return "Plus tard";
	                    }
	                case UserLanguages.German: {
	                        return "Später";
	                    }
	                case UserLanguages.Greek: {
	                        return "Αργότερα";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "יותר מאוחר";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "A későbbiekben";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Seinna";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Kemudian";
	                    }
	                case UserLanguages.Italian: {
	                        return "Dopo";
	                    }
	                case UserLanguages.Japanese: {
	                        return "後で";
	                    }
	                case UserLanguages.Korean: {
	                        return "후에";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Vēlāk";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Vėliau";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "Seinere";
	                    }
	                case UserLanguages.Polish: {
	                        return "Później";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Mais tarde";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Mai tarziu";
	                    }
	                case UserLanguages.Russian: {
	                        return "Позже";
	                    }
	                case UserLanguages.SerboCroatian: {
	                        return "Касније";
	                    }
	                case UserLanguages.Slovak: {
	                        return "neskôr";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Kasneje";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Luego";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Senare";
	                    }
	                case UserLanguages.Thai: {
	                        return "ต่อมา";
	                    }
	                case UserLanguages.Turkish: {
	                        return "Sonra";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Пізніше";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Một lát sau";
	                    }
	                case UserLanguages.Bengali: {
	                        return "পরবর্তীতে";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Mamaya";
	                    }
	                case UserLanguages.Hindi: {
	                        return "बाद में";
	                    }
	                // Malay returns the same literal as Indonesian. The two stay separate cases,
	                // so rewording one leaves the other as it is.
	                case UserLanguages.Malay: {
	                        return "Kemudian";
	                    }
	                case UserLanguages.Marathi: {
	                        return "नंतर";
	                    }
	                case UserLanguages.Persian: {
	                        return "بعد";
	                    }
	                case UserLanguages.Telugu: {
	                        return "తర్వాత";
	                    }
	                // Unknown and default repeat the English "Later", matching the English case
	                // above.
	                case UserLanguages.Unknown: {
	                        return "Later";
	                    }
	                default: {
	                        return "Later";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the tutorial title for the current language, English "Tutorial". No case
	        /// conversion is applied, so each entry keeps the capitalisation stored in its literal.
	        /// Several entries, such as the Dutch, Finnish and Polish ones, begin with a lowercase
	        /// letter, while English begins with a capital. Code that wants uniform title casing
	        /// has to apply it to the returned string itself.
	        /// </summary>
	        public static string Translate_31()
	        {
	            // The result depends only on GameLanguage. Each call returns the same literal
	            // instance for a given language, because C# string literals are interned.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "handleiding";
	                    }
	                case UserLanguages.Arabic: {
	                        return "الدورة التعليمية";
	                    }
	                case UserLanguages.Basque: {
	                        return "Tutoretza";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "падручнік";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "настойнически";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Lliçó";
	                    }
	                case UserLanguages.Chinese:
	                case UserLanguages.ChineseSimplified: {
	                        return "教程";
	                    }
	                // ChineseTraditional returns the same characters as the simplified case above.
	                // Merging the two sections would not change any output, but keeping them apart
	                // lets either be edited alone.
	                case UserLanguages.ChineseTraditional: {
	                        return "教程";
	                    }
	                case UserLanguages.Czech: {
	                        return "Lekce";
	                    }
	                // Danish returns the same literal as German further down. Each language keeps
	                // its own case, so a change to one does not affect the other.
	                case UserLanguages.Danish: {
	                        return "Lektion";
	                    }
	                case UserLanguages.Dutch: {
	                        return "les";
	                    }
	                case UserLanguages.English: {
	                        return "Tutorial";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Juhendaja";
	                    }
	                case UserLanguages.Finnish: {
	                        return "oppitunti";
	                    }
	                case UserLanguages.French: {
	                        return "Didacticiel";
	                    }
	                case UserLanguages.German: {
	                        return "Lektion";
	                    }
	                case UserLanguages.Greek: {
	                        return "Μάθημα";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "הדרכה";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "oktatói";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Kennsla";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "pelajaran";
	                    }
	                case UserLanguages.Italian: {
	                        return "lezione";
	                    }
	                case UserLanguages.Japanese: {
	                        return "チュートリアル";
	                    }
	                case UserLanguages.Korean: {
	                        return "자습서";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Apmācība";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Pamoka";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "leksjon";
	                    }
	                case UserLanguages.Polish: {
	                        return "lekcja";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "lição";
	                    }
	                case UserLanguages.Romanian: {
	                        return "tutorial";
	                    }
	                case UserLanguages.Russian: {
	                        return "учебник";
	                    }
	                case UserLanguages.SerboCroatian: {
	                        return "Туториал";
	                    }
	                case UserLanguages.Slovak: {
	                        return "cvičenie";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Vadnica";
	                    }
	                case UserLanguages.Spanish: {
	                        return "lección";
	                    }
	                case UserLanguages.Swedish: {
	                        return "handledning";
	                    }
	                case UserLanguages.Thai: {
	                        return "เกี่ยวกับการสอน";
	                    }
	                case UserLanguages.Turkish: {
	                        return "öğretici";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Підручник";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Hướng dẫn";
	                    }
	                case UserLanguages.Bengali: {
	                        return "অভিভাবকসংবঁধীয়";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Pagtuturo";
	                    }
	                case UserLanguages.Hindi: {
	                        return "ट्यूटोरियल";
	                    }
	                case UserLanguages.Malay: {
	                        return "Pelajaran";
	                    }
	                // Marathi returns the same literal as Hindi. They stay separate cases, like
	                // every other pair of matching entries in this class.
	                case UserLanguages.Marathi: {
	                        return "ट्यूटोरियल";
	                    }
	                case UserLanguages.Persian: {
	                        return "آموزش";
	                    }
	                case UserLanguages.Telugu: {
	                        return "ట్యుటోరియల్";
	                    }
	                case UserLanguages.Unknown: {
	                        return "Tutorial";
	                    }
	                // Any value without a case, including enum members added later, gets the
	                // English "Tutorial".
	                default: {
	                        return "Tutorial";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the prompt inviting the player to try the warp, English "Try The Warp!".
	        /// Lengths differ widely: the English literal has 13 characters, while German "Probiere
	        /// das Portal aus" has 23. A label sized to fit the English text may therefore be too
	        /// narrow for other languages. Only the English, Unknown and default literals end in an
	        /// exclamation mark.
	        /// </summary>
	        public static string Translate_32()
	        {
	            // GameLanguage is the only input. The method has no side effects, so it can be
	            // called as often as a screen refreshes.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "Probeer die portaal";
	                    }
	                case UserLanguages.Arabic: {
	                        return "جرب البوابة";
	                    }
	                case UserLanguages.Basque: {
	                        return "Saiatu Ataria";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "паспрабуйце Партал";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "Опитайте портала";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Proveu el portal";
	                    }
	                case UserLanguages.Chinese:
	                case UserLanguages.ChineseSimplified: {
	                        // Chinese and ChineseSimplified share this simplified-character
	                        // literal. ChineseTraditional is handled just below.
	                        return "尝试门户";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "嘗試門戶";
	                    }
	                case UserLanguages.Czech: {
	                        return "Vyzkoušejte portál";
	                    }
	                case UserLanguages.Danish: {
	                        return "Prøv portalen";
	                    }
	                case UserLanguages.Dutch: {
	                        return "Probeer de portal";
	                    }
	                case UserLanguages.English: {
	                        return "Try The Warp!";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Proovige portaali";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Kokeile portaali";
	                    }
	                case UserLanguages.French: {
	                        return "Essayez le portail";
	                    }
	                case UserLanguages.German: {
	                        return "Probiere das Portal aus";
	                    }
	                case UserLanguages.Greek: {
	                        return "Δοκιμάστε την πύλη";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "נסה את הפורטל";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "Próbálja ki a portált";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Prófaðu gáttina";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Coba Portal";
	                    }
	                case UserLanguages.Italian: {
	                        return "Prova il portale";
	                    }
	                case UserLanguages.Japanese: {
	                        return "ポータルを試す";
	                    }
	                case UserLanguages.Korean: {
	                        return "포털 사용해보기";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Izmēģiniet portālu";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Pabandykite portalas";
	                    }
	                case UserLanguages.Norwegian: {
	                        // Norwegian returns the same literal as Danish. They stay separate
	                        // cases so that either can be changed alone.
	                        return "Prøv portalen";
	                    }
	                case UserLanguages.Polish: {
	                        return "Wypróbuj portal";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Experimente o portal";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Încercați portalul";
	                    }
	                case UserLanguages.Russian: {
	                        return "Попробуйте Портал";
	                    }
	                case UserLanguages.SerboCroatian: {
	                        return "Пробајте Портал";
	                    }
	                case UserLanguages.Slovak: {
	                        return "Vyskúšajte portál";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Poskusite Portal";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Prueba el Portal";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Prova portalen";
	                    }
	                case UserLanguages.Thai: {
	                        return "ลองใช้พอร์ทัล";
	                    }
	                case UserLanguages.Turkish: {
	                        return "Portalı Deneyin";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Спробуйте портал";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Thử Cổng";
	                    }
	                case UserLanguages.Bengali: {
	                        return "পোর্টাল চেষ্টা করুন";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Subukan ang Portal";
	                    }
	                case UserLanguages.Hindi: {
	                        return "पोर्टल आज़माएं";
	                    }
	                case UserLanguages.Malay: {
	                        return "Cuba Portal";
	                    }
	                case UserLanguages.Marathi: {
	                        return "पोर्टल वापरून पहा";
	                    }
	                case UserLanguages.Persian: {
	                        return "سعی کنید پورتال";
	                    }
	                case UserLanguages.Telugu: {
	                        return "పోర్టల్ ను ప్రయత్నించండి";
	                    }
	                // Unknown falls back to the English prompt, exclamation mark included, just
	                // like default.
	                case UserLanguages.Unknown: {
	                        return "Try The Warp!";
	                    }
	                default: {
	                        return "Try The Warp!";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the hint telling the player to follow the pointers, English "Follow The
	        /// Pointers!". As in the warp prompt, only the English-based literals end with an
	        /// exclamation mark. Code that appends or trims punctuation will see different endings
	        /// in different languages. The lookup reads GameLanguage once and returns a literal, so
	        /// it cannot return null.
	        /// </summary>
	        public static string Translate_33()
	        {
	            // A language missing from this list is not an error. It simply reaches default and
	            // shows the English hint.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "Volg die aanwysings";
	                    }
	                case UserLanguages.Arabic: {
	                        return "اتبع المؤشرات";
	                    }
	                case UserLanguages.Basque: {
	                        return "Jarraitu erakusleak";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "выконвайце паказальнікі";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "Следвайте указанията";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Seguiu els indicadors";
	                    }
	                case UserLanguages.Chinese:
	                case UserLanguages.ChineseSimplified: {
	                        return "按照指针";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "按照指針";
	                    }
	                case UserLanguages.Czech: {
	                        return "Postupujte podle pokynů";
	                    }
	                case UserLanguages.Danish: {
	                        return "Følg pilene";
	                    }
	                case UserLanguages.Dutch: {
	                        return "Volg de pijlen";
	                    }
	                case UserLanguages.English: {
	                        // This English literal is repeated in the Unknown and default sections
	                        // below, so a wording change has to be made in all three places.
	                        return "Follow The Pointers!";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Järgige näpunäiteid";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Noudata viitteitä";
	                    }
	                case UserLanguages.French: {
	                        return "Suivez les pointeurs";
	                    }
	                case UserLanguages.German: {
	                        return "Folge den Zeigern";
	                    }
	                case UserLanguages.Greek: {
	                        return "Ακολουθήστε τους δείκτες";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "עקוב אחר המצביעים";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "Kövesse a mutatókat";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Fylgdu leiðbeiningunum";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Ikuti panahnya";
	                    }
	                case UserLanguages.Italian: {
	                        return "Segui le indicazioni";
	                    }
	                case UserLanguages.Japanese: {
	                        return "ポインタに従う";
	                    }
	                case UserLanguages.Korean: {
	                        return "포인터 따라하기";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Sekojiet rādītājiem";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Sekite rodykles";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "Følg poengene";
	                    }
	                case UserLanguages.Polish: {
	                        return "Postępuj zgodnie ze wskazówkami";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Siga os ponteiros";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Urmați indicatorii";
	                    }
	                case UserLanguages.Russian: {
	                        return "Следуйте указателям";
	                    }
	                case UserLanguages.SerboCroatian: {
	                        return "Пратите Поинтерс";
	                    }
	                case UserLanguages.Slovak: {
	                        return "Postupujte podľa ukazovateľov";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Sledite kazalcem";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Sigue los punteros";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Följ anvisningarna";
	                    }
	                case UserLanguages.Thai: {
	                        return "ทำตามตัวชี้";
	                    }
	                case UserLanguages.Turkish: {
	                        return "İşaretçileri Takip Et";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Дотримуйтесь Покажчиків";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Theo dõi con trỏ";
	                    }
	                case UserLanguages.Bengali: {
	                        return "পয়েন্টার অনুসরণ করুন";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Sundin ang Mga Payo";
	                    }
	                case UserLanguages.Hindi: {
	                        return "प्वाइंटर्स का पालन करें";
	                    }
	                case UserLanguages.Malay: {
	                        return "Ikut petunjuk";
	                    }
	                case UserLanguages.Marathi: {
	                        return "पॉईंटचे अनुसरण करा";
	                    }
	                case UserLanguages.Persian: {
	                        return "دنبال اشاره گرها";
	                    }
	                case UserLanguages.Telugu: {
	                        return "గమనికలు అనుసరించండి";
	                    }
	                // Unknown and default return the same English literal. Removing the Unknown
	                // section would leave the output unchanged.
	                case UserLanguages.Unknown: {
	                        return "Follow The Pointers!";
	                    }
	                default: {
	                        return "Follow The Pointers!";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the notice that new levels have been unlocked, English "New Levels
	        /// Unlocked!". The lookup works the same way as the other methods: one read of
	        /// GameLanguage, a jump to the matching case, and a literal returned. Values with no
	        /// case get the English text. The method decides only the wording. Whether and when the
	        /// notice appears is decided by its caller.
	        /// </summary>
	        public static string Translate_34()
	        {
	            // The sections return directly, so no later section can override an earlier match,
	            // and their order has no effect on the result.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "Nuwe vlakke ontsluit";
	                    }
	                case UserLanguages.Arabic: {
	                        return "مستويات جديدة مقفلة";
	                    }
	                case UserLanguages.Basque: {
	                        return "Maila berriak desblokeatuak";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "Новыя ўзроўні разблакавалі";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "Нови нива отключени";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Nivells nous desbloquejats";
	                    }
	                case UserLanguages.Chinese:
	                // Both Chinese labels lead to this simplified-character literal.
	                // ChineseTraditional has its own entry just below.
	                case UserLanguages.ChineseSimplified: {
	                        return "新层次解锁";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "新層次解鎖";
	                    }
	                case UserLanguages.Czech: {
	                        return "Nové úrovně odemčené";
	                    }
	                case UserLanguages.Danish: {
	                        return "Nye niveauer ulåst";
	                    }
	                case UserLanguages.Dutch: {
	                        return "Nieuwe niveaus ontgrendeld";
	                    }
	                case UserLanguages.English: {
	                        return "New Levels Unlocked!";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Uued tasemed lukustamata";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Uudet tasot auki";
	                    }
	                case UserLanguages.French: {
	                        return "Nouveaux niveaux débloqués";
	                    }
	                case UserLanguages.German: {
	                        return "Neue Ebenen freigeschaltet";
	                    }
	                case UserLanguages.Greek: {
	                        return "Νέα επίπεδα ξεκλειδωμένα";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "רמות חדשות נעולים";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "Új szintek nyitva";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Nýjar stig opið";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Tingkat Baru Tidak Terkunci";
	                    }
	                case UserLanguages.Italian: {
	                        return "Nuovi livelli sbloccati";
	                    }
	                case UserLanguages.Japanese: {
	                        return "ロック解除された新しいレベル";
	                    }
	                case UserLanguages.Korean: {
	                        return "잠금 해제 된 새 레벨";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Jauni līmeņi ir atbloķēti";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Nauji lygiai atrakinta";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "Nye nivåer ulåst";
	                    }
	                case UserLanguages.Polish: {
	                        return "Nowe poziomy odblokowane";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Novos níveis desbloqueados";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Noi niveluri deblocate";
	                    }
	                case UserLanguages.Russian: {
	                        return "Новые уровни открываются";
	                    }
	                case UserLanguages.SerboCroatian: {
	                        return "Откључани нови нивои";
	                    }
	                case UserLanguages.Slovak: {
	                        return "Nové úrovne odomknuté";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Nove ravni so odklenjene";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Nuevos niveles desbloqueados";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Nya nivåer olåsta";
	                    }
	                case UserLanguages.Thai: {
	                        return "ปลดล็อกระดับใหม่แล้ว";
	                    }
	                case UserLanguages.Turkish: {
	                        return "Yeni Düzeyler Unlocked";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Нові рівні розблоковані";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Đã mở khóa cấp độ mới";
	                    }
	                case UserLanguages.Bengali: {
	                        return "নতুন স্তর আনলক";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Naka-unlock ang Mga Bagong Antas";
	                    }
	                case UserLanguages.Hindi: {
	                        return "नए स्तर अनलॉक";
	                    }
	                case UserLanguages.Malay: {
	                        return "Tahap Baru Dikunci";
	                    }
	                case UserLanguages.Marathi: {
	                        return "नवीन स्तर अनलॉक झाले";
	                    }
	                case UserLanguages.Persian: {
	                        return "سطح جدید قفل شده است";
	                    }
	                case UserLanguages.Telugu: {
	                        return "కొత్త స్థాయిలు అన్లాక్";
	                    }
	                // Unknown shows the English notice, the same literal that default returns for
	                // unmatched values.
	                case UserLanguages.Unknown: {
	                        return "New Levels Unlocked!";
	                    }
	                default: {
	                        return "New Levels Unlocked!";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the level-completion notice, English "Level Cleared". The current language
	        /// picks the literal. Unknown and unmatched values get the English text. The method
	        /// reads nothing besides GameLanguage, so two calls made while the language stays the
	        /// same return the same literal instance.
	        /// </summary>
	        public static string Translate_35()
	        {
	            // GameLanguage is evaluated once, so the returned text always belongs to a single
	            // language, even if that value changes right after the call.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "Vlak Cleared";
	                    }
	                case UserLanguages.Arabic: {
	                        return "المستوى مسح";
	                    }
	                case UserLanguages.Basque: {
	                        return "Maila osatua";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "узровень Вычышчаныя";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "Ниво изчистено";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Nivell Esborrat";
	                    }
	                case UserLanguages.Chinese:
	                case UserLanguages.ChineseSimplified: {
	                        return "级别清除";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "級別清除";
	                    }
	                case UserLanguages.Czech: {
	                        return "Úroveň vymazána";
	                    }
	                case UserLanguages.Danish: {
	                        return "Niveau Komplet";
	                    }
	                case UserLanguages.Dutch: {
	                        return "Niveau gewist";
	                    }
	                case UserLanguages.English: {
	                        return "Level Cleared";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Tase on eemaldatud";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Taso poistettu";
	                    }
	                case UserLanguages.French: {
	                        return "Niveau complet";
	                    }
	                case UserLanguages.German: {
	                        return "Level gelöscht";
	                    }
	                case UserLanguages.Greek: {
	                        return "Επίπεδο εκκαθαρισμένο";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "רמה מסומנת";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "Szint törölve";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Stigi hreinsað";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Level Dibersihkan";
	                    }
	                case UserLanguages.Italian: {
	                        return "Livello cancellato";
	                    }
	                case UserLanguages.Japanese: {
	                        return "レベルクリア";
	                    }
	                case UserLanguages.Korean: {
	                        return "레벨 클리어";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Izlīdzināts līmenis";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Lygis išvalytas";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "Nivå Cleared";
	                    }
	                case UserLanguages.Polish: {
	                        return "Poziom ukończony";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Nível Completo";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Nivel șters";
	                    }
	                case UserLanguages.Russian: {
	                        return "Уровень очищен";
	                    }
	                // The SerboCroatian literal uses Cyrillic script here as well, so the font
	                // that draws this notice needs Cyrillic glyphs.
	                case UserLanguages.SerboCroatian: {
	                        return "Левел Цлеаред";
	                    }
	                case UserLanguages.Slovak: {
	                        return "Úroveň vymazaná";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Stopnja je bila očiščena";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Nivel despejado";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Nivå Komplett";
	                    }
	                case UserLanguages.Thai: {
	                        return "ล้างระดับแล้ว";
	                    }
	                case UserLanguages.Turkish: {
	                        return "Seviye Temizlendi";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Рівень очищений";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Đã xóa cấp";
	                    }
	                case UserLanguages.Bengali: {
	                        return "শ্রোতা পরিষ্কার";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Nililinis ang Antas";
	                    }
	                case UserLanguages.Hindi: {
	                        return "स्तर पार";
	                    }
	                case UserLanguages.Malay: {
	                        return "Tahap Diperbaharui";
	                    }
	                case UserLanguages.Marathi: {
	                        return "स्तर साफ";
	                    }
	                case UserLanguages.Persian: {
	                        return "سطح پاک شده";
	                    }
	                case UserLanguages.Telugu: {
	                        return "స్థాయి క్లియర్ చేయబడింది";
	                    }
	                case UserLanguages.Unknown: {
	                        return "Level Cleared";
	                    }
	                // For values with no case, default returns the English "Level Cleared", the
	                // same literal as the English and Unknown sections.
	                default: {
	                        return "Level Cleared";
	                    }
	            } // switch ( GameLanguage )
	        }

	        /// <summary>
	        /// Returns the longest text in this class, an offer to watch a video in exchange for a
	        /// few pointers. The English literal has 36 characters, while German "Sieh dir ein
	        /// Video an und erhalte ein paar Hinweise" has 51, and the Slovenian and Persian
	        /// entries are longer still. Any label showing this text should wrap or shrink rather
	        /// than assume the English width. Like the other methods, it depends only on
	        /// GameLanguage and falls back to English.
	        /// </summary>
	        public static string Translate_36()
	        {
	            // Every section returns a non-empty literal, so a caller never has to handle null
	            // or empty text from this lookup.
	            switch (GameLanguage)
	            {
	                case UserLanguages.Afrikaans: {
	                        return "Kyk na 'n video en kry 'n paar wenke";
	                    }
	                case UserLanguages.Arabic: {
	                        return "شاهد مقطع فيديو واحصل على بعض المؤشرات";
	                    }
	                case UserLanguages.Basque: {
	                        return "Bideo bat ikusi eta erakusle gutxi";
	                    }
	                case UserLanguages.Belarusian: {
	                        return "Глядзіце відэа і атрымаць некалькі паказальнікаў";
	                    }
	                case UserLanguages.Bulgarian: {
	                        return "Гледайте видеоклип и получете няколко указания";
	                    }
	                case UserLanguages.Catalan: {
	                        return "Mireu un vídeo i obtingueu alguns suggeriments";
	                    }
	                case UserLanguages.Chinese:
	                // Chinese and ChineseSimplified share this simplified-character sentence.
	                // ChineseTraditional returns the traditional-character form just below.
	                case UserLanguages.ChineseSimplified: {
	                        return "观看视频并获取一些指示";
	                    }
	                case UserLanguages.ChineseTraditional: {
	                        return "觀看視頻並獲取一些指示";
	                    }
	                case UserLanguages.Czech: {
	                        return "Sledujte video a získejte několik ukazatelů";
	                    }
	                case UserLanguages.Danish: {
	                        return "Se en video og få nogle pile";
	                    }
	                case UserLanguages.Dutch: {
	                        return "Bekijk een video en krijg enkele tips";
	                    }
	                case UserLanguages.English: {
	                        return "Watch a video and get a few pointers";
	                    }
	                case UserLanguages.Estonian: {
	                        return "Vaata videot ja saada mõned näpunäited";
	                    }
	                case UserLanguages.Finnish: {
	                        return "Katso video ja saat joitain viitteitä";
	                    }
	                case UserLanguages.French: {
	                        return "Regarder une vidéo et obtenir des pointeurs";
	                    }
	                case UserLanguages.German: {
	                        return "Sieh dir ein Video an und erhalte ein paar Hinweise";
	                    }
	                case UserLanguages.Greek: {
	                        return "Παρακολουθήστε ένα βίντεο και λάβετε μερικές πληροφορίες";
	                    }
	                case UserLanguages.Hebrew: {
	                        return "צפה בסרטון וקבל כמה עצות";
	                    }
	                case UserLanguages.Hungarian: {
	                        return "Nézzen meg egy videót és mutasson meg néhány mutatót";
	                    }
	                case UserLanguages.Icelandic: {
	                        return "Horfa á myndskeið og fáðu nokkrar ábendingar";
	                    }
	                case UserLanguages.Indonesian: {
	                        return "Tonton video dan dapatkan beberapa panah";
	                    }
	                case UserLanguages.Italian: {
	                        return "Guarda un video e ottieni alcuni suggerimenti";
	                    }
	                case UserLanguages.Japanese: {
	                        return "ビデオを見て、いくつかの指摘を得る";
	                    }
	                case UserLanguages.Korean: {
	                        return "비디오를보고 몇 가지 지침을 얻으십시오.";
	                    }
	                case UserLanguages.Latvian: {
	                        return "Noskatieties video un iegūstiet dažus norādes";
	                    }
	                case UserLanguages.Lithuanian: {
	                        return "Žiūrėkite vaizdo įrašą ir gaukite keletą patarimų";
	                    }
	                case UserLanguages.Norwegian: {
	                        return "Se på en video og få noen tips";
	                    }
	                case UserLanguages.Polish: {
	                        return "Obejrzyj film i uzyskaj kilka wskazówek";
	                    }
	                case UserLanguages.Portuguese: {
	                        return "Assista a um vídeo e receba algumas dicas";
	                    }
	                case UserLanguages.Romanian: {
	                        return "Urmăriți un videoclip și obțineți câteva indicații";
	                    }
	                case UserLanguages.Russian: {
	                        return "Посмотрите видео и получите несколько указателей";
	                    }
	                case UserLanguages.SerboCroatian: {
	                        return "Гледајте видео и добите неколико показивача";
	                    }
	                case UserLanguages.Slovak: {
	                        return "Sledujte video a získajte niekoľko ukazovateľov";
	                    }
	                case UserLanguages.Slovenian: {
	                        return "Oglejte si videoposnetek in si oglejte nekaj kazalnikov";
	                    }
	                case UserLanguages.Spanish: {
	                        return "Vea un video y obtenga algunos consejos";
	                    }
	                case UserLanguages.Swedish: {
	                        return "Titta på en video och få några tips";
	                    }
	                case UserLanguages.Thai: {
	                        return "ดูวิดีโอและดูคำแนะนำ";
	                    }
	                case UserLanguages.Turkish: {
	                        return "Bir video izleyin ve birkaç işaretçi edinin";
	                    }
	                case UserLanguages.Ukrainian: {
	                        return "Перегляньте відео та отримайте кілька покажчиків";
	                    }
	                case UserLanguages.Vietnamese: {
	                        return "Xem video và nhận một vài gợi ý";
	                    }
	                case UserLanguages.Bengali: {
	                        return "একটি ভিডিও দেখুন এবং কয়েক পয়েন্টার পান";
	                    }
	                case UserLanguages.Filipino: {
	                        return "Manood ng video at makakuha ng ilang mga payo";
	                    }
	                case UserLanguages.Hindi: {
	                        return "एक वीडियो देखें और कुछ पॉइंटर्स प्राप्त करें";
	                    }
	                case UserLanguages.Malay: {
	                        return "Tonton video dan dapatkan beberapa petunjuk";
	                    }
	                case UserLanguages.Marathi: {
	                        return "एक व्हिडिओ पहा आणि काही पॉइंटर मिळवा";
	                    }
	                // Persian is written right to left. This sentence has several words, so
	                // direction handling in the code that draws it matters more here than for the
	                // short labels.
	                case UserLanguages.Persian: {
	                        return "یک ویدیو را تماشا کنید و چند اشاره گر را دریافت کنید";
	                    }
	                case UserLanguages.Telugu: {
	                        return "వీడియో చూడండి మరియు కొన్ని గమనికలు పొందండి";
	                    }
	                // Unknown returns the English sentence, the same text as default.
	                case UserLanguages.Unknown: {
	                        return "Watch a video and get a few pointers";
	                    }
	                default: {
	                        return "Watch a video and get a few pointers";
	                    }
	            } // switch ( GameLanguage )
	        }

	    } // class TranslatedText

	} // class LocalizationTools

} // namespace Brirovex
