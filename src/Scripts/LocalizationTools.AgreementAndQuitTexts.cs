/*
 * Returns six short interface texts in the player's current language, one parameterless static
 * method per text, each choosing a string literal by switching on GameLanguage. The texts are a
 * notice that the terms have changed, a tutorial button label, a quit confirmation question, YES
 * and NO answers, and a prompt asking the player to accept the terms of service and privacy
 * policy. The methods share no state of their own and only read GameLanguage at the moment of each
 * call, so no call order is needed. A language change shows up on the next call with no cache to
 * reset. Any language without its own case, including Unknown, gets the English text.
 */
namespace Brirovex
{
	public static partial class LocalizationTools
	{
		static partial class TranslatedText
		{
			/// <summary>
			/// Returns the notice that the terms have been updated. Like its neighbours, it takes
			/// no arguments and works only from GameLanguage, reading it once when the switch is
			/// entered. Every arm returns a string literal, so the result is never null and the
			/// method never throws for any language value.
			/// </summary>
			public static string Translate_37()
			{
				// Each case ends in a return, and C# does not let a case with statements fall
				// through to the next one. A language can therefore never pick up a neighbour's
				// text by accident. Reordering the arms does not change any result, because each
				// label is matched on its own.
				switch (GameLanguage) {
				case UserLanguages.Afrikaans:
					return "Ons het ons bepalings opgedateer";
				case UserLanguages.Arabic:
					return "لقد قمنا بتحديث شروطنا";
				case UserLanguages.Basque:
					return "Gure terminoak eguneratu ditugu";
				case UserLanguages.Belarusian:
					return "Мы абнавілі нашы ўмовы";
				case UserLanguages.Bulgarian:
					return "Актуализирахме нашите условия";
				case UserLanguages.Catalan:
					return "Hem actualitzat els nostres termes";
				// Chinese and ChineseSimplified are stacked labels on one arm, so both return the
				// simplified text. For example, with GameLanguage set to Chinese the switch
				// matches the first label, runs the shared return and gives the same string as
				// ChineseSimplified. ChineseTraditional has its own arm.
				case UserLanguages.Chinese:
				case UserLanguages.ChineseSimplified:
					return "我们更新了条款";
				case UserLanguages.ChineseTraditional:
					return "我們更新了條款";
				case UserLanguages.Czech:
					return "Aktualizovali jsme naše podmínky";
				case UserLanguages.Danish:
					return "Vi har opdateret vores vilkår";
				case UserLanguages.Dutch:
					return "Wij hebben onze voorwaarden bijgewerkt";
				// The English wording here is repeated word for word in the Unknown and default
				// arms below. Changing the English text means editing all three to keep English
				// speakers and unmatched languages consistent.
				case UserLanguages.English:
					return "We've updated our Terms";
				case UserLanguages.Estonian:
					return "Oleme värskendanud meie tingimusi";
				case UserLanguages.Finnish:
					return "Olemme päivittäneet ehdot";
				case UserLanguages.French:
					return "Nous avons mis à jour nos termes";
				case UserLanguages.German:
					return "Wir haben unsere AGB aktualisiert";
				case UserLanguages.Greek:
					return "Έχουμε ενημερώσει τους όρους μας";
				case UserLanguages.Hebrew:
					return "עדכנו את התנאים שלנו";
				case UserLanguages.Hungarian:
					return "Frissítettük feltételeinket";
				case UserLanguages.Icelandic:
					return "Við höfum uppfært skilmála okkar";
				case UserLanguages.Indonesian:
					return "Kami telah memperbarui istilah kami";
				case UserLanguages.Italian:
					return "Abbiamo aggiornato il nostro termine";
				case UserLanguages.Japanese:
					return "我々は条件を更新した";
				case UserLanguages.Korean:
					return "우리는 약관을 업데이트했습니다";
				case UserLanguages.Latvian:
					return "Mēs esam atjauninājuši mūsu noteikumus";
				case UserLanguages.Lithuanian:
					return "Mes atnaujinome terminus";
				case UserLanguages.Norwegian:
					return "Vi har oppdatert våre vilkår";
				case UserLanguages.Polish:
					return "Zaktualizowaliśmy nasze warunki";
				case UserLanguages.Portuguese:
					return "Nós atualizamos nossos termos";
				case UserLanguages.Romanian:
					return "Ne-am actualizat termenii";
				case UserLanguages.Russian:
					return "Мы обновили наши условия";
				case UserLanguages.SerboCroatian:
					return "Ажурирали смо наше услове";
				case UserLanguages.Slovak:
					return "Aktualizovali sme naše podmienky";
				case UserLanguages.Slovenian:
					return "Posodobili smo pogoje";
				case UserLanguages.Spanish:
					return "Hemos actualizado nuestros términos";
				case UserLanguages.Swedish:
					return "Vi har uppdaterat våra villkor";
				case UserLanguages.Thai:
					return "เราได้อัปเดตข้อกำหนดของเราแล้ว";
				case UserLanguages.Turkish:
					return "Şartlarımızı güncelledik";
				case UserLanguages.Ukrainian:
					return "Ми оновили наші умови";
				case UserLanguages.Vietnamese:
					return "Chúng tôi đã cập nhật các điều khoản của chúng tôi";
				case UserLanguages.Bengali:
					return "আমরা আমাদের শর্তাবলী আপডেট করেছি";
				case UserLanguages.Filipino:
					return "Na-update namin ang aming mga tuntunin";
				case UserLanguages.Hindi:
					return "हमने अपनी शर्तों को अपडेट किया है";
				case UserLanguages.Malay:
					return "Kami telah mengemas kini terma kami";
				case UserLanguages.Marathi:
					return "आम्ही आमच्या अटी अद्ययावत केल्या आहेत";
				case UserLanguages.Persian:
					return "ما شرایط ما را به روز کرده ایم";
				case UserLanguages.Telugu:
					return "మేము మా నిబంధనలను నవీకరించాము";
				// Unknown returns the same text as default, so deleting this case would not change
				// any output. It only makes the Unknown result explicit next to the other
				// languages.
				case UserLanguages.Unknown:
					return "We've updated our Terms";
				// Catches every UserLanguages value with no case above, including an integer cast
				// to the enum that matches no named member. The method still returns English text
				// in that situation instead of failing.
				default:
					return "We've updated our Terms";
				}

			}
			/// <summary>
			/// Returns the label for the tutorial action. The English form, "Watch Tutorial", is
			/// also what Unknown and any unlisted language get. The pattern is the same as the
			/// other methods: one switch on GameLanguage, one literal per arm.
			/// </summary>
			public static string Translate_38()
			{
				// Adding a language to the game means adding a case to this switch and to each of
				// the other five. A method that misses the new value quietly falls to default and
				// shows English.
				switch (GameLanguage) {
				case UserLanguages.Afrikaans:
					return "Kyk Tutoriaal";
				case UserLanguages.Arabic:
					return "مشاهدة البرنامج التعليمي ";
				case UserLanguages.Basque:
					return "Ikusi Tutoriala";
				case UserLanguages.Belarusian:
					return "гадзіны падручнік";
				case UserLanguages.Bulgarian:
					return "Гледайте урока";
				case UserLanguages.Catalan:
					return "Mira Tutorial";
				// The same stacked labels as in the other methods: Chinese and ChineseSimplified
				// share the simplified text, and ChineseTraditional is handled separately.
				case UserLanguages.Chinese:
				case UserLanguages.ChineseSimplified:
					return "观看教程";
				case UserLanguages.ChineseTraditional:
					return "觀看教程";
				case UserLanguages.Czech:
					return "Sledujte tutoriál";
				case UserLanguages.Danish:
					return "Se lektion";
				case UserLanguages.Dutch:
					return "Bekijk les";
				// The English label uses title case, while several other arms use sentence case.
				// Each string is returned exactly as written, with no case conversion anywhere in
				// this method.
				case UserLanguages.English:
					return "Watch Tutorial";
				case UserLanguages.Estonian:
					return "Vaata õpetust";
				case UserLanguages.Finnish:
					return "Katso opetusohjelma";
				case UserLanguages.French:
					return "Regardez le tutoriel";
				case UserLanguages.German:
					return "Sehen Sie sich das Tutorial an";
				case UserLanguages.Greek:
					return "Παρακολουθήστε το Μάθημα";
				case UserLanguages.Hebrew:
					return "צפה הדרכה";
				case UserLanguages.Hungarian:
					return "Tekintse meg a bemutatót";
				case UserLanguages.Icelandic:
					return "Horfa á kennsluefni";
				case UserLanguages.Indonesian:
					return "Tonton Pelajaran";
				case UserLanguages.Italian:
					return "Guarda lezione";
				case UserLanguages.Japanese:
					return "ウォッチチュートリアル";
				case UserLanguages.Korean:
					return " 시계 자습서";
				case UserLanguages.Latvian:
					return "Skatīšanās apmācība";
				case UserLanguages.Lithuanian:
					return "Žiūrėti pamoką";
				case UserLanguages.Norwegian:
					return "Se opplæringen";
				case UserLanguages.Polish:
					return "Obejrzyj samouczek";
				case UserLanguages.Portuguese:
					return "Assistir Lição";
				case UserLanguages.Romanian:
					return "Urmăriți Tutorialul";
				case UserLanguages.Russian:
					return "Смотреть учебное пособие";
				case UserLanguages.SerboCroatian:
					return "Погледајте туторијал";
				case UserLanguages.Slovak:
					return "Sledujte tutoriál";
				case UserLanguages.Slovenian:
					return "Oglejte si vadnico";
				case UserLanguages.Spanish:
					return "Ver lección";
				case UserLanguages.Swedish:
					return "Titta på handledning";
				case UserLanguages.Thai:
					return "ดูบทแนะนำ";
				case UserLanguages.Turkish:
					return "Öğretici İzle";
				case UserLanguages.Ukrainian:
					return "Переглянути підручник 1";
				case UserLanguages.Vietnamese:
					return "Xem hướng dẫn";
				case UserLanguages.Bengali:
					return "টিউটোরিয়াল দেখুন";
				case UserLanguages.Filipino:
					return "Panoorin Pagtuturo";
				case UserLanguages.Hindi:
					return "शैक्षणिक - कार्यक्रम देखें";
				case UserLanguages.Malay:
					return "Tonton pelajaran";
				case UserLanguages.Marathi:
					return "ट्यूटोरियल पहा";
				case UserLanguages.Persian:
					return "سازمان دیده بان آموزش";
				case UserLanguages.Telugu:
					return "ట్యుటోరియల్ చూడండి";
				// Unknown matches default here as well, so both give "Watch Tutorial".
				case UserLanguages.Unknown:
					return "Watch Tutorial";
				// Fallback for any language without a case above, returning the English tutorial
				// label.
				default:
					return "Watch Tutorial";
				}

			}
			/// <summary>
			/// Returns the question asking whether the player really wants to quit. Its wording
			/// reads as a question answered with the labels returned by Translate_40 and
			/// Translate_41. Some arms end with a question mark and some do not; the method returns
			/// each literal unchanged, so the punctuation shown depends on the language.
			/// </summary>
			public static string Translate_39()
			{
				// The switch follows the same fixed set of language cases as the other methods, so
				// every language reaches exactly one return.
				switch (GameLanguage) {
				case UserLanguages.Afrikaans:
					return "Is jy seker jy wil opgee?";
				case UserLanguages.Arabic:
					return "هل أنت متأكد من أنك تريد الخروج";
				case UserLanguages.Basque:
					return "Ziur irtetea nahi duzula?";
				case UserLanguages.Belarusian:
					return "Вы ўпэўненыя, што хочаце кінуць паліць";
				case UserLanguages.Bulgarian:
					return "Сигурен ли си че искаш да напуснеш";
				case UserLanguages.Catalan:
					return "Esteu segur que voleu sortir?";
				// Chinese and ChineseSimplified share one arm and ChineseTraditional has its own.
				// This keeps the three Chinese values split the same way as in every other method.
				case UserLanguages.Chinese:
				case UserLanguages.ChineseSimplified:
					return "你确定你要退出吗";
				case UserLanguages.ChineseTraditional:
					return "你確定你要退出嗎";
				case UserLanguages.Czech:
					return "Jste si jisti, že chcete skončit";
				case UserLanguages.Danish:
					return "Er du sikker på at du vil stoppe?";
				case UserLanguages.Dutch:
					return "Weet je zeker dat je wilt stoppen?";
				// The English question is repeated in the Unknown and default arms further down,
				// so all three must change together.
				case UserLanguages.English:
					return "Are you sure you want to quit?";
				case UserLanguages.Estonian:
					return "Kas oled kindel, et soovite loobuda?";
				case UserLanguages.Finnish:
					return "Oletko varma, että haluat lopettaa?";
				case UserLanguages.French:
					return "Êtes-vous sûr de vouloir quitter?";
				case UserLanguages.German:
					return "Sind Sie sicher, dass Sie aufhören wollen?";
				case UserLanguages.Greek:
					return "Είσαι σίγουρος ότι θέλεις να παραιτηθείς";
				case UserLanguages.Hebrew:
					return "אתה בטוח שברצונך לפרוש";
				case UserLanguages.Hungarian:
					return "Biztosan ki szeretne lépni";
				case UserLanguages.Icelandic:
					return "Ertu viss um að þú viljir hætta?";
				case UserLanguages.Indonesian:
					return "Anda yakin ingin berhenti?";
				case UserLanguages.Italian:
					return "Sei sicuro di voler uscire?";
				case UserLanguages.Japanese:
					return "本当にやめる気";
				case UserLanguages.Korean:
					return "종료 하시겠습니까?";
				case UserLanguages.Latvian:
					return "Vai tiešām vēlaties atmest";
				case UserLanguages.Lithuanian:
					return "Ar tikrai norite išeiti";
				case UserLanguages.Norwegian:
					return "Er du sikker på at du vil slutte?";
				case UserLanguages.Polish:
					return "Czy na pewno chcesz zakończyć?";
				case UserLanguages.Portuguese:
					return "Você tem certeza que quer sair?";
				case UserLanguages.Romanian:
					return "Esti sigur ca vrei sa renunti?";
				case UserLanguages.Russian:
					return "Вы уверены, что хотите выйти";
				case UserLanguages.SerboCroatian:
					return "Јесте ли сигурни да желите да прекинете";
				case UserLanguages.Slovak:
					return "Si si isty ze chces skoncit";
				case UserLanguages.Slovenian:
					return "Si prepričan, da želiš odnehati";
				case UserLanguages.Spanish:
					return "Seguro que quieres salir";
				case UserLanguages.Swedish:
					return "Är du säker på att du vill sluta";
				case UserLanguages.Thai:
					return "แน่ใจหรือไม่ว่าคุณต้องการออก";
				case UserLanguages.Turkish:
					return "Çıkmak istediğinden emin misin";
				case UserLanguages.Ukrainian:
					return "Ти впевнений що хочеш піти";
				case UserLanguages.Vietnamese:
					return "Bạn có chắc bạn muốn thoát khỏi";
				case UserLanguages.Bengali:
					return "আপনি কি নিশ্চিত যে আপনি পরিত্যাগ করতে চান";
				case UserLanguages.Filipino:
					return "Sigurado ka na gusto mong umalis";
				case UserLanguages.Hindi:
					return "क्या आप वाकई छोड़ना चाहते हैं";
				case UserLanguages.Malay:
					return "Adakah anda pasti mahu berhenti";
				case UserLanguages.Marathi:
					return "आपल्याला खात्री आहे की आपण सोडू इच्छिता";
				case UserLanguages.Persian:
					return "آیا مطمئن هستید که می خواهید ترک کنید";
				case UserLanguages.Telugu:
					return "మీరు నిష్క్రమించాలనుకుంటున్నారా?";
				// Unknown shows the English question, just as default does.
				case UserLanguages.Unknown:
					return "Are you sure you want to quit?";
				// Fallback for any other language value, returning the English quit question.
				default:
					return "Are you sure you want to quit?";
				}

			}
			/// <summary>
			/// Returns the affirmative answer label. English, Unknown and default give the
			/// all-capitals "YES", while most other arms use a capitalised or lower-case word. Any
			/// uniform casing across languages has to be applied by the caller, because this method
			/// returns the literals as written.
			/// </summary>
			public static string Translate_40()
			{
				// GameLanguage is read once per call, so two calls made either side of a language
				// change can return YES labels in different languages.
				switch (GameLanguage) {
				case UserLanguages.Afrikaans:
					return "Ja";
				case UserLanguages.Arabic:
					return "نعم فعلا";
				case UserLanguages.Basque:
					return "Bai";
				case UserLanguages.Belarusian:
					return "ды";
				case UserLanguages.Bulgarian:
					return "да";
				case UserLanguages.Catalan:
					return "Sí";
				// The stacked Chinese labels return the same character as the ChineseTraditional
				// arm below. The two arms still stay separate, matching the split used in the
				// other methods.
				case UserLanguages.Chinese:
				case UserLanguages.ChineseSimplified:
					return "是";
				case UserLanguages.ChineseTraditional:
					return "是";
				case UserLanguages.Czech:
					return "Ano";
				case UserLanguages.Danish:
					return "Ja";
				case UserLanguages.Dutch:
					return "Ja";
				// The English value is in capitals and is repeated in the Unknown and default
				// arms, so changing its case or wording means editing three places.
				case UserLanguages.English:
					return "YES";
				case UserLanguages.Estonian:
					return "Jah";
				case UserLanguages.Finnish:
					return "Joo";
				case UserLanguages.French:
					return "Oui";
				case UserLanguages.German:
					return "Ja";
				case UserLanguages.Greek:
					return "Ναί";
				case UserLanguages.Hebrew:
					return "כן";
				case UserLanguages.Hungarian:
					return "Igen";
				case UserLanguages.Icelandic:
					return "Já";
				case UserLanguages.Indonesian:
					return "iya nih";
				case UserLanguages.Italian:
					return "sì";
				case UserLanguages.Japanese:
					return "はい";
				case UserLanguages.Korean:
					return "예";
				case UserLanguages.Latvian:
					return "Jā";
				case UserLanguages.Lithuanian:
					return "Taip";
				case UserLanguages.Norwegian:
					return "Ja";
				case UserLanguages.Polish:
					return "tak";
				case UserLanguages.Portuguese:
					return "sim";
				case UserLanguages.Romanian:
					return "da";
				case UserLanguages.Russian:
					return "да";
				case UserLanguages.SerboCroatian:
					return "да";
				case UserLanguages.Slovak:
					return "Áno";
				case UserLanguages.Slovenian:
					return "Ja";
				case UserLanguages.Spanish:
					return "Sí";
				case UserLanguages.Swedish:
					return "Ja";
				case UserLanguages.Thai:
					return "ใช่";
				case UserLanguages.Turkish:
					return "Evet";
				case UserLanguages.Ukrainian:
					return "Так";
				case UserLanguages.Vietnamese:
					return "Vâng";
				case UserLanguages.Bengali:
					return "হ্যাঁ";
				case UserLanguages.Filipino:
					return "OO";
				case UserLanguages.Hindi:
					return "हाँ";
				case UserLanguages.Malay:
					return "YA";
				case UserLanguages.Marathi:
					return "होय";
				case UserLanguages.Persian:
					return "بله";
				case UserLanguages.Telugu:
					return "అవును";
				// Unknown returns the English "YES", the same as default.
				case UserLanguages.Unknown:
					return "YES";
				// Fallback for any language with no arm above.
				default:
					return "YES";
				}

			}
			/// <summary>
			/// Returns the negative answer label that goes with the YES label from Translate_40.
			/// The same languages have cases in both methods, so for every GameLanguage value the
			/// two labels come from the same language.
			/// </summary>
			public static string Translate_41()
			{
				// The same switch shape as Translate_40. A language added to one of the two
				// methods but not the other would show a translated answer beside an English one.
				switch (GameLanguage) {
				case UserLanguages.Afrikaans:
					return "Geen";
				case UserLanguages.Arabic:
					return "لا";
				case UserLanguages.Basque:
					return "Ez";
				case UserLanguages.Belarusian:
					return "няма";
				case UserLanguages.Bulgarian:
					return "Не";
				case UserLanguages.Catalan:
					return "No";
				// Chinese and ChineseSimplified share the simplified text, and ChineseTraditional
				// uses its own arm.
				case UserLanguages.Chinese:
				case UserLanguages.ChineseSimplified:
					return "没有";
				case UserLanguages.ChineseTraditional:
					return "沒有";
				case UserLanguages.Czech:
					return "Ne";
				case UserLanguages.Danish:
					return "Ingen";
				case UserLanguages.Dutch:
					return "Nee";
				// The English "NO" is in capitals to match the English "YES", and it is repeated
				// in the Unknown and default arms.
				case UserLanguages.English:
					return "NO";
				case UserLanguages.Estonian:
					return "Ei";
				case UserLanguages.Finnish:
					return "Ei";
				case UserLanguages.French:
					return "Non";
				case UserLanguages.German:
					return "Nein";
				case UserLanguages.Greek:
					return "Οχι";
				case UserLanguages.Hebrew:
					return "לא";
				case UserLanguages.Hungarian:
					return "Nem";
				case UserLanguages.Icelandic:
					return "Nr";
				case UserLanguages.Indonesian:
					return "Tidak";
				case UserLanguages.Italian:
					return "No";
				case UserLanguages.Japanese:
					return "いいえ";
				case UserLanguages.Korean:
					return "아니";
				case UserLanguages.Latvian:
					return "Nē";
				case UserLanguages.Lithuanian:
					return "Ne";
				case UserLanguages.Norwegian:
					return "Nei";
				case UserLanguages.Polish:
					return "Nie";
				case UserLanguages.Portuguese:
					return "Não";
				case UserLanguages.Romanian:
					return "Nu";
				case UserLanguages.Russian:
					return "нет";
				case UserLanguages.SerboCroatian:
					return "Не";
				case UserLanguages.Slovak:
					return "žiadny";
				case UserLanguages.Slovenian:
					return "Ne";
				case UserLanguages.Spanish:
					return "No";
				case UserLanguages.Swedish:
					return "Nej";
				case UserLanguages.Thai:
					return "ไม่";
				case UserLanguages.Turkish:
					return "Yok hayır";
				case UserLanguages.Ukrainian:
					return "Немає";
				case UserLanguages.Vietnamese:
					return "Không";
				case UserLanguages.Bengali:
					return "কোন";
				case UserLanguages.Filipino:
					return "HINDI";
				case UserLanguages.Hindi:
					return "नहीं";
				case UserLanguages.Malay:
					return "TIDAK";
				case UserLanguages.Marathi:
					return "नाही";
				case UserLanguages.Persian:
					return "نه";
				case UserLanguages.Telugu:
					return "ఏ";
				// Unknown returns the English "NO", as default does.
				case UserLanguages.Unknown:
					return "NO";
				// Fallback for any language value not listed, giving the English label.
				default:
					return "NO";
				}

			}
			/// <summary>
			/// Returns the prompt telling the player they must agree to the terms of service and
			/// confirm reading the privacy policy before continuing. These are the longest strings
			/// here, and their length varies a lot by language: the English text alone is about 112
			/// characters. Any space that shows it has to fit texts of widely different lengths.
			/// </summary>
			public static string Translate_42()
			{
				// The same single-read switch on GameLanguage as the other methods. Each arm
				// returns one complete sentence, so callers get the whole prompt in one string and
				// do not join pieces together.
				switch (GameLanguage) {
				case UserLanguages.Afrikaans:
					return "Om voort te gaan speel, moet u bevestig dat u instem tot ons diensbepalings en ons privaatheidsbeleid gelees het";
				case UserLanguages.Arabic:
					return "للاستمرار في اللعب ، تحتاج إلى تأكيد موافقتك على شروط الخدمة لدينا وقراءة سياسة الخصوصية الخاصة بنا";
				case UserLanguages.Basque:
					return "Jokatzeko jarraitzeko, gure zerbitzu-baldintzak onartzen dituzula eta gure pribatutasun-politika irakurri duzula baieztatzea beharrezkoa da";
				case UserLanguages.Belarusian:
					return "Каб працягнуць гульню, вы павінны пацвердзіць, што вы згодныя з нашымі ўмовамі абслугоўвання і прачыталі нашу палітыку прыватнасці";
				case UserLanguages.Bulgarian:
					return "За да продължите да играете, трябва да потвърдите, че сте съгласни с нашите Общи условия и сте прочели декларацията ни за поверителност";
				case UserLanguages.Catalan:
					return "Per continuar jugant, heu de confirmar que accepteu els nostres termes de servei i heu llegit la nostra política de privadesa";
				// The stacked Chinese labels share the simplified sentence, and ChineseTraditional
				// has its own arm.
				case UserLanguages.Chinese:
				case UserLanguages.ChineseSimplified:
					return "要继续游戏，您需要确认您同意我们的服务条款并阅读我们的隐私政策";
				case UserLanguages.ChineseTraditional:
					return "要繼續遊戲，您需要確認您同意我們的服務條款並閱讀我們的隱私政策";
				case UserLanguages.Czech:
					return "Chcete-li pokračovat v přehrávání, musíte potvrdit, že souhlasíte s našimi smluvními podmínkami a přečíst si naše zásady ochrany osobních údajů";
				case UserLanguages.Danish:
					return "For at fortsætte med at spille, skal du bekræfte, at du accepterer vores servicevilkår og har læst vores privatlivspolitik";
				case UserLanguages.Dutch:
					return "Om door te spelen, moet je bevestigen dat je akkoord gaat met onze servicevoorwaarden en ons privacybeleid hebt gelezen";
				// The English sentence is repeated exactly in the Unknown and default arms.
				// Changing the consent wording means updating all three so that unmatched
				// languages show the same text as English.
				case UserLanguages.English:
					return "To continue playing, you need to confirm that you agree to our terms of service and have read our privacy policy";
				case UserLanguages.Estonian:
					return "Mängimise jätkamiseks peate kinnitama, et olete nõustunud meie teenusetingimustega ja lugenud meie privaatsuspoliitikat";
				case UserLanguages.Finnish:
					return "Jos haluat jatkaa pelaamista, sinun on vahvistettava, että hyväksyt käyttöehdot ja olet lukenut tietosuojakäytäntömme";
				case UserLanguages.French:
					return "Pour continuer à jouer, vous devez confirmer que vous acceptez nos conditions d'utilisation et lu notre politique de confidentialité";
				case UserLanguages.German:
					return "Um weiterspielen zu können, müssen Sie bestätigen, dass Sie unseren Nutzungsbedingungen zustimmen und unsere Datenschutzerklärung gelesen haben";
				case UserLanguages.Greek:
					return "Για να συνεχίσετε να παίζετε, πρέπει να επιβεβαιώσετε ότι συμφωνείτε με τους όρους παροχής υπηρεσιών μας και να διαβάσετε την πολιτική απορρήτου μας";
				case UserLanguages.Hebrew:
					return "כדי להמשיך לשחק, עליך לאשר שאתה מסכים לתנאים ולהגבלות שלנו וקראנו את מדיניות הפרטיות שלנו";
				case UserLanguages.Hungarian:
					return "A játék folytatásához meg kell erősítenie, hogy elfogadja a szolgáltatási feltételeinket, és olvassa el az adatvédelmi irányelveinket";
				case UserLanguages.Icelandic:
					return "Til að halda áfram að spila þarftu að staðfesta að þú samþykkir skilmála okkar og hefur lesið persónuverndarstefnu okkar";
				case UserLanguages.Indonesian:
					return "Untuk terus bermain, Anda perlu mengonfirmasi bahwa Anda menyetujui persyaratan layanan kami dan telah membaca kebijakan privasi kami";
				case UserLanguages.Italian:
					return "Per continuare a giocare, è necessario confermare l'accettazione dei nostri termini di servizio e aver letto la nostra politica sulla privacy";
				case UserLanguages.Japanese:
					return "再生をるには、利用規約に同意し、当社のプライバシーポリシーをお読みください";
				case UserLanguages.Korean:
					return "계속해서 게임을 즐기려면 이용 약관에 동의하고 개인 정보 취급 방침을 읽었는지 확인해야합니다";
				case UserLanguages.Latvian:
					return "Lai turpinātu spēlēt, jums jāapstiprina, ka piekrītat mūsu pakalpojumu sniegšanas noteikumiem un esat izlasījis mūsu konfidencialitātes politiku";
				case UserLanguages.Lithuanian:
					return "Norėdami tęsti žaidimą, turite patvirtinti, kad sutinkate su mūsų paslaugų teikimo sąlygomis ir perskaitėte mūsų privatumo politiką";
				case UserLanguages.Norwegian:
					return "For å fortsette å spille må du bekrefte at du godtar vilkårene våre og har lest vår personvernpolicy";
				case UserLanguages.Polish:
					return "Aby kontynuować grę, musisz potwierdzić, że akceptujesz nasze warunki korzystania z usługi i zapoznałeś się z naszą polityką prywatności";
				// Some arms, such as this one, end with a full stop and most do not. The text is
				// returned as written, so whether the sentence ends with a period depends on the
				// language.
				case UserLanguages.Portuguese:
					return "Para continuar jogando, você precisa confirmar que concorda com nossos termos de serviço e leu nossa política de privacidade.";
				case UserLanguages.Romanian:
					return "Pentru a continua să jucați, trebuie să confirmați că sunteți de acord cu termenii și condițiile noastre și să citiți politica de confidențialitate";
				case UserLanguages.Russian:
					return "Чтобы продолжить игру, вам необходимо подтвердить, что вы согласны с нашими условиями предоставления услуг и прочитали нашу политику конфиденциальности";
				case UserLanguages.SerboCroatian:
					return "Да бисте наставили да играте, морате да потврдите да сте сагласни са нашим условима коришћења и прочитали нашу политику приватности";
				case UserLanguages.Slovak:
					return "Ak chcete pokračovať v prehrávaní, musíte potvrdiť súhlas so zmluvnými podmienkami a prečítať si naše pravidlá ochrany osobných údajov";
				case UserLanguages.Slovenian:
					return "Če želite še naprej igrati, morate potrditi, da se strinjate z našimi pogoji storitve in si preberite naš pravilnik o zasebnosti";
				case UserLanguages.Spanish:
					return "Para seguir jugando, debe confirmar que acepta nuestros términos de servicio y ha leído nuestra política de privacidad.";
				case UserLanguages.Swedish:
					return "För att fortsätta spela måste du bekräfta att du godkänner våra användarvillkor och har läst vår sekretesspolicy";
				case UserLanguages.Thai:
					return "หากต้องการเล่นต่อคุณต้องยืนยันว่าคุณยอมรับข้อกำหนดในการให้บริการและอ่านนโยบายส่วนบุคคลของเราแล้ว";
				case UserLanguages.Turkish:
					return "Oynamaya devam etmek için hizmet şartlarımızı kabul ettiğinizi ve gizlilik politikasını okuduğunuzu onaylamanız gerekir.";
				case UserLanguages.Ukrainian:
					return "Щоб продовжити грати, вам необхідно підтвердити, що ви погоджуєтеся з нашими Загальними положеннями та умовами та прочитали нашу політику конфіденційності";
				case UserLanguages.Vietnamese:
					return "Để tiếp tục chơi, bạn cần xác nhận rằng bạn đồng ý với các điều khoản dịch vụ của chúng tôi và đã đọc chính sách bảo mật của chúng tôi";
				case UserLanguages.Bengali:
					return "খেলা চালিয়ে যাওয়ার জন্য আপনাকে নিশ্চিত করতে হবে যে আপনি আমাদের পরিষেবার শর্তাবলীতে সম্মত হন এবং আমাদের গোপনীয়তা নীতিটি পড়েছেন";
				case UserLanguages.Filipino:
					return "Upang magpatuloy sa pag-play, kailangan mong kumpirmahin na sumasang-ayon ka sa aming mga tuntunin ng serbisyo at nabasa ang aming patakaran sa privacy";
				case UserLanguages.Hindi:
					return "खेलना जारी रखने के लिए, आपको यह पुष्टि करने की आवश्यकता है कि आप हमारी सेवा की शर्तों से सहमत हैं और हमारी गोपनीयता नीति पढ़ चुके हैं";
				case UserLanguages.Malay:
					return "Untuk terus bermain, anda perlu mengesahkan bahawa anda bersetuju dengan syarat perkhidmatan kami dan telah membaca dasar privasi kami";
				case UserLanguages.Marathi:
					return "खेळणे सुरू ठेवण्यासाठी, आपण आमच्या सेवा अटींशी सहमत आहात याची पुष्टी करणे आणि आमचे गोपनीयता धोरण वाचले आहे याची पुष्टी करणे आवश्यक आहे";
				case UserLanguages.Persian:
					return "برای ادامه بازی، باید تأیید کنید که با شرایط خدمات ما موافقت کرده اید و خط مشی رازداری ما را خوانده اید";
				case UserLanguages.Telugu:
					return "ఆటను కొనసాగించడానికి, మీరు మా సేవా నిబంధనలను అంగీకరిస్తున్నారని మరియు మా గోప్యతా విధానాన్ని చదివారని నిర్ధారించాలి";
				// Unknown shows the English consent prompt, the same as default.
				case UserLanguages.Unknown:
					return "To continue playing, you need to confirm that you agree to our terms of service and have read our privacy policy";
				// Fallback for any remaining language value, returning the English consent
				// sentence. Because every path returns a literal, the method never produces null
				// or an empty result.
				default:
					return "To continue playing, you need to confirm that you agree to our terms of service and have read our privacy policy";
				}

			}
		}
	}
}
