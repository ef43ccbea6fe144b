/*
 * Tests drive each script as the host would: build a GameObject, add the script, send Awake, then
 * set the key, touched button or frame length before sending Update or OnGUI. Results are read
 * from the Java calls recorded by AndroidJavaClass or from the object's rotation and texture
 * offset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The tests share the ad singleton, so they stay in one class, whose tests xunit runs one at a time.
public class ScriptTests {
    const string Ad = "com.letang.adunion.JoyAd4Unity.";
    /// <summary>
    /// GetStatic names the activity as class plus field, so a call given it ends in this argument
    /// list.
    /// </summary>
    const string Activity = "(com.unity3d.player.UnityPlayer.currentActivity)";
    /// <summary>
    /// This is the same static list, so clearing it here clears the recorded calls.
    /// </summary>
    List<string> calls = AndroidJavaClass.calls;

    /// <summary>
    /// Runs before each test to clear state that an earlier test may have left in the statics.
    /// </summary>
    public ScriptTests() {
        calls.Clear();
        Input.keyPressed = KeyCode.None;
        GUILayout.touched = null;
        Application.quitCalled = false;
    }

    /// <summary>
    /// Sends only Awake; Start is never sent.
    /// </summary>
    static GameObject Load(Type script) {
        GameObject obj = new GameObject(script.Name);
        obj.AddComponent(script);
        obj.SendMessage("Awake");
        return obj;
    }

    [Fact]
    public void MainUIInitsBothJavaClassesThenShowsBanner() {
        Load(typeof(AddMainUI));
        Assert.Equal(3, calls.Count);
        Assert.Equal(Ad + "InitAdunionUnity" + Activity, calls[0]);
        // Only the end of the link helper's class name is checked.
        Assert.EndsWith(".LinkTool.InitLinkTool" + Activity, calls[1]);
        Assert.Equal(Ad + "ShowBannerAd(0)", calls[2]);
    }

    [Fact]
    public void SelectedCarClosesBannerThenShowsItsOwn() {
        Load(typeof(AddMainUI));
        // Drops the first script's calls, so only the second script's calls are compared.
        calls.Clear();
        Load(typeof(AddSelectedCar));
        Assert.Equal(new[] { Ad + "CloseBannerAd()", Ad + "ShowBannerAd(0)" }, calls);
    }

    [Fact]
    public void AdTestScreenButtonsAndBackKey() {
        GameObject entry = Load(typeof(AdunionEntry));
        calls.Clear();
        GUILayout.touched = "Show game start ad";
        // Each OnGUI pass presses only the button whose text equals touched.
        entry.SendMessage("OnGUI");
        GUILayout.touched = "Show banner ad";
        entry.SendMessage("OnGUI");
        // With no key pressed, Update records no call, so only two calls are expected.
        entry.SendMessage("Update");
        Assert.Equal(new[] { Ad + "ShowAd(gamestart)", Ad + "ShowBannerAd(6)" }, calls);
        Assert.False(Application.quitCalled);
        Input.keyPressed = KeyCode.Escape;
        entry.SendMessage("Update");
        Assert.Equal(Ad + "DestroyAds()", calls[2]);
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void LinksGoToLinkHelper() {
        // The expected indexes assume initialisation records two calls, putting the link calls
        // third and fourth.
        AdunionIns.Instance.InitAdunionInsCs();
        AdunionIns.Instance.LinkByDefaultBrowser("http://example.com");
        AdunionIns.Instance.DetailByGooglePlay("market://details");
        Assert.EndsWith(".LinkTool.LinkByDefaultBrowser(http://example.com)", calls[2]);
        Assert.EndsWith(".LinkTool.DetailByGooglePlay(market://details)", calls[3]);
    }

    [Fact]
    public void ItemInitTurns100DegreesASecond() {
        GameObject item = new GameObject("item");
        ((ItemInit)item.AddComponent(typeof(ItemInit))).angleX = 30;
        // Two quarter-second frames at 100 degrees a second turn y by 50, from 0 to -50; x stays
        // at angleX.
        Time.deltaTime = 0.25f;
        item.SendMessage("Update");
        item.SendMessage("Update");
        Assert.Equal("(30.00, -50.00, 0.00)", item.transform.rotation.eulerAngles.ToString());
    }

    [Fact]
    public void LightFrameStepsSkipsShortFramesAndWraps() {
        GameObject light = new GameObject("light");
        ((LightFrame)light.AddComponent(typeof(LightFrame))).totalFrams = 4;
        // With four frames the offset steps by 0.25; the 0.001 second frame leaves it at 0.25, and
        // the step after 0.75 wraps to 0.
        float[] frames = { 1f / 30, 1f / 30, 0.001f, 1f / 30, 1f / 30, 1f / 30 };
        float[] offsets = { 0, 0.25f, 0.25f, 0.5f, 0.75f, 0 };
        for (int i = 0; i < frames.Length; i++) {
            Time.deltaTime = frames[i];
            light.SendMessage("Update");
            // Compared to three decimal places.
            Assert.Equal(offsets[i], light.renderer.material.mainTextureOffset.x, 3);
        }
    }
}
