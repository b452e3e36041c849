/*
 * Converts the Text's Unicode Hindi to KrutiDev encoding once, at startup.
 */
using UnityEngine;
using UnityEngine.UI;

public class hindiGlyph : MonoBehaviour
{
    public Text hindiText;

    void Start()
    {
        hindiText.text = UnicodeToKrutidev.UnicodeToKrutiDev(hindiText.text);
    }

}
