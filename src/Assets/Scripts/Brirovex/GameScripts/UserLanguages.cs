namespace Brirovex
{
    public enum UserLanguages
    {
        Afrikaans,
        Arabic,
        Basque,
        Belarusian,
        /// <summary>
        /// Bengali, Bangladesh.
        /// </summary>
        Bengali = 50,
        /// <summary>
        /// Resets the count after Bengali = 50, so Bulgarian is 4, after Belarusian at 3.
        /// </summary>
        Bulgarian = 4,
        Catalan,
        Chinese,
        /// <summary>
        /// Chinese is 6; the two variants take 40 and 41, just past Vietnamese at 39.
        /// </summary>
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Czech = 7,
        Danish,
        Dutch,
        English,
        Estonian,
        /// <summary>
        /// Filipino, Philippines.
        /// </summary>
        Filipino = 51, 
        Finnish = 13,
        French,
        German,
        Greek,
        Hebrew,
        /// <summary>
        /// Hindi, India.
        /// </summary>
        Hindi = 52, 
        Hungarian = 18,
        Icelandic,
        Indonesian,
        Italian,
        Japanese,
        Korean,
        Latvian,
        Lithuanian,
        /// <summary>
        /// Malay, Malaysia.
        /// </summary>
        Malay = 53, 
        /// <summary>
        /// Marathi, India.
        /// </summary>
        Marathi = 54, 
        Norwegian = 26,
        /// <summary>
        /// Persian, Iran.
        /// </summary>
        Persian = 55,
        Polish = 27,
        Portuguese,
        Romanian,
        Russian,
        /// <summary>
        /// Serbo-Croatian, Used In Bosnia.
        /// </summary>
        SerboCroatian, 
        Slovak,
        Slovenian,
        Spanish,
        Swedish,
        /// <summary>
        /// Telugu, India.
        /// </summary>
        Telugu = 56, 
        /// <summary>
        /// Restarts after Telugu = 56; Thai through Vietnamese are 36 to 39.
        /// </summary>
        Thai = 36,
        Turkish,
        Ukrainian,
        Vietnamese,
        /// <summary>
        /// Zero is Afrikaans, so an unset value reads as Afrikaans, not Unknown.
        /// </summary>
        Unknown = 42
    }
}
