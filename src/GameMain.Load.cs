/*
 * Restores saved progress from PlayerPrefs into GameMain's fields, then makes the scene match it
 * by turning renderers on or off, setting the trunk and red box dials, and setting inventory slot
 * counts through Item_Number.SetItem. Every key is read first, because later placement blocks test
 * several flags at once. Placement runs in a fixed order, and several blocks write to the same
 * inventory slot, so the last block that writes decides the final value. Slot 0 is set by the
 * 1-pence blocks and then the ring blocks, and slot 1 by the 6-pence blocks and then the
 * heeled/pocket block. GameWait is a coroutine that holds InputWait_Flag true for a given number
 * of seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public partial class GameMain : MonoBehaviour {

	//フラグ・各ゲームデータ復元
	void DateLoad(){
		//音量記憶
		bool volume_setFlag = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, and Convert.ToBoolean maps 0 to false
		// and any other int to true, so with no saved volume flag the current SoundManager volumes
		// stay as they are.
		volume_setFlag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("VolumeSave_Flag"));
		if (volume_setFlag == true) {
			// The floats are read only behind the flag, because GetFloat returns 0 for a missing
			// key and would set both volumes to zero.
			SoundManager.Instance.volume.BGM = PlayerPrefs.GetFloat ("volume_BGM");
			SoundManager.Instance.volume.SE = PlayerPrefs.GetFloat ("volume_SE");
		}

		//フラグ
		//アイテム
		Prog_Item_1Pence_Flag = PlayerPrefs.GetInt("Prog_Item_1Pence_Flag");//1ペンス取得=1 下段=2 真ん中=3 その上=4 左上=5 右上=6 その上=7 2枚目取得=8
		// Each bool flag below uses the same storage rule: a 0/1 int, where a missing key reads as
		// 0 and so as false.
		Prog_Item_Ring1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Ring1_Flag"));//指輪1
		Prog_Item_Ring2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Ring2_Flag"));//指輪2
		Prog_Item_6Pence1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_6Pence1_Flag"));//4ペンス枚目
		Prog_Item_6Pence2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_6Pence2_Flag"));//4ペンス2枚目
		Prog_Item_Pear_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Pear_Flag"));//ナシ
		Prog_Item_CakeKnife_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_CakeKnife_Flag"));//ケーキナイフ
		Prog_Item_Matches_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Matches_Flag"));//マッチ
		Prog_Item_Drumstick_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Drumstick_Flag"));//太鼓のバチ?

		//ギミック（謎解き）
		Prog_Gimmic_1Pence1_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence1_Flag"));//1ペンス1枚目
		Prog_Gimmic_1Pence2_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence2_Flag"));//1ペンス2枚目
		Prog_Gimmic_1Pence3_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence3_Flag"));//1ペンス3枚目
		Prog_Gimmic_1Pence4_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence4_Flag"));//1ペンス4枚目（白）
		Prog_Gimmic_1Pence5_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence5_Flag"));//1ペンス5枚目（赤）
		Prog_Gimmic_1Pence6_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence6_Flag"));//1ペンス6枚目
		Prog_Gimmic_1Pence7_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence7_Flag"));//1ペンス7枚目
		// The four trunk digits are pushed to the dials only while the trunk is still closed (see
		// the else branch under the trunk block).
		TrunkBtn[0] = PlayerPrefs.GetInt("TrunkBtn[0]");//トランクの数字
		TrunkBtn[1] = PlayerPrefs.GetInt("TrunkBtn[1]");
		TrunkBtn[2] = PlayerPrefs.GetInt("TrunkBtn[2]");
		TrunkBtn[3] = PlayerPrefs.GetInt("TrunkBtn[3]");
		Prog_Gimmic_1Pence8_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence8_Flag"));//1ペンス8枚目
		// The red box digits follow the same rule: they are applied only while that box is
		// unopened.
		RedBoxBtn[0] = PlayerPrefs.GetInt("RedBoxBtn[0]");//赤い王冠の箱の数字
		RedBoxBtn[1] = PlayerPrefs.GetInt("RedBoxBtn[1]");
		RedBoxBtn[2] = PlayerPrefs.GetInt("RedBoxBtn[2]");
		RedBoxBtn[3] = PlayerPrefs.GetInt("RedBoxBtn[3]");
		Prog_Gimmic_1Pence9_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence9_Flag"));//1ペンス9枚目
		Prog_Gimmic_Candle_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_Candle_Flag"));//ローソク
		Prog_Gimmic_1Pence10_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence10_Flag"));//1ペンス10枚目
		Prog_Gimmic_Synthesizer_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_Synthesizer_Flag"));//シンセ
		Prog_Gimmic_1Pence11_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence11_Flag"));//1ペンス11枚目
		Prog_Gimmic_Drum_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_Drum_Flag"));//太鼓
		Prog_Gimmic_1Pence12_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_1Pence12_Flag"));//1ペンス12枚目
		// An int count rather than a bool; the switch below lights that many markers, and 12 or
		// more triggers the used-up block.
		Prog_Gimmic_1PencePut_Flag = PlayerPrefs.GetInt("Prog_Gimmic_1PencePut_Flag");//ペンス使った順
		Prog_Gimmic_6Pence1_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_6Pence1_Flag"));//4ペンス使用
		Prog_Gimmic_6Pence2_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_6Pence2_Flag"));//4ペンス2枚目
		Prog_Gimmic_6PenceHeeled_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_6PenceHeeled_Flag"));//4ペンス靴底
		Prog_Gimmic_6PencePocket_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_6PencePocket_Flag"));//4ペンスポケット
		Prog_Gimmic_Ring1_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_Ring1_Flag"));//指輪ギミック全
		Prog_Gimmic_Ring2_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_Ring2_Flag"));//指輪セット
		Prog_Gimmic_DoorOpen_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_DoorOpen_Flag"));//左側扉オープン
		Prog_Gimmic_HiddenRopeLadder_Flag = System.Convert.ToBoolean (PlayerPrefs.GetInt ("Prog_Gimmic_HiddenRopeLadder_Flag"));//左側扉コードで隠し扉
		


		//オブジェクト配置
		//1ペンス1枚目、ローソク灯し
		if (Prog_Gimmic_1Pence2_Flag == true) {
			// Each placement block turns a saved flag into a visible renderer; a false flag leaves
			// that renderer untouched.
			Obj_14_zoom7_2_1PenceNot.GetComponent<Renderer>().enabled = true;
		}
		//ワイン灯し
		if (Prog_Gimmic_1Pence4_Flag == true) {
			Obj_32_zoom25_2_WhiteWine1PenceNot.GetComponent<Renderer>().enabled = true;
		}
		if (Prog_Gimmic_1Pence5_Flag == true) {
			Obj_32_zoom25_2_RedWine1PenceNot.GetComponent<Renderer>().enabled = true;
		}
		//ナシ
		if (Prog_Item_Pear_Flag == true) {
			Obj_31_zoom24_2_PearNot.GetComponent<Renderer>().enabled = true;
			Obj_4_base4_2_PearNot.GetComponent<Renderer>().enabled = true;		
			// The ItemGet_Flag index and the number in the "itemgetN" object name match, so both
			// refer to the same inventory slot.
			ItemGet_Flag[2] = 1;
			// Slots 2 to 5 are looked up by name with GameObject.Find on each load, while the
			// later slot-1 and ring code goes through the ItemGets array.
			GameObject.Find("itemget2").GetComponent <Item_Number>().SetItem(1);
		}
		//ケーキナイフ
		if (Prog_Item_CakeKnife_Flag == true) {
			Obj_15_zoom8_2_CakeKnifeNot.GetComponent<Renderer>().enabled = true;		
			ItemGet_Flag[3] = 1;
			GameObject.Find("itemget3").GetComponent <Item_Number>().SetItem(1);
		}
		//マッチ
		if (Prog_Item_Matches_Flag == true) {
			Obj_18_zoom11_2_MatchesNot.GetComponent<Renderer>().enabled = true;		
			ItemGet_Flag[4] = 1;
			GameObject.Find("itemget4").GetComponent <Item_Number>().SetItem(1);
		}
		//太鼓
		if (Prog_Item_Drumstick_Flag == true) {
			Obj_34_zoom27_2_CageRNotClose.GetComponent<Renderer>().enabled = true;		
			ItemGet_Flag[5] = 1;
			GameObject.Find("itemget5").GetComponent <Item_Number>().SetItem(1);
		}
		//矢印箱
		if (Prog_Gimmic_1Pence6_Flag == true) {
			Obj_6_base6_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;
		}
		//トランク
		if(Prog_Gimmic_1Pence7_Flag == true){
			Obj_3_base3_2_TrunkOpen.GetComponent<Renderer>().enabled = true;
			Obj_21_zoom14_2_TrunkOpen.GetComponent<Renderer>().enabled = true;
		}else{
			// Trunk still closed: the saved digits restore each dial's position. Once the trunk is
			// open, the dials are not touched.
			Obj_23_Number_0.GetComponent <Roll_Number>().SetNumber(TrunkBtn[0]);
			Obj_23_Number_1.GetComponent <Roll_Number>().SetNumber(TrunkBtn[1]);
			Obj_23_Number_2.GetComponent <Roll_Number>().SetNumber(TrunkBtn[2]);
			Obj_23_Number_3.GetComponent <Roll_Number>().SetNumber(TrunkBtn[3]);
		}
		//赤箱
		if (Prog_Gimmic_1Pence8_Flag == true) {
			Obj_1_base1_2_RedBoxOpen.GetComponent<Renderer>().enabled = true;
		} else {
			// The red box dials are restored the same way, only while the box is closed.
			Obj_10_Number_0.GetComponent <Roll_Number>().SetNumber(RedBoxBtn[0]);
			Obj_10_Number_1.GetComponent <Roll_Number>().SetNumber(RedBoxBtn[1]);
			Obj_10_Number_2.GetComponent <Roll_Number>().SetNumber(RedBoxBtn[2]);
			Obj_10_Number_3.GetComponent <Roll_Number>().SetNumber(RedBoxBtn[3]);
		}
		//1ペンス2枚目
		if (Prog_Gimmic_1Pence9_Flag == true) {
			// Runs after the pear block, which may have set slot 2 to 1. For example, with pear
			// and 1Pence9 both true, the final state is ItemGet_Flag[2] = 0 and SetItem(0).
			ItemGet_Flag[2] = 0;
			GameObject.Find("itemget2").GetComponent <Item_Number>().SetItem(0);
		}
		//ローソク
		if (Prog_Gimmic_Candle_Flag == true) { 
			// The candle flag shows this coin, and the 1Pence10 check below hides it again.
			// Because the hide runs second, both flags true leaves it hidden.
			Obj_12_zoom5_2_1Pence.GetComponent<Renderer> ().enabled = true;
		}
		if (Prog_Gimmic_1Pence10_Flag == true) { 
			Obj_12_zoom5_2_1Pence.GetComponent<Renderer> ().enabled = false;
		}
		//シンセ
		if (Prog_Gimmic_Synthesizer_Flag == true) { 
			// Same show-then-hide pairing as the candle: the synthesizer flag shows the coin and
			// 1Pence11 hides it.
			Obj_28_zoom21_2_1Pence.GetComponent<Renderer> ().enabled = true;
		}
		if (Prog_Gimmic_1Pence11_Flag == true) { 
			Obj_28_zoom21_2_1Pence.GetComponent<Renderer> ().enabled = false;
		}
		//太鼓
		if (Prog_Gimmic_Drum_Flag == true) { 
			// Same pairing again: the drum flag shows the coin and 1Pence12 hides it.
			Obj_30_zoom23_2_1Pence.GetComponent<Renderer> ().enabled = true;
		}
		if (Prog_Gimmic_1Pence12_Flag == true) { 
			Obj_30_zoom23_2_1Pence.GetComponent<Renderer> ().enabled = false;
		}
		//1ペンス灯し
		switch (Prog_Gimmic_1PencePut_Flag) {
		// Each case enables markers 1P01 through 1PN cumulatively, so a value of 3 shows 1P01,
		// 1P02 and 1P03. A value of 0, a negative number or anything above 12 matches no case and
		// shows no markers.
		case 1:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			break;
		case 2:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			break;
		case 3:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			break;
		case 4:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			break;
		case 5:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			break;
		case 6:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			break;
		case 7:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P07.GetComponent<Renderer> ().enabled = true;
			break;
		case 8:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P07.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P08.GetComponent<Renderer> ().enabled = true;
			break;
		case 9:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P07.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P08.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P09.GetComponent<Renderer> ().enabled = true;
			break;
		case 10:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P07.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P08.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P09.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P10.GetComponent<Renderer> ().enabled = true;
			break;
		case 11:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P07.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P08.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P09.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P10.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P11.GetComponent<Renderer> ().enabled = true;
			break;
		// Case 12 shows all twelve markers, the same count at which the used-up block below fires.
		case 12:
			Obj_19_zoom12_2_1P01.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P02.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P03.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P04.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P05.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P06.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P07.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P08.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P09.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P10.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P11.GetComponent<Renderer> ().enabled = true;
			Obj_19_zoom12_2_1P12.GetComponent<Renderer> ().enabled = true;
			break;
		
		}
		// Example: a saved value of 5 sets ItemGet_Flag[0] to 1 and calls SetItem(5) on
		// "itemget0".
		if (Prog_Item_1Pence_Flag >= 1) {
			ItemGet_Flag[0] = 1;
			GameObject.Find("itemget" + 0).GetComponent <Item_Number>().SetItem(Prog_Item_1Pence_Flag);//1ペンス1枚目
		}
		//1ペンス使い切り
		if (Prog_Gimmic_1PencePut_Flag >= 12) {
			Obj_18_zoom11_2_6Pence1.GetComponent<Renderer>().enabled = true;
			Obj_18_zoom11_2_6Pence2.GetComponent<Renderer>().enabled = true;
			Obj_3_base3_2_6Pence1.GetComponent<Renderer>().enabled = true;
			Obj_3_base3_2_6Pence2.GetComponent<Renderer>().enabled = true;
			ItemGet_Flag[0] = 0;
			GameObject.Find("itemget" + 0).GetComponent <Item_Number>().SetItem(0);//1ペンス1枚目
		}
		//4ペンス使用
		if (Prog_Gimmic_6Pence1_Flag == true) {
			// Hides the first 6-pence object in both views that the used-up block just showed.
			Obj_18_zoom11_2_6Pence1.GetComponent<Renderer>().enabled = false;
			Obj_3_base3_2_6Pence1.GetComponent<Renderer>().enabled = false;
			// Both 6-pence coins taken gives slot 1 a count of 2; only this one gives 1.
			if (Prog_Gimmic_6Pence2_Flag == true) {
				ItemGet_Flag[1] = 1;
				GameObject.Find("itemget" + 1).GetComponent <Item_Number>().SetItem(2);//4ペンス1枚目
			} else {
				ItemGet_Flag[1] = 1;
				GameObject.Find("itemget" + 1).GetComponent <Item_Number>().SetItem(1);//4ペンス1枚目
			}
		}
		// Mirrors the block above for the second coin, so with both taken, SetItem(2) is written
		// twice with the same result.
		if (Prog_Gimmic_6Pence2_Flag == true) {
			Obj_18_zoom11_2_6Pence2.GetComponent<Renderer>().enabled = false;
			Obj_3_base3_2_6Pence2.GetComponent<Renderer>().enabled = false;
			if (Prog_Gimmic_6Pence1_Flag == true) {
				ItemGet_Flag[1] = 1;
				GameObject.Find("itemget" + 1).GetComponent <Item_Number>().SetItem(2);//4ペンス1枚目
			} else {
				ItemGet_Flag[1] = 1;
				GameObject.Find("itemget" + 1).GetComponent <Item_Number>().SetItem(1);//4ペンス1枚目
			}
		}
		//4ペンス埋め込み
		if (Prog_Gimmic_6PenceHeeled_Flag == true) {
			Obj_11_zoom4_2_ScaleOpen.GetComponent<Renderer>().enabled = true;
			Obj_39_zoom32_2_ScaleOpen.GetComponent<Renderer>().enabled = true;
		}
		if (Prog_Gimmic_6PencePocket_Flag == true) {
			Obj_36_zoom29_2_RingCaseOpen.GetComponent<Renderer>().enabled = true;
		}
		// This chain runs after the 6-pence blocks and overwrites slot 1. With both heeled and
		// pocket used, the slot is emptied to 0 whatever was taken.
		if (Prog_Gimmic_6PenceHeeled_Flag == true && Prog_Gimmic_6PencePocket_Flag == true) {
			ItemGet_Flag[1] = 0;
			// Goes through ItemGets[1] instead of GameObject.Find; both are used for slot 1 in
			// this method.
			ItemGets[1].GetComponent <Item_Number>().SetItem(0);
		}else if (Prog_Gimmic_6PencePocket_Flag == true) {
			// Only the pocket is used. Example: with pocket true, heeled false and both coins
			// taken, the block above sets SetItem(2), then this branch sets SetItem(1). If only
			// one coin was taken, the slot drops to 0.
			if (Prog_Gimmic_6Pence1_Flag == true && Prog_Gimmic_6Pence2_Flag == true) {
				ItemGet_Flag[1] = 1;
				ItemGets[1].GetComponent <Item_Number>().SetItem(1);
			}else if (Prog_Gimmic_6Pence1_Flag == true && Prog_Gimmic_6Pence2_Flag == false) {
				ItemGet_Flag[1] = 0;
				ItemGets[1].GetComponent <Item_Number>().SetItem(0);
			}else if (Prog_Gimmic_6Pence1_Flag == false && Prog_Gimmic_6Pence2_Flag == true) {
				ItemGet_Flag[1] = 0;
				ItemGets[1].GetComponent <Item_Number>().SetItem(0);
			}
		}else if (Prog_Gimmic_6PenceHeeled_Flag == true) {
			// Only the heeled spot is used, with the same outcomes as the pocket branch: both
			// coins taken leaves 1, one coin leaves 0.
			if (Prog_Gimmic_6Pence1_Flag == true && Prog_Gimmic_6Pence2_Flag == true) {
				ItemGet_Flag[1] = 1;
				ItemGets[1].GetComponent <Item_Number>().SetItem(1);
			}else if (Prog_Gimmic_6Pence1_Flag == true && Prog_Gimmic_6Pence2_Flag == false) {
				ItemGet_Flag[1] = 0;
				ItemGets[1].GetComponent <Item_Number>().SetItem(0);
			}else if (Prog_Gimmic_6Pence1_Flag == false && Prog_Gimmic_6Pence2_Flag == true) {
				ItemGet_Flag[1] = 0;
				ItemGets[1].GetComponent <Item_Number>().SetItem(0);
			}
		}
		//指輪
		if (Prog_Gimmic_Ring1_Flag == true) {
			// The ring blocks run last, so their SetItem on slot 0 replaces whatever the 1-pence
			// blocks set there.
			Obj_11_zoom4_2_ScaleOpenNot.GetComponent<Renderer> ().enabled = true;
			Obj_39_zoom32_2_ScaleOpenNot.GetComponent<Renderer> ().enabled = true;
			if (Prog_Gimmic_Ring2_Flag == true) {
				// Both ring flags give 14; only this one gives 13. Either way slot 0 is marked as
				// held.
				ItemGets [0].GetComponent<Item_Number> ().SetItem (14);
				ItemGet_Flag [0] = 1;
			} else {
				ItemGets [0].GetComponent<Item_Number> ().SetItem (13);
				ItemGet_Flag [0] = 1;
			}
		}
		// Mirrors the block above, so with both flags true, 14 is written twice with the same
		// result.
		if (Prog_Gimmic_Ring2_Flag == true) {
			Obj_36_zoom29_2_RingCaseOpenNot.GetComponent<Renderer> ().enabled = true;
			if (Prog_Gimmic_Ring1_Flag == true) {
				ItemGets [0].GetComponent<Item_Number> ().SetItem (14);
				ItemGet_Flag [0] = 1;
			} else {
				ItemGets [0].GetComponent<Item_Number> ().SetItem (13);
				ItemGet_Flag [0] = 1;
			}
		}

		// Reached at the end of every call; there is no early return.
		Debug.Log ("★データロード完了");
	}


	//ウェイト処理
	//秒指定
	IEnumerator GameWait(float s){
		// Set before the yield, so the flag is true from the first frame of the wait.
		InputWait_Flag = true;
		Debug.Log ("待機開始" + s + "秒");
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 this wait does not finish
		// and the flag stays true.
		yield return new WaitForSeconds (s);
		Debug.Log (s + "秒経ちました");
		// Cleared only when the coroutine resumes; if it is stopped or its object is destroyed
		// during the wait, InputWait_Flag stays true.
		InputWait_Flag = false;
	}

}
