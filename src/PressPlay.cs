/*
 * Runs the transition from the menu to gameplay when the play button is pressed. OnPressedPlay
 * locks the button, plays a tap sound through UIController's shared audio source, and starts four
 * coroutines that advance together each frame. They turn and move the mode view, fade the menu
 * regions out, and fade a black panel and progress bar in. Once the panel is fully opaque, the
 * "Gameplay" scene is loaded asynchronously through SceneLoader.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PressPlay : MonoBehaviour
{
    public GameObject mode;

    public CanvasGroup distanceScoreRegion;
    public CanvasGroup killScoreRegion;

    private CanvasGroup buttonCanvasGroup;

    private Button playButton;
    
    /// <summary>
    /// Caches the Button and CanvasGroup from this same GameObject, so both components must be on
    /// it.
    /// </summary>
    private void Awake()
    {
        playButton = GetComponent<Button>();
        buttonCanvasGroup = GetComponent<CanvasGroup>();
    }

    // Start is called before the first frame update
    void Start()
    {
      
    }


    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPressedPlay()
    {
        // Disabling the button stops further clicks from starting a second set of coroutines
        // mid-transition.
        gameObject.GetComponent<Button>().interactable = false;

        StartCoroutine(SetModeRotation());
        StartCoroutine(SetModePosition());
        StartCoroutine(SetModeAlpha());
        StartCoroutine(SetBlackPanelAndProgressBar());
        PlaySound();
    }
    /// <summary>
    /// 播放按钮点击音效
    /// </summary>
    private void PlaySound()
    {
        // Assigning the clip replaces whatever the shared source held before it plays.
        UIController.Instance.buttonSoundSource.clip = UIController.Instance.playTapSound;
        UIController.Instance.buttonSoundSource.Play();
    }

    private IEnumerator SetModeRotation()
    {
        //单州状态
        float rotationX = 3.547f;
        float rotationY = -12.443f;
        float rotationZ = -1.906f;

        float t = 0;
        RectTransform rectT = mode.GetComponent<RectTransform>();
        Quaternion initialRotation = rectT.localRotation;
        Quaternion targetRotation = Quaternion.Euler(rotationX, rotationY, rotationZ);
        // Quaternion.Lerp clamps t at 1, so the rotation lands on the target and the loop ends; at
        // 60 fps t grows about 0.033 per frame, reaching 1 after 30 frames, about half a second.
        while (rectT.localRotation != targetRotation)
        {
            t += Time.deltaTime * 2;
            rectT.localRotation = Quaternion.Lerp(initialRotation, targetRotation, t);
            yield return null;
        }
    }

    private IEnumerator SetModePosition()
    {
        //单州
        float positionX = -115;
        float positionY = -10;
        float positionZ = -134;

        float t = 0;
        RectTransform rectT = mode.GetComponent<RectTransform>();
        Vector3 initialPosition = rectT.anchoredPosition3D;
        Vector3 targetPosition = new Vector3(positionX, positionY, positionZ);
        // Vector3.Lerp also clamps t, so the position reaches the target after about 0.5 seconds,
        // in step with the rotation.
        while (rectT.anchoredPosition3D != targetPosition)
        {
            t += Time.deltaTime * 2;
            rectT.anchoredPosition3D = Vector3.Lerp(initialPosition, targetPosition, t);
            yield return null;
        }
    }
    /// <summary>
    /// 在按下play之后执行 设置模式视图的透明度慢慢减弱直到消失
    /// </summary>
    private IEnumerator SetModeAlpha()
    {
        float currentAlpha = 1;
        float initialAlpha = currentAlpha;
        float t = 0;
        // Mathf.Lerp clamps t, so alpha hits exactly 0 when t reaches 1, after about 0.67 seconds
        // at rate 1.5.
        while (currentAlpha > 0)
        {
            t += Time.deltaTime * 1.5f;
            currentAlpha = Mathf.Lerp(initialAlpha, 0, t);
            UIController.Instance.leftSlotCanvasGroup.alpha = currentAlpha;
            UIController.Instance.rightSlotCanvasGroup.alpha = currentAlpha;
            distanceScoreRegion.alpha = currentAlpha;
            killScoreRegion.alpha = currentAlpha;
            buttonCanvasGroup.alpha =currentAlpha;

            yield return null;
        }
    }
    /// <summary>
    /// 在模式视图透明度慢慢减弱的过程中 让黑色panel慢慢显示出来
    /// </summary>
    private IEnumerator SetBlackPanelAndProgressBar()
    {
        CanvasGroup blackPanelCanvasGroup = UIController.Instance.blackPanel.GetComponent<CanvasGroup>();
        float t = 0;
        // Fades from 0 whatever the panel's current alpha; at rate 1.6 it reaches 1 after about
        // 0.625 seconds.
        while (blackPanelCanvasGroup.alpha < 1)
        {
            t += Time.deltaTime*1.6f;
            blackPanelCanvasGroup.alpha = Mathf.Lerp(0, 1, t);
            UIController.Instance.progressBarSlot.alpha =Mathf.Lerp(0, 1, t);
            yield return null;
        }
        // Reached only after the panel is fully opaque.
        SceneLoader.Instance.LoadSceneByNameAsync("Gameplay");
    }
}
