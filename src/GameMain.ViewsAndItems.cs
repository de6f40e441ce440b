/*
 * Drives room navigation, puzzle outcomes and the item bar for the escape game, as one part of the
 * GameMain class. Each solve coroutine holds InputWait_Flag for its whole run, plays an effect,
 * reveals the opened object, resets the view being left with Change_ViewSpotInit, steps back with
 * ReturnView and then hands out an item through Dis_ItemGet. Change_ViewSpot shows exactly one of
 * the Views objects and records it in ViewSpot, while ViewReturn and ViewReturn2 form a two-level
 * path back. The item slots share ItemGet_Flag, ItemSelect_Flag and ItemSelectBig_Flag with the
 * enlarged item window, which Dis_ItemSelect, Dis_ItemWindowRun and Dis_ItemWindow_Close open and
 * close in turn.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public partial class GameMain : MonoBehaviour {

    private void OnTouchEnd( object sender, CustomInputEventArgs e )
    {
    }

    /// <summary>
    /// Runs after the arrow box is solved and adds one coin. Example: with two coins already
    /// earned, Prog_Item_1Pence_Flag becomes 3 and slot 0 shows sprite 3 of its Item_Number array.
    /// </summary>
    IEnumerator ArrowBoxClear()
    {
        // Set before the first yield so that the input handlers checking this flag ignore taps
        // while the coroutine waits.
        InputWait_Flag=true;
        SoundManager.Instance.PlaySE(SE_LBOX1OPEN);
        yield return new WaitForSeconds(1.5f);
        Obj_6_base6_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;
        // Once this is true, Change_ViewSpotInit stops clearing ArrowBoxBtn when view 35 is left,
        // so the solved box keeps its state.
        Prog_Gimmic_1Pence6_Flag=true;

        // Must run before ReturnView, because it resets whatever view ViewSpot still names; after
        // ReturnView it would reset the view being returned to.
        Change_ViewSpotInit();
        ReturnView();

        Prog_Item_1Pence_Flag++;
        // The sprite index is the coin count itself, so slot 0's Item_Number needs one more sprite
        // than the highest count reached.
        ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
        // Marks slot 0 as owned, selects it and leaves it enlarged, so the new coin is shown at
        // once.
        Dis_ItemGet(0);

        InputWait_Flag=false;
    }

    /// <summary>
    /// Same sequence as ArrowBoxClear, with a 1 s wait and two open-trunk objects revealed instead
    /// of one.
    /// </summary>
    IEnumerator TrunkClear()
    {
        InputWait_Flag=true;
        SoundManager.Instance.PlaySE(SE_R2BOXOPEN);
        yield return new WaitForSeconds(1.0f);
        Obj_3_base3_2_TrunkOpen.GetComponent<Renderer>().enabled = true;
        Obj_21_zoom14_2_TrunkOpen.GetComponent<Renderer>().enabled = true;
        Prog_Gimmic_1Pence7_Flag=true;

        Change_ViewSpotInit();
        ReturnView();

        Prog_Item_1Pence_Flag++;
        ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
        Dis_ItemGet(0);

        InputWait_Flag=false;
    }

    /// <summary>
    /// Same sequence as ArrowBoxClear, with a 0.75 s wait.
    /// </summary>
    IEnumerator RedBoxClear()
    {
        InputWait_Flag=true;
        SoundManager.Instance.PlaySE(SE_REDBOXOPEN);
        yield return new WaitForSeconds(0.75f);
        Obj_1_base1_2_RedBoxOpen.GetComponent<Renderer>().enabled = true;
        Prog_Gimmic_1Pence8_Flag=true;

        Change_ViewSpotInit();
        ReturnView();

        Prog_Item_1Pence_Flag++;
        ItemGets[0].GetComponent<Item_Number>().SetItem( Prog_Item_1Pence_Flag );
        Dis_ItemGet(0);

        InputWait_Flag=false;
    }

    IEnumerator PearCutClear()
    {
        //　梨切る
        InputWait_Flag=true;
        SoundManager.Instance.PlaySE(SE_PEARCUT);
        yield return new WaitForSeconds( 0.5f );
        // The slot is looked up by object name, so a scene object named itemget2 must exist; it
        // shows sprite 2 through the following 1 s wait.
        GameObject.Find("itemget2").GetComponent<Item_Number>().SetItem( 2 );
        yield return new WaitForSeconds(1.0f);
        Prog_Gimmic_1Pence9_Flag = true;
        // Empties slot 2 so that Dis_ItemSelect treats it as not owned from now on.
        ItemGet_Flag[2] = 0;
        GameObject.Find("itemget2").GetComponent<Item_Number>().SetItem( 0 );
        // Silences the close sound for this one Dis_ItemWindow_Close call; that method clears the
        // flag again itself.
        ItemSelectBigSENot_Flag = true;
        Dis_ItemWindow_Close (ItemSelectBig_Flag);
        // Clears the selection that Dis_ItemWindow_Close has just copied over from
        // ItemSelectBig_Flag.
        ItemSelect_Flag = -1;
        Prog_Item_1Pence_Flag++;
        ItemGets[0].GetComponent<Item_Number>().SetItem( Prog_Item_1Pence_Flag );
        Dis_ItemGet(0);

        InputWait_Flag = false;
    }

    IEnumerator Pocket6Pence()
    {
        InputWait_Flag=true;
        // Set before the branch below, so the first test depends only on
        // Prog_Gimmic_6PenceHeeled_Flag, and the else branch always sees the pocket flag as set.
        Prog_Gimmic_6PencePocket_Flag=true;

        Obj_37_zoom30_2_6PencePut.GetComponent<Renderer>().enabled = true;
        SoundManager.Instance.PlaySE(SE_6PENCEPUT_HE);

        yield return new WaitForSeconds(0.5f);
        // 6ペニー入れる鈴の音
        SoundManager.Instance.PlaySE(SE_6PENCEPUT_PO);
        Obj_37_zoom30_2_6PencePut.GetComponent<Renderer>().enabled = false;
        // With the heeled flag set, slot 1 is emptied and deselected. Otherwise slot 1 depends on
        // the two coin flags: both held shows sprite 1, exactly one held empties the slot, and
        // neither held leaves it unchanged.
        if (Prog_Gimmic_6PenceHeeled_Flag && Prog_Gimmic_6PencePocket_Flag) {
            ItemGets[1].GetComponent<Item_Number>().SetItem( 0 );
            ItemGet_Flag[ 1 ] = 0;
            ItemSelect_Flag = -1;
        } else if ( Prog_Gimmic_6PencePocket_Flag ) {
            if ( Prog_Item_6Pence1_Flag && Prog_Item_6Pence2_Flag ) {
                ItemGets[1].GetComponent<Item_Number>().SetItem( 1 );
            } else if ( !Prog_Item_6Pence1_Flag && Prog_Item_6Pence2_Flag ) {
                ItemGets[1].GetComponent<Item_Number>().SetItem( 0 );
                ItemGet_Flag[ 1 ] = 0;
                ItemSelect_Flag = -1;
            } else if ( Prog_Item_6Pence1_Flag && !Prog_Item_6Pence2_Flag ) {
                ItemGets[1].GetComponent<Item_Number>().SetItem( 0 );
                ItemGet_Flag[ 1 ] = 0;
                ItemSelect_Flag = -1;
            }
        }

        // The ring case opens only after this second wait, about 1.5 s after the coin was put in.
        yield return new WaitForSeconds(1.0f);
        SoundManager.Instance.PlaySE(SE_RINGCASEOPEN);
        SoundManager.Instance.PlaySE(SE_CLEAR);

        Obj_36_zoom29_2_RingCaseOpen.GetComponent<Renderer>().enabled = true;

        Change_ViewSpotInit();
        ReturnView();

        InputWait_Flag=false;
    }


    /// <summary>
    /// Timeline: the sound plays, then after 0.9 s the view steps back and Obj_7 is shown. After
    /// another 2.5 s the first ending is flagged, and input stays blocked for 2 s more, about 5.4 s
    /// in all.
    /// </summary>
    IEnumerator GameClear1()
    {
        InputWait_Flag=true;
        Prog_Gimmic_DoorOpen_Flag=true;

        SoundManager.Instance.PlaySE(SE_DOOROPEN);
        yield return new WaitForSeconds(0.9f);
        ReturnView();
        Obj_7_zoom0_3.GetComponent<Renderer>().enabled = true;

        yield return new WaitForSeconds(2.5f);

        // The ending itself is triggered through the StartOptions component on UIObj, not here.
        UIObj.GetComponent< StartOptions >().EndingFlag1 = true;

        yield return new WaitForSeconds(2.0f);
        InputWait_Flag=false;
    }

    IEnumerator GameClear2()
    {
        InputWait_Flag=true;
        Prog_Gimmic_HiddenRopeLadder_Flag=true;

        SoundManager.Instance.PlaySE(SE_SLIDINGOPEN);
        yield return new WaitForSeconds(1.0f);
        Obj_41_zoom34_2_RopeLadder.GetComponent<Renderer>().enabled = true;
        // Two calls unwind both return levels: the first uses ViewReturn2 if it is set, the second
        // uses ViewReturn. Both levels are expected to hold a view when this runs.
        ReturnView();
        ReturnView();
        // Records the view just reached, so that a later ReturnView from view 41 comes back to it.
        ViewReturn = ViewSpot;
        Change_ViewSpot(41);

        yield return new WaitForSeconds(2.5f);

        UIObj.GetComponent< StartOptions >().EndingFlag2 = true;

        yield return new WaitForSeconds(2.0f);

        InputWait_Flag=false;
    }


    /// <summary>
    /// Undoes the half-finished state of the view named by ViewSpot, so it must run while ViewSpot
    /// still names the view being left. Each check is keyed on both the view number and a progress
    /// flag, so a view with nothing pending changes nothing and plays no sound.
    /// </summary>
    void Change_ViewSpotInit()
    {
        if (ViewSpot == 14 && Prog_Gimmic_EggOpen_Flag) {
            Prog_Gimmic_EggOpen_Flag=false;
            Obj_14_zoom7_2_EggOpen.GetComponent<Renderer>().enabled = false;
            Obj_14_zoom7_3_EggOpenNot.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_EGGOPEN);
        }
        if (ViewSpot == 15 && Prog_Gimmic_DishTake_Flag) {
            Prog_Gimmic_DishTake_Flag=false;
            Obj_15_zoom8_2_DishTake.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom8_3_DishTakeNot.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_DISHPUT);
        }
        if (ViewSpot == 34 && Prog_Gimmic_zoom27CageR) {
            Prog_Gimmic_zoom27CageR=false;
            Obj_34_zoom27_2_CageR.GetComponent<Renderer>().enabled = false;
            Obj_34_zoom27_2_CageRNot.GetComponent<Renderer>().enabled = false;
            // With the drumstick held, the cage is shown in its closed variant instead of simply
            // being hidden.
            if (Prog_Item_Drumstick_Flag) {
                Obj_34_zoom27_2_CageRNotClose.GetComponent<Renderer>().enabled = true;
            }
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 9 && Prog_Gimmic_zoom2CageL) {
            Prog_Gimmic_zoom2CageL=false;
            Obj_9_zoom2_2_CageL.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 9 && Prog_Gimmic_zoom2CageR) {
            Prog_Gimmic_zoom2CageR=false;
            Obj_9_zoom2_2_CageR.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 16 && Prog_Gimmic_zoom9CageL) {
            Prog_Gimmic_zoom9CageL=false;
            Obj_16_zoom9_2_CageL.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 16 && Prog_Gimmic_zoom9CageR) {
            Prog_Gimmic_zoom9CageR=false;
            Obj_16_zoom9_2_CageR.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 33 && Prog_Gimmic_zoom26CageL) {
            Prog_Gimmic_zoom26CageL=false;
            Obj_33_zoom26_2_CageL.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 33 && Prog_Gimmic_zoom26CageR) {
            Prog_Gimmic_zoom26CageR=false;
            Obj_33_zoom26_2_CageR.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }
        if (ViewSpot == 34 && Prog_Gimmic_zoom27CageL) {
            Prog_Gimmic_zoom27CageL=false;
            Obj_34_zoom27_2_CageL.GetComponent<Renderer>().enabled = false;
            SoundManager.Instance.PlaySE (SE_CAGEOPEN);
        }

        // Arrow inputs are cleared only while the box is unsolved.
        if (ViewSpot == 35 && Prog_Gimmic_1Pence6_Flag == false){
            for(int i=0; i<4; i++ ){
                ArrowBoxBtn[i]=0;
            }
        }


        // The candle puzzle resets only once the matches are held. The sound plays only if at
        // least one of the eight candles was lit, so leaving with none lit is silent.
        if (ViewSpot == 13 && Prog_Item_Matches_Flag ) {
            bool Flag = false;
            for (int i = 0; i < 8; i++) {
                if (CandleBtn[i])   Flag = true;
                CandleBtn[i] = false;
            }
            CandleCorrect = 0;
            Obj_13_Candle0.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle1.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle2.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle3.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle4.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle5.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle6.GetComponent<Renderer>().enabled = false;
            Obj_13_Candle7.GetComponent<Renderer>().enabled = false;
            if (Flag) SoundManager.Instance.PlaySE (SE_MATCHOUT);
        }
        // The synthesizer and drum sequences are always cleared on leaving, silently, and their
        // progress counters restart at 0.
        if ( ViewSpot == 29) {
            // shinthesizer

            for ( int i = 0; i < 8; i++) {
                SynthesizerBtn[i] = false;
            }
            SynthesizerCorrect = 0;
        }
        if ( ViewSpot == 30) {
            // Drum

            for ( int i = 0; i < 9; i++) {
                DrumBtn[i] = false;
            }
            DrumCorrect = 0;
        }

        if ( ViewSpot == 8) {
            // With two or more rings placed, sprite 14 goes back to slot 0. With exactly one, it
            // is sprite 14 if both Ring1 and Ring2 are set and 13 otherwise; with none, no sprite
            // changes. Example: one placed ring with only Ring1 set gives sprite 13. Every
            // returning case also reselects slot 0 through Dis_ItemGet.
            if ( Prog_Gimmic_RingPutNumber_Flag >= 2 )
            {
                Prog_Gimmic_RingPutNumber_Flag = 0;
                ItemGets[0].GetComponent< Item_Number >().SetItem(14);
                Dis_ItemGet(0);
            }
            else if ( Prog_Gimmic_RingPutNumber_Flag == 1 )
            {
                if (Prog_Gimmic_Ring1_Flag && Prog_Gimmic_Ring2_Flag ) {
                    Prog_Gimmic_RingPutNumber_Flag = 0;
                    ItemGets[0].GetComponent< Item_Number >().SetItem(14);
                    Dis_ItemGet(0);
                } else if ( Prog_Gimmic_Ring1_Flag && !Prog_Gimmic_Ring2_Flag ) {
                    Prog_Gimmic_RingPutNumber_Flag = 0;
                    ItemGets[0].GetComponent< Item_Number >().SetItem(13);
                    Dis_ItemGet(0);
                } else if ( !Prog_Gimmic_Ring1_Flag && Prog_Gimmic_Ring2_Flag ) {
                    Prog_Gimmic_RingPutNumber_Flag = 0;
                    ItemGets[0].GetComponent< Item_Number >().SetItem(13);
                    Dis_ItemGet(0);
                } else {
                    Prog_Gimmic_RingPutNumber_Flag = 0;
                    ItemGets[0].GetComponent< Item_Number >().SetItem(13);
                    Dis_ItemGet(0);
                }
            }

            // プッシュピン消しとこ
            for ( int i = 0; i < 21; i++) {
                // All 21 positions are cleared and their 21 ring objects hidden, even when no ring
                // was placed.
                Prog_Gimmic_RingPut_Flag[i] = false;
            }
            Obj_8_zoom1_2_Ring1.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring2.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring3.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring4.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring5.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring6.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring7.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring8.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring9.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring10.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring11.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring12.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring13.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring14.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring15.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring16.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring17.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring18.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring19.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring20.GetComponent<Renderer>().enabled = false;
            Obj_8_zoom1_2_Ring21.GetComponent<Renderer>().enabled = false;

        }


        // A phone screen in any state from 1 upward goes back to 0 with a sound, and both of its
        // overlay objects are hidden.
        if (ViewSpot == 38 && Prog_Gimmic_SmartPhone2_Flag >= 1){
            Prog_Gimmic_SmartPhone2_Flag=0;
            // テレメ
            SoundManager.Instance.PlaySE (SE_SMARTPHONE);
            Obj_38_zoom31_2.GetComponent<Renderer>().enabled = false;
            Obj_38_zoom31_3.GetComponent<Renderer>().enabled = false;
        }
        if (ViewSpot == 40 && Prog_Gimmic_SmartPhone1_Flag >= 1){
            Prog_Gimmic_SmartPhone1_Flag=0;
            // テレメ
            SoundManager.Instance.PlaySE (SE_SMARTPHONE);
            Obj_40_zoom33_2.GetComponent<Renderer>().enabled = false;
            Obj_40_zoom33_3.GetComponent<Renderer>().enabled = false;
        }
    }


    /// <summary>
    /// Hides views 0 through 42 before showing the chosen one, so exactly one view stays active.
    /// Views must hold all those indices, and the argument must lie in that range. Only ViewSpot is
    /// updated; callers set ViewReturn themselves.
    /// </summary>
    void Change_ViewSpot(int odd_ViewSpot)
    {
        for ( int i = 0; i <= VIEW_MAX; i ++ )
        {
            Views[i].GetComponent<Transform>().gameObject.SetActive(false);
        }
        Views[odd_ViewSpot].GetComponent<Transform>().gameObject.SetActive(true);
        ViewSpot = odd_ViewSpot;
        Debug.Log("現在の視点:" + ViewSpot.ToString());
    }

    /// <summary>
    /// The slot is set as selected before Dis_ItemSelect runs. Because ItemSelect_Flag already
    /// equals the slot, Dis_ItemSelect takes its reopen path if the window is open (closing the
    /// item still enlarged there) and its open path if it is closed. Either way the new item ends
    /// up enlarged. FirstItemGet_Flag stops Dis_ItemWindowRun from playing its open sound on top
    /// of the pickup sound.
    /// </summary>
    void Dis_ItemGet(int ItemNumber)
    {
        ItemGet_Flag[ItemNumber] = 1;
        ItemSelect_Flag=ItemNumber;
        FirstItemGet_Flag = true;
        Dis_ItemSelect(ItemNumber);
        SoundManager.Instance.PlaySE (SE_ITEMGET);
    }

    void OnSwipe( object sender, CustomInputEventArgs e )
    {
        // A swipe counts only when both the coroutine lock and the UI lock in StartOptions are
        // clear.
        if (!InputWait_Flag && !UIObj.GetComponent<StartOptions>().InputWait_UI_Flag) {

            var message = string.Format(
                "OnSwipe Pos[{0},{1}] Move[{2},{3}]"
                ,e.Input.ScreenPosition.x.ToString("0")
                ,e.Input.ScreenPosition.y.ToString("0")
                ,e.Input.DeltaPosition.x.ToString("0")
                ,e.Input.DeltaPosition.y.ToString("0")
            );
        }
    }

    void OnFlickStart( object sender, FlickEventArgs e )
    {

    }

    void OnFlickComplete( object sender, FlickEventArgs e )
    {
        if (!InputWait_Flag && !UIObj.GetComponent<StartOptions>().InputWait_UI_Flag) {

            var message = string.Format(
                "OnFlickComplete [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]"
                , e.Direction.ToString ()
                , e.Speed.ToString("0.000")
                , e.Acceleration.ToString("0.000")
                , e.ElapsedTime.ToString("0.000")
            );
            Debug.Log( message );
            // FlickFlag is cleared only when input is not blocked.
            FlickFlag = false;
        }

    }

    void ViewSwitching ( FlickEventArgs e )
    {
    }

    void ViewSwitching_Touch ( string S )
    {
        // Bottom jumps straight to view 0 and leaves ViewReturn and ViewReturn2 as they were.
        if (S == "Bottom") {
            Debug.Log ("aaa");
            ViewSpot = 0;
            SoundManager.Instance.PlaySE (SE_VIEWCHANGE);
            Change_ViewSpot ( ViewSpot );
        } else {
            if (ViewReturn != -1) {
                bool FLicked = false;

                if (FLicked) {
                    ReturnView();
                }
            }
        }
    }
    /// <summary>
    /// Acts as a two-level return stack: ViewReturn2 is used and cleared first, otherwise
    /// ViewReturn. Example: with ViewReturn 3 and ViewReturn2 14, the first call goes to view 14
    /// and the second to view 3. The result is passed to Change_ViewSpot, so at least one level
    /// must hold a view.
    /// </summary>
    void ReturnView()
    {
        if (ViewReturn2 != -1) {
            ViewSpot = ViewReturn2;
            ViewReturn2 = -1;
        } else {
            ViewSpot = ViewReturn;
            ViewReturn = -1;
        }
        Change_ViewSpot ( ViewSpot );
        SoundManager.Instance.PlaySE(SE_KINUZURE);

    }

    /// <summary>
    /// With the window open, tapping a different owned slot selects it, tapping the selected slot
    /// reopens it enlarged, and tapping an empty slot closes the window. With the window closed,
    /// tapping the selected slot enlarges it, tapping another owned slot selects it, and tapping an
    /// empty slot does nothing.
    /// </summary>
    void Dis_ItemSelect(int IG_Flag)
    {
        if (ItemWindow_Flag){
            if (ItemGet_Flag[IG_Flag]!=0){
                if (ItemSelect_Flag!=IG_Flag){
                    ItemSelect_Flag=IG_Flag;
                    SoundManager.Instance.PlaySE (SE_ITEMSELECT);
                    Debug.Log("アイテム拡大中の選択アイテム:" + ItemSelect_Flag);
                    // Unselected slots are dimmed to 37% alpha.
                    for (int i = 0; i<ITEM_MAX; i++){
                        ItemGets[i].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.37f);
                    }
                    ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 1f);
                    // The enlarged item stays fully opaque next to the new selection.
                    ItemGets[ItemSelectBig_Flag].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 1f);

                }else{
                    ItemSelectBigSENot_Flag = true;
                    // Saved because Dis_ItemWindow_Close overwrites ItemSelect_Flag with
                    // ItemSelectBig_Flag.
                    int Odd = ItemSelect_Flag;
                    Dis_ItemWindow_Close(ItemSelectBig_Flag);
                    ItemSelect_Flag=Odd;
                    Dis_ItemWindowRun(IG_Flag);
                    Debug.Log("別アイテム拡大　ItemSelect_Flag:" + ItemSelect_Flag + "ItemSelectBig_Flag" + ItemSelectBig_Flag);

                }
            }else{
                Debug.Log(ItemSelect_Flag + "アイテムゲットしてないと拡大画面を引っ込める:" + ItemGet_Flag[IG_Flag] + " IG:" + IG_Flag) ;
                Dis_ItemWindow_Close (ItemSelectBig_Flag);
            }
        }else{
            if (ItemSelect_Flag==IG_Flag){
                Debug.Log("ろろろろ");
                Dis_ItemWindowRun(IG_Flag);
            }else{
                if (ItemGet_Flag[IG_Flag]!=0){
                    ItemSelect_Flag=IG_Flag;
                    SoundManager.Instance.PlaySE (SE_ITEMSELECT);
                    Debug.Log("選択アイテム:" + ItemSelect_Flag);
                    for (int i = 0; i<ITEM_MAX; i++){
                        ItemGets[i].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.37f);
                    }
                    ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 1f);
                }
            }
        }
    }
    /// <summary>
    /// The slot's position and scale are saved in one shared pair of fields, so only one enlarged
    /// item can be restored at a time. Dis_ItemWindow_Close must be given the same index. The item
    /// is then moved to (0,1,0) at scale 1 with sorting order 18.
    /// </summary>
    void Dis_ItemWindowRun(int IG_Flag)
    {

        // The open sound is skipped whenever FirstItemGet_Flag is set, which Dis_ItemGet does
        // before opening.
        if (!FirstItemGet_Flag) {
            SoundManager.Instance.PlaySE (SE_CLICK);
        }

        for (int i = 0; i<ITEM_MAX; i++){
            ItemGets[i].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.37f);
        }
        ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 1f);
        ItemWindow_Flag = true;
        ItemSelectBig_Flag = IG_Flag;
        GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(255);
        Debug.Log("アイテム拡大：" + ItemSelectBig_Flag);
        {
            // アイテム
            Odd_ItemGets_Pos = ItemGets[IG_Flag].GetComponent<Transform>().position;
            Odd_ItemGets_Scale = ItemGets[IG_Flag].GetComponent<Transform>().localScale;
            ItemGets[IG_Flag].GetComponent<Transform>().position = new Vector3( 0, 1, 0);
            ItemGets[IG_Flag].GetComponent<Transform>().localScale = new Vector3( 1, 1, 1);
            ItemGets[IG_Flag].GetComponent<Renderer>().sortingOrder = 18;
        }
    }
    void Dis_ItemWindow_Close(int IG_Flag)
    {
        ItemWindow_Flag = false;
        // The selection falls back to the enlarged slot. Callers that want a different selection
        // afterwards save and restore it themselves, as Dis_ItemSelect and PearCutClear do.
        if (ItemSelect_Flag != ItemSelectBig_Flag) {
            ItemSelect_Flag = ItemSelectBig_Flag;
        }
        // The silencing flag works once: it is reset right after being checked.
        if (!ItemSelectBigSENot_Flag) {
            SoundManager.Instance.PlaySE (SE_CLICK);
        }
        ItemSelectBigSENot_Flag = false;
        // -1 marks that no item is enlarged.
        ItemSelectBig_Flag = -1;
        GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(0);
        {
            // アイテム
            ItemGets[IG_Flag].GetComponent<Transform>().position = Odd_ItemGets_Pos;
            ItemGets[IG_Flag].GetComponent<Transform>().localScale = Odd_ItemGets_Scale;
            // Restores the bar's sorting order of 40 after the 18 used while enlarged.
            ItemGets[IG_Flag].GetComponent<Renderer>().sortingOrder = 40;
            for (int i = 0; i<ITEM_MAX; i++){
                ItemGets[i].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.37f);
            }
            ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 1f);
        }
        Debug.Log("アイテム拡大を引っ込める処理実行");
    }


}
