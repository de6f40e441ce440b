/*
 * One test for each job of shared/JOBS.md, played as a user plays it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Each test calls Begin to set the platform, language, screen size and ad result and to start the
/// player afresh with empty PlayerPrefs. It then drives the game with Run commands or walkthrough
/// sections and checks Player's printed lines, the loaded scene, which renderers are on,
/// AnalyticsManager's counters and private fields read by reflection. Time moves only in Player's
/// 0.05 s frames, so a wait of N seconds runs about N / 0.05 frames, and timings are checked on
/// both sides of a step. Rolls queues the values of the next random draws, which decide whether an
/// ad appears and which kind. All tests share Player's static state.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The line printed each time the Android interstitial appears; Printed counts it only since
    /// the last Begin or Restart, because Player.Start clears Lines.
    /// </summary>
    const string Interstitial = "[ad] interstitial YOUR_ANDROID_INTERSTITIAL_ID shown";

    /// <summary>
    /// On Android the title creates the ad manager, banner and interstitial on its first frame,
    /// counts AnTitle_Init once and starts the title music, with none of the four selection
    /// highlights shown.
    /// </summary>
    [Fact]
    public void T1_TitleStart()
    {
        Begin("Android");
        Run("wait 0.05");
        Assert.NotNull(GameObject.Find("AdMobManager(Clone)"));
        Assert.Equal(1, Printed("[ad] banner YOUR_ANDROID_BANNER_ID requested and shown"));
        Assert.Equal(1, Printed("[ad] interstitial YOUR_ANDROID_INTERSTITIAL_ID requested and loaded"));
        Assert.False(Shown("select_NewGame") || Shown("select_LoadGame") || Shown("select_Other") || Shown("select_Share"));
        Assert.Equal(1, Counts.AnTitle_Init);
        Assert.Equal(1, Printed("[analytics] Title AnTitle_Init=1"));
        Assert.Equal(1, Printed("[sound] play title_bgm_0 volume 1 loop"));

        // With roll 1 queued, the loading screen is still up after 0.05 + 9.9 s and gone 0.2 s
        // later, so it ends between about 9.95 and 10.15 s of simulated time; the interstitial and
        // AnTitle_InitAd follow it.
        Rolls(1);
        Run("wait 9.9");
        Assert.False(Get<Title>("TitleManager").NowLoading_EndFlag);
        Run("wait 0.2");
        Assert.Null(GameObject.Find("NowLoading"));
        Assert.True(Get<Title>("TitleManager").NowLoading_EndFlag);
        Assert.Equal(1, Printed(Interstitial));
        Assert.Equal(1, Counts.AnTitle_InitAd);
    }

    /// <summary>
    /// A click sent while the title is still loading is ignored, since AnTitle_NewGame stays 0
    /// after the 11 s wait.
    /// </summary>
    [Fact]
    public void T2_NewGame()
    {
        Begin("Android");
        Run("send UI StartButtonClicked", "wait 11");
        Assert.Equal(0, Counts.AnTitle_NewGame);

        // Roll 1 lets this click show the interstitial and count AnTitle_NewGameAd as well as
        // AnTitle_NewGame.
        Rolls(1);
        Run("send UI StartButtonClicked");
        Assert.Equal(1, Printed("[sound] play title_se_3 volume 1"));
        Assert.Equal(1, Printed(Interstitial));
        Assert.Equal(1, Counts.AnTitle_NewGameAd);
        Assert.Equal(1, Counts.AnTitle_NewGame);
        Assert.True(Shown("select_NewGame"));
        Assert.Equal(1, Printed("[animator] FadeImage fade"));
        // A second click during the fade is not counted again; the title music is already fading
        // at 0.5 s, and the scene changes between 0.5 and 0.65 s after the first click.
        Run("send UI StartButtonClicked", "wait 0.5");
        Assert.Equal(1, Counts.AnTitle_NewGame);
        Assert.True(Get<AudioSource>("SoundTitleManager").volume < 1f);
        Assert.Equal("Title", Scene);
        Run("wait 0.15");
        Assert.Equal("GameMain", Scene);
        // Two seconds into GameMain the game logs its language line, here English from
        // UNITY_LANGUAGE.
        Run("wait 2");
        Assert.Equal(1, Printed("言語:English"));
    }

    /// <summary>
    /// On IPhonePlayer the iOS interstitial is shown and no Android banner is requested; LoadGame
    /// sets LoadGameFlag, and GameMain starts with DateLoad_Flag set.
    /// </summary>
    [Fact]
    public void T3_LoadGame()
    {
        Begin("IPhonePlayer");
        Run("wait 11");
        Rolls(1);
        Run("send UI LoadGame", "wait 1");
        Assert.Equal(1, Printed("[ad] interstitial YOUR_IOS_INTERSTITIAL_ID shown"));
        Assert.Equal(0, Printed("[ad] banner YOUR_ANDROID_BANNER_ID requested and shown"));
        Assert.Equal(1, Counts.AnTitle_LoadGameAd);
        Assert.Equal(1, Counts.AnTitle_LoadGame);
        Assert.True(Options.LoadGameFlag);
        Assert.Equal("GameMain", Scene);
        Assert.True(Main.DateLoad_Flag);
    }

    [Fact]
    public void T4_OtherApps()
    {
        Begin("Android");
        Run("send TitleManager OtherApp", "wait 11");
        // Pressed while loading, OtherApp counts nothing.
        Assert.Equal(0, Counts.AnTitle_OtherApp_Ads);

        Rolls(1);
        // Roll 1 plays a video to its end, which counts AnTitle_UnityAds and its OnFinished
        // counter.
        Run("send TitleManager OtherApp");
        Assert.True(Shown("select_Other"));
        Assert.Equal(1, Printed("[ad] video shown, Finished"));
        Assert.Equal(1, Counts.AnTitle_UnityAds_OnFinished);
        Assert.Equal(1, Counts.AnTitle_UnityAds);
        // Roll 0 takes the other branch; both presses add to AnTitle_OtherApp_Ads, and the
        // highlight is gone 2.1 s later.
        Rolls(0);
        Run("send TitleManager OtherApp", "wait 2.1");
        Assert.Equal(1, Counts.AnTitle_Vungle);
        Assert.Equal(2, Counts.AnTitle_OtherApp_Ads);
        Assert.False(Shown("select_Other"));

        // Begin with no arguments gives LinuxPlayer, where the video attempt is counted but
        // nothing is shown or finished.
        Begin();
        Run("wait 11");
        Rolls(1);
        Run("send TitleManager OtherApp");
        Assert.Equal(0, Printed("[ad] video shown, Finished") + Counts.AnTitle_UnityAds_OnFinished);
        Assert.Equal(1, Counts.AnTitle_UnityAds);

        // AdWaitTime_Base is raised to 60 before the first frame, so before any Start runs; the
        // press then raises the page counter and counts no ad.
        Begin("Android");
        Options.AdWaitTime_Base = 60;
        Run("wait 11", "send TitleManager OtherApp");
        Assert.True(Counts.AnTitle_OtherApp_Page > 0);
        Assert.Equal(1, Printed(Interstitial));
        Assert.Equal(0, Counts.AnTitle_OtherApp_Ads);
    }

    /// <summary>
    /// The logo press is counted and opens the Android URL by default, and the Japanese iOS URL for
    /// IPhonePlayer with Japanese.
    /// </summary>
    [Fact]
    public void T5_Logo()
    {
        Begin("Android");
        Run("wait 11", "send TitleManager CaldatixLogo");
        Assert.Equal(1, Counts.AnTitle_CaldatixLogo);
        Assert.Equal(1, Printed("[url] " + Options.Title_CaldatixLogo_AURL));

        Begin("IPhonePlayer", "Japanese");
        Run("wait 11", "send TitleManager CaldatixLogo");
        Assert.Equal(1, Printed("[url] " + Options.Title_CaldatixLogo_iURL_JP));
    }

    /// <summary>
    /// Share on LinuxPlayer shows its highlight, plays title_se_0 and counts AnTitle_Share. It
    /// opens the share URL, whose text is the US gameplay message and the US iOS link joined by a
    /// space and escaped with Uri.EscapeDataString. The highlight goes 2.1 s later.
    /// </summary>
    [Fact]
    public void T6_Share()
    {
        Begin();
        Run("wait 11", "send UI Share");
        Assert.True(Shown("select_Share"));
        Assert.Equal(1, Printed("[sound] play title_se_0 volume 1"));
        Assert.Equal(1, Counts.AnTitle_Share);
        var text = Uri.EscapeDataString(Options.Share_ShareMessage_GamePlay_US + " " + Options.Share_ShareManager_iOSURL_US);
        Assert.Equal(1, Printed("[url] https://twitter.com/intent/tweet?text=" + text));
        Run("wait 2.1");
        Assert.False(Shown("select_Share"));
    }

    [Fact]
    public void T7_Volume()
    {
        Begin();
        // PlayerPrefs are written after Begin cleared them; Restart keeps them, so the sliders and
        // the title music start at 0.3 and 0.6.
        PlayerPrefs.SetInt("VolumeSave_Flag", 1);
        PlayerPrefs.SetFloat("volume_BGM", 0.3f);
        PlayerPrefs.SetFloat("volume_SE", 0.6f);
        Restart();
        Run("wait 0.05");
        Assert.Equal(0.3f, Get<UnityEngine.UI.Slider>("MusicVolSlider").value);
        Assert.Equal(0.6f, Get<UnityEngine.UI.Slider>("SfxVolSlider").value);
        Assert.Equal(1, Printed("[sound] play title_bgm_0 volume 0.3 loop"));

        // SetMusicLevel changes both the stored BGM volume and the playing source within a frame;
        // SetSfxLevel at 0.25 plays the next effect at that volume.
        Run("send UI SetMusicLevel 0.5", "wait 0.05");
        Assert.Equal(0.5f, SoundTitleManager.Instance.volume.BGM);
        Assert.Equal(0.5f, Get<AudioSource>("SoundTitleManager").volume);
        Run("send UI SetSfxLevel 0.25");
        Assert.Equal(1, Printed("[sound] play title_se_0 volume 0.25"));
    }

    /// <summary>
    /// The rating prompt is absent on first launch and appears on the title after a visit to the
    /// game. Yes removes it, opens Review_AURL and counts, but does not stop the next prompt. No
    /// after the second visit stops further prompts, so Review_Display ends at 2.
    /// </summary>
    [Fact]
    public void T8_ReviewPrompt()
    {
        Begin("Android");
        Run("wait 0.05");
        Assert.Null(GameObject.Find("ReviewAsk"));
        VisitGame();
        Assert.NotNull(GameObject.Find("ReviewAsk"));
        Assert.Equal("RATE IT NOW", Get<UnityEngine.UI.Text>("ReviewAskButtonYesText").text);
        Run("send UI ReviewAskButtonYes");
        Assert.Null(GameObject.Find("ReviewAsk"));
        Assert.Equal(1, Printed("[url] " + Options.Review_AURL));
        Assert.Equal(1, Counts.Review_Yes);

        VisitGame();
        Run("send UI ReviewAskButtonNo");
        Assert.Null(GameObject.Find("ReviewAsk"));
        Assert.Equal(1, Counts.Review_No);
        VisitGame();
        Assert.Null(GameObject.Find("ReviewAsk"));
        Assert.Equal(2, Counts.Review_Display);
    }

    /// <summary>
    /// Going to the background and back is counted separately in each scene, and each return with
    /// roll 1 shows the interstitial.
    /// </summary>
    [Fact]
    public void T9_BackgroundAndReturn()
    {
        Begin("Android");
        Run("wait 11");
        Rolls(1);
        Run("pause", "resume");
        Assert.Equal(1, Counts.AnTitle_BackGo);
        Assert.Equal(1, Counts.AnTitle_BackRetrunAd);
        Assert.Equal(1, Counts.AnTitle_BackRetrun);
        Assert.Equal(1, Printed(Interstitial));

        Rolls(5, 1); // New Game's ad roll, then the return that GameMain gets as it starts
        Run("send UI StartButtonClicked", "wait 1");
        // That first GameMain return comes from the OnApplicationPause(false) that Player sends
        // after each first Awake; its roll 1 gives the second interstitial, while the New Game
        // roll of 5 gave none.
        Assert.Equal(1, Counts.AnGameMain_BackRetrun);
        Assert.Equal(2, Printed(Interstitial));
        Run("pause");
        Rolls(1);
        Run("resume");
        Assert.Equal(1, Counts.AnGameMain_BackGo);
        Assert.Equal(2, Counts.AnGameMain_BackRetrun);
        Assert.Equal(2, Counts.AnGameMain_BackRetrunAd);

        // Ending counts its own start return, then a pause and a roll-1 resume. The five
        // interstitials are one on the title, two in GameMain and two in Ending.
        Options.EndingFlag1 = true;
        Rolls(1);
        Run("wait 1", "pause");
        Assert.Equal(1, Counts.AnEnding_BackRetrun);
        Rolls(1);
        Run("resume");
        Assert.Equal(1, Counts.AnEnding_BackGo);
        Assert.Equal(2, Counts.AnEnding_BackRetrun);
        Assert.Equal(5, Printed(Interstitial));
    }

    /// <summary>
    /// GameMain opens on the English opening picture, with all six item slots and two open-state
    /// objects hidden and a TouchEnd handler registered. Tapping the picture removes it and shows
    /// view_0. bgm_1 starts only after about another second.
    /// </summary>
    [Fact]
    public void G1_GameStart()
    {
        Begin();
        Run("wait 11", "send UI StartButtonClicked", "wait 1");
        Assert.Equal("GameMain", Scene);
        Assert.False(Shows("Obj_3_base3_2_TrunkOpen") || Shows("Obj_41_zoom34_2_RopeLadder"));
        Assert.All(Enumerable.Range(0, 6), i => Assert.False(Shown("itemget" + i)));
        Assert.Null(GameObject.Find("Opening_jp"));
        Assert.Null(GameObject.Find("view_0"));
        Assert.NotNull(Field<EventHandler<CustomInputEventArgs>>(TouchManager.Instance, "TouchEnd"));
        Run("tap Opening_us");
        Assert.NotNull(GameObject.Find("view_0"));
        Assert.Null(GameObject.Find("Opening_us"));
        Assert.Equal(0, Printed("[sound] play bgm_1 volume 1 loop"));
        Run("wait 1.2");
        Assert.Equal(1, Printed("[sound] play bgm_1 volume 1 loop"));

        // With Japanese the Japanese opening picture is kept and the English one is removed.
        Begin("LinuxPlayer", "Japanese");
        Run("wait 11", "send UI StartButtonClicked", "wait 1");
        Assert.Null(GameObject.Find("Opening_us"));
        Assert.NotNull(GameObject.Find("Opening_jp"));
    }

    /// <summary>
    /// The right buttons step from view_0 to view_6 and wrap to view_0, and the left button wraps
    /// back. Return buttons go up one level, and leaving view_9 for view_0 removes view_9.
    /// </summary>
    [Fact]
    public void G2_Navigation()
    {
        Begin();
        ToGame();
        Run("tap RBtn_view_0", "tap RBtn_view_1", "tap RBtn_view_2", "tap RBtn_view_3", "tap RBtn_view_4", "tap RBtn_view_5");
        Assert.NotNull(GameObject.Find("view_6"));
        Run("tap RBtn_view_6");
        Assert.NotNull(GameObject.Find("view_0"));
        Run("tap LBtn_view_0");
        Assert.NotNull(GameObject.Find("view_6"));
        Run("tap RBtn_view_6", "tap move_view_9", "tap move_view_10");
        Assert.NotNull(GameObject.Find("view_10"));
        Run("tap Return_view_10");
        Assert.NotNull(GameObject.Find("view_9"));
        Run("tap Return_view_9");
        Assert.NotNull(GameObject.Find("view_0"));
        Assert.Null(GameObject.Find("view_9"));
    }

    /// <summary>
    /// Two coins leaves Prog_Item_1Pence_Flag at 5, and itemget0's sprite index follows the count
    /// as itemget0_5.
    /// </summary>
    [Fact]
    public void G3_Items()
    {
        Begin();
        Play("From the title", "Two coins");
        Assert.Equal(5, Field<int>(Main, "Prog_Item_1Pence_Flag"));
        Assert.Equal("itemget0_5", Sprite("itemget0"));
        Assert.True(Shown("itemget3"));
        // The pear leaves ItemGet_Flag[2] at 0 with sprite itemget2_0, and itemget0 moves on to
        // itemget0_6.
        Play("The pear");
        Assert.Equal("itemget2_0", Sprite("itemget2"));
        Assert.Equal(0, Field<int[]>(Main, "ItemGet_Flag")[2]);
        Assert.Equal("itemget0_6", Sprite("itemget0"));
        // The matches and the right cage fill slots 4 and 5 and set ItemSelectBig_Flag to 5.
        Run("tap move_view_1", "tap move_view_18", "tap 18_zoom11_2_MatchesNot", "tap Return_view_18",
            "tap move_view_34", "tap 34_zoom27_2_CageR", "tap 34_zoom27_2_CageRNot");
        Assert.True(Shown("itemget4") && Shown("itemget5"));
        Assert.Equal(5, Field<int>(Main, "ItemSelectBig_Flag"));
    }

    /// <summary>
    /// The arrow box, trunk and red box sections each leave their open objects shown, and the coin
    /// count ends at 3.
    /// </summary>
    [Fact]
    public void G4_Locks()
    {
        Begin();
        Play("From the title", "The arrow box", "The trunk", "The red box");
        Assert.True(Shows("Obj_6_base6_2_ArrowBoxOpen"));
        Assert.True(Shows("Obj_3_base3_2_TrunkOpen") && Shows("Obj_21_zoom14_2_TrunkOpen"));
        Assert.True(Shows("Obj_1_base1_2_RedBoxOpen"));
        Assert.Equal(3, Field<int>(Main, "Prog_Item_1Pence_Flag"));
    }

    /// <summary>
    /// The candle, synthesizer and drum sequences each set their own solved flag, and the coin
    /// count ends at 3.
    /// </summary>
    [Fact]
    public void G5_Sequences()
    {
        Begin();
        Play("From the title", "The candles");
        Assert.True(Field<bool>(Main, "Prog_Gimmic_Candle_Flag"));
        Play("The synthesizer");
        Assert.True(Field<bool>(Main, "Prog_Gimmic_Synthesizer_Flag"));
        Play("The drum");
        Assert.True(Field<bool>(Main, "Prog_Gimmic_Drum_Flag"));
        Assert.Equal(3, Field<int>(Main, "Prog_Item_1Pence_Flag"));
    }

    /// <summary>
    /// PlayTo plays every section before Twelve 1-pence. The slot needs all twelve taps before both
    /// 6-pence appear, after which itemget0 drops to itemget0_0.
    /// </summary>
    [Fact]
    public void G6_CoinSlotAndRings()
    {
        Begin();
        PlayTo("Twelve 1-pence");
        Run("tap move_view_19");
        for (int i = 0; i < 11; i++) Run("tap 19_zoom12_2_1P_Col");
        Assert.False(Shows("Obj_18_zoom11_2_6Pence1"));
        Run("tap 19_zoom12_2_1P_Col");
        Assert.True(Shows("Obj_18_zoom11_2_6Pence1") && Shows("Obj_18_zoom11_2_6Pence2"));
        Assert.Equal("itemget0_0", Sprite("itemget0"));
        Run("tap move_view_18", "tap 18_zoom11_2_6Pence1", "tap Return_view_18", "tap 18_zoom11_2_6Pence2", "tap Return_view_18");
        Play("One 6-pence");
        Assert.True(Shows("Obj_11_zoom4_2_ScaleOpen") && Shows("Obj_36_zoom29_2_RingCaseOpen"));
        Assert.Equal("itemget0_14", Sprite("itemget0"));

        // The first smartphone tap shows 38_zoom31_2 and the second swaps it for 38_zoom31_3.
        // After a third tap and a move to view_40, neither view_38 state shows and 40_zoom33_2
        // does.
        Run("tap move_view_9", "tap 9_zoom2_2_CageL");
        Assert.True(Shown("9_zoom2_2_CageL"));
        Run("tap move_view_38", "tap 38_zoom31_SmartPhone_Col");
        Assert.True(Shown("38_zoom31_2"));
        Run("tap 38_zoom31_SmartPhone_Col");
        Assert.True(Shown("38_zoom31_3") && !Shown("38_zoom31_2"));
        Run("tap 38_zoom31_SmartPhone_Col", "tap move_view_40", "tap 40_zoom33_SmartPhone_Col");
        Assert.False(Shows("Obj_38_zoom31_2") || Shows("Obj_38_zoom31_3"));
        Assert.True(Shown("40_zoom33_2"));
    }

    /// <summary>
    /// OptionsSave with roll 1 stores progress, and LoadGame after a Restart, which keeps
    /// PlayerPrefs, restores it. That covers BGM 0.4, coin count 4 as itemget0_4, the open arrow
    /// box, 23_Number_0 at digit_2 after two taps, and two coins in the slot shown by 1P02 but not
    /// 1P03.
    /// </summary>
    [Fact]
    public void G7_SaveAndLoad()
    {
        Begin();
        Play("From the title", "Two coins", "The arrow box");
        Run("tap move_view_23", "tap move_view_23", "tap 23_Number_0", "tap 23_Number_0",
            "tap move_view_19", "tap 19_zoom12_2_1P_Col", "tap 19_zoom12_2_1P_Col",
            "tap icon_options", "send UI SetMusicLevel 0.4");
        Rolls(1);
        Run("send UI OptionsSave");
        Assert.Equal(4, PlayerPrefs.GetInt("Prog_Item_1Pence_Flag"));

        Restart();
        Run("wait 11", "send UI LoadGame", "wait 1");
        Assert.Equal(0.4f, SoundManager.Instance.volume.BGM);
        Assert.Equal("itemget0_4", Sprite("itemget0"));
        Assert.True(Shown("itemget3"));
        Assert.True(Shows("Obj_6_base6_2_ArrowBoxOpen") && Shows("Obj_14_zoom7_2_1PenceNot"));
        Assert.Equal("digit_2", Field<GameObject>(Main, "Obj_23_Number_0").GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Shows("Obj_19_zoom12_2_1P02") && !Shows("Obj_19_zoom12_2_1P03"));
    }

    /// <summary>
    /// The ring pair 1 and 12 shows Obj_7_zoom0_3 within a second. It prints the ending line and a
    /// second fade by 3.5 s and reaches Ending 0.7 s later, where bgm_2 plays.
    /// </summary>
    [Fact]
    public void G8_Endings()
    {
        Begin();
        PlayTo("The rings");
        Run("tap move_view_8", "tap 8_zoom1_2_Ring1", "tap 8_zoom1_2_Ring12", "wait 1");
        Assert.True(Shows("Obj_7_zoom0_3"));
        Run("wait 2.5");
        Assert.Equal(1, Printed("エンディングへ"));
        Assert.Equal(2, Printed("[animator] FadeImage fade"));
        Run("wait 0.7");
        Assert.Equal("Ending", Scene);
        Run("wait 1");
        Assert.Contains("playing bgm_2 volume 1", Player.Look());

        // The pair 21 and 10 shows the rope ladder instead and reaches Ending within 4.3 s with
        // the second English ending picture.
        Begin();
        PlayTo("The rings");
        Run("tap move_view_8", "tap 8_zoom1_2_Ring21", "tap 8_zoom1_2_Ring10", "wait 1.1");
        Assert.True(Shown("41_zoom34_2_RopeLadder"));
        Run("wait 3.2");
        Assert.Equal("Ending", Scene);
        Assert.True(Shown("ending2_us"));
    }

    /// <summary>
    /// Opening options sets timeScale to 0 and a tap on the game does not change the view. Cancel
    /// closes the panel and restores 1. A second Cancel sets InputWait_UI_Flag, and after UnPause a
    /// tap moves to view_1 again.
    /// </summary>
    [Fact]
    public void G9_Pause()
    {
        Begin();
        ToGame();
        Run("tap icon_options");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(GameObject.Find("PausePanel"));
        Run("tap RBtn_view_0");
        Assert.NotNull(GameObject.Find("view_0"));
        Run("key Cancel");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("PausePanel"));
        Run("key Cancel");
        Assert.True(Options.InputWait_UI_Flag);
        Run("send UI UnPause", "tap RBtn_view_0");
        Assert.NotNull(GameObject.Find("view_1"));
    }

    /// <summary>
    /// Save shows an interstitial with roll 1; with roll 0 it raises the rating prompt and
    /// unpauses.
    /// </summary>
    [Fact]
    public void G10_PauseMenu()
    {
        Begin("Android");
        ToGame();
        Run("tap icon_options");
        Rolls(1);
        Run("send UI OptionsSave");
        Assert.Equal(1, Printed(Interstitial));
        Rolls(0);
        Run("send UI OptionsSave", "wait 0.05");
        Assert.NotNull(GameObject.Find("ReviewAsk"));
        Assert.Equal(1f, Time.timeScale);

        // More apps counts a finished video on roll 1 and the other branch on roll 0;
        // Advertisement1 opens Options_Advertisement1_AURL.
        Rolls(1);
        Run("send UI OptionsMoreApps");
        Assert.Equal(1, Counts.AnOptions_UnityAds_OnFinished);
        Rolls(0);
        Run("send UI OptionsMoreApps");
        Assert.Equal(1, Counts.AnOptions_Vungle);
        Run("send UI OptionsAdvertisement1");
        Assert.Equal(1, Printed("[url] " + Options.Options_Advertisement1_AURL));
    }

    /// <summary>
    /// Returning to the title from pause shows the interstitial, counts AnTitle_BackAd, restores
    /// timeScale 1 and stops bgm_1 at once.
    /// </summary>
    [Fact]
    public void G11_ReturnToTitle()
    {
        Begin("Android");
        ToGame();
        Run("wait 1", "tap icon_options", "send ReturnTitleButton TitleBack");
        Assert.Equal(1, Printed(Interstitial));
        Assert.Equal(1, Counts.AnTitle_BackAd);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, Printed("[sound] stop bgm_1"));
        // The scene request made by the send is carried out at the end of the next frame, so one
        // 0.05 s frame reaches Title with the panel gone and inMainMenu set.
        Run("wait 0.05");
        Assert.Equal("Title", Scene);
        Assert.Null(GameObject.Find("PausePanel"));
        Assert.True(Options.inMainMenu);
    }

    /// <summary>
    /// The idle interstitial comes about 90 s after the last input: none 89 s after the opening
    /// tap, one by 90.1 s. A tap at 60 s restarts the count, so there is none by 120 s and one by
    /// 151 s, which is 91 s after that tap.
    /// </summary>
    [Fact]
    public void G12_IdleAd()
    {
        Begin("Android");
        ToGame();
        Run("wait 89");
        Assert.Equal(0, Printed(Interstitial));
        Run("wait 1.1");
        Assert.Equal(1, Printed(Interstitial));
        Assert.Equal(1, Counts.AnAdmob_NotInput);

        Begin("Android");
        ToGame();
        Run("wait 60", "tap RBtn_view_0", "wait 60");
        Assert.Equal(0, Printed(Interstitial));
        Run("wait 31");
        Assert.Equal(1, Printed(Interstitial));
    }

    /// <summary>
    /// Quit from the pause menu stops the player and sends the coin count as an event, which
    /// Analytics.CustomEvent prints as its name and key=value pairs.
    /// </summary>
    [Fact]
    public void G13_Quit()
    {
        Begin();
        Play("From the title", "Two coins");
        Run("tap icon_options", "send QuitButton Quit");
        Assert.True(Player.Quitting);
        Assert.Equal(1, Printed("[analytics] GameMain Prog_Item_1Pence_Flag=5"));
    }

    /// <summary>
    /// The ending picture follows the language and the ending flag. The picture in the other
    /// language is removed, and the other ending's pictures are absent or hidden.
    /// </summary>
    [Fact]
    public void E1_EndingPicture()
    {
        Begin("LinuxPlayer", "Japanese");
        ToEnding();
        Assert.True(Shown("ending_jp"));
        Assert.Null(GameObject.Find("ending_us"));
        Assert.False(Shown("ending2_jp") || Shown("ending2_us"));

        Begin();
        ToEnding(true);
        Assert.True(Shown("ending2_us"));
        Assert.Null(GameObject.Find("ending2_jp"));
        Assert.False(Shown("ending_jp") || Shown("ending_us"));
    }

    /// <summary>
    /// With UNITY_ADS_RESULT set to Skipped, the Ending's other-apps tap counts a skipped video.
    /// The apply check opens its URL, Share uses the ending message, and ToTitle reaches Title one
    /// frame later.
    /// </summary>
    [Fact]
    public void E2_EndingTaps()
    {
        Begin("Android", "English", null, "Skipped");
        ToEnding();
        Run("tap ApplyCheck");
        Assert.Equal(1, Counts.AnEnding_ApplyCheck);
        Assert.Equal(1, Printed("[url] " + Options.Ending_ApplyCheck_AURL));
        Rolls(1);
        Run("tap OtherApp");
        Assert.Equal(1, Counts.AnEnding_OtherApp);
        Assert.Equal(1, Counts.AnEnding_UnityAds_OnSkipped);
        Run("tap Share");
        Assert.Equal(1, Counts.AnEnding_Share);
        var text = Uri.EscapeDataString(Options.Share_ShareMessage_Ending_US + " " + Options.Share_ShareManager_iOSURL_US);
        Assert.Equal(1, Printed("[url] https://twitter.com/intent/tweet?text=" + text));
        Run("tap ToTitle", "wait 0.05");
        Assert.Equal(1, Counts.AnEnding_ToTitle);
        Assert.Equal("Title", Scene);
    }

    /// <summary>
    /// Two calls in a row show one interstitial; the second prints the not-ready line and sends
    /// AnAdmob_InterstitialFailed as an analytics event.
    /// </summary>
    [Fact]
    public void S1_AdMobManager()
    {
        Begin();
        Run("wait 0.05");
        var first = GameObject.Find("AdMobManager(Clone)");
        Run("send AdMobManager(Clone) displayInterstitial", "send AdMobManager(Clone) displayInterstitial");
        Assert.Equal(1, Printed(Interstitial));
        Assert.Equal(1, Printed("Interstitial is not ready yet."));
        Assert.Equal(1, Counts.AnAdmob_InterstitialFailed);
        Assert.Equal(1, Printed("[analytics] Ad AnAdmob_InterstitialFailed=1"));
        // One frame later the first manager is destroyed. The test uses == because a destroyed
        // object equals null only through UnityEngine.Object's operator, while the reference stays
        // set. Another AdMobManager(Clone) then shows the next interstitial.
        Run("wait 0.05");
        Assert.True(first == null);
        Assert.Equal(1, Printed("[ad] banner YOUR_ANDROID_BANNER_ID removed"));
        Assert.Equal(2, Printed("[ad] interstitial YOUR_ANDROID_INTERSTITIAL_ID removed"));
        Run("send AdMobManager(Clone) displayInterstitial");
        Assert.Equal(2, Printed(Interstitial));
    }

    /// <summary>
    /// After a visit to the game and back, one AnalyticsManager is live. Its counts carry across
    /// scenes: two title starts and one New Game.
    /// </summary>
    [Fact]
    public void S2_AnalyticsManager()
    {
        Begin();
        VisitGame();
        Run("wait 0.05");
        Assert.Single(Player.Live.SelectMany(g => g.components.OfType<AnalyticsManager>()));
        Assert.Equal(2, Counts.AnTitle_Init);
        Assert.Equal(1, Counts.AnTitle_NewGame);
    }

    /// <summary>
    /// The expected numbers fit a 2:3 view into a taller screen: 1080/1920 = 0.5625, and 0.5625 ÷
    /// (2/3) = 0.84375 of the height. That leaves (1 − 0.84375) / 2 = 0.078125 above and below, in
    /// the title and again in GameMain.
    /// </summary>
    [Fact]
    public void S3_CameraFit()
    {
        Begin("LinuxPlayer", "English", "1080x1920");
        Run("wait 0.05");
        var rect = Get<Title>("TitleManager").cam.rect;
        Assert.Equal(0f, rect.x);
        Assert.Equal(0.84375f, rect.height, 3);
        Assert.Equal(0.078125f, rect.y, 3);
        ToGame();
        Assert.NotNull(GameObject.Find("view_0"));
        Assert.Equal(0.84375f, Main.cam.rect.height, 3);

        // A wider screen is fitted by width: 1536/2048 = 0.75, (2/3) ÷ 0.75 ≈ 0.888889 of the
        // width, and x ≈ 0.055556 on each side, also in Ending.
        Begin("LinuxPlayer", "English", "1536x2048");
        Run("wait 0.05");
        rect = Get<Title>("TitleManager").cam.rect;
        Assert.Equal(0.888889f, rect.width, 3);
        Assert.Equal(0.055556f, rect.x, 3);
        ToEnding();
        Assert.Equal(0.888889f, Get<Ending>("Ending").cam.rect.width, 3);
    }

    /// <summary>
    /// Flash adds a Flash object that draws a 640x960 GUI texture at alpha 0.80 after 0.1 s and is
    /// gone within another 0.5 s.
    /// </summary>
    [Fact]
    public void S4_Flash()
    {
        Begin();
        ToGame();
        Run("send MainCamera Flash");
        Assert.NotNull(GameObject.Find("Flash"));
        Run("wait 0.1");
        Assert.Contains("GUI texture 640x960 alpha 0.80", Player.Look());
        Run("wait 0.5");
        Assert.Null(GameObject.Find("Flash"));
    }

    /// <summary>
    /// Exactly one EventSystem is live after entering the game, with its standalone module forced
    /// active and a touch module added.
    /// </summary>
    [Fact]
    public void S5_EventSystemChecker()
    {
        Begin();
        ToGame();
        var events = Player.Live.Where(g => g.GetComponent<UnityEngine.EventSystems.EventSystem>() != null).ToList();
        Assert.Single(events);
        Assert.True(events[0].GetComponent<UnityEngine.EventSystems.StandaloneInputModule>().forceModuleActive);
        Assert.NotNull(events[0].GetComponent<UnityEngine.EventSystems.TouchInputModule>());
    }

    /// <summary>
    /// Frames are driven directly with the pointer held down. Moves of 10 and then 2 px report
    /// drags and no flick. A 100 px upward move in one frame reports a zero horizontal drag and a
    /// flick Up at once, and the flick completes after the end.
    /// </summary>
    [Fact]
    public void S6_TouchInput()
    {
        Begin();
        ToGame();
        var seen = new List<string>();
        TouchManager.Instance.TouchStart += (s, e) => seen.Add("start");
        TouchManager.Instance.Drag += (s, e) => seen.Add("drag " + e.Input.DeltaPosition.x);
        TouchManager.Instance.TouchEnd += (s, e) => seen.Add("end");
        TouchManager.Instance.FlickStart += (s, e) => seen.Add("flick " + e.Direction);
        TouchManager.Instance.FlickComplete += (s, e) => seen.Add("flicked");

        Player.Frame(true, new Vector3(100, 100, 0));
        Player.Frame(true, new Vector3(110, 100, 0));
        Player.Frame(true, new Vector3(112, 100, 0));
        Player.Frame(false, new Vector3(112, 100, 0));
        Assert.Equal(new[] { "start", "drag 10", "drag 2", "end" }, seen);

        seen.Clear();
        Player.Frame(true, new Vector3(300, 100, 0));
        Player.Frame(true, new Vector3(300, 200, 0));
        Player.Frame(false, new Vector3(300, 200, 0));
        Assert.Equal(new[] { "start", "drag 0", "flick Up", "end", "flicked" }, seen);
    }
}
