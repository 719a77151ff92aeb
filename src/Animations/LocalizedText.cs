/*
 * Fills its Text with a localized string or a regional currency string looked up by Key, and
 * switches the Text to the current localization font.
 */
using UnityEngine;
using Brirovex;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class LocalizedText : MonoBehaviour {
    public string Key;
    public bool IsCurrency;

    private void Start() {
        if (string.IsNullOrEmpty(Key)) {
            // With no key there is nothing to look up, so the Text keeps its authored content.
            Debug.LogError("Key not assigned in TextTranslator");
            return;
        }
        // English labels that are not currency keep the text set in the editor; currency strings
        // are looked up in every language.
        if (LocalizationTools.GameLanguage != UserLanguages.English || IsCurrency) {
            SetLocalization();
        }
    }

    public void SetLocalization() {
        if (IsCurrency) {
            SetRegionalCurrency();
            return;
        } else {
            SetLocalizedText();
            return;
        }
    }

    private void SetLocalizedText() {
        Text text = GetComponent<Text>();
        text.font = LocalizationTools.CurrentFont;
        if (!string.IsNullOrEmpty(Key)) {
            string localized = LocalizationTools.GetLocalizedText(Key);
            text.text = localized;
        }
    }

    private void SetRegionalCurrency() {
        Text text = GetComponent<Text>();
        text.font = LocalizationTools.CurrentFont;
        if (!string.IsNullOrEmpty(Key)) {
            string localized = LocalizationTools.GetRegionalCurrency(Key);
            text.text = localized;
        }        
    }
}
