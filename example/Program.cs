// Plays the engine's part: builds the scene, runs frames, passes on taps, clicks and contacts.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

// AddComponent calls Awake at once, so UIController.Instance and SceneLoader.Instance are already
// set when OnPressedPlay runs.
PressPlay play = Scene.Menu();
play.OnPressedPlay();
int frames = 0;
// Frames run until SceneManager.LoadSceneAsync is called, the only place loadedScene is set; there
// is no frame limit, and frames ends as the count that took.
for (; SceneManager.loadedScene == null; frames++) Engine.RunFrame();
UIController ui = UIController.Instance;
RectTransform mode = play.mode.GetComponent<RectTransform>();
// Quaternion == accepts a dot product above 1 - 1e-6, so the rotation only has to match within
// that tolerance.
Debug.Log($"Menu: {frames} frames; interactable {play.GetComponent<Button>().interactable}; tap playing {ui.buttonSoundSource.isPlaying && ui.buttonSoundSource.clip == ui.playTapSound}; "
    + $"mode at {mode.anchoredPosition3D}, rotated {mode.localRotation == Quaternion.Euler(3.547f, -12.443f, -1.906f)}; "
    + $"black panel {ui.blackPanel.GetComponent<CanvasGroup>().alpha}, progress bar {ui.progressBarSlot.alpha}");

UtilityTools shop = Scene.Shop();
// This frame gives the shop its Start; the menu's behaviours were started by the loop above and
// only get Update.
Engine.RunFrame();
// SmartIAP.paid is false here, so SmartIAP.Purchase only logs that the SKU was not paid and raises
// no event; the count printed is the stored value, 0 if never set.
shop.Purchase50ZTags();
Debug.Log($"Shop: zTags {PrefsManager.zTagsAmount}");

Transform points = Scene.Trees(6).spawnPoint;
Engine.RunFrame();
// Instantiate names each clone after its prefab plus "(Clone)"; a tree shows up as the first child
// of its point, and an empty point prints "-".
for (int i = 0; i < 6; i++) Debug.Log($"Trees: Point{i} " + (points.GetChild(i).childCount > 0 ? points.GetChild(i).GetChild(0).gameObject.name : "-"));

Debug.Log($"Zombie: attacking {Scene.Zombie("Player").isAttacking}");

TextPic link = Scene.Link();
link.onHrefClick.Invoke("shop");
link.gameObject.SetActive(false);
Debug.Log("Link: deactivated, clicked");
// SetActive(false) only sends OnDisable to the link's components, so what those handlers do
// decides whether this second click is logged.
link.onHrefClick.Invoke("shop");

// The scene's objects, their inspector fields set as the scene sets them.
public static class Scene
{
    static CanvasGroup Group(string name) => new GameObject(name).AddComponent<CanvasGroup>();

    public static PressPlay Menu()
    {
        UIController ui = new GameObject("UI").AddComponent<UIController>();
        ui.buttonSoundSource = ui.gameObject.AddComponent<AudioSource>();
        ui.playTapSound = new AudioClip();
        ui.leftSlotCanvasGroup = Group("LeftSlot");
        ui.rightSlotCanvasGroup = Group("RightSlot");
        ui.progressBarSlot = Group("ProgressBar");
        // The progress bar and black panel start hidden at alpha 0; pressing Play is expected to
        // raise both to 1, while each Group starts at the default alpha of 1.
        ui.progressBarSlot.alpha = 0;
        ui.blackPanel = new GameObject("BlackPanel");
        ui.blackPanel.AddComponent<CanvasGroup>().alpha = 0;
        ui.zTagsAmountText = new GameObject("ZTags").AddComponent<Text>();
        new GameObject("SceneLoader").AddComponent<SceneLoader>();
        GameObject play = new GameObject("Play");
        play.AddComponent<Button>();
        play.AddComponent<CanvasGroup>();
        PressPlay pressPlay = play.AddComponent<PressPlay>();
        pressPlay.mode = new GameObject("Mode");
        pressPlay.distanceScoreRegion = Group("DistanceScore");
        pressPlay.killScoreRegion = Group("KillScore");
        return pressPlay;
    }

    public static UtilityTools Shop()
    {
        UtilityTools shop = new GameObject("UtilityTools").AddComponent<UtilityTools>();
        shop.zTags50Android = "ztags_50";
        shop.zTags150Android = "ztags_150";
        shop.zTags250Android = "ztags_250";
        shop.zTags350Android = "ztags_350";
        shop.zTags500Android = "ztags_500";
        shop.zTags750Android = "ztags_750";
        return shop;
    }

    public static TreeSpawner Trees(int pointCount)
    {
        TreeSpawner spawner = new GameObject("TreeSpawner").AddComponent<TreeSpawner>();
        spawner.spawnPoint = new GameObject("SpawnPoint").transform;
        for (int i = 0; i < pointCount; i++) new GameObject("Point" + i).transform.SetParent(spawner.spawnPoint);
        spawner.trees.Add(new GameObject("Pine"));
        spawner.trees.Add(new GameObject("Oak"));
        return spawner;
    }

    public static EnemyController Zombie(string colliderTag)
    {
        EnemyController zombie = new GameObject("Zombie").AddComponent<EnemyController>();
        GameObject contact = new GameObject("ZombieContact");
        // _controller is set after AddComponent returns, so the handler's Awake and OnEnable run
        // while it is still null.
        contact.AddComponent<ZombieContactHandler>()._controller = zombie;
        // SendMessage calls OnTriggerEnter by reflection on each component of the contact object
        // that has it, passing a Collider whose GameObject carries the requested tag.
        contact.SendMessage("OnTriggerEnter", new GameObject("Other") { tag = colliderTag }.AddComponent<Collider>());
        return zombie;
    }

    public static TextPic Link()
    {
        GameObject link = new GameObject("Link");
        TextPic text = link.AddComponent<TextPic>();
        // testHref is added second, so the TextPic is already on the object when its Awake and
        // OnEnable run.
        link.AddComponent<testHref>();
        return text;
    }
}
