/*
 * Sets up the game scene when GameMain starts, and reacts when the app goes to or comes back from
 * the background. Start looks up every scene object that the tap handler later shows or hides,
 * keeps each one in an Obj_ field and turns most of their renderers off. It then resets the item
 * slots and views, loads a save if StartOptions asks for one, and picks the Japanese or English
 * opening and description from the system language. All lookups run while the objects are still
 * active, because GameObject.Find only finds active objects, so the cached fields are the only way
 * to reach them afterwards. OnApplicationPause counts background and return events in the
 * AnalyticsManager singleton and sends them as analytics events. On about one return in three it
 * shows an interstitial ad on Android and iPhone.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Analytics;

public partial class GameMain : MonoBehaviour
{
    /// <summary>
    /// Runs once, before the first frame update. The fields filled here are read by OnTouchEV, so
    /// every lookup must succeed before any tap is handled.
    /// </summary>
    void Start()
    {

        // AdWaitTime is copied from StartOptions on the UI object. OnApplicationPause compares it
        // with Time.realtimeSinceStartup, so it is read as a point in seconds since the app
        // started.
        AdWaitTime = GameObject.Find("UI").GetComponent<StartOptions>().AdWaitTime_Base;

        // Both effect objects are only cached here. Their renderers and active state are left as
        // they are.
        ClickEffect = GameObject.Find("ClickEffect");
        ReturnBtnEffect = GameObject.Find("ReturnBtnEffect");

        //広告描画OBJの無効化
        GameObject.Find("ADFrame").GetComponent<Transform>().gameObject.SetActive(false);

        //ゲーム開始時に無効状態の表示オブジェクトを隠す
        Obj_1_base1_2_RedBoxOpen = GameObject.Find("1_base1_2_RedBoxOpen");
        // Each object in this block is found while still active, stored in its field, and has only
        // its Renderer turned off. Its collider, if it has one, stays in place. That lets
        // OnTouchEV receive taps on an invisible sprite, such as the opened egg or the taken dish,
        // and reveal it by turning the renderer back on.
        Obj_1_base1_2_RedBoxOpen.GetComponent<Renderer>().enabled = false;

        // GameObject.Find returns null for a name it cannot find, and the chained
        // GetComponent<Renderer>() call then throws. So each name here must match an active object
        // with a Renderer when Start runs.
        Obj_3_base3_2_6Pence1 = GameObject.Find("3_base3_2_6Pence1");
        Obj_3_base3_2_6Pence1.GetComponent<Renderer>().enabled = false;
        Obj_3_base3_2_6Pence2 = GameObject.Find("3_base3_2_6Pence2");
        Obj_3_base3_2_6Pence2.GetComponent<Renderer>().enabled = false;
        Obj_3_base3_2_TrunkOpen = GameObject.Find("3_base3_2_TrunkOpen");
        Obj_3_base3_2_TrunkOpen.GetComponent<Renderer>().enabled = false;

        Obj_4_base4_2_PearNot = GameObject.Find("4_base4_2_PearNot");
        Obj_4_base4_2_PearNot.GetComponent<Renderer>().enabled = false;

        Obj_6_base6_2_ArrowBoxOpen = GameObject.Find("6_base6_2_ArrowBoxOpen");
        Obj_6_base6_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = false;

        Obj_7_zoom0_3 = GameObject.Find("7_zoom0_3");
        Obj_7_zoom0_3.GetComponent<Renderer>().enabled = false;

        //ダイアル
        Obj_8_zoom1_2_Ring1 = GameObject.Find("8_zoom1_2_Ring1");
        // The 21 ring spots start hidden. OnTouchEV shows a spot when a ring is placed on it and
        // hides it again when the ring is taken back. It matches the names 8_zoom1_2_Ring1 to
        // Ring21 through a loop index plus one.
        Obj_8_zoom1_2_Ring1.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring2 = GameObject.Find("8_zoom1_2_Ring2");
        Obj_8_zoom1_2_Ring2.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring3 = GameObject.Find("8_zoom1_2_Ring3");
        Obj_8_zoom1_2_Ring3.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring4 = GameObject.Find("8_zoom1_2_Ring4");
        Obj_8_zoom1_2_Ring4.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring5 = GameObject.Find("8_zoom1_2_Ring5");
        Obj_8_zoom1_2_Ring5.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring6 = GameObject.Find("8_zoom1_2_Ring6");
        Obj_8_zoom1_2_Ring6.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring7 = GameObject.Find("8_zoom1_2_Ring7");
        Obj_8_zoom1_2_Ring7.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring8 = GameObject.Find("8_zoom1_2_Ring8");
        Obj_8_zoom1_2_Ring8.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring9 = GameObject.Find("8_zoom1_2_Ring9");
        Obj_8_zoom1_2_Ring9.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring10 = GameObject.Find("8_zoom1_2_Ring10");
        Obj_8_zoom1_2_Ring10.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring11 = GameObject.Find("8_zoom1_2_Ring11");
        Obj_8_zoom1_2_Ring11.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring12 = GameObject.Find("8_zoom1_2_Ring12");
        Obj_8_zoom1_2_Ring12.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring13 = GameObject.Find("8_zoom1_2_Ring13");
        Obj_8_zoom1_2_Ring13.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring14 = GameObject.Find("8_zoom1_2_Ring14");
        Obj_8_zoom1_2_Ring14.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring15 = GameObject.Find("8_zoom1_2_Ring15");
        Obj_8_zoom1_2_Ring15.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring16 = GameObject.Find("8_zoom1_2_Ring16");
        Obj_8_zoom1_2_Ring16.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring17 = GameObject.Find("8_zoom1_2_Ring17");
        Obj_8_zoom1_2_Ring17.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring18 = GameObject.Find("8_zoom1_2_Ring18");
        Obj_8_zoom1_2_Ring18.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring19 = GameObject.Find("8_zoom1_2_Ring19");
        Obj_8_zoom1_2_Ring19.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring20 = GameObject.Find("8_zoom1_2_Ring20");
        Obj_8_zoom1_2_Ring20.GetComponent<Renderer>().enabled = false;

        Obj_8_zoom1_2_Ring21 = GameObject.Find("8_zoom1_2_Ring21");
        Obj_8_zoom1_2_Ring21.GetComponent<Renderer>().enabled = false;

        // The cage sprites start hidden. Each one is turned on once, the first time its collider
        // is tapped, and is never turned off again in OnTouchEV.
        Obj_9_zoom2_2_CageL = GameObject.Find("9_zoom2_2_CageL");
        Obj_9_zoom2_2_CageL.GetComponent<Renderer>().enabled = false;

        Obj_9_zoom2_2_CageR = GameObject.Find("9_zoom2_2_CageR");
        Obj_9_zoom2_2_CageR.GetComponent<Renderer>().enabled = false;

        Obj_11_zoom4_2_ScaleOpen = GameObject.Find("11_zoom4_2_ScaleOpen");
        Obj_11_zoom4_2_ScaleOpen.GetComponent<Renderer>().enabled = false;

        Obj_11_zoom4_2_ScaleOpenNot = GameObject.Find("11_zoom4_2_ScaleOpenNot");
        Obj_11_zoom4_2_ScaleOpenNot.GetComponent<Renderer>().enabled = false;

        Obj_12_zoom5_2_1Pence = GameObject.Find("12_zoom5_2_1Pence");
        Obj_12_zoom5_2_1Pence.GetComponent<Renderer>().enabled = false;

        // The eight candle flames start unlit. CandleBtn in OnTouchEV tracks which are lit, and
        // each flame's renderer follows that flag when the candle is lit or put out.
        Obj_13_Candle0 = GameObject.Find("13_Candle0");
        Obj_13_Candle0.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle1 = GameObject.Find("13_Candle1");
        Obj_13_Candle1.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle2 = GameObject.Find("13_Candle2");
        Obj_13_Candle2.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle3 = GameObject.Find("13_Candle3");
        Obj_13_Candle3.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle4 = GameObject.Find("13_Candle4");
        Obj_13_Candle4.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle5 = GameObject.Find("13_Candle5");
        Obj_13_Candle5.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle6 = GameObject.Find("13_Candle6");
        Obj_13_Candle6.GetComponent<Renderer>().enabled = false;
        Obj_13_Candle7 = GameObject.Find("13_Candle7");
        Obj_13_Candle7.GetComponent<Renderer>().enabled = false;

        // The sprites ending in Not start hidden. OnTouchEV turns them on to show that a coin or
        // item has been taken from that spot.
        Obj_14_zoom7_2_1PenceNot = GameObject.Find("14_zoom7_2_1PenceNot");
        Obj_14_zoom7_2_1PenceNot.GetComponent<Renderer>().enabled = false;

        Obj_14_zoom7_2_EggOpen = GameObject.Find("14_zoom7_2_EggOpen");
        Obj_14_zoom7_2_EggOpen.GetComponent<Renderer>().enabled = false;

        Obj_14_zoom7_3_EggOpenNot = GameObject.Find("14_zoom7_3_EggOpenNot");
        Obj_14_zoom7_3_EggOpenNot.GetComponent<Renderer>().enabled = false;

        Obj_15_zoom8_2_CakeKnifeNot = GameObject.Find("15_zoom8_2_CakeKnifeNot");
        Obj_15_zoom8_2_CakeKnifeNot.GetComponent<Renderer>().enabled = false;

        Obj_15_zoom8_2_DishTake = GameObject.Find("15_zoom8_2_DishTake");
        Obj_15_zoom8_2_DishTake.GetComponent<Renderer>().enabled = false;

        Obj_15_zoom8_3_DishTakeNot = GameObject.Find("15_zoom8_3_DishTakeNot");
        Obj_15_zoom8_3_DishTakeNot.GetComponent<Renderer>().enabled = false;

        Obj_16_zoom9_2_CageL = GameObject.Find("16_zoom9_2_CageL");
        Obj_16_zoom9_2_CageL.GetComponent<Renderer>().enabled = false;

        Obj_16_zoom9_2_CageR = GameObject.Find("16_zoom9_2_CageR");
        Obj_16_zoom9_2_CageR.GetComponent<Renderer>().enabled = false;

        // The four red box dials are only cached, not hidden. OnTouchEV shows each dial's value on
        // them through Roll_Number.SetNumber.
        Obj_10_Number_0 = GameObject.Find("10_Number_0");
        Obj_10_Number_1 = GameObject.Find("10_Number_1");
        Obj_10_Number_2 = GameObject.Find("10_Number_2");
        Obj_10_Number_3 = GameObject.Find("10_Number_3");

        Obj_18_zoom11_2_6Pence1 = GameObject.Find("18_zoom11_2_6Pence1");
        Obj_18_zoom11_2_6Pence1.GetComponent<Renderer>().enabled = false;

        Obj_18_zoom11_2_6Pence2 = GameObject.Find("18_zoom11_2_6Pence2");
        Obj_18_zoom11_2_6Pence2.GetComponent<Renderer>().enabled = false;

        Obj_18_zoom11_2_MatchesNot = GameObject.Find("18_zoom11_2_MatchesNot");
        Obj_18_zoom11_2_MatchesNot.GetComponent<Renderer>().enabled = false;

        // 1P_Col is the tap target for placing coins, and it stays as it is. The twelve sprites
        // 1P01 to 1P12 are hidden here and shown one per coin placed, in numeric order.
        Obj_19_zoom12_2_1P_Col = GameObject.Find("19_zoom12_2_1P_Col");
        Obj_19_zoom12_2_1P01 = GameObject.Find("19_zoom12_2_1P01");
        Obj_19_zoom12_2_1P01.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P02 = GameObject.Find("19_zoom12_2_1P02");
        Obj_19_zoom12_2_1P02.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P03 = GameObject.Find("19_zoom12_2_1P03");
        Obj_19_zoom12_2_1P03.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P04 = GameObject.Find("19_zoom12_2_1P04");
        Obj_19_zoom12_2_1P04.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P05 = GameObject.Find("19_zoom12_2_1P05");
        Obj_19_zoom12_2_1P05.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P06 = GameObject.Find("19_zoom12_2_1P06");
        Obj_19_zoom12_2_1P06.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P07 = GameObject.Find("19_zoom12_2_1P07");
        Obj_19_zoom12_2_1P07.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P08 = GameObject.Find("19_zoom12_2_1P08");
        Obj_19_zoom12_2_1P08.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P09 = GameObject.Find("19_zoom12_2_1P09");
        Obj_19_zoom12_2_1P09.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P10 = GameObject.Find("19_zoom12_2_1P10");
        Obj_19_zoom12_2_1P10.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P11 = GameObject.Find("19_zoom12_2_1P11");
        Obj_19_zoom12_2_1P11.GetComponent<Renderer>().enabled = false;
        Obj_19_zoom12_2_1P12 = GameObject.Find("19_zoom12_2_1P12");
        Obj_19_zoom12_2_1P12.GetComponent<Renderer>().enabled = false;

        // Hidden at start like the other opened states. No case in OnTouchEV turns this trunk
        // sprite on directly.
        Obj_21_zoom14_2_TrunkOpen = GameObject.Find("21_zoom14_2_TrunkOpen");
        Obj_21_zoom14_2_TrunkOpen.GetComponent<Renderer>().enabled = false;

        // The four trunk dials, like the red box dials, are only cached so OnTouchEV can set their
        // shown numbers.
        Obj_23_Number_0 = GameObject.Find("23_Number_0");
        Obj_23_Number_1 = GameObject.Find("23_Number_1");
        Obj_23_Number_2 = GameObject.Find("23_Number_2");
        Obj_23_Number_3 = GameObject.Find("23_Number_3");

        // Both coin sprites stay hidden until their puzzle is solved. The synthesizer reveals the
        // zoom21 coin and the drum reveals the zoom23 coin.
        Obj_28_zoom21_2_1Pence = GameObject.Find("28_zoom21_2_1Pence");
        Obj_28_zoom21_2_1Pence.GetComponent<Renderer>().enabled = false;

        Obj_30_zoom23_2_1Pence = GameObject.Find("30_zoom23_2_1Pence");
        Obj_30_zoom23_2_1Pence.GetComponent<Renderer>().enabled = false;

        Obj_31_zoom24_2_PearNot = GameObject.Find("31_zoom24_2_PearNot");
        Obj_31_zoom24_2_PearNot.GetComponent<Renderer>().enabled = false;

        Obj_32_zoom25_2_RedWine1PenceNot = GameObject.Find("32_zoom25_2_RedWine1PenceNot");
        Obj_32_zoom25_2_RedWine1PenceNot.GetComponent<Renderer>().enabled = false;

        Obj_32_zoom25_2_WhiteWine1PenceNot = GameObject.Find("32_zoom25_2_WhiteWine1PenceNot");
        Obj_32_zoom25_2_WhiteWine1PenceNot.GetComponent<Renderer>().enabled = false;

        Obj_33_zoom26_2_CageL = GameObject.Find("33_zoom26_2_CageL");
        Obj_33_zoom26_2_CageL.GetComponent<Renderer>().enabled = false;
        Obj_33_zoom26_2_CageR = GameObject.Find("33_zoom26_2_CageR");
        Obj_33_zoom26_2_CageR.GetComponent<Renderer>().enabled = false;

        Obj_34_zoom27_2_CageL = GameObject.Find("34_zoom27_2_CageL");
        Obj_34_zoom27_2_CageL.GetComponent<Renderer>().enabled = false;

        Obj_34_zoom27_2_CageR = GameObject.Find("34_zoom27_2_CageR");
        Obj_34_zoom27_2_CageR.GetComponent<Renderer>().enabled = false;

        Obj_34_zoom27_2_CageRNot = GameObject.Find("34_zoom27_2_CageRNot");
        Obj_34_zoom27_2_CageRNot.GetComponent<Renderer>().enabled = false;

        Obj_34_zoom27_2_CageRNotClose = GameObject.Find("34_zoom27_2_CageRNotClose");
        Obj_34_zoom27_2_CageRNotClose.GetComponent<Renderer>().enabled = false;


        // The synthesizer keys and drum pads are only cached. Their taps are handled by name in
        // OnTouchEV, and their renderers are never changed there.
        Obj_29_Synthesizer_0 = GameObject.Find("29_Synthesizer_0");
        Obj_29_Synthesizer_1 = GameObject.Find("29_Synthesizer_1");
        Obj_29_Synthesizer_2 = GameObject.Find("29_Synthesizer_2");
        Obj_29_Synthesizer_3 = GameObject.Find("29_Synthesizer_3");
        Obj_29_Synthesizer_4 = GameObject.Find("29_Synthesizer_4");
        Obj_29_Synthesizer_5 = GameObject.Find("29_Synthesizer_5");
        Obj_29_Synthesizer_6 = GameObject.Find("29_Synthesizer_6");
        Obj_29_Synthesizer_7 = GameObject.Find("29_Synthesizer_7");
        Obj_30_Drum_0 = GameObject.Find("30_Drum_0");
        Obj_30_Drum_1 = GameObject.Find("30_Drum_1");
        Obj_30_Drum_2 = GameObject.Find("30_Drum_2");
        Obj_30_Drum_3 = GameObject.Find("30_Drum_3");
        Obj_30_Drum_4 = GameObject.Find("30_Drum_4");
        Obj_30_Drum_5 = GameObject.Find("30_Drum_5");
        Obj_30_Drum_6 = GameObject.Find("30_Drum_6");
        Obj_30_Drum_7 = GameObject.Find("30_Drum_7");
        Obj_30_Drum_8 = GameObject.Find("30_Drum_8");

        // The five arrow box colliders are cached without hiding. They are tap targets only.
        Obj_35_ArrowBoxL_Col = GameObject.Find("35_ArrowBoxL_Col");
        Obj_35_ArrowBoxR_Col = GameObject.Find("35_ArrowBoxR_Col");
        Obj_35_ArrowBoxS_Col = GameObject.Find("35_ArrowBoxS_Col");
        Obj_35_ArrowBoxT_Col = GameObject.Find("35_ArrowBoxT_Col");
        Obj_35_ArrowBoxB_Col = GameObject.Find("35_ArrowBoxB_Col");

        // The ring case sprites start hidden. OnTouchEV turns on RingCaseOpenNot when ring 2 is
        // taken.
        Obj_36_zoom29_2_RingCaseOpen = GameObject.Find("36_zoom29_2_RingCaseOpen");
        Obj_36_zoom29_2_RingCaseOpen.GetComponent<Renderer>().enabled = false;

        Obj_36_zoom29_2_RingCaseOpenNot = GameObject.Find("36_zoom29_2_RingCaseOpenNot");
        Obj_36_zoom29_2_RingCaseOpenNot.GetComponent<Renderer>().enabled = false;

        Obj_37_zoom30_2_6PencePut = GameObject.Find("37_zoom30_2_6PencePut");
        Obj_37_zoom30_2_6PencePut.GetComponent<Renderer>().enabled = false;

        Obj_38_zoom31_2 = GameObject.Find("38_zoom31_2");
        Obj_38_zoom31_2.GetComponent<Renderer>().enabled = false;

        Obj_38_zoom31_3 = GameObject.Find("38_zoom31_3");
        Obj_38_zoom31_3.GetComponent<Renderer>().enabled = false;

        // The phone collider is cached and left visible. The two screen sprites above it start
        // hidden, and OnTouchEV cycles them on and off as the phone is tapped.
        Obj_38_zoom31_SmartPhone_Col = GameObject.Find("38_zoom31_SmartPhone_Col");

        Obj_39_zoom32_2_6PencePut = GameObject.Find("39_zoom32_2_6PencePut");
        Obj_39_zoom32_2_6PencePut.GetComponent<Renderer>().enabled = false;

        Obj_39_zoom32_2_ScaleOpen = GameObject.Find("39_zoom32_2_ScaleOpen");
        Obj_39_zoom32_2_ScaleOpen.GetComponent<Renderer>().enabled = false;

        Obj_39_zoom32_2_ScaleOpenNot = GameObject.Find("39_zoom32_2_ScaleOpenNot");
        Obj_39_zoom32_2_ScaleOpenNot.GetComponent<Renderer>().enabled = false;

        Obj_40_zoom33_2 = GameObject.Find("40_zoom33_2");
        Obj_40_zoom33_2.GetComponent<Renderer>().enabled = false;

        Obj_40_zoom33_3 = GameObject.Find("40_zoom33_3");
        Obj_40_zoom33_3.GetComponent<Renderer>().enabled = false;

        // Same arrangement as the zoom31 phone: the zoom33 screens start hidden and only the
        // collider is tapped.
        Obj_40_zoom33_SmartPhone_Col = GameObject.Find("40_zoom33_SmartPhone_Col");

        Obj_41_zoom34_2_RopeLadder = GameObject.Find("41_zoom34_2_RopeLadder");
        Obj_41_zoom34_2_RopeLadder.GetComponent<Renderer>().enabled = false;






        // The name of the Application.systemLanguage enum value, such as Japanese, drives both the
        // analytics event and the choice of opening below.
        string SRCLanguage = Application.systemLanguage.ToString();
        Debug.Log("言語:" + SRCLanguage);

        // UIObj is kept because OnTouchEV reads StartOptions from it on every call to check
        // InputWait_UI_Flag.
        UIObj = GameObject.Find("UI");

        //ゲーム終了フラグ
        UIObj.GetComponent<StartOptions>().OnDisStopFlag = false;

        //クッキー＆エンディング　フラグ
        UIObj.GetComponent<StartOptions>().EndingFlag1 = false;
        // The game end flag and both ending flags are cleared on every start, so values left on
        // StartOptions do not carry into this play.
        UIObj.GetComponent<StartOptions>().EndingFlag2 = false;

        // First pass: the number shown by each item slot's Item_Number is set to 1. The second
        // loop then hides each slot, so a number set here is not seen until a slot is shown again.
        for (int m = 0; m < ITEM_MAX; m++)
        {

            // Each slot must have both an Item_Number and a Renderer. Slot m is found by the name
            // itemget plus m, the same name OnTouchEV compares against to tell which slot was
            // tapped.
            GameObject.Find("itemget" + m).GetComponent<Item_Number>().SetItem(1);


        }

        // ItemGet_Flag and ItemGets must each hold at least ITEM_MAX entries. A 0 in ItemGet_Flag
        // marks the slot as not obtained.
        for (int m = 0; m < ITEM_MAX; m++)
        {
            //取得アイテムフラグを0にして未取得状態にする
            ItemGet_Flag[m] = 0;

            //アイテム画像表示を切る
            ItemGets[m] = GameObject.Find("itemget" + m);
            // Only the renderer is turned off, so the slot object stays active and can still be
            // found and tapped.
            ItemGets[m].GetComponent<Renderer>().enabled = false;
            Debug.Log("itemget" + m);

        }

        // The bound is <= VIEW_MAX, so view_0 through view_VIEW_MAX are cached and Views needs
        // VIEW_MAX + 1 entries. For example, a VIEW_MAX of 42 means 43 views.
        for (int m = 0; m <= VIEW_MAX; m++)
        {
            //ビュー画像表示を切る
            Views[m] = GameObject.Find("view_" + m);
            // Each view is cached before it is deactivated, because once inactive it can no longer
            // be found by name. OnTouchEV later activates Views[0] when the opening is dismissed.
            Views[m].GetComponent<Transform>().gameObject.SetActive(false);
            Debug.Log("view_" + m);

        }


        // LoadGameFlag on StartOptions asks for a saved game. It is copied into DateLoad_Flag,
        // which is the flag actually checked before loading.
        if (UIObj.GetComponent<StartOptions>().LoadGameFlag == true)
        {

            DateLoad_Flag = true;


        }


        if (DateLoad_Flag == true)
        {


            // DateLoad runs after all the defaults above. Whatever it restores therefore overrides
            // the hidden renderers, emptied slots and inactive views just set; if it were called
            // earlier, those defaults would overwrite its results.
            DateLoad();


        }


        // The opening is found before either language version is deactivated below. OnTouchEV
        // deactivates OPObj when either version is tapped.
        OPObj = GameObject.Find("Opening");
        

        // The language name itself is the dictionary key, with the value 1, so each language
        // appears as its own parameter of the Language event.
        Analytics.CustomEvent(
        "Language",
         new Dictionary<string, object>
            {
            {SRCLanguage ,1},
            });


        //OPのテキストを判定し、opが日本語なら英語を消し、opが英語なら日本語を消す
        if (SRCLanguage == "Japanese")
        {

            // Only Japanese selects the Japanese description and removes the English opening.
            // Every other language, including ones the game has no text for, falls to the English
            // branch.
            DescriptionObj = GameObject.Find("Description");
            GameObject.Find("Opening_us").GetComponent<Transform>().gameObject.SetActive(false);

        }
        else
        {

            // The non-Japanese path keeps Opening_us and the English description, and deactivates
            // Opening_jp.
            DescriptionObj = GameObject.Find("Description_en");
            GameObject.Find("Opening_jp").GetComponent<Transform>().gameObject.SetActive(false);

        }

        //ゲーム開始時に操作案内テキストを表示
        DescriptionObj.GetComponent<Renderer>().enabled = true;
        // The renderer is enabled and then the object is deactivated, so the description is hidden
        // at start. It is cached while still active so it can be switched later, and OnTouchEV
        // deactivates it again when DescriptionEnd is tapped.
        DescriptionObj.GetComponent<Transform>().gameObject.SetActive(false);

        // -1 means no item is selected. OnTouchEV compares ItemSelect_Flag with slot indices 0 to
        // 5 to decide which item is in use, so -1 matches none of them.
        ItemSelect_Flag = -1;



        // Alpha 0 makes the ItemWindow canvas element invisible without deactivating it, so it can
        // still be found and faded in later.
        GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(0.0f);


    }


    // ポーズ時・復帰時に呼び出されるメソッド
    void OnApplicationPause(bool pauseStatus)
    {

        // Unity passes true when the app is paused or sent to the background, and false when it
        // resumes.
        if (pauseStatus == true)
        {


            // The counter lives on the AnalyticsManager singleton, so it keeps growing across
            // pauses. Each event sends the running total, not a single occurrence.
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackGo++;


            // The event is named GameMain, and the parameter name tells the background and return
            // counts apart.
            Analytics.CustomEvent(
            "GameMain",
            new Dictionary<string, object>
            {
            { "AnGameMain_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackGo},
            });


            Debug.Log("バックグランドに移行したよ");



        }
        else
        {


            // Each return from the background is counted and sent the same way as a pause, but in
            // its own counter.
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrun++;

            Analytics.CustomEvent(
            "GameMain",
            new Dictionary<string, object>
            {
            { "AnGameMain_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrun},
            });


            Debug.Log("バックグランドから復帰したよ");

            // Random.Range with int arguments excludes the upper bound, so rand is 0, 1 or 2. Only
            // 1 goes on to the ad steps, which is about one return in three.
            int rand = UnityEngine.Random.Range(0, 3);
            Debug.Log("Rand:" + rand);
            if (rand == 1)
            {


                // A return after AdWaitTime seconds since startup takes this branch. An earlier
                // return takes the else branch below.
                if (Time.realtimeSinceStartup >= AdWaitTime)
                {

                    // On Android the interstitial is shown through the AdMobManager on the object
                    // named AdMobManager(Clone), which must exist in the scene or the Find call
                    // returns null.
                    if (Application.platform == RuntimePlatform.Android)
                    {


                        //広告再生

                        GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();



                        // The ad count is raised and sent only on platforms where the interstitial
                        // call is made.
                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;


                        Analytics.CustomEvent(
                           "GameMain",
                           new Dictionary<string, object>
                               {
            { "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd},
                               });




                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        //広告再生

                        GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();


                        // The iPhone branch repeats the Android steps: show the interstitial, then
                        // count and send it.
                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

                        Analytics.CustomEvent(
                            "GameMain",
                            new Dictionary<string, object>
                                {
            { "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd},
                                });



                    }
                    else
                    {

                        // On any other platform, the editor included, this point only logs and no
                        // ad or count happens.
                        Debug.Log("インタースティシャル広告実行タイミング");


                    }




                }
                else
                {


                    // Taken when the return comes before AdWaitTime. The platform steps that
                    // follow are the same as in the branch above.
                    if (Application.platform == RuntimePlatform.Android)
                    {


                        //広告再生

                        GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();



                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

                        Analytics.CustomEvent(
                            "GameMain",
                            new Dictionary<string, object>
                                {
            { "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd},
                                });



                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        //広告再生

                        GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();


                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

                        Analytics.CustomEvent(
                            "GameMain",
                            new Dictionary<string, object>
                                {
            { "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd},
                                });

                    }
                    else
                    {

                        // As above, platforms other than Android and iPhone only log here.
                        Debug.Log("インタースティシャル広告実行タイミング");


                    }




                }








            }





        }
    }





}
