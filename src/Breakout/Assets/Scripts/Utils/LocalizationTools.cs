using UnityEngine;
using UnityEngine.UI;

using Obscurus.Fonts.LanguageSupport;

namespace Brirovex
{
    /// <summary>
    /// Glabal translators and language tools
    /// </summary>
    public static partial class LocalizationTools
    {
        private static partial class TranslatedText
        {
            public static string Translate_12()//Unlocks all shapes and all levels
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "Ontgrendel alle vorms en alle vlakke";
                    case UserLanguages.Arabic: return "يفتح جميع الأشكال وجميع المستويات";
                    case UserLanguages.Basque: return "Forma eta maila guztiak desblokeatzen ditu";
                    case UserLanguages.Belarusian: return "Разблакіроўка ўсіх формаў і ўсіх узроўняў";
                    case UserLanguages.Bulgarian: return "Отключва всички форми и всички нива";
                    case UserLanguages.Catalan: return "Desbloqueja totes les formes i tots els nivells";
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "解锁所有形状和各个级别";
                    case UserLanguages.ChineseTraditional: return "解鎖所有形狀和各個級別";
                    case UserLanguages.Czech: return "Odemyká všechny tvary a všechny úrovně";
                    case UserLanguages.Danish: return "Låser alle former og alle niveauer";
                    case UserLanguages.Dutch: return "Ontgrendelt alle vormen en alle niveaus";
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
                    default: return "Unlocks all shapes and all levels";
                }
            }

            public static string Translate_13()//5 SETS FOR ...
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "5 stelle vir";
                    case UserLanguages.Arabic: return "5 مجموعات ل";
                    case UserLanguages.Basque: return "5 multzoentzako";
                    case UserLanguages.Belarusian: return "5 камплектаў для";
                    case UserLanguages.Bulgarian: return "5 комплекта за";
                    case UserLanguages.Catalan: return "5 jocs per a";
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "5套";
                    case UserLanguages.ChineseTraditional: return "5套";
                    case UserLanguages.Czech: return "5 sad pro";
                    case UserLanguages.Danish: return "5 sæt til";
                    case UserLanguages.Dutch: return "5 sets voor";
                    case UserLanguages.English: return "5 Sets For";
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
                    default: return "5 Sets For";
                }
            }

            public static string Translate_14()//10 SETS FOR ...
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "10 stelle vir";
                    case UserLanguages.Arabic: return "10 مجموعات ل";
                    case UserLanguages.Basque: return "10 multzoentzako";
                    case UserLanguages.Belarusian: return "10 камплектаў для";
                    case UserLanguages.Bulgarian: return "10 комплекта за";
                    case UserLanguages.Catalan: return "10 jocs per a";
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
                    default: return "10 Sets For";
                }
            }

            public static string Translate_15()//15 SETS FOR ...
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 stelle vir";
                    case UserLanguages.Arabic: return "15 مجموعات ل";
                    case UserLanguages.Basque: return "15 multzoentzako";
                    case UserLanguages.Belarusian: return "15 камплектаў для";
                    case UserLanguages.Bulgarian: return "15 комплекта за";
                    case UserLanguages.Catalan: return "15 jocs per a";
                    case UserLanguages.Chinese:
                    case UserLanguages.ChineseSimplified: return "15套";
                    case UserLanguages.ChineseTraditional: return "15套";
                    case UserLanguages.Czech: return "15 sad pro";
                    case UserLanguages.Danish: return "15 sæt til";
                    case UserLanguages.Dutch: return "15 sets voor";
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
                    default: return "15 Sets For";
                }
            }

            public static string Translate_16()//5 FOR ...
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "5 vir";
                    case UserLanguages.Arabic: return "5 من أجل";
                    case UserLanguages.Basque: return "5 para";
                    case UserLanguages.Belarusian: return "5 для";
                    case UserLanguages.Bulgarian: return "5 за";
                    case UserLanguages.Catalan: return "5 per a";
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
                    default: return "5 For";
                }
            }

            public static string Translate_17()//10 FOR ...
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "10 vir";
                    case UserLanguages.Arabic: return "10 من أجل";
                    case UserLanguages.Basque: return "10 para";
                    case UserLanguages.Belarusian: return "10 для";
                    case UserLanguages.Bulgarian: return "10 за";
                    case UserLanguages.Catalan: return "10 per a";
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
                    default: return "10 For";
                }
            }

            public static string Translate_18()//15 FOR ...
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 vir";
                    case UserLanguages.Arabic: return "15 من أجل";
                    case UserLanguages.Basque: return "15 para";
                    case UserLanguages.Belarusian: return "15 для";
                    case UserLanguages.Bulgarian: return "15 за";
                    case UserLanguages.Catalan: return "15 per a";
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
                    default: return "15 For";
                }
            }

            public static string Translate_19()//WITH 15 POINTER SETS
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 wyser stelle";
                    case UserLanguages.Arabic: return "15 مجموعة المؤشر";
                    case UserLanguages.Basque: return "15 erakusle multzo";
                    case UserLanguages.Belarusian: return "15 камплектаў паказальнік";
                    case UserLanguages.Bulgarian: return "15 набор показалеца";
                    case UserLanguages.Catalan: return "15 Conjunts de punter";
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
                    default: return "15 Pointer Sets";
                }
            }

            public static string Translate_20()//AND 15 WARPS
            {
                switch (GameLanguage)
                {
                    case UserLanguages.Afrikaans: return "15 Portalen";
                    case UserLanguages.Arabic: return "15 بوابات";
                    case UserLanguages.Basque: return "15 atariak";
                    case UserLanguages.Belarusian: return "15 парталы";
                    case UserLanguages.Bulgarian: return "15 Портали";
                    case UserLanguages.Catalan: return "15 Portals";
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
                    default: return "15 Warps";
                }
            }
        }
    }
}
