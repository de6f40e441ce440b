/*
 * Stand-in for the Unity scenes and the prefab, which are not in the repository: it lays out, for
 * the engine stand-in to load, only what the game's scripts look up and read. Build index 0
 * "Title", 1 "GameMain", 2 "Ending", and Resources "Prefabs/AdMobManager". Art and sounds are
 * blank placeholders named after their object or index. Every tappable object gets a
 * BoxCollider2D in a cell of its own inside the camera's 6.4 x 9.6 view.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace StandIn
{
    public static class Scenes
    {
        public static readonly string[] Names = { "Title", "GameMain", "Ending" };

        const float CellSize = 0.4f;
        static int cell;
        static GameObject adMobPrefab;

        internal static void Build(int index)
        {
            cell = 0;
            if (index == 0) Title();
            if (index == 1) Game();
            if (index == 2) Ending();
        }

        internal static UnityEngine.Object Resource(string path)
        {
            if (path != "Prefabs/AdMobManager") return null;
            if (adMobPrefab == null)
            {
                adMobPrefab = new GameObject("AdMobManager", false);
                var adMob = adMobPrefab.AddComponent<AdMobManager>();
                adMob.Android_Banner = "YOUR_ANDROID_BANNER_ID";
                adMob.Android_Interstitial = "YOUR_ANDROID_INTERSTITIAL_ID";
                adMob.Ios_Banner = "YOUR_IOS_BANNER_ID";
                adMob.Ios_Interstitial = "YOUR_IOS_INTERSTITIAL_ID";
            }
            return adMobPrefab;
        }

        static GameObject Make(string name, GameObject parent = null, bool active = true)
        {
            var go = new GameObject(name);
            go.transform.parent = parent == null ? null : parent.transform;
            go.activeSelf = active;
            return go;
        }

        static GameObject Art(string name, GameObject parent = null, bool active = true)
        {
            var go = Make(name, parent, active);
            go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
            return go;
        }

        static GameObject Tappable(string name, GameObject parent = null, bool art = true)
        {
            var go = art ? Art(name, parent) : Make(name, parent);
            int column = cell % 16, row = cell / 16;
            cell++;
            go.transform.position = new Vector3(-3.0f + CellSize * column, 4.6f - CellSize * row, 0);
            go.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
            return go;
        }

        static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        static Sprite[] Sprites(string name, int count)
        {
            return Enumerable.Range(0, count).Select(i => new Sprite(name + "_" + i)).ToArray();
        }

        static AudioClip[] Clips(string name, int count)
        {
            return Enumerable.Range(0, count).Select(i => new AudioClip(name + "_" + i)).ToArray();
        }

        static Camera MainCamera()
        {
            var camera = Make("MainCamera").AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            camera.orthographicSize = 4.8f;
            return camera;
        }

        static void Sound<T>(string name, string clips, int bgm, int se) where T : SoundManagerBase<T>, new()
        {
            var sound = Make(name).AddComponent<T>();
            sound.BGM = Clips(clips + "bgm", bgm);
            sound.SE = Clips(clips + "se", se);
        }

        static Text Label(string name, GameObject parent, string text)
        {
            var label = Make(name, parent).AddComponent<Text>();
            label.text = text;
            return label;
        }

        static void Title()
        {
            var ui = Make("UI");
            var options = ui.AddComponent<StartOptions>();
            var panels = ui.AddComponent<ShowPanels>();
            ui.AddComponent<Pause>();
            ui.AddComponent<SetAudioLevels>().mainMixer = new AudioMixer();
            ui.AddComponent<ReviewAsk>();
            ui.AddComponent<EventSystemChecker>();
            ui.AddComponent<DontDestroy>();

            panels.menuPanel = Art("MenuPanel", ui);
            Make("MusicVolSlider", panels.menuPanel).AddComponent<Slider>().value = 1f;
            Make("SfxVolSlider", panels.menuPanel).AddComponent<Slider>().value = 1f;
            panels.optionsPanel = Make("OptionsPanel", ui, false);
            panels.optionsTint = Art("OptionsTint", ui, false);
            panels.pausePanel = Art("PausePanel", ui, false);
            Make("MusicVolSliderOptions", panels.pausePanel).AddComponent<Slider>().value = 1f;
            Make("SfxVolSliderOptions", panels.pausePanel).AddComponent<Slider>().value = 1f;
            Art("ReturnTitleButton", panels.pausePanel).AddComponent<ReturnTitle>();
            Art("QuitButton", panels.pausePanel).AddComponent<QuitApplication>();

            var review = Art("ReviewAsk", ui);
            Label("ReviewAskText", review, "レビューのお願い");
            Label("ReviewAskButtonYesText", review, "レビューする");
            Label("ReviewAskButtonNoText", review, "いいえ");

            options.changeScenes = true;
            options.animColorFade = Make("FadeImage", ui).AddComponent<Animator>();
            options.animMenuAlpha = panels.menuPanel.AddComponent<Animator>();
            options.fadeColorAnimationClip = new AnimationClip { length = 1.2f };
            options.fadeAlphaAnimationClip = new AnimationClip { length = 1.0f };

            Make("TitleManager").AddComponent<global::Title>().cam = MainCamera();
            Sound<SoundTitleManager>("SoundTitleManager", "title_", 2, 4);
            Art("NowLoading");
            foreach (var select in new[] { "select_NewGame", "select_LoadGame", "select_Other", "select_Share" }) Art(select);
            Make("ShareManager").AddComponent<ShareManager>();
            Make("AnalyticsManager").AddComponent<AnalyticsManager>();
            Make("MovieAdManager").AddComponent<MovieAdManager>();
            Make("EventSystem").AddComponent<EventSystem>();
        }

        static void Game()
        {
            var camera = MainCamera();
            camera.gameObject.AddComponent<ClashCamera>();
            Make("GameMain").AddComponent<GameMain>().cam = camera;
            Sound<SoundManager>("SoundManager", "", 3, 52);
            Make("TouchManager").AddComponent<TouchManager>();
            Make("MovieAdManager").AddComponent<MovieAdManager>();

            for (int i = 0; i < 6; i++)
            {
                SetField(Tappable("itemget" + i).AddComponent<Item_Number>(), "m_sprite", Sprites("itemget" + i, 15));
            }
            Tappable("icon_options");
            var opening = Make("Opening");
            Tappable("Opening_jp", opening);
            Tappable("Opening_us", opening);
            Art("Description").GetComponent<Renderer>().enabled = false;
            Art("Description_en").GetComponent<Renderer>().enabled = false;
            Make("ItemWindow").AddComponent<CanvasRenderer>();
            foreach (var name in new[] { "ADFrame", "ClickEffect", "ReturnBtnEffect" }) Make(name);
            for (int n = 1; n <= 42; n++) Tappable("move_view_" + n, null, false);

            for (int n = 0; n <= 42; n++)
            {
                var view = Art("view_" + n);
                if (n <= 6)
                {
                    Tappable("LBtn_view_" + n, view, false);
                    Tappable("RBtn_view_" + n, view, false);
                }
                if (n >= 1) Tappable("Return_view_" + n, view, false);
                foreach (var name in ViewObjects.Where(o => o.StartsWith(n + "_")))
                {
                    var go = Tappable(name, view);
                    if (name.Contains("_Number_")) SetField(go.AddComponent<Roll_Number>(), "m_sprite", Sprites("digit", 10));
                }
            }
        }

        static void Ending()
        {
            Make("Ending").AddComponent<global::Ending>().cam = MainCamera();
            Make("TouchManager").AddComponent<TouchManager>();
            Make("MovieAdManager").AddComponent<MovieAdManager>();
            Make("ShareManager").AddComponent<ShareManager>();
            foreach (var name in new[] { "ending_jp", "ending_us", "ending2_jp", "ending2_us" }) Art(name);
            foreach (var name in new[] { "ApplyCheck", "OtherApp", "Share" }) Tappable(name);
            Tappable("ToTitle").AddComponent<ReturnTitle>();
        }

        /// <summary>The objects that GameMain looks up inside its views; each sits in view_N for
        /// its prefix N.</summary>
        static readonly string[] ViewObjects = (
            "1_base1_2_RedBoxOpen 3_base3_2_6Pence1 3_base3_2_6Pence2 3_base3_2_TrunkOpen 4_base4_2_PearNot "
            + "6_base6_2_ArrowBoxOpen 7_zoom0_3 9_zoom2_2_CageL 9_zoom2_2_CageR 10_Number_0 10_Number_1 10_Number_2 "
            + "10_Number_3 11_zoom4_2_ScaleOpen 11_zoom4_2_ScaleOpenNot 12_zoom5_2_1Pence 14_zoom7_2_1PenceNot "
            + "14_zoom7_2_EggOpen 14_zoom7_3_EggOpenNot 15_zoom8_2_CakeKnifeNot 15_zoom8_2_DishTake 15_zoom8_3_DishTakeNot "
            + "16_zoom9_2_CageL 16_zoom9_2_CageR 18_zoom11_2_6Pence1 18_zoom11_2_6Pence2 18_zoom11_2_MatchesNot "
            + "19_zoom12_2_1P_Col 21_zoom14_2_TrunkOpen 23_Number_0 23_Number_1 23_Number_2 23_Number_3 "
            + "28_zoom21_2_1Pence 30_zoom23_2_1Pence 31_zoom24_2_PearNot 32_zoom25_2_RedWine1PenceNot "
            + "32_zoom25_2_WhiteWine1PenceNot 33_zoom26_2_CageL 33_zoom26_2_CageR 34_zoom27_2_CageL 34_zoom27_2_CageR "
            + "34_zoom27_2_CageRNot 34_zoom27_2_CageRNotClose 35_ArrowBoxB_Col 35_ArrowBoxL_Col 35_ArrowBoxR_Col "
            + "35_ArrowBoxS_Col 35_ArrowBoxT_Col 36_zoom29_2_RingCaseOpen 36_zoom29_2_RingCaseOpenNot "
            + "37_zoom30_2_6PencePut 38_zoom31_2 38_zoom31_3 38_zoom31_SmartPhone_Col 39_zoom32_2_6PencePut "
            + "39_zoom32_2_ScaleOpen 39_zoom32_2_ScaleOpenNot 40_zoom33_2 40_zoom33_3 40_zoom33_SmartPhone_Col "
            + "41_zoom34_2_RopeLadder").Split(' ')
            .Concat(Enumerable.Range(1, 21).Select(i => "8_zoom1_2_Ring" + i))
            .Concat(Enumerable.Range(0, 8).Select(i => "13_Candle" + i))
            .Concat(Enumerable.Range(1, 12).Select(i => "19_zoom12_2_1P" + i.ToString("00")))
            .Concat(Enumerable.Range(0, 8).Select(i => "29_Synthesizer_" + i))
            .Concat(Enumerable.Range(0, 9).Select(i => "30_Drum_" + i))
            .ToArray();
    }
}
