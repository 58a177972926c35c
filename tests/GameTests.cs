/*
 * Drives the game's behaviours on the engine defined under UnityEngine: each test builds objects
 * through Scene, runs frames with Engine.RunFrame, and checks fields, PlayerPrefs and captured
 * console output. Engine state, GameObject.all, singletons, PlayerPrefs and
 * SceneManager.loadedScene are static and kept between tests, so every frame also updates objects
 * built by earlier tests, and the shop test measures zTags against the count read at its start
 * rather than a fixed total.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

// One class: the engine, singletons, PlayerPrefs and store are static.
public class GameTests
{
    [Fact]
    public void PressPlayMovesTheModeFadesTheMenuAndLoadsGameplay()
    {
        PressPlay play = Scene.Menu();
        play.OnPressedPlay();
        // Sixty frames at the fixed deltaTime of 1/60 make one simulated second; the mode move,
        // the fades and the scene load are all expected to finish within it.
        for (int i = 0; i < 60; i++) Engine.RunFrame();
        UIController ui = UIController.Instance;
        RectTransform mode = play.mode.GetComponent<RectTransform>();
        Assert.True(mode.anchoredPosition3D == new Vector3(-115, -10, -134));
        Assert.True(mode.localRotation == Quaternion.Euler(3.547f, -12.443f, -1.906f));
        Assert.False(play.GetComponent<Button>().interactable);
        Assert.True(ui.buttonSoundSource.isPlaying && ui.buttonSoundSource.clip == ui.playTapSound);
        Assert.Equal(1, ui.blackPanel.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(1, ui.progressBarSlot.alpha);
        foreach (CanvasGroup faded in new[] { ui.leftSlotCanvasGroup, ui.rightSlotCanvasGroup, play.distanceScoreRegion, play.killScoreRegion, play.GetComponent<CanvasGroup>() })
            Assert.Equal(0, faded.alpha);
        Assert.Equal("Gameplay", SceneManager.loadedScene);
    }

    [Fact]
    public void OnlyAPaidPackOfAKnownSkuAddsZTags()
    {
        StringWriter log = new();
        System.Console.SetOut(log);
        Scene.Menu();
        UtilityTools shop = Scene.Shop();
        Engine.RunFrame();
        int before = PrefsManager.zTagsAmount;
        shop.Purchase50ZTags();
        Assert.Equal(before, PrefsManager.zTagsAmount);
        Assert.Contains("ztags_50 was not paid", log.ToString());
        // paid goes back to false right after the one purchase, so later purchases stay unpaid.
        SmartIAP.paid = true;
        shop.Purchase150ZTags();
        SmartIAP.paid = false;
        Assert.Equal(before + 150, PrefsManager.zTagsAmount);
        Assert.Equal((before + 150).ToString(), UIController.Instance.zTagsAmountText.text);
        shop.OnPurchaseZombieTags("unknown");
        Assert.Equal(before + 150, PrefsManager.zTagsAmount);
        // A second UtilityTools is expected to remove itself: Destroy takes the component off at
        // once, so GetComponent already gives null here, while instance keeps the first shop.
        Assert.Null(Scene.Shop().GetComponent<UtilityTools>());
        Assert.Same(shop, UtilityTools.instance);
    }

    [Fact]
    public void TreesGrowAtFewerDistinctPointsThanThereAreAndNoneWithoutPoints()
    {
        Transform points = Scene.Trees(6).spawnPoint;
        // Trees(0) has no points; its Start runs in the next frame, and any exception there would
        // fail the test.
        Scene.Trees(0);
        Engine.RunFrame();
        int trees = 0;
        for (int i = 0; i < 6; i++)
        {
            Transform point = points.GetChild(i);
            Assert.InRange(point.childCount, 0, 1);
            if (point.childCount == 1) Assert.Contains(point.GetChild(0).gameObject.name, new[] { "Pine(Clone)", "Oak(Clone)" });
            trees += point.childCount;
        }
        Assert.InRange(trees, 0, 5);
    }

    [Fact]
    public void ZombieAttacksOnlyThePlayer()
    {
        Assert.True(Scene.Zombie("Player").isAttacking);
        Assert.False(Scene.Zombie("Untagged").isAttacking);
    }

    [Fact]
    public void LinkClickIsLoggedUntilDisabled()
    {
        StringWriter log = new();
        System.Console.SetOut(log);
        TextPic link = Scene.Link();
        link.onHrefClick.Invoke("shop");
        link.gameObject.SetActive(false);
        link.onHrefClick.Invoke("about");
        // Trim drops WriteLine's line ending; the click on "about" after disabling must add
        // nothing to the log.
        Assert.Equal("Click on the shop", log.ToString().Trim());
    }
}
