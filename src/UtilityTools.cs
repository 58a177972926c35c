/*
 * Holds shared scene references and in-app purchase product ids, and adds currency when a purchase
 * succeeds. Awake keeps one instance reachable through the static field. Start subscribes to
 * SmartIAP's success event. The Purchase methods each start a purchase with one Android id, and
 * OnPurchaseZombieTags maps the reported id back to an amount and refreshes the UI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UtilityTools : MonoBehaviour {
    // mini weapon icons
    public Sprite m4A1;
    public Sprite DEagle;

    // crates and inGame weapon items
    public GameObject crate;
    public GameObject bulletShell;
    public GameObject medipack;

    [Header("Android Sku")]
    public string zTags50Android;
    public string zTags150Android;
    public string zTags250Android;
    public string zTags350Android;
    public string zTags500Android;
    public string zTags750Android;

    [Header("iOS Sku")]
    public string zTags50iOS;
    public string zTags150iOS;
    public string zTags250iOS;
    public string zTags350iOS;
    public string zTags500iOS;
    public string zTags750iOS;
    // Common cache non-visible variables among the scene
    [HideInInspector] public List<GameObject> weapons;

    public static UtilityTools instance;
    public int targetDistance;
    public int targetZombieDeathCount;
    #region Unity Engine Functions
    void Awake () {

        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // A later copy removes only this component and leaves its GameObject in place.
            Destroy (this);
        }

        // Keeps the surviving object across scene loads, so instance stays usable.
        DontDestroyOnLoad (this);

        weapons = new List<GameObject> ();
    }

    private void Start() {
        // Sends every successful purchase reported by SmartIAP to OnPurchaseZombieTags.
        SmartIAP.Instance().onPurchaseSucceeded.AddListener(OnPurchaseZombieTags);
    }
    
    #endregion

    #region Purchase Functions
    /// <summary>
    /// Only starts the purchase; the amount is added later, in OnPurchaseZombieTags.
    /// </summary>
    public void Purchase50ZTags(){
        SmartIAP.Instance().Purchase(zTags50Android);
    }

    public void Purchase150ZTags(){
        SmartIAP.Instance().Purchase(zTags150Android);
    }

    public void Purchase250ZTags(){
        SmartIAP.Instance().Purchase(zTags250Android);
    }

    public void Purchase350ZTags(){
        SmartIAP.Instance().Purchase(zTags350Android);
    }

    public void Purchase500ZTags(){
        SmartIAP.Instance().Purchase(zTags500Android);
    }

    public void Purchase750ZTags(){
        SmartIAP.Instance().Purchase(zTags750Android);
    }

    /// <summary>
    /// The id is checked against the Android fields in order, and the first match wins. For
    /// example, the id stored in zTags250Android raises zTagsAmount by 250. An id that matches none
    /// of them adds nothing, but the UI refresh still runs.
    /// </summary>
    public void OnPurchaseZombieTags(string sku){
        if (sku.Equals(zTags50Android)){
            PrefsManager.zTagsAmount += 50;
        }

        else if (sku.Equals(zTags150Android)){
            PrefsManager.zTagsAmount += 150;
        }

        else if (sku.Equals(zTags250Android)){
            PrefsManager.zTagsAmount += 250;
        }

        else if (sku.Equals(zTags350Android)){
            PrefsManager.zTagsAmount += 350;
        }

        else if (sku.Equals(zTags500Android)){
            PrefsManager.zTagsAmount += 500;
        }

        else if (sku.Equals(zTags750Android)){
            PrefsManager.zTagsAmount += 750;
        }

        UIController.Instance.UpdateZTagsAmountUI();
    }
    #endregion
}
