/*
 * Writes the localized text for the selected row id into a TextMeshPro label on Start, then again
 * each time LanguageWizard raises LanguageChanged, until the object is destroyed.
 */
using UnityEngine;
using TMPro;

public class LocalizeTMProU : MonoBehaviour
{
    public Google2u.GameTexts.rowIds id;
    [SerializeField]
    TextMeshProUGUI label;
	void Start ()
    {
        LanguageWizard.LanguageChanged += WriteOnLabel;
        WriteOnLabel();
    }
	
	void OnDestroy()
    {
        LanguageWizard.LanguageChanged -= WriteOnLabel;
    }

    private void WriteOnLabel()
    {
        label.text = LanguageWizard.GetGameText(id);
    }
}
