/*
 * The rules, branches and error paths that the jobs rest on, related cases grouped.
 */
using System;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Drives a started game through scripted tap, wait and send commands, then checks puzzle rules,
/// the item bar, sound, sharing and ad counters by reading fields on Main, sprites, printed lines
/// and counters. Each test starts with Begin, sometimes given a platform, language or ad outcome,
/// and most then call ToGame or Play to reach a known point. Every assertion depends on the exact
/// order of the commands before it, so reordering taps or shortening waits changes what is checked.
/// </summary>
public class RuleTests
{
    [Fact]
    public void LocksWrapAroundAndRefuseWrongCodes()
    {
        Begin();
        ToGame();
        Run("tap move_view_23");
        // Six taps return this dial to digit_0 only because the digit wraps around; a different
        // starting digit or wrap length would break the assertion.
        for (int i = 0; i < 6; i++) Run("tap 23_Number_0");
        Assert.Equal("digit_0", Sprite("23_Number_0"));
        // A complete code is entered, and the 1.5 second wait lets any delayed check finish, so
        // the flag staying false shows this code is refused.
        Run("tap 23_Number_0", "tap 23_Number_0", "tap 23_Number_0", "tap 23_Number_0", "tap 23_Number_1", "tap 23_Number_1",
            "tap 23_Number_2", "tap 23_Number_3", "tap 23_Number_3", "tap 23_Number_3", "tap 23_Number_3", "wait 1.5");
        Assert.False(Field<bool>(Main, "Prog_Gimmic_1Pence7_Flag"));

        Run("tap move_view_10");
        for (int i = 0; i < 8; i++) Run("tap 10_Number_3");
        Assert.Equal("digit_0", Sprite("10_Number_3"));
        Assert.False(Field<bool>(Main, "Prog_Gimmic_1Pence8_Flag"));

        // The order T, R, S, L is refused here, while T, R, S, R below sets the flag. The 2 second
        // waits let the check run before the flag is read.
        Run("tap move_view_35", "tap 35_ArrowBoxT_Col", "tap 35_ArrowBoxR_Col", "tap 35_ArrowBoxS_Col", "tap 35_ArrowBoxL_Col", "wait 2");
        Assert.False(Field<bool>(Main, "Prog_Gimmic_1Pence6_Flag"));
        Run("tap 35_ArrowBoxT_Col", "tap 35_ArrowBoxR_Col", "tap 35_ArrowBoxS_Col", "tap 35_ArrowBoxR_Col", "wait 2");
        Assert.True(Field<bool>(Main, "Prog_Gimmic_1Pence6_Flag"));
    }

    [Fact]
    public void SequencesResetOnAWrongStep()
    {
        Begin();
        ToGame();
        // The candle is tapped before the matches have been collected, so it must stay unlit.
        Run("tap move_view_13", "tap 13_Candle0");
        Assert.False(Shown("13_Candle0"));
        // With matches from view 18, tapping Candle0 and then Candle2 skips a step and resets
        // CandleCorrect to 0.
        Run("tap move_view_18", "tap 18_zoom11_2_MatchesNot", "tap Return_view_18", "tap move_view_13", "tap 13_Candle0", "tap 13_Candle2");
        Assert.Equal(0, Field<int>(Main, "CandleCorrect"));
        // Continuing the sequence after the reset does not solve it, because the wrong step forces
        // a restart.
        Run("tap 13_Candle1", "tap 13_Candle3", "tap 13_Candle4", "tap 13_Candle5", "tap 13_Candle6", "tap 13_Candle7");
        Assert.False(Field<bool>(Main, "Prog_Gimmic_Candle_Flag"));

        // A wrong second key clears all eight synthesizer buttons, not just the last one pressed.
        Run("tap move_view_29", "tap 29_Synthesizer_0", "tap 29_Synthesizer_2");
        Assert.Equal(new bool[8], Field<bool[]>(Main, "SynthesizerBtn"));
        Assert.Equal(0, Field<int>(Main, "SynthesizerCorrect"));

        // The drum follows the same rule with nine buttons: after a wrong third beat, every button
        // and the counter are back at zero.
        Run("tap move_view_34", "tap 34_zoom27_2_CageR", "tap 34_zoom27_2_CageRNot", "tap Return_view_34",
            "tap move_view_30", "tap 30_Drum_0", "tap 30_Drum_1", "tap 30_Drum_3");
        Assert.Equal(new bool[9], Field<bool[]>(Main, "DrumBtn"));
        Assert.Equal(0, Field<int>(Main, "DrumCorrect"));
    }

    [Fact]
    public void LeavingAViewUndoesItsHalfDoneStateAndSolvedViewsRefuse()
    {
        Begin();
        ToGame();
        // Leaving a view must undo its half-done state: the opened egg, pressed arrows and phone
        // zoom are each cleared on return.
        Run("tap move_view_14", "tap 14_zoom7_2_EggOpen", "tap Return_view_14");
        Assert.False(Shows("Obj_14_zoom7_2_EggOpen"));
        Run("tap move_view_35", "tap 35_ArrowBoxT_Col", "tap Return_view_35");
        Assert.Equal(new int[4], Field<int[]>(Main, "ArrowBoxBtn"));
        Run("tap move_view_40", "tap 40_zoom33_SmartPhone_Col", "tap Return_view_40");
        Assert.False(Shows("Obj_40_zoom33_2"));
        Assert.NotNull(GameObject.Find("view_0"));

        // Once the trunk is solved, moving from view_1 to view_23 is refused, so view_23 is never
        // created.
        Play("The trunk");
        Run("tap move_view_1", "tap move_view_1", "tap move_view_23");
        Assert.NotNull(GameObject.Find("view_1"));
        Assert.Null(GameObject.Find("view_23"));
    }

    [Fact]
    public void ItemBarSelectsEnlargesAndCloses()
    {
        Begin();
        Play("From the title", "Two coins");
        var knife = GameObject.Find("itemget3");
        // Saves the item's bar position so the test can confirm the item returns there when the
        // enlarged view closes.
        var bar = knife.transform.position;
        // The first tap selects item 3 and dims the other slots to alpha 0.37. The second tap
        // enlarges it.
        Run("tap itemget3");
        Assert.Equal(3, Field<int>(Main, "ItemSelect_Flag"));
        Assert.Equal(0.37f, Get<SpriteRenderer>("itemget0").color.a);
        Run("tap itemget3");
        Assert.Equal(3, Field<int>(Main, "ItemSelectBig_Flag"));
        Assert.Equal(1f, knife.transform.position.y);
        Assert.Equal(255f, Get<CanvasRenderer>("ItemWindow").GetAlpha());
        // Tapping another slot while the item is enlarged clears the selection but keeps the
        // enlargement.
        Run("tap itemget0");
        Assert.Equal(0, Field<int>(Main, "ItemSelect_Flag"));
        Assert.Equal(3, Field<int>(Main, "ItemSelectBig_Flag"));
        // Changing view closes the enlargement (-1), restores selection 3 and moves the item back
        // to the bar.
        Run("tap move_view_1");
        Assert.Equal(-1, Field<int>(Main, "ItemSelectBig_Flag"));
        Assert.Equal(3, Field<int>(Main, "ItemSelect_Flag"));
        Assert.Equal(bar.y, knife.transform.position.y);
        Assert.Equal(0f, Get<CanvasRenderer>("ItemWindow").GetAlpha());
        Run("tap itemget5");
        Assert.Equal(3, Field<int>(Main, "ItemSelect_Flag"));
    }

    [Fact]
    public void SingletonLogsWhenItsObjectIsMissing()
    {
        Begin();
        Run("wait 0.05");
        var error = new StringWriter();
        var before = Console.Error;
        // Redirects standard error so the missing-object message can be read. The finally block
        // restores it so later tests still write to the real stream.
        Console.SetError(error);
        try
        {
            Assert.Null(SoundManager.Instance);
        }
        finally
        {
            Console.SetError(before);
        }
        Assert.Contains("SoundManageris nothing", error.ToString());
    }

    [Fact]
    public void SoundFadesToTheNextTrackAndFollowsTheVolume()
    {
        Begin();
        ToGame();
        Run("wait 2");
        // At 0.5 s the volume reads 0.5 and bgm_2 has not started. After another 0.55 s it has
        // started exactly once, so the switch happens between 0.5 and 1.05 s.
        SoundManager.Instance.PlayBGM_Fade(2);
        Run("wait 0.5");
        Assert.Equal(0.5f, Get<AudioSource>("SoundManager").volume, 2);
        Assert.Equal(0, Printed("[sound] play bgm_2 volume 1 loop"));
        Run("wait 0.55");
        Assert.Equal(1, Printed("[sound] play bgm_2 volume 1 loop"));
        // A change to volume.BGM reaches the playing source within 0.05 s.
        SoundManager.Instance.volume.BGM = 0.2f;
        Run("wait 0.05");
        Assert.Equal(0.2f, Get<AudioSource>("SoundManager").volume);
        SoundManager.Instance.StopBGM();
        Assert.Equal(1, Printed("[sound] stop bgm_2"));
    }

    [Fact]
    public void OneSoundManagerPlaysAcrossScenes()
    {
        Begin();
        VisitGame();
        Run("wait 11", "send UI StartButtonClicked", "wait 3");
        // After the scene change, exactly one SoundManager exists among all live objects.
        Assert.Single(Player.Live.SelectMany(g => g.components.OfType<SoundManager>()));
        Assert.Equal(1, Printed("[sound] play bgm_1 volume 1 loop"));
        Run("tap icon_options", "send UI SetMusicLevel 0.3", "wait 0.05");
        Assert.Contains("playing bgm_1 volume 0.3", Player.Look());
    }

    [Fact]
    public void ShareTextFollowsSceneAndLanguage()
    {
        Begin("LinuxPlayer", "Japanese");
        Run("wait 11", "send UI Share");
        // The shared text is URL-escaped and changes with the scene: the title uses the gameplay
        // message and the ending uses the ending message.
        var text = Uri.EscapeDataString(Options.Share_ShareMessage_GamePlay_JP + " " + Options.Share_ShareManager_iOSURL_JP);
        Assert.Equal(1, Printed("[url] https://twitter.com/intent/tweet?text=" + text));

        Begin("LinuxPlayer", "Japanese");
        ToEnding();
        Run("tap Share");
        text = Uri.EscapeDataString(Options.Share_ShareMessage_Ending_JP + " " + Options.Share_ShareManager_iOSURL_JP);
        Assert.Equal(1, Printed("[url] https://twitter.com/intent/tweet?text=" + text));
    }

    [Fact]
    public void VideoAdOutcomesAreCountedApart()
    {
        // The fourth argument sets the ad outcome, and the test checks that skipped and failed
        // outcomes land in separate counters for each screen.
        Begin("IPhonePlayer", "English", null, "Skipped");
        Run("wait 11");
        Rolls(1);
        Run("send TitleManager OtherApp");
        Assert.Equal(1, Counts.AnTitle_UnityAds_OnSkipped);
        Assert.Equal(0, Counts.AnTitle_UnityAds_OnFailed);
        Run("send UI StartButtonClicked", "wait 1", "tap icon_options");
        Rolls(1);
        Run("send UI OptionsMoreApps");
        Assert.Equal(1, Counts.AnOptions_UnityAds_OnSkipped);

        Begin("IPhonePlayer", "English", null, "Failed");
        Run("wait 11");
        Rolls(1);
        Run("send TitleManager OtherApp");
        Assert.Equal(1, Counts.AnTitle_UnityAds_OnFailed);
        Assert.Equal(0, Counts.AnTitle_UnityAds_OnSkipped);
    }

    [Fact]
    public void LaunchAdIsRolledOnlyWithinThirtySeconds()
    {
        Begin("Android");
        Run("wait 11", "send UI StartButtonClicked", "wait 20", "tap icon_options", "send ReturnTitleButton TitleBack", "wait 0.05");
        Rolls(1);
        // More than thirty seconds have passed since launch, so once loading ends no launch ad is
        // counted and one random value is still left unused.
        Run("wait 10.1");
        Assert.True(Get<Title>("TitleManager").NowLoading_EndFlag);
        Assert.Equal(0, Counts.AnTitle_InitAd);
        Assert.Single(UnityEngine.Random.next);
    }
}
