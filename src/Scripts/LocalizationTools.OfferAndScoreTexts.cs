/*
 * Supplies fixed display phrases in the player's language: unlock and set-count offer texts,
 * pointer and warp bundle texts, a promotional-code label, score and time labels, a coming-soon
 * notice and rating prompts, one parameterless method per phrase. Each method reads GameLanguage
 * at the moment it is called, matches it in a switch over UserLanguages members and returns a
 * string literal. Results therefore follow a language change on the next call, with no refresh
 * step, and the order of calls does not matter. Nothing here writes shared state or caches text.
 * Because TranslatedText is private, only code inside LocalizationTools can call these methods.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Brirovex
{
    /// <summary>
    /// Global translators and language tools
    /// </summary>
    public static partial class LocalizationTools
    {
        private static partial class TranslatedText
        {
            /// <summary>
            /// Produces the unlock-everything description for the current language. Nothing is
            /// passed in and nothing is stored, so the result depends only on GameLanguage at call
            /// time. For example, with GameLanguage set to UserLanguages.German the switch matches
            /// the German label and returns "Entsperrt alle Formen und alle Ebenen"; if
            /// GameLanguage then becomes Italian, the next call returns "Sblocca tutte le forme e
            /// tutti i livelli" without any other step. Two calls give the same string only while
            /// GameLanguage stays the same.
            /// </summary>
            public static string Translate_12()//Unlocks all shapes and all levels
            {
                // GameLanguage is evaluated once and compared with the case labels, and the single
                // matching section returns at once. No section needs a break, because C# rejects
                // any section with statements that could run on into the next one; only empty
                // labels, like Chinese below, may stack onto a following section.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Ontgrendel alle vorms en alle vlakke";
                    case UserLanguages.Arabic: return "يفتح جميع الأشكال وجميع المستويات";
                    case UserLanguages.Basque: return "Forma eta maila guztiak desblokeatzen ditu";
                    case UserLanguages.Belarusian: return "Разблакіроўка ўсіх формаў і ўсіх узроўняў";
                    case UserLanguages.Bulgarian: return "Отключва всички форми и всички нива";
                    case UserLanguages.Catalan: return "Desbloqueja totes les formes i tots els nivells";
                    // The Chinese label has no statements of its own, so it shares the
                    // ChineseSimplified section and gets "解锁所有形状和各个级别". ChineseTraditional is a
                    // separate section with its own characters. A generic Chinese setting is
                    // therefore always served the Simplified text, and removing this stacked label
                    // would send plain Chinese to default, which returns English.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "解锁所有形状和各个级别";
                    case UserLanguages.ChineseTraditional: return "解鎖所有形狀和各個級別";
                    case UserLanguages.Czech: return "Odemyká všechny tvary a všechny úrovně";
                    case UserLanguages.Danish: return "Låser alle former og alle niveauer";
                    case UserLanguages.Dutch: return "Ontgrendelt alle vormen en alle niveaus";
                    // This English literal is repeated word for word for Unknown and for default.
                    // The three returns are independent literals, so rewording the English text in
                    // one place leaves the fallbacks showing the old wording until they are edited
                    // as well.
                    case UserLanguages.English: return "Unlocks all shapes and all levels";
                    case UserLanguages.Estonian: return "Avab kõik kujundid ja kõik tasemed";
                    case UserLanguages.Finnish: return "Avaa kaikki muodot ja kaikki tasot";
                    case UserLanguages.French: return "Débloquer toutes les formes et tous les niveaux";
                    case UserLanguages.German: return "Entsperrt alle Formen und alle Ebenen";
                    case UserLanguages.Greek: return "Ξεκλειδώνει όλα τα σχήματα και όλα τα επίπεδα";
                    case UserLanguages.Hebrew: return "פותח את כל הצורות ואת כל הרמות";
                    case UserLanguages.Hungarian: return "Feloldja az összes alakzatot és minden szintet";
                    case UserLanguages.Icelandic: return "Lýkur öllum stærðum og öllum stigum";
                    case UserLanguages.Indonesian: return "Buka semua bentuk dan semua level";
                    case UserLanguages.Italian: return "Sblocca tutte le forme e tutti i livelli";
                    case UserLanguages.Japanese: return "すべての図形とすべてのレベルのロックを解除する";
                    case UserLanguages.Korean: return "모든 도형 및 모든 레벨 잠금 해제";
                    case UserLanguages.Latvian: return "Atver visas formas un visus līmeņus";
                    case UserLanguages.Lithuanian: return "Atveria visas formas ir visus lygius";
                    case UserLanguages.Norwegian: return "Låser opp alle former og alle nivåer";
                    case UserLanguages.Polish: return "Odblokowuje wszystkie kształty i wszystkie poziomy";
                    case UserLanguages.Portuguese: return "Desbloqueia todas as formas e todos os níveis";
                    case UserLanguages.Romanian: return "Deblochează toate formele și toate nivelurile";
                    case UserLanguages.Russian: return "Разблокирует все фигуры и все уровни";
                    case UserLanguages.SerboCroatian: return "Откључава све облике и све нивое";
                    case UserLanguages.Slovak: return "Odomkne všetky tvary a všetky úrovne";
                    case UserLanguages.Slovenian: return "Odkriva vse oblike in vse ravni";
                    case UserLanguages.Spanish: return "Desbloquea todas las formas y todos los niveles";
                    case UserLanguages.Swedish: return "Lås upp alla former och alla nivåer";
                    case UserLanguages.Thai: return "ปลดล็อครูปร่างและทุกระดับ";
                    case UserLanguages.Turkish: return "Tüm şekilleri ve tüm seviyeleri açar";
                    case UserLanguages.Ukrainian: return "Відкриває всі форми і всі рівні";
                    case UserLanguages.Vietnamese: return "Mở khóa tất cả hình dạng và tất cả các cấp";
                    case UserLanguages.Bengali: return "সব আকার এবং সব স্তরের আনলক";
                    case UserLanguages.Filipino: return "Binubuksan ang lahat ng mga hugis at lahat ng antas";
                    case UserLanguages.Hindi: return "सभी आकार और सभी स्तरों को अनलॉक करता है";
                    case UserLanguages.Malay: return "Membuka kunci semua bentuk dan semua peringkat";
                    case UserLanguages.Marathi: return "सर्व आकार आणि सर्व स्तर उघडा";
                    case UserLanguages.Persian: return "تمام اشکال و تمام سطوح را باز می کند";
                    case UserLanguages.Telugu: return "అన్ని ఆకారాలు మరియు అన్ని స్థాయిలను అన్లాక్ చేస్తోంది";
                    case UserLanguages.Unknown: return "Unlocks all shapes and all levels";
                    // Reached by any UserLanguages value with no label above, including a member
                    // added to the enum without a section here. It returns the English text, so
                    // every path through this method ends in a non-null literal and no language
                    // value can make it throw.
                    default: return "Unlocks all shapes and all levels";
                }
            }

            /// <summary>
            /// Returns the lead-in text of an offer for five sets in the current language. The
            /// number 5 is written into every literal rather than formatted in, so a different pack
            /// size means editing the digits in every language string. The English form "5 Sets
            /// For" stops at the preposition, and this method appends nothing after it; for
            /// GameLanguage French the result is "5 ensembles pour", for Czech "5 sad pro".
            /// </summary>
            public static string Translate_13()//5 SETS FOR ...
            {
                // The same lookup as the unlock description: one read of GameLanguage per call,
                // the section for the single matching label returns, and a value with no label
                // falls through to default.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "5 stelle vir";
                    case UserLanguages.Arabic: return "5 مجموعات ل";
                    case UserLanguages.Basque: return "5 multzoentzako";
                    case UserLanguages.Belarusian: return "5 камплектаў для";
                    case UserLanguages.Bulgarian: return "5 комплекта за";
                    case UserLanguages.Catalan: return "5 jocs per a";
                    // Chinese stacks onto ChineseSimplified, and here ChineseSimplified and
                    // ChineseTraditional return the identical literal "5套". For this phrase the
                    // choice between the two Chinese variants makes no visible difference, though
                    // each still has its own section that can be edited separately.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "5套";
                    case UserLanguages.ChineseTraditional: return "5套";
                    case UserLanguages.Czech: return "5 sad pro";
                    case UserLanguages.Danish: return "5 sæt til";
                    case UserLanguages.Dutch: return "5 sets voor";
                    case UserLanguages.English: return "5 Sets For";
                    // Estonian returns "5 komplekti" with nothing after the noun, as do Finnish,
                    // Hungarian, Japanese, Korean and Lithuanian, and the Chinese sections return
                    // "5套". Code that places text after this result therefore cannot rely on it
                    // ending in a word that matches the English trailing preposition.
                    case UserLanguages.Estonian: return "5 komplekti";
                    case UserLanguages.Finnish: return "5 sarjaa";
                    case UserLanguages.French: return "5 ensembles pour";
                    case UserLanguages.German: return "5 Sätze für";
                    case UserLanguages.Greek: return "5 σύνολα για";
                    case UserLanguages.Hebrew: return "5 ערכות עבור";
                    case UserLanguages.Hungarian: return "5 készlet";
                    case UserLanguages.Icelandic: return "5 setur fyrir";
                    case UserLanguages.Indonesian: return "5 set untuk";
                    case UserLanguages.Italian: return "5 set per";
                    case UserLanguages.Japanese: return "5セット";
                    case UserLanguages.Korean: return "5 세트";
                    case UserLanguages.Latvian: return "5 komplekti par";
                    case UserLanguages.Lithuanian: return "5 rinkiniai";
                    case UserLanguages.Norwegian: return "5 sett for";
                    case UserLanguages.Polish: return "5 zestawów dla";
                    case UserLanguages.Portuguese: return "5 conjuntos para";
                    case UserLanguages.Romanian: return "5 seturi pentru";
                    case UserLanguages.Russian: return "5 комплектов для";
                    case UserLanguages.SerboCroatian: return "5 сетова за";
                    case UserLanguages.Slovak: return "5 sád pre";
                    case UserLanguages.Slovenian: return "5 sklopov za";
                    case UserLanguages.Spanish: return "5 juegos para";
                    case UserLanguages.Swedish: return "5 uppsättningar för";
                    case UserLanguages.Thai: return "5 ชุดสำหรับ";
                    case UserLanguages.Turkish: return "5 takım için";
                    case UserLanguages.Ukrainian: return "5 комплектів для";
                    case UserLanguages.Vietnamese: return "5 bộ cho";
                    case UserLanguages.Bengali: return "5 জন্য সেট";
                    case UserLanguages.Filipino: return "5 Mga Grupo Para sa";
                    case UserLanguages.Hindi: return "5 के लिए सेट करता है";
                    case UserLanguages.Malay: return "5 Kumpulan Untuk";
                    case UserLanguages.Marathi: return "5 साठी सेट";
                    case UserLanguages.Persian: return "5 مجموعه برای";
                    case UserLanguages.Telugu: return "5 సెట్స్ కోసం";
                    case UserLanguages.Unknown: return "5 Sets For";
                    // Any value without its own label, as well as Unknown just above, ends with "5
                    // Sets For", matching the English section word for word.
                    default: return "5 Sets For";
                }
            }

            /// <summary>
            /// Gives the ten-set offer lead-in; apart from the digits 10 its structure mirrors the
            /// five-set method, with its own copy of every literal. Traced for GameLanguage
            /// Swedish, the switch matches the Swedish label and returns "10 uppsättningar för";
            /// for Spanish it returns "10 juegos para"; for Korean it returns "10 세트". Changing the
            /// count means rewriting the digits in each section.
            /// </summary>
            public static string Translate_14()//10 SETS FOR ...
            {
                // No shared lookup table is used: each offer method carries its own switch. Adding
                // a language means adding a labelled section in this method and in each of its
                // neighbours; where it is left out, that language falls through to English in that
                // method only, while others may already show it translated.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "10 stelle vir";
                    case UserLanguages.Arabic: return "10 مجموعات ل";
                    case UserLanguages.Basque: return "10 multzoentzako";
                    case UserLanguages.Belarusian: return "10 камплектаў для";
                    case UserLanguages.Bulgarian: return "10 комплекта за";
                    case UserLanguages.Catalan: return "10 jocs per a";
                    // ChineseSimplified and ChineseTraditional both yield "10套", and Chinese
                    // reaches the same section through the empty stacked label, so all three
                    // Chinese values give one string here.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "10套";
                    case UserLanguages.ChineseTraditional: return "10套";
                    case UserLanguages.Czech: return "10 sad pro";
                    case UserLanguages.Danish: return "10 sæt til";
                    case UserLanguages.Dutch: return "10 sets voor";
                    case UserLanguages.English: return "10 Sets For";
                    case UserLanguages.Estonian: return "10 komplekti";
                    case UserLanguages.Finnish: return "10 sarjaa";
                    case UserLanguages.French: return "10 ensembles pour";
                    case UserLanguages.German: return "10 Sätze für";
                    case UserLanguages.Greek: return "10 σύνολα για";
                    case UserLanguages.Hebrew: return "10 ערכות עבור";
                    case UserLanguages.Hungarian: return "10 készlet";
                    case UserLanguages.Icelandic: return "10 setur fyrir";
                    case UserLanguages.Indonesian: return "10 set untuk";
                    case UserLanguages.Italian: return "10 set per";
                    case UserLanguages.Japanese: return "10セット";
                    case UserLanguages.Korean: return "10 세트";
                    case UserLanguages.Latvian: return "10 komplekti par";
                    case UserLanguages.Lithuanian: return "10 rinkiniai";
                    case UserLanguages.Norwegian: return "10 sett for";
                    case UserLanguages.Polish: return "10 zestawów dla";
                    case UserLanguages.Portuguese: return "10 conjuntos para";
                    case UserLanguages.Romanian: return "10 seturi pentru";
                    case UserLanguages.Russian: return "10 комплектов для";
                    case UserLanguages.SerboCroatian: return "10 сетова за";
                    case UserLanguages.Slovak: return "10 sád pre";
                    case UserLanguages.Slovenian: return "10 sklopov za";
                    case UserLanguages.Spanish: return "10 juegos para";
                    case UserLanguages.Swedish: return "10 uppsättningar för";
                    case UserLanguages.Thai: return "10 ชุดสำหรับ";
                    case UserLanguages.Turkish: return "10 takım için";
                    case UserLanguages.Ukrainian: return "10 комплектів для";
                    case UserLanguages.Vietnamese: return "10 bộ cho";
                    case UserLanguages.Bengali: return "10 জন্য সেট";
                    case UserLanguages.Filipino: return "10 Mga Grupo Para sa";
                    case UserLanguages.Hindi: return "10 के लिए सेट करता है";
                    case UserLanguages.Malay: return "10 Kumpulan Untuk";
                    case UserLanguages.Marathi: return "10 सेट";
                    case UserLanguages.Persian: return "10 مجموعه برای";
                    case UserLanguages.Telugu: return "10 సెట్స్ కోసం";
                    case UserLanguages.Unknown: return "10 Sets For";
                    // Fallback for values without their own section; returns "10 Sets For". A
                    // language missing from this switch therefore shows English for this phrase
                    // even if the other switches in this class list it.
                    default: return "10 Sets For";
                }
            }

            /// <summary>
            /// Fifteen-set offer lead-in, the third of the set-count texts; every literal begins
            /// with "15". For GameLanguage Portuguese the result is "15 conjuntos para", for
            /// Turkish "15 takım için", and for Hungarian "15 készlet". As with the five- and
            /// ten-set methods, the count lives inside the text, so nothing here can produce a
            /// different number.
            /// </summary>
            public static string Translate_15()//15 SETS FOR ...
            {
                // Evaluated fresh on every call. A string kept from an earlier call stays in the
                // language that was current when it was fetched, so text that must follow a
                // language change has to be fetched again.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 stelle vir";
                    case UserLanguages.Arabic: return "15 مجموعات ل";
                    case UserLanguages.Basque: return "15 multzoentzako";
                    case UserLanguages.Belarusian: return "15 камплектаў для";
                    case UserLanguages.Bulgarian: return "15 комплекта за";
                    case UserLanguages.Catalan: return "15 jocs per a";
                    // Chinese shares the ChineseSimplified section, and both Chinese sections
                    // return "15套" in this method, matching the pattern of the five- and ten-set
                    // texts.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "15套";
                    case UserLanguages.ChineseTraditional: return "15套";
                    case UserLanguages.Czech: return "15 sad pro";
                    case UserLanguages.Danish: return "15 sæt til";
                    case UserLanguages.Dutch: return "15 sets voor";
                    // English literal for fifteen sets; the same text is returned again, as
                    // separate literals, for Unknown and by default below.
                    case UserLanguages.English: return "15 Sets For";
                    case UserLanguages.Estonian: return "15 komplekti";
                    case UserLanguages.Finnish: return "15 sarjaa";
                    case UserLanguages.French: return "15 ensembles pour";
                    case UserLanguages.German: return "15 Sätze für";
                    case UserLanguages.Greek: return "15 σύνολα για";
                    case UserLanguages.Hebrew: return "15 ערכות עבור";
                    case UserLanguages.Hungarian: return "15 készlet";
                    case UserLanguages.Icelandic: return "15 setur fyrir";
                    case UserLanguages.Indonesian: return "15 set untuk";
                    case UserLanguages.Italian: return "15 set per";
                    case UserLanguages.Japanese: return "15セット";
                    case UserLanguages.Korean: return "15 세트";
                    case UserLanguages.Latvian: return "15 komplekti par";
                    case UserLanguages.Lithuanian: return "15 rinkiniai";
                    case UserLanguages.Norwegian: return "15 sett for";
                    case UserLanguages.Polish: return "15 zestawów dla";
                    case UserLanguages.Portuguese: return "15 conjuntos para";
                    case UserLanguages.Romanian: return "15 seturi pentru";
                    case UserLanguages.Russian: return "15 комплектов для";
                    case UserLanguages.SerboCroatian: return "15 сетова за";
                    case UserLanguages.Slovak: return "15 sád pre";
                    case UserLanguages.Slovenian: return "15 sklopov za";
                    case UserLanguages.Spanish: return "15 juegos para";
                    case UserLanguages.Swedish: return "15 uppsättningar för";
                    case UserLanguages.Thai: return "15 ชุดสำหรับ";
                    case UserLanguages.Turkish: return "15 takım için";
                    case UserLanguages.Ukrainian: return "15 комплектів для";
                    case UserLanguages.Vietnamese: return "15 bộ cho";
                    case UserLanguages.Bengali: return "15 জন্য সেট";
                    case UserLanguages.Filipino: return "15 Mga Grupo Para sa";
                    case UserLanguages.Hindi: return "15 के लिए सेट करता है";
                    case UserLanguages.Malay: return "15 Kumpulan Untuk";
                    case UserLanguages.Marathi: return "15 साठी सेट";
                    case UserLanguages.Persian: return "15 مجموعه برای";
                    case UserLanguages.Telugu: return "15 సెట్స్ కోసం";
                    case UserLanguages.Unknown: return "15 Sets For";
                    // Default return for languages with no section; it is the English text, so an
                    // unmatched value never yields null or an empty string.
                    default: return "15 Sets For";
                }
            }

            /// <summary>
            /// Returns the short five-count prefix without any word for sets, chosen by
            /// GameLanguage. For French the result is "5 pour", for Korean "5에 대한", for Dutch "5
            /// voor". As with the set texts, the count is fixed inside each literal and nothing is
            /// appended after it in this method.
            /// </summary>
            public static string Translate_16()//5 FOR ...
            {
                // Same per-call switch on GameLanguage. The method takes no count parameter, so a
                // different number means calling a different method rather than passing a value.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "5 vir";
                    case UserLanguages.Arabic: return "5 من أجل";
                    case UserLanguages.Basque: return "5 para";
                    case UserLanguages.Belarusian: return "5 для";
                    case UserLanguages.Bulgarian: return "5 за";
                    case UserLanguages.Catalan: return "5 per a";
                    // Chinese reaches the ChineseSimplified section, which returns "5为", while
                    // ChineseTraditional returns "5為". Unlike the set-count methods, the two
                    // Chinese sections return different literals here.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "5为";
                    case UserLanguages.ChineseTraditional: return "5為";
                    case UserLanguages.Czech: return "5 pro";
                    case UserLanguages.Danish: return "5 for";
                    case UserLanguages.Dutch: return "5 voor";
                    case UserLanguages.English: return "5 For";
                    case UserLanguages.Estonian: return "5 jaoks";
                    case UserLanguages.Finnish: return "5: lle";
                    case UserLanguages.French: return "5 pour";
                    case UserLanguages.German: return "5 für";
                    case UserLanguages.Greek: return "5 για";
                    // Hebrew returns the bare digit "5", as does Japanese further down, so in
                    // those languages the result carries no word beside the number and is a single
                    // character long.
                    case UserLanguages.Hebrew: return "5";
                    case UserLanguages.Hungarian: return "5 az";
                    case UserLanguages.Icelandic: return "5 fyrir";
                    case UserLanguages.Indonesian: return "5 untuk";
                    case UserLanguages.Italian: return "5 per";
                    case UserLanguages.Japanese: return "5";
                    case UserLanguages.Korean: return "5에 대한";
                    case UserLanguages.Latvian: return "5 par";
                    case UserLanguages.Lithuanian: return "5 už";
                    case UserLanguages.Norwegian: return "5 for";
                    case UserLanguages.Polish: return "5 dla";
                    case UserLanguages.Portuguese: return "5 para";
                    case UserLanguages.Romanian: return "5 pentru";
                    case UserLanguages.Russian: return "5 для";
                    case UserLanguages.SerboCroatian: return "5 за";
                    case UserLanguages.Slovak: return "5 pre";
                    case UserLanguages.Slovenian: return "5 za";
                    case UserLanguages.Spanish: return "5 para";
                    case UserLanguages.Swedish: return "5 för";
                    case UserLanguages.Thai: return "5 สำหรับ";
                    case UserLanguages.Turkish: return "5 için";
                    case UserLanguages.Ukrainian: return "5 за";
                    case UserLanguages.Vietnamese: return "5 cho";
                    case UserLanguages.Bengali: return "5 জন্য";
                    case UserLanguages.Filipino: return "5 Para";
                    case UserLanguages.Hindi: return "5 के लिए";
                    case UserLanguages.Malay: return "5 Untuk";
                    case UserLanguages.Marathi: return "5 साठी";
                    case UserLanguages.Persian: return "5 برای";
                    case UserLanguages.Telugu: return "5 కోసం";
                    case UserLanguages.Unknown: return "5 For";
                    // Values without a section get "5 For", the same text as English and Unknown.
                    default: return "5 For";
                }
            }

            /// <summary>
            /// Ten-count prefix, following the same pattern as the five-count method with 10
            /// written into each literal. Traced for GameLanguage Indonesian, the result is "10
            /// untuk"; for Finnish it is "10: lle", where the colon and space are part of the
            /// literal and are returned unchanged.
            /// </summary>
            public static string Translate_17()//10 FOR ...
            {
                // The switch compares GameLanguage with UserLanguages constants. A value matching
                // none of the named labels, such as a number cast to UserLanguages, does not
                // throw; it reaches default and gets English.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "10 vir";
                    case UserLanguages.Arabic: return "10 من أجل";
                    case UserLanguages.Basque: return "10 para";
                    case UserLanguages.Belarusian: return "10 для";
                    case UserLanguages.Bulgarian: return "10 за";
                    case UserLanguages.Catalan: return "10 per a";
                    // Chinese stacks onto ChineseSimplified for "10为", while ChineseTraditional
                    // has its own "10為".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "10为";
                    case UserLanguages.ChineseTraditional: return "10為";
                    case UserLanguages.Czech: return "10 pro";
                    case UserLanguages.Danish: return "10 for";
                    case UserLanguages.Dutch: return "10 voor";
                    case UserLanguages.English: return "10 For";
                    case UserLanguages.Estonian: return "10 jaoks";
                    case UserLanguages.Finnish: return "10: lle";
                    case UserLanguages.French: return "10 pour";
                    case UserLanguages.German: return "10 für";
                    case UserLanguages.Greek: return "10 για";
                    // Hebrew yields "10" alone, and Japanese likewise returns only the digits, so
                    // the text for these two languages is two characters with no spaces.
                    case UserLanguages.Hebrew: return "10";
                    case UserLanguages.Hungarian: return "10 az";
                    case UserLanguages.Icelandic: return "10 fyrir";
                    case UserLanguages.Indonesian: return "10 untuk";
                    case UserLanguages.Italian: return "10 per";
                    case UserLanguages.Japanese: return "10";
                    case UserLanguages.Korean: return "10에 대한";
                    case UserLanguages.Latvian: return "10 par";
                    case UserLanguages.Lithuanian: return "10 už";
                    case UserLanguages.Norwegian: return "10 for";
                    case UserLanguages.Polish: return "10 dla";
                    case UserLanguages.Portuguese: return "10 para";
                    case UserLanguages.Romanian: return "10 pentru";
                    case UserLanguages.Russian: return "10 для";
                    case UserLanguages.SerboCroatian: return "10 за";
                    case UserLanguages.Slovak: return "10 pre";
                    case UserLanguages.Slovenian: return "10 za";
                    case UserLanguages.Spanish: return "10 para";
                    case UserLanguages.Swedish: return "10 för";
                    case UserLanguages.Thai: return "10 สำหรับ";
                    case UserLanguages.Turkish: return "10 için";
                    case UserLanguages.Ukrainian: return "10 за";
                    case UserLanguages.Vietnamese: return "10 cho";
                    case UserLanguages.Bengali: return "10 জন্য";
                    case UserLanguages.Filipino: return "10 Para";
                    case UserLanguages.Hindi: return "10 के लिए";
                    case UserLanguages.Malay: return "10 Untuk";
                    case UserLanguages.Marathi: return "10 साठी";
                    case UserLanguages.Persian: return "10 برای";
                    case UserLanguages.Telugu: return "10 కోసం";
                    case UserLanguages.Unknown: return "10 For";
                    // Fallback for unlisted values; returns "10 For", identical to the English
                    // section.
                    default: return "10 For";
                }
            }

            /// <summary>
            /// Fifteen-count prefix, the last of the 5, 10 and 15 short prefixes. Each of the three
            /// methods holds its own literals, so a wording change for one language must be made in
            /// all three to stay consistent. For GameLanguage Greek the result is "15 για"; for
            /// Romanian it is "15 pentru".
            /// </summary>
            public static string Translate_18()//15 FOR ...
            {
                // Matched once per call; every section, including default, ends in a return of a
                // literal, so the method cannot finish without a value.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 vir";
                    case UserLanguages.Arabic: return "15 من أجل";
                    case UserLanguages.Basque: return "15 para";
                    case UserLanguages.Belarusian: return "15 для";
                    case UserLanguages.Bulgarian: return "15 за";
                    case UserLanguages.Catalan: return "15 per a";
                    // The empty Chinese label shares ChineseSimplified and returns "15为";
                    // ChineseTraditional returns "15為".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "15为";
                    case UserLanguages.ChineseTraditional: return "15為";
                    case UserLanguages.Czech: return "15 pro";
                    case UserLanguages.Danish: return "15 for";
                    case UserLanguages.Dutch: return "15 voor";
                    case UserLanguages.English: return "15 For";
                    case UserLanguages.Estonian: return "15 jaoks";
                    case UserLanguages.Finnish: return "15: lle";
                    case UserLanguages.French: return "15 pour";
                    case UserLanguages.German: return "15 für";
                    case UserLanguages.Greek: return "15 για";
                    // Hebrew returns just "15", and Japanese does the same, so these results
                    // contain only the number.
                    case UserLanguages.Hebrew: return "15";
                    case UserLanguages.Hungarian: return "15 az";
                    case UserLanguages.Icelandic: return "15 fyrir";
                    case UserLanguages.Indonesian: return "15 untuk";
                    case UserLanguages.Italian: return "15 per";
                    case UserLanguages.Japanese: return "15";
                    case UserLanguages.Korean: return "15에 대한";
                    case UserLanguages.Latvian: return "15 par";
                    case UserLanguages.Lithuanian: return "15 už";
                    case UserLanguages.Norwegian: return "15 for";
                    case UserLanguages.Polish: return "15 dla";
                    case UserLanguages.Portuguese: return "15 para";
                    case UserLanguages.Romanian: return "15 pentru";
                    case UserLanguages.Russian: return "15 для";
                    case UserLanguages.SerboCroatian: return "15 за";
                    case UserLanguages.Slovak: return "15 pre";
                    case UserLanguages.Slovenian: return "15 za";
                    case UserLanguages.Spanish: return "15 para";
                    case UserLanguages.Swedish: return "15 för";
                    case UserLanguages.Thai: return "15 สำหรับ";
                    case UserLanguages.Turkish: return "15 için";
                    case UserLanguages.Ukrainian: return "15 за";
                    case UserLanguages.Vietnamese: return "15 cho";
                    case UserLanguages.Bengali: return "15 জন্য";
                    case UserLanguages.Filipino: return "15 Para";
                    case UserLanguages.Hindi: return "15 के लिए";
                    case UserLanguages.Malay: return "15 Untuk";
                    case UserLanguages.Marathi: return "15 साठी";
                    case UserLanguages.Persian: return "15 برای";
                    case UserLanguages.Telugu: return "15 కోసం";
                    case UserLanguages.Unknown: return "15 For";
                    // Languages without a section receive "15 For", matching English and Unknown.
                    default: return "15 For";
                }
            }

            /// <summary>
            /// Returns the fifteen-pointer-set bundle text for the current language, with the count
            /// placed first in every literal: "15 Pointer Sets" in English, "15 Zeigersets" for
            /// German, "15 Juegos de punteros" for Spanish. Unlike the set-count prefixes, the
            /// English text here is a complete noun phrase and does not end in a preposition.
            /// </summary>
            public static string Translate_19()//WITH 15 POINTER SETS
            {
                // The number is not a separate value anywhere in this method, so changing the
                // bundle size means rewriting the leading digits in every section.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 wyser stelle";
                    case UserLanguages.Arabic: return "15 مجموعة المؤشر";
                    case UserLanguages.Basque: return "15 erakusle multzo";
                    case UserLanguages.Belarusian: return "15 камплектаў паказальнік";
                    case UserLanguages.Bulgarian: return "15 набор показалеца";
                    case UserLanguages.Catalan: return "15 Conjunts de punter";
                    // Chinese shares ChineseSimplified, returning "15个指针集", while
                    // ChineseTraditional returns "15個指針集", so here the two Chinese variants
                    // differ.
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "15个指针集";
                    case UserLanguages.ChineseTraditional: return "15個指針集";
                    case UserLanguages.Czech: return "15 Sad ukazatelů";
                    case UserLanguages.Danish: return "15 Pil sæt";
                    case UserLanguages.Dutch: return "15 Pijlsets";
                    case UserLanguages.English: return "15 Pointer Sets";
                    case UserLanguages.Estonian: return "15 Kursori komplekti";
                    case UserLanguages.Finnish: return "15 Osoitinryhmää";
                    case UserLanguages.French: return "15 Ensembles de Pointeurs";
                    case UserLanguages.German: return "15 Zeigersets";
                    case UserLanguages.Greek: return "15 σύνολα δείκτη";
                    case UserLanguages.Hebrew: return "15 ערכות מצביע";
                    case UserLanguages.Hungarian: return "15 Mutató készlet";
                    case UserLanguages.Icelandic: return "15 Bendill setur";
                    case UserLanguages.Indonesian: return "15 Panah set";
                    case UserLanguages.Italian: return "15 Set di puntatori";
                    // Japanese returns "15個のポインタセット" with no space after the number, while Korean
                    // below uses "15 개의 포인터 세트" with spaces. Spacing is exactly what each literal
                    // contains; nothing here adds or trims it.
                    case UserLanguages.Japanese: return "15個のポインタセット";
                    case UserLanguages.Korean: return "15 개의 포인터 세트";
                    case UserLanguages.Latvian: return "15 Rādītāju komplekti";
                    case UserLanguages.Lithuanian: return "15 žymeklių rinkiniai";
                    case UserLanguages.Norwegian: return "15 Pekersett";
                    case UserLanguages.Polish: return "15 zestawów wskaźników";
                    case UserLanguages.Portuguese: return "15 Conjuntos de ponteiros";
                    case UserLanguages.Romanian: return "15 Seturi de indicatoare";
                    case UserLanguages.Russian: return "15 указательных наборов";
                    case UserLanguages.SerboCroatian: return "15 показивачких сетова";
                    case UserLanguages.Slovak: return "15 Súprav ukazovateľov";
                    case UserLanguages.Slovenian: return "15 Kompletov kazalcev";
                    case UserLanguages.Spanish: return "15 Juegos de punteros";
                    case UserLanguages.Swedish: return "15 Pekersatser";
                    case UserLanguages.Thai: return "15 ชุดตัวชี้";
                    case UserLanguages.Turkish: return "15 Işaretçi kümesi";
                    case UserLanguages.Ukrainian: return "15 наборів покажчиків";
                    case UserLanguages.Vietnamese: return "15 bộ con trỏ";
                    case UserLanguages.Bengali: return "15 পয়েন্টার সেট";
                    case UserLanguages.Filipino: return "15 Mga Puntong Grupo";
                    case UserLanguages.Hindi: return "15 सूचक समूह";
                    case UserLanguages.Malay: return "15 Kumpulan Penunjuk";
                    case UserLanguages.Marathi: return "15 पॉइंटर सेट";
                    case UserLanguages.Persian: return "15 اشاره گر مجموعه";
                    case UserLanguages.Telugu: return "15 పాయింటర్ సెట్స్";
                    case UserLanguages.Unknown: return "15 Pointer Sets";
                    // Any language without a section gets "15 Pointer Sets", the English text.
                    default: return "15 Pointer Sets";
                }
            }

            /// <summary>
            /// Returns the fifteen-warp bundle text. In English, Unknown and default the word is
            /// "Warps", while the other sections use their language's word for portals, such as "15
            /// Portale" for German and "15 Portails" for French. Each result starts with "15", and
            /// that count is fixed in the text like the other bundle and offer phrases.
            /// </summary>
            public static string Translate_20()//AND 15 WARPS
            {
                // The matched section returns one literal; nothing in this method joins this text
                // with the pointer-set text or with any other phrase.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 Portalen";
                    case UserLanguages.Arabic: return "15 بوابات";
                    case UserLanguages.Basque: return "15 atariak";
                    case UserLanguages.Belarusian: return "15 парталы";
                    case UserLanguages.Bulgarian: return "15 Портали";
                    case UserLanguages.Catalan: return "15 Portals";
                    // Chinese shares ChineseSimplified ("15个门户"); ChineseTraditional returns
                    // "15個門戶".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "15个门户";
                    case UserLanguages.ChineseTraditional: return "15個門戶";
                    case UserLanguages.Czech: return "15 Portály";
                    case UserLanguages.Danish: return "15 Portaler";
                    case UserLanguages.Dutch: return "15 Portaal";
                    case UserLanguages.English: return "15 Warps";
                    case UserLanguages.Estonian: return "15 Portaalid";
                    case UserLanguages.Finnish: return "15 Portaali";
                    case UserLanguages.French: return "15 Portails";
                    case UserLanguages.German: return "15 Portale";
                    case UserLanguages.Greek: return "15 Πύλες";
                    case UserLanguages.Hebrew: return "15 פורטלים";
                    case UserLanguages.Hungarian: return "15 Portálok";
                    case UserLanguages.Icelandic: return "15 Gáttir";
                    case UserLanguages.Indonesian: return "15 Portal";
                    case UserLanguages.Italian: return "15 Portali";
                    // Japanese has a space between "15" and the word here, unlike its pointer-set
                    // literal, so spacing differs between methods as well as between languages.
                    case UserLanguages.Japanese: return "15 ポータル";
                    case UserLanguages.Korean: return "15 포털";
                    case UserLanguages.Latvian: return "15 Portāli";
                    case UserLanguages.Lithuanian: return "15 Portalai";
                    case UserLanguages.Norwegian: return "15 Portaler";
                    case UserLanguages.Polish: return "15 Portale";
                    case UserLanguages.Portuguese: return "15 Portais";
                    case UserLanguages.Romanian: return "15 Portaluri";
                    case UserLanguages.Russian: return "15 Порталы";
                    case UserLanguages.SerboCroatian: return "15 Портали";
                    case UserLanguages.Slovak: return "15 Portály";
                    case UserLanguages.Slovenian: return "15 Portali";
                    case UserLanguages.Spanish: return "15 Portales";
                    case UserLanguages.Swedish: return "15 Portaler";
                    case UserLanguages.Thai: return "15 พอร์ทัล";
                    case UserLanguages.Turkish: return "15 Portallar";
                    case UserLanguages.Ukrainian: return "15 Портали";
                    case UserLanguages.Vietnamese: return "15 Cổng thông tin";
                    case UserLanguages.Bengali: return "15 পোর্টাল";
                    case UserLanguages.Filipino: return "15 Mga Portal";
                    case UserLanguages.Hindi: return "15 पोर्टल";
                    case UserLanguages.Malay: return "15 Portal";
                    case UserLanguages.Marathi: return "15 पोर्टल";
                    case UserLanguages.Persian: return "15 پورتال";
                    case UserLanguages.Telugu: return "15 పోర్టల్స్";
                    case UserLanguages.Unknown: return "15 Warps";
                    // Values without a section return "15 Warps", the same as English and Unknown.
                    default: return "15 Warps";
                }
            }

            /// <summary>
            /// Returns the label for a promotional code in the current language. It contains no
            /// number and takes no input, so the text depends on nothing but GameLanguage. For
            /// GameLanguage Danish the result is "Kampagnekode", for Korean "프로모션 코드", for Italian
            /// "Codice promozionale".
            /// </summary>
            public static string Translate_21()//PROMOTIONAL CODE
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Promosiekode";
                    case UserLanguages.Arabic: return "رمز ترويجي";
                    case UserLanguages.Basque: return "Promozio kodea";
                    case UserLanguages.Belarusian: return "Промакод";
                    case UserLanguages.Bulgarian: return "Промоционален код";
                    case UserLanguages.Catalan: return "Codi promocional";
                    // Chinese shares ChineseSimplified ("优惠码"), and ChineseTraditional has "優惠碼".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "优惠码";
                    case UserLanguages.ChineseTraditional: return "優惠碼";
                    case UserLanguages.Czech: return "Propagační kód";
                    case UserLanguages.Danish: return "Kampagnekode";
                    case UserLanguages.Dutch: return "Promotiecode";
                    case UserLanguages.English: return "Promotional Code";
                    case UserLanguages.Estonian: return "Sooduskood";
                    case UserLanguages.Finnish: return "Tarjouskoodi";
                    case UserLanguages.French: return "Code promotionnel";
                    case UserLanguages.German: return "Aktionscode";
                    case UserLanguages.Greek: return "Κωδικός προσφοράς";
                    case UserLanguages.Hebrew: return "קוד הטבה";
                    case UserLanguages.Hungarian: return "Promóciós kód";
                    case UserLanguages.Icelandic: return "Afsláttarkóði";
                    case UserLanguages.Indonesian: return "Kode promo";
                    case UserLanguages.Italian: return "Codice promozionale";
                    case UserLanguages.Japanese: return "プロモーションコード";
                    case UserLanguages.Korean: return "프로모션 코드";
                    case UserLanguages.Latvian: return "Akcijas kods";
                    case UserLanguages.Lithuanian: return "Akcijos kodas";
                    case UserLanguages.Norwegian: return "Kampanjekode";
                    case UserLanguages.Polish: return "Kod promocyjny";
                    case UserLanguages.Portuguese: return "Código promocional";
                    case UserLanguages.Romanian: return "Cod promoțional";
                    // Russian returns "Промокод", the same literal as Ukrainian. Sections are
                    // grouped by label, not by shared text, so each language keeps its own return
                    // and editing one leaves the other as it is.
                    case UserLanguages.Russian: return "Промокод";
                    case UserLanguages.SerboCroatian: return "Промотивни код";
                    case UserLanguages.Slovak: return "Propagačný kód";
                    case UserLanguages.Slovenian: return "Promocijska koda";
                    case UserLanguages.Spanish: return "Código promocional";
                    case UserLanguages.Swedish: return "Kampanjkod";
                    case UserLanguages.Thai: return "รหัสโปรโมชั่น";
                    case UserLanguages.Turkish: return "Promosyon kodu";
                    case UserLanguages.Ukrainian: return "Промокод";
                    case UserLanguages.Vietnamese: return "Mã khuyến mãi";
                    case UserLanguages.Bengali: return "প্রোমো কোড";
                    case UserLanguages.Filipino: return "Promo code";
                    case UserLanguages.Hindi: return "प्रोमो कोड";
                    case UserLanguages.Malay: return "Kod promosi";
                    case UserLanguages.Marathi: return "प्रोमो कोड";
                    case UserLanguages.Persian: return "کد تبلیغاتی";
                    case UserLanguages.Telugu: return "ప్రోమో కోడ్";
                    case UserLanguages.Unknown: return "Promotional Code";
                    // Default supplies "Promotional Code" for languages without a section here.
                    default: return "Promotional Code";
                }
            }

            /// <summary>
            /// Returns the high-score label for the current language, for example "Highscore" for
            /// German and "ハイスコア" for Japanese. The text is only a label: no score value is
            /// formatted into it, and any number shown with it is not joined here.
            /// </summary>
            public static string Translate_22()//HIGH SCORE
            {
                // Matched once per call against the labels below; every section returns a
                // non-empty literal.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Hoogste telling";
                    case UserLanguages.Arabic: return "أعلى نتيجة";
                    case UserLanguages.Basque: return "Puntuazio onena";
                    case UserLanguages.Belarusian: return "Рэкорд";
                    case UserLanguages.Bulgarian: return "Рекорд";
                    case UserLanguages.Catalan: return "Puntuació màxima";
                    // Chinese shares the ChineseSimplified section, and both Chinese sections
                    // return "最高分".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "最高分";
                    case UserLanguages.ChineseTraditional: return "最高分";
                    case UserLanguages.Czech: return "Nejvyšší skóre";
                    case UserLanguages.Danish: return "Højeste score";
                    case UserLanguages.Dutch: return "Hoogste score";
                    case UserLanguages.English: return "High Score";
                    case UserLanguages.Estonian: return "Parim tulemus";
                    case UserLanguages.Finnish: return "Ennätys";
                    case UserLanguages.French: return "Meilleur score";
                    case UserLanguages.German: return "Highscore";
                    case UserLanguages.Greek: return "Υψηλότερη βαθμολογία";
                    case UserLanguages.Hebrew: return "שיא";
                    case UserLanguages.Hungarian: return "Legjobb pontszám";
                    case UserLanguages.Icelandic: return "Hæsta stig";
                    case UserLanguages.Indonesian: return "Skor tertinggi";
                    case UserLanguages.Italian: return "Punteggio massimo";
                    case UserLanguages.Japanese: return "ハイスコア";
                    case UserLanguages.Korean: return "최고 점수";
                    case UserLanguages.Latvian: return "Labākais rezultāts";
                    case UserLanguages.Lithuanian: return "Geriausias rezultatas";
                    case UserLanguages.Norwegian: return "Høyeste poengsum";
                    case UserLanguages.Polish: return "Najlepszy wynik";
                    case UserLanguages.Portuguese: return "Recorde";
                    case UserLanguages.Romanian: return "Scor maxim";
                    // Russian returns "Рекорд", the same literal as Bulgarian, SerboCroatian and
                    // Ukrainian, while Belarusian uses "Рэкорд". Each sits in its own section, so
                    // a change to one does not reach the others.
                    case UserLanguages.Russian: return "Рекорд";
                    case UserLanguages.SerboCroatian: return "Рекорд";
                    case UserLanguages.Slovak: return "Najvyššie skóre";
                    case UserLanguages.Slovenian: return "Najboljši rezultat";
                    case UserLanguages.Spanish: return "Puntuación máxima";
                    case UserLanguages.Swedish: return "Högsta poäng";
                    case UserLanguages.Thai: return "คะแนนสูงสุด";
                    case UserLanguages.Turkish: return "En yüksek skor";
                    case UserLanguages.Ukrainian: return "Рекорд";
                    case UserLanguages.Vietnamese: return "Điểm cao nhất";
                    case UserLanguages.Bengali: return "সর্বোচ্চ স্কোর";
                    case UserLanguages.Filipino: return "Pinakamataas na iskor";
                    case UserLanguages.Hindi: return "उच्चतम स्कोर";
                    case UserLanguages.Malay: return "Skor tertinggi";
                    case UserLanguages.Marathi: return "सर्वोच्च गुण";
                    case UserLanguages.Persian: return "بالاترین امتیاز";
                    case UserLanguages.Telugu: return "అత్యధిక స్కోరు";
                    case UserLanguages.Unknown: return "High Score";
                    // Any unlisted language falls to "High Score".
                    default: return "High Score";
                }
            }

            /// <summary>
            /// Returns the best-time label in the current language, such as "Bestzeit" for German
            /// or "Mejor tiempo" for Spanish. Like the high-score label it carries no time value,
            /// and nothing here formats minutes or seconds.
            /// </summary>
            public static string Translate_23()//BEST TIME
            {
                // GameLanguage is compared with the UserLanguages constants. Since the method has
                // no parameters, the language cannot be chosen per call; it changes only through
                // GameLanguage itself.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Beste tyd";
                    case UserLanguages.Arabic: return "أفضل وقت";
                    case UserLanguages.Basque: return "Denbora onena";
                    case UserLanguages.Belarusian: return "Лепшы час";
                    case UserLanguages.Bulgarian: return "Най-добро време";
                    case UserLanguages.Catalan: return "Millor temps";
                    // Chinese shares ChineseSimplified ("最佳时间"), and ChineseTraditional returns
                    // "最佳時間".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "最佳时间";
                    case UserLanguages.ChineseTraditional: return "最佳時間";
                    case UserLanguages.Czech: return "Nejlepší čas";
                    case UserLanguages.Danish: return "Bedste tid";
                    case UserLanguages.Dutch: return "Beste tijd";
                    case UserLanguages.English: return "Best Time";
                    case UserLanguages.Estonian: return "Parim aeg";
                    case UserLanguages.Finnish: return "Paras aika";
                    case UserLanguages.French: return "Meilleur temps";
                    case UserLanguages.German: return "Bestzeit";
                    case UserLanguages.Greek: return "Καλύτερος χρόνος";
                    case UserLanguages.Hebrew: return "הזמן הטוב ביותר";
                    case UserLanguages.Hungarian: return "Legjobb idő";
                    case UserLanguages.Icelandic: return "Besti tími";
                    case UserLanguages.Indonesian: return "Waktu terbaik";
                    case UserLanguages.Italian: return "Miglior tempo";
                    case UserLanguages.Japanese: return "ベストタイム";
                    case UserLanguages.Korean: return "최고 기록";
                    case UserLanguages.Latvian: return "Labākais laiks";
                    case UserLanguages.Lithuanian: return "Geriausias laikas";
                    case UserLanguages.Norwegian: return "Beste tid";
                    case UserLanguages.Polish: return "Najlepszy czas";
                    case UserLanguages.Portuguese: return "Melhor tempo";
                    case UserLanguages.Romanian: return "Cel mai bun timp";
                    case UserLanguages.Russian: return "Лучшее время";
                    case UserLanguages.SerboCroatian: return "Најбоље време";
                    case UserLanguages.Slovak: return "Najlepší čas";
                    case UserLanguages.Slovenian: return "Najboljši čas";
                    case UserLanguages.Spanish: return "Mejor tiempo";
                    case UserLanguages.Swedish: return "Bästa tid";
                    case UserLanguages.Thai: return "เวลาที่ดีที่สุด";
                    case UserLanguages.Turkish: return "En iyi süre";
                    case UserLanguages.Ukrainian: return "Найкращий час";
                    case UserLanguages.Vietnamese: return "Thời gian tốt nhất";
                    case UserLanguages.Bengali: return "সেরা সময়";
                    case UserLanguages.Filipino: return "Pinakamahusay na oras";
                    case UserLanguages.Hindi: return "सर्वश्रेष्ठ समय";
                    case UserLanguages.Malay: return "Masa terbaik";
                    case UserLanguages.Marathi: return "सर्वोत्तम वेळ";
                    case UserLanguages.Persian: return "بهترین زمان";
                    case UserLanguages.Telugu: return "ఉత్తమ సమయం";
                    case UserLanguages.Unknown: return "Best Time";
                    // Unlisted languages get the English "Best Time".
                    default: return "Best Time";
                }
            }

            /// <summary>
            /// Returns the time-bonus label in the current language, for example "Zeitbonus" for
            /// German and "Premia czasowa" for Polish. No bonus amount is part of the string.
            /// </summary>
            public static string Translate_24()//TIME BONUS
            {
                // Single switch on GameLanguage. Equal outputs for different languages, such as
                // "Tidsbonus" for Danish, Norwegian and Swedish, come from separate sections with
                // equal literals, not from a shared entry.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Tydbonus";
                    case UserLanguages.Arabic: return "مكافأة الوقت";
                    case UserLanguages.Basque: return "Denbora saria";
                    case UserLanguages.Belarusian: return "Бонус за час";
                    case UserLanguages.Bulgarian: return "Бонус за време";
                    case UserLanguages.Catalan: return "Bonificació de temps";
                    // Chinese stacks onto ChineseSimplified ("时间奖励"); ChineseTraditional returns
                    // "時間獎勵".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "时间奖励";
                    case UserLanguages.ChineseTraditional: return "時間獎勵";
                    case UserLanguages.Czech: return "Časový bonus";
                    case UserLanguages.Danish: return "Tidsbonus";
                    case UserLanguages.Dutch: return "Tijdbonus";
                    case UserLanguages.English: return "Time Bonus";
                    case UserLanguages.Estonian: return "Ajaboonus";
                    case UserLanguages.Finnish: return "Aikabonus";
                    case UserLanguages.French: return "Bonus de temps";
                    case UserLanguages.German: return "Zeitbonus";
                    case UserLanguages.Greek: return "Μπόνους χρόνου";
                    case UserLanguages.Hebrew: return "בונוס זמן";
                    case UserLanguages.Hungarian: return "Időbónusz";
                    case UserLanguages.Icelandic: return "Tímabónus";
                    case UserLanguages.Indonesian: return "Bonus waktu";
                    case UserLanguages.Italian: return "Bonus tempo";
                    case UserLanguages.Japanese: return "タイムボーナス";
                    case UserLanguages.Korean: return "시간 보너스";
                    case UserLanguages.Latvian: return "Laika bonuss";
                    case UserLanguages.Lithuanian: return "Laiko premija";
                    case UserLanguages.Norwegian: return "Tidsbonus";
                    case UserLanguages.Polish: return "Premia czasowa";
                    case UserLanguages.Portuguese: return "Bônus de tempo";
                    case UserLanguages.Romanian: return "Bonus de timp";
                    case UserLanguages.Russian: return "Бонус за время";
                    case UserLanguages.SerboCroatian: return "Бонус за време";
                    case UserLanguages.Slovak: return "Časový bonus";
                    case UserLanguages.Slovenian: return "Časovni bonus";
                    case UserLanguages.Spanish: return "Bonificación de tiempo";
                    case UserLanguages.Swedish: return "Tidsbonus";
                    case UserLanguages.Thai: return "โบนัสเวลา";
                    case UserLanguages.Turkish: return "Zaman bonusu";
                    case UserLanguages.Ukrainian: return "Бонус за час";
                    case UserLanguages.Vietnamese: return "Thưởng thời gian";
                    case UserLanguages.Bengali: return "সময় বোনাস";
                    case UserLanguages.Filipino: return "Bonus sa oras";
                    case UserLanguages.Hindi: return "समय बोनस";
                    case UserLanguages.Malay: return "Bonus masa";
                    case UserLanguages.Marathi: return "वेळ बोनस";
                    case UserLanguages.Persian: return "پاداش زمان";
                    case UserLanguages.Telugu: return "సమయ బోనస్";
                    case UserLanguages.Unknown: return "Time Bonus";
                    // Default returns "Time Bonus" for languages without a section here.
                    default: return "Time Bonus";
                }
            }

            /// <summary>
            /// Returns the coming-soon notice in the current language, for example "Demnächst" for
            /// German and "Próximamente" for Spanish. The text is fixed, with no placeholder for a
            /// date or item name.
            /// </summary>
            public static string Translate_25()//COMING SOON
            {
                // Each call re-reads GameLanguage, so a notice fetched before a language change
                // keeps its old text until this method is called again.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Kom binnekort";
                    case UserLanguages.Arabic: return "قريبًا";
                    case UserLanguages.Basque: return "Laster";
                    case UserLanguages.Belarusian: return "Хутка";
                    case UserLanguages.Bulgarian: return "Очаквайте скоро";
                    case UserLanguages.Catalan: return "Properament";
                    // Chinese shares ChineseSimplified ("即将推出"); ChineseTraditional returns
                    // "即將推出".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "即将推出";
                    case UserLanguages.ChineseTraditional: return "即將推出";
                    case UserLanguages.Czech: return "Již brzy";
                    case UserLanguages.Danish: return "Kommer snart";
                    case UserLanguages.Dutch: return "Binnenkort";
                    case UserLanguages.English: return "Coming Soon";
                    case UserLanguages.Estonian: return "Varsti tulekul";
                    case UserLanguages.Finnish: return "Tulossa pian";
                    case UserLanguages.French: return "Bientôt disponible";
                    case UserLanguages.German: return "Demnächst";
                    case UserLanguages.Greek: return "Έρχεται σύντομα";
                    case UserLanguages.Hebrew: return "בקרוב";
                    case UserLanguages.Hungarian: return "Hamarosan";
                    case UserLanguages.Icelandic: return "Væntanlegt";
                    case UserLanguages.Indonesian: return "Segera hadir";
                    case UserLanguages.Italian: return "Prossimamente";
                    case UserLanguages.Japanese: return "近日公開";
                    case UserLanguages.Korean: return "출시 예정";
                    case UserLanguages.Latvian: return "Drīzumā";
                    case UserLanguages.Lithuanian: return "Netrukus";
                    case UserLanguages.Norwegian: return "Kommer snart";
                    case UserLanguages.Polish: return "Wkrótce";
                    case UserLanguages.Portuguese: return "Em breve";
                    case UserLanguages.Romanian: return "În curând";
                    case UserLanguages.Russian: return "Скоро";
                    case UserLanguages.SerboCroatian: return "Ускоро";
                    case UserLanguages.Slovak: return "Už čoskoro";
                    case UserLanguages.Slovenian: return "Kmalu";
                    case UserLanguages.Spanish: return "Próximamente";
                    case UserLanguages.Swedish: return "Kommer snart";
                    // Thai returns "เร็วๆ นี้", which has a space inside the literal. Each literal
                    // is returned unchanged, so any spacing is exactly what the source text holds.
                    case UserLanguages.Thai: return "เร็วๆ นี้";
                    case UserLanguages.Turkish: return "Çok yakında";
                    case UserLanguages.Ukrainian: return "Незабаром";
                    case UserLanguages.Vietnamese: return "Sắp ra mắt";
                    case UserLanguages.Bengali: return "শীঘ্রই আসছে";
                    case UserLanguages.Filipino: return "Malapit na";
                    case UserLanguages.Hindi: return "जल्द आ रहा है";
                    case UserLanguages.Malay: return "Akan datang";
                    case UserLanguages.Marathi: return "लवकरच येत आहे";
                    case UserLanguages.Persian: return "به زودی";
                    case UserLanguages.Telugu: return "త్వరలో వస్తుంది";
                    case UserLanguages.Unknown: return "Coming Soon";
                    // Unlisted languages receive "Coming Soon".
                    default: return "Coming Soon";
                }
            }

            /// <summary>
            /// Returns the one-word rate action in the current language, such as "Bewerten" for
            /// German or "Oceń" for Polish. It is the short form of the longer rate-our-game prompt
            /// in the next method, and the two are kept as independent literals.
            /// </summary>
            public static string Translate_26()//RATE
            {
                // Matched against UserLanguages once per call. Lengths vary by language, from
                // "Rate" in English to "Gefa einkunn" in Icelandic, so anything sized from this
                // text gets a different width per language.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Gradeer";
                    case UserLanguages.Arabic: return "قيّم";
                    case UserLanguages.Basque: return "Baloratu";
                    case UserLanguages.Belarusian: return "Ацаніць";
                    case UserLanguages.Bulgarian: return "Оцени";
                    case UserLanguages.Catalan: return "Valora";
                    // Chinese shares ChineseSimplified ("评分"); ChineseTraditional returns "評分".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "评分";
                    case UserLanguages.ChineseTraditional: return "評分";
                    case UserLanguages.Czech: return "Ohodnotit";
                    case UserLanguages.Danish: return "Bedøm";
                    case UserLanguages.Dutch: return "Beoordelen";
                    case UserLanguages.English: return "Rate";
                    case UserLanguages.Estonian: return "Hinda";
                    case UserLanguages.Finnish: return "Arvioi";
                    case UserLanguages.French: return "Évaluer";
                    case UserLanguages.German: return "Bewerten";
                    case UserLanguages.Greek: return "Βαθμολογήστε";
                    case UserLanguages.Hebrew: return "דרג";
                    case UserLanguages.Hungarian: return "Értékelés";
                    case UserLanguages.Icelandic: return "Gefa einkunn";
                    case UserLanguages.Indonesian: return "Beri nilai";
                    case UserLanguages.Italian: return "Valuta";
                    case UserLanguages.Japanese: return "評価する";
                    case UserLanguages.Korean: return "평가하기";
                    case UserLanguages.Latvian: return "Novērtēt";
                    case UserLanguages.Lithuanian: return "Įvertinti";
                    case UserLanguages.Norwegian: return "Vurder";
                    case UserLanguages.Polish: return "Oceń";
                    case UserLanguages.Portuguese: return "Avaliar";
                    case UserLanguages.Romanian: return "Evaluează";
                    case UserLanguages.Russian: return "Оценить";
                    case UserLanguages.SerboCroatian: return "Оцени";
                    case UserLanguages.Slovak: return "Ohodnotiť";
                    case UserLanguages.Slovenian: return "Oceni";
                    case UserLanguages.Spanish: return "Valorar";
                    case UserLanguages.Swedish: return "Betygsätt";
                    case UserLanguages.Thai: return "ให้คะแนน";
                    case UserLanguages.Turkish: return "Değerlendir";
                    case UserLanguages.Ukrainian: return "Оцінити";
                    case UserLanguages.Vietnamese: return "Đánh giá";
                    case UserLanguages.Bengali: return "রেটিং দিন";
                    case UserLanguages.Filipino: return "I-rate";
                    case UserLanguages.Hindi: return "रेट करें";
                    case UserLanguages.Malay: return "Nilai";
                    case UserLanguages.Marathi: return "रेट करा";
                    case UserLanguages.Persian: return "امتیاز دهید";
                    case UserLanguages.Telugu: return "రేట్ చేయండి";
                    case UserLanguages.Unknown: return "Rate";
                    // Default yields "Rate" for any language without its own section.
                    default: return "Rate";
                }
            }

            /// <summary>
            /// Returns the full rate-our-game prompt for the current language, for example "Bewerte
            /// unser Spiel" for German and "Valora nuestro juego" for Spanish. Its wording is
            /// separate from the one-word rate text, so editing one does not change the other.
            /// </summary>
            public static string Translate_27()//RATE OUR GAME
            {
                // GameLanguage selects the section. For SerboCroatian the result is "Оцените нашу
                // игру", the same literal that Russian returns, each from its own section.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Gradeer ons speletjie";
                    case UserLanguages.Arabic: return "قيّم لعبتنا";
                    case UserLanguages.Basque: return "Baloratu gure jokoa";
                    case UserLanguages.Belarusian: return "Ацаніце нашу гульню";
                    case UserLanguages.Bulgarian: return "Оценете нашата игра";
                    case UserLanguages.Catalan: return "Valora el nostre joc";
                    // Chinese shares ChineseSimplified ("为我们的游戏评分"); ChineseTraditional returns
                    // "為我們的遊戲評分".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "为我们的游戏评分";
                    case UserLanguages.ChineseTraditional: return "為我們的遊戲評分";
                    case UserLanguages.Czech: return "Ohodnoťte naši hru";
                    case UserLanguages.Danish: return "Bedøm vores spil";
                    case UserLanguages.Dutch: return "Beoordeel ons spel";
                    case UserLanguages.English: return "Rate Our Game";
                    case UserLanguages.Estonian: return "Hinda meie mängu";
                    case UserLanguages.Finnish: return "Arvioi pelimme";
                    case UserLanguages.French: return "Évaluez notre jeu";
                    case UserLanguages.German: return "Bewerte unser Spiel";
                    case UserLanguages.Greek: return "Βαθμολογήστε το παιχνίδι μας";
                    case UserLanguages.Hebrew: return "דרגו את המשחק שלנו";
                    case UserLanguages.Hungarian: return "Értékeld a játékunkat";
                    case UserLanguages.Icelandic: return "Gefðu leiknum okkar einkunn";
                    case UserLanguages.Indonesian: return "Beri nilai game kami";
                    case UserLanguages.Italian: return "Valuta il nostro gioco";
                    case UserLanguages.Japanese: return "ゲームを評価してください";
                    case UserLanguages.Korean: return "게임을 평가해 주세요";
                    case UserLanguages.Latvian: return "Novērtējiet mūsu spēli";
                    case UserLanguages.Lithuanian: return "Įvertinkite mūsų žaidimą";
                    case UserLanguages.Norwegian: return "Vurder spillet vårt";
                    case UserLanguages.Polish: return "Oceń naszą grę";
                    case UserLanguages.Portuguese: return "Avalie nosso jogo";
                    case UserLanguages.Romanian: return "Evaluează jocul nostru";
                    case UserLanguages.Russian: return "Оцените нашу игру";
                    case UserLanguages.SerboCroatian: return "Оцените нашу игру";
                    case UserLanguages.Slovak: return "Ohodnoťte našu hru";
                    case UserLanguages.Slovenian: return "Ocenite našo igro";
                    case UserLanguages.Spanish: return "Valora nuestro juego";
                    case UserLanguages.Swedish: return "Betygsätt vårt spel";
                    case UserLanguages.Thai: return "ให้คะแนนเกมของเรา";
                    case UserLanguages.Turkish: return "Oyunumuzu değerlendirin";
                    case UserLanguages.Ukrainian: return "Оцініть нашу гру";
                    case UserLanguages.Vietnamese: return "Đánh giá trò chơi của chúng tôi";
                    case UserLanguages.Bengali: return "আমাদের গেমটি রেট করুন";
                    case UserLanguages.Filipino: return "I-rate ang aming laro";
                    case UserLanguages.Hindi: return "हमारे गेम को रेट करें";
                    case UserLanguages.Malay: return "Nilai permainan kami";
                    case UserLanguages.Marathi: return "आमच्या गेमला रेट करा";
                    case UserLanguages.Persian: return "به بازی ما امتیاز دهید";
                    case UserLanguages.Telugu: return "మా ఆటను రేట్ చేయండి";
                    case UserLanguages.Unknown: return "Rate Our Game";
                    // Unlisted languages get "Rate Our Game".
                    default: return "Rate Our Game";
                }
            }

            /// <summary>
            /// Returns the invitation to share an opinion, in the current language. For German it
            /// is "Teile deine Meinung mit der Welt", for Japanese "あなたの意見を世界と共有しましょう". Like every
            /// method here, it reads GameLanguage, returns one literal and keeps nothing between
            /// calls.
            /// </summary>
            public static string Translate_28()//SHARE YOUR OPINION WITH THE WORLD
            {
                // One switch on GameLanguage per call. Danish and Norwegian both return "Del din
                // mening med verden" from separate sections, so a change for one of them has to be
                // repeated for the other to keep them equal.
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Deel jou mening met die wêreld";
                    case UserLanguages.Arabic: return "شارك رأيك مع العالم";
                    case UserLanguages.Basque: return "Partekatu zure iritzia munduarekin";
                    case UserLanguages.Belarusian: return "Падзяліцеся сваім меркаваннем са светам";
                    case UserLanguages.Bulgarian: return "Споделете мнението си със света";
                    case UserLanguages.Catalan: return "Comparteix la teva opinió amb el món";
                    // Chinese shares ChineseSimplified ("与世界分享您的意见"); ChineseTraditional returns
                    // "與世界分享您的意見".
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "与世界分享您的意见";
                    case UserLanguages.ChineseTraditional: return "與世界分享您的意見";
                    case UserLanguages.Czech: return "Sdílejte svůj názor se světem";
                    case UserLanguages.Danish: return "Del din mening med verden";
                    case UserLanguages.Dutch: return "Deel je mening met de wereld";
                    case UserLanguages.English: return "Share your opinion with the world";
                    case UserLanguages.Estonian: return "Jaga oma arvamust maailmaga";
                    case UserLanguages.Finnish: return "Jaa mielipiteesi maailman kanssa";
                    case UserLanguages.French: return "Partagez votre avis avec le monde";
                    case UserLanguages.German: return "Teile deine Meinung mit der Welt";
                    case UserLanguages.Greek: return "Μοιραστείτε τη γνώμη σας με τον κόσμο";
                    case UserLanguages.Hebrew: return "שתפו את דעתכם עם העולם";
                    case UserLanguages.Hungarian: return "Oszd meg a véleményed a világgal";
                    case UserLanguages.Icelandic: return "Deildu skoðun þinni með heiminum";
                    case UserLanguages.Indonesian: return "Bagikan pendapat Anda dengan dunia";
                    case UserLanguages.Italian: return "Condividi la tua opinione con il mondo";
                    case UserLanguages.Japanese: return "あなたの意見を世界と共有しましょう";
                    case UserLanguages.Korean: return "여러분의 의견을 세상과 공유하세요";
                    case UserLanguages.Latvian: return "Dalieties ar savu viedokli ar pasauli";
                    case UserLanguages.Lithuanian: return "Pasidalinkite savo nuomone su pasauliu";
                    case UserLanguages.Norwegian: return "Del din mening med verden";
                    case UserLanguages.Polish: return "Podziel się swoją opinią ze światem";
                    case UserLanguages.Portuguese: return "Compartilhe sua opinião com o mundo";
                    case UserLanguages.Romanian: return "Împărtășește-ți părerea cu lumea";
                    case UserLanguages.Russian: return "Поделитесь своим мнением с миром";
                    case UserLanguages.SerboCroatian: return "Поделите своје мишљење са светом";
                    case UserLanguages.Slovak: return "Podeľte sa o svoj názor so svetom";
                    case UserLanguages.Slovenian: return "Delite svoje mnenje s svetom";
                    case UserLanguages.Spanish: return "Comparte tu opinión con el mundo";
                    case UserLanguages.Swedish: return "Dela din åsikt med världen";
                    case UserLanguages.Thai: return "แบ่งปันความคิดเห็นของคุณกับโลก";
                    case UserLanguages.Turkish: return "Fikrinizi dünyayla paylaşın";
                    case UserLanguages.Ukrainian: return "Поділіться своєю думкою зі світом";
                    case UserLanguages.Vietnamese: return "Chia sẻ ý kiến của bạn với thế giới";
                    case UserLanguages.Bengali: return "বিশ্বের সাথে আপনার মতামত শেয়ার করুন";
                    case UserLanguages.Filipino: return "Ibahagi ang iyong opinyon sa mundo";
                    case UserLanguages.Hindi: return "दुनिया के साथ अपनी राय साझा करें";
                    case UserLanguages.Malay: return "Kongsi pendapat anda dengan dunia";
                    case UserLanguages.Marathi: return "तुमचे मत जगासोबत शेअर करा";
                    case UserLanguages.Persian: return "نظر خود را با جهان به اشتراک بگذارید";
                    case UserLanguages.Telugu: return "మీ అభిప్రాయాన్ని ప్రపంచంతో పంచుకోండి";
                    case UserLanguages.Unknown: return "Share your opinion with the world";
                    // Default returns the English sentence, so no language value leaves this
                    // method without text.
                    default: return "Share your opinion with the world";
                }
            }
        }
    }
}
