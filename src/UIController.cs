/*
 * Gives other code the menu's UI references through a static Instance, which Awake sets to the
 * last controller awakened; UpdateZTagsAmountUI copies the stored zTags count into the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    public static UIController Instance;

    public AudioSource buttonSoundSource;
    public AudioClip playTapSound;
    public CanvasGroup leftSlotCanvasGroup;
    public CanvasGroup rightSlotCanvasGroup;
    public CanvasGroup progressBarSlot;
    public GameObject blackPanel;
    public Text zTagsAmountText;

    private void Awake()
    {
        Instance = this;
    }

    public void UpdateZTagsAmountUI()
    {
        zTagsAmountText.text = PrefsManager.zTagsAmount.ToString();
    }
}
