/*
 * Stores the state of a Unity scene controller: numbered view constants, sound-effect indices,
 * item-window slots, touch and ad timing values, puzzle progress flags and button states, and the
 * GameObject references for clickable scene objects. Awake makes sure an AdMobManager exists. It
 * looks the manager up by its clone name and instantiates the prefab from Resources only when the
 * lookup returns null. DateSave copies the BGM and SE volumes and a set of progress flags and
 * button arrays into PlayerPrefs. It turns each bool into 0 or 1 and writes ints as they are.
 */
using UnityEngine;
using System.Collections;                    // IEnumerator Modifierを使う場合に必要
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public partial class GameMain : MonoBehaviour
{
    //描画するビューの数
    const int VIEW_MAX = 42;
    //ビュー指定（番号が小さいほど遠くに表示）
    const int _00_VIEW_BASE0 = 0;
    /// <summary>
    /// Each view number equals the two-digit prefix in its name, and the numbers run without gaps.
    /// BASE0 to BASE6 take 0–6, and ZOOMn takes n + 7, so ZOOM35 is 42. VIEW_MAX is therefore the
    /// highest index rather than a count, and arrays sized VIEW_MAX + 1 have 43 slots.
    /// </summary>
    const int _01_VIEW_BASE1 = 1;
    const int _02_VIEW_BASE2 = 2;
    const int _03_VIEW_BASE3 = 3;
    const int _04_VIEW_BASE4 = 4;
    const int _05_VIEW_BASE5 = 5;
    const int _06_VIEW_BASE6 = 6;
    const int _07_VIEW_ZOOM0 = 7;
    const int _08_VIEW_ZOOM1 = 8;
    const int _09_VIEW_ZOOM2 = 9;
    const int _10_VIEW_ZOOM3 = 10;
    const int _11_VIEW_ZOOM4 = 11;
    const int _12_VIEW_ZOOM5 = 12;
    const int _13_VIEW_ZOOM6 = 13;
    const int _14_VIEW_ZOOM7 = 14;
    const int _15_VIEW_ZOOM8 = 15;
    const int _16_VIEW_ZOOM9 = 16;
    const int _17_VIEW_ZOOM10 = 17; 
    const int _18_VIEW_ZOOM11 = 18;
    const int _19_VIEW_ZOOM12 = 19;
    const int _20_VIEW_ZOOM13 = 20;
    const int _21_VIEW_ZOOM14 = 21;
    const int _22_VIEW_ZOOM15 = 22;
    const int _23_VIEW_ZOOM16 = 23;
    const int _24_VIEW_ZOOM17 = 24;
    const int _25_VIEW_ZOOM18 = 25;
    const int _26_VIEW_ZOOM19 = 26;
    const int _27_VIEW_ZOOM20 = 27;
    const int _28_VIEW_ZOOM21 = 28;
    const int _29_VIEW_ZOOM22 = 29;
    const int _30_VIEW_ZOOM23 = 30;
    const int _31_VIEW_ZOOM24 = 31;
    const int _32_VIEW_ZOOM25 = 32;
    const int _33_VIEW_ZOOM26 = 33;
    const int _34_VIEW_ZOOM27 = 34;
    const int _35_VIEW_ZOOM28 = 35;
    const int _36_VIEW_ZOOM29 = 36;
    const int _37_VIEW_ZOOM30 = 37;
    const int _38_VIEW_ZOOM31 = 38;
    const int _39_VIEW_ZOOM32 = 39;
    const int _40_VIEW_ZOOM33 = 40;
    const int _41_VIEW_ZOOM34 = 41;
    const int _42_VIEW_ZOOM35 = 42;


 //アイテムウインドウの数
    const int ITEM_MAX = 6;
    //アイテムウインドウ指定（番号が小さいほど左に表示）
    int[] ItemGet_Flag = new int[ITEM_MAX + 1];
 
    //アイテムウインドウ　GameObject
    GameObject[] ItemGets = new GameObject[ITEM_MAX + 1];
     
    /// <summary>
    /// ItemGet_Flag and ItemGets have ITEM_MAX + 1 = 7 entries, indices 0 to 6, so -1 can never
    /// match a real slot.
    /// </summary>
    int ItemSelect_Flag = -1;   //選択中のアイテムウインドウの番号　無いと-1
    /// <summary>
    /// Starts at -1, the same value ItemSelect_Flag uses when nothing is selected.
    /// </summary>
    int ItemSelectBig_Flag = -1;

    bool ItemSelectBigSENot_Flag = false;

    bool ItemWindow_Flag = false;

    Vector3 Odd_ItemGets_Pos = new Vector3(0,0,0);
    Vector3 Odd_ItemGets_Scale = new Vector3(0,0,0);

    int ViewSpot = _00_VIEW_BASE0;//画面に表示されているビューのナンバー
    /// <summary>
    /// ViewReturn and ViewReturn2 start at -1, which lies outside the 0–42 range of the view
    /// constants.
    /// </summary>
    int ViewReturn = -1;
    int ViewReturn2 = -1;

    GameObject DescriptionObj;//説明表現用に使用
    bool DescriptionFlag = false;

    GameObject ClickEffect;

    GameObject ReturnBtnEffect;

    //SE指定
    const int SE_CLICK = 0; 
    /// <summary>
    /// The sound-effect indices run from SE_CLICK = 0 to SE_D9 = 51 with no gaps, 52 values in all.
    /// Any table indexed by them needs at least 52 entries.
    /// </summary>
    const int SE_VIEWCHANGE = 1; 
    const int SE_ITEMSELECT = 2; 
    const int SE_ITEMGET = 3; 
    const int SE_SAVE = 4; 
    const int SE_KINUZURE = 5; 
    const int SE_SWITCHON = 6; 
    const int SE_DIAL = 7; 
    const int SE_R2BOXOPEN = 8; 
    const int SE_WOODSHELFOPEN = 9; 
    const int SE_LBOX1OPEN = 10; 
    const int SE_RBOX1OPEN = 11; 
    const int SE_ROSEOPENCLEAR = 12; 
    const int SE_DOOROPEN = 13;
    const int SE_CARDBTNON = 14;
    const int SE_DOORNOTOPEN = 15; 
    const int SE_SLIDINGOPEN = 16;
    const int SE_1PENCEPUT = 17;
    const int SE_EGGOPEN = 18;
    const int SE_CAGEOPEN = 19;
    const int SE_1PENCEDROP = 20;
    const int SE_6PENCEDROP = 21;
    const int SE_S1 = 22;
    const int SE_S2 = 23;
    const int SE_S3 = 24;
    const int SE_S4 = 25;
    const int SE_S5 = 26;
    const int SE_S6 = 27;
    const int SE_S7 = 28;
    const int SE_S8 = 29;
    const int SE_SMARTPHONE = 30;
    const int SE_REDBOXOPEN = 31;
    const int SE_6PENCEPUT_PO = 32;
    const int SE_RINGCASEOPEN = 33;
    const int SE_MATCHFIRE = 34;
    const int SE_MATCHOUT = 35;
    const int SE_6PENCEPUT_HE = 36;
    const int SE_DISHPUT = 37;
    const int SE_RINGPUT = 38;
    const int SE_SCALEOPEN = 39;
    const int SE_PEARCUT = 40;
    const int SE_SOUT = 41;
    const int SE_CLEAR = 42;
    const int SE_D1 = 43;
    const int SE_D2 = 44;
    const int SE_D3 = 45;
    const int SE_D4 = 46;
    const int SE_D5 = 47;
    const int SE_D6 = 48;
    const int SE_D7 = 49;
    const int SE_D8 = 50;
    const int SE_D9 = 51;

    /// <summary>
    /// Public, so Unity serializes it and it can be assigned in the Inspector. The value stored in
    /// the scene is the one the script sees at runtime.
    /// </summary>
    public Camera cam;
    /// <summary>
    /// At 100 pixels per unit, 640 × 960 pixels spans 6.4 × 9.6 world units.
    /// </summary>
    float cam_width = 640;
    float cam_height = 960;
    float pixelPerUnit = 100;

    float OnTouchrange_play = 10;
    float OnTouchStart_x;
    float OnTouchStart_y;

    /// <summary>
    /// VIEW_MAX + 1 = 43 slots, one per view number, so Views[_42_VIEW_ZOOM35] is the last valid
    /// element.
    /// </summary>
    GameObject[] Views = new GameObject[VIEW_MAX + 1];

    GameObject UIObj;
    GameObject OPObj;

    /// <summary>
    /// Unity serializes public bool fields, so a value saved in the scene overrides the false
    /// written here. The same holds for InputWait_Flag and FirstLRSwipe_Flag.
    /// </summary>
    public bool DateLoad_Flag = false;

    // On quit both OnApplicationQuit and OnDestroy call AnalyticsSave; it sends the progress once.
    bool AnalyticsSave_Flag = false;

    public bool InputWait_Flag = false;

	public bool FirstLRSwipe_Flag = false;

	private bool OPEnd_Flag = false;

	bool NotInputAd_Flag = false;
	bool NotInputAd_TimeInputFlag = false;
	float NotInputAd_OnTime;

    float AdWaitTime = 5;
    float NotInputAd_On = 90;

    //進行
    int Prog_Item_1Pence_Flag = 0;
    /// <summary>
    /// DateSave writes each bool in this group through Convert.ToInt32, giving 1 for true and 0 for
    /// false. Prog_Item_1Pence_Flag, just above, is an int and is written unchanged.
    /// </summary>
    bool Prog_Item_Ring1_Flag = false;
    bool Prog_Item_Ring2_Flag = false;
    bool Prog_Item_6Pence1_Flag = false;
    bool Prog_Item_6Pence2_Flag = false;
    bool Prog_Item_Pear_Flag = false;
    bool Prog_Item_CakeKnife_Flag = false;
    bool Prog_Item_Matches_Flag = false;
    bool Prog_Item_Drumstick_Flag = false;

    /// <summary>
    /// Prog_Gimmic_1Pence1 to 1Pence12 are twelve separate bools. That is the same count as the
    /// Obj_19_zoom12_2_1P01 to 1P12 objects declared below.
    /// </summary>
    bool Prog_Gimmic_1Pence1_Flag = false;
    bool Prog_Gimmic_1Pence2_Flag = false;
    bool Prog_Gimmic_1Pence3_Flag = false;
    bool Prog_Gimmic_1Pence4_Flag = false;
    bool Prog_Gimmic_1Pence5_Flag = false;
    bool Prog_Gimmic_1Pence6_Flag = false;
    bool Prog_Gimmic_1Pence7_Flag = false;
    /// <summary>
    /// Four ints, which DateSave saves one element at a time under their own literal keys. A
    /// different length would need matching keys there.
    /// </summary>
    int[] TrunkBtn = new int[4];
    bool Prog_Gimmic_1Pence8_Flag = false;
    /// <summary>
    /// RedBoxBtn follows the TrunkBtn pattern: four ints, each saved under a key that spells out
    /// its index.
    /// </summary>
    int[] RedBoxBtn = new int[4];
    int[] ArrowBoxBtn = new int[4];
    bool Prog_Gimmic_1Pence9_Flag = false;
    bool Prog_Gimmic_Candle_Flag = false;
    /// <summary>
    /// Eight entries, indices 0 to 7, the same count as Obj_13_Candle0 to Obj_13_Candle7.
    /// </summary>
    bool[] CandleBtn = new bool[8];
    bool Prog_Gimmic_1Pence10_Flag = false;
    bool Prog_Gimmic_Synthesizer_Flag = false;
    /// <summary>
    /// Eight entries, the same count as Obj_29_Synthesizer_0 to Obj_29_Synthesizer_7.
    /// </summary>
    bool[] SynthesizerBtn = new bool[8];
    bool Prog_Gimmic_1Pence11_Flag = false;
    bool Prog_Gimmic_Drum_Flag = false;
    /// <summary>
    /// Nine entries, indices 0 to 8, the same count as Obj_30_Drum_0 to Obj_30_Drum_8.
    /// </summary>
    bool[] DrumBtn = new bool[9];
    bool Prog_Gimmic_1Pence12_Flag = false;
    /// <summary>
    /// An int rather than a bool, so it can hold more than two states. DateSave writes it as is,
    /// without conversion.
    /// </summary>
    int Prog_Gimmic_1PencePut_Flag = 0;

    bool Prog_Gimmic_6Pence1_Flag = false;
    bool Prog_Gimmic_6Pence2_Flag = false;
    bool Prog_Gimmic_6PenceHeeled_Flag = false;
    bool Prog_Gimmic_6PencePocket_Flag = false;

    bool Prog_Gimmic_Ring1_Flag = false;
    bool Prog_Gimmic_Ring2_Flag = false;
    /// <summary>
    /// 21 entries, indices 0 to 20, the same count as the Obj_8_zoom1_2_Ring1 to Ring21 objects.
    /// </summary>
    bool[] Prog_Gimmic_RingPut_Flag = new bool[21];

    /// <summary>
    /// SmartPhone1 and SmartPhone2 are ints starting at 0, so each can hold more than two states.
    /// DateSave does not write them.
    /// </summary>
    int Prog_Gimmic_SmartPhone1_Flag = 0;
    bool Prog_Gimmic_DoorOpen_Flag = false;
    bool Prog_Gimmic_HiddenRopeLadder_Flag = false;
    bool Prog_Gimmic_EggOpen_Flag = false;
    int Prog_Gimmic_SmartPhone2_Flag = 0;
    bool Prog_Gimmic_DishTake_Flag = false;

    /// <summary>
    /// These int fields have no initializer, so C# starts them at 0.
    /// </summary>
    int CandleCorrect;
    int SynthesizerCorrect;
    int DrumCorrect;

    /// <summary>
    /// Left and right cage flags for views ZOOM2, ZOOM9, ZOOM26 and ZOOM27. They pair by name with
    /// the Obj_9, Obj_16, Obj_33 and Obj_34 cage objects, whose prefixes equal _09_VIEW_ZOOM2,
    /// _16_VIEW_ZOOM9, _33_VIEW_ZOOM26 and _34_VIEW_ZOOM27.
    /// </summary>
    bool Prog_Gimmic_zoom2CageL = false;
    bool Prog_Gimmic_zoom2CageR = false;
    bool Prog_Gimmic_zoom9CageL = false;
    bool Prog_Gimmic_zoom9CageR = false;
    bool Prog_Gimmic_zoom26CageL = false;
    bool Prog_Gimmic_zoom26CageR = false;
    bool Prog_Gimmic_zoom27CageL = false;
    bool Prog_Gimmic_zoom27CageR = false;

    int Prog_Gimmic_RingPutNumber_Flag = 0;

    //クリック判定　GameObject
    GameObject Obj_1_base1_2_RedBoxOpen;
    /// <summary>
    /// The number after Obj_ matches the view constant with the same prefix. For example,
    /// Obj_8_zoom1_2_Ring1 goes with _08_VIEW_ZOOM1 = 8, and Obj_40_zoom33_2 goes with
    /// _40_VIEW_ZOOM33 = 40.
    /// </summary>
    GameObject Obj_3_base3_2_6Pence1;
    GameObject Obj_3_base3_2_6Pence2;
    GameObject Obj_3_base3_2_TrunkOpen;
    GameObject Obj_4_base4_2_PearNot;
    GameObject Obj_6_base6_2_ArrowBoxOpen;
    GameObject Obj_7_zoom0_3;
    GameObject Obj_8_zoom1_2_Ring1;
    GameObject Obj_8_zoom1_2_Ring2;
    GameObject Obj_8_zoom1_2_Ring3;
    GameObject Obj_8_zoom1_2_Ring4;
    GameObject Obj_8_zoom1_2_Ring5;
    GameObject Obj_8_zoom1_2_Ring6;
    GameObject Obj_8_zoom1_2_Ring7;
    GameObject Obj_8_zoom1_2_Ring8;
    GameObject Obj_8_zoom1_2_Ring9;
    GameObject Obj_8_zoom1_2_Ring10;
    GameObject Obj_8_zoom1_2_Ring11;
    GameObject Obj_8_zoom1_2_Ring12;
    GameObject Obj_8_zoom1_2_Ring13;
    GameObject Obj_8_zoom1_2_Ring14;
    GameObject Obj_8_zoom1_2_Ring15;
    GameObject Obj_8_zoom1_2_Ring16;
    GameObject Obj_8_zoom1_2_Ring17;
    GameObject Obj_8_zoom1_2_Ring18;
    GameObject Obj_8_zoom1_2_Ring19;
    GameObject Obj_8_zoom1_2_Ring20;
    GameObject Obj_8_zoom1_2_Ring21;
    GameObject Obj_9_zoom2_2_CageL;
    GameObject Obj_9_zoom2_2_CageR;
    GameObject Obj_10_Number_0;
    GameObject Obj_10_Number_1;
    GameObject Obj_10_Number_2;
    GameObject Obj_10_Number_3;
    GameObject Obj_11_zoom4_2_ScaleOpen;
    GameObject Obj_11_zoom4_2_ScaleOpenNot;
    GameObject Obj_12_zoom5_2_1Pence;
    GameObject Obj_13_Candle0;
    GameObject Obj_13_Candle1;
    GameObject Obj_13_Candle2;
    GameObject Obj_13_Candle3;
    GameObject Obj_13_Candle4;
    GameObject Obj_13_Candle5;
    GameObject Obj_13_Candle6;
    GameObject Obj_13_Candle7;
    GameObject Obj_14_zoom7_2_1PenceNot;
    GameObject Obj_14_zoom7_2_EggOpen;
    GameObject Obj_14_zoom7_3_EggOpenNot;
    GameObject Obj_15_zoom8_2_CakeKnifeNot;
    GameObject Obj_15_zoom8_2_DishTake;
    GameObject Obj_15_zoom8_3_DishTakeNot;
    GameObject Obj_16_zoom9_2_CageL;
    GameObject Obj_16_zoom9_2_CageR;
    GameObject Obj_18_zoom11_2_6Pence1;
    GameObject Obj_18_zoom11_2_6Pence2;
    GameObject Obj_18_zoom11_2_MatchesNot;
    GameObject Obj_19_zoom12_2_1P_Col;
    GameObject Obj_19_zoom12_2_1P01;
    GameObject Obj_19_zoom12_2_1P02;
    GameObject Obj_19_zoom12_2_1P03;
    GameObject Obj_19_zoom12_2_1P04;
    GameObject Obj_19_zoom12_2_1P05;
    GameObject Obj_19_zoom12_2_1P06;
    GameObject Obj_19_zoom12_2_1P07;
    GameObject Obj_19_zoom12_2_1P08;
    GameObject Obj_19_zoom12_2_1P09;
    GameObject Obj_19_zoom12_2_1P10;
    GameObject Obj_19_zoom12_2_1P11;
    GameObject Obj_19_zoom12_2_1P12;
    GameObject Obj_21_zoom14_2_TrunkOpen;
    GameObject Obj_23_Number_0;
    GameObject Obj_23_Number_1;
    GameObject Obj_23_Number_2;
    GameObject Obj_23_Number_3;
    GameObject Obj_28_zoom21_2_1Pence;
    GameObject Obj_29_Synthesizer_0;
    GameObject Obj_29_Synthesizer_1;
    GameObject Obj_29_Synthesizer_2;
    GameObject Obj_29_Synthesizer_3;
    GameObject Obj_29_Synthesizer_4;
    GameObject Obj_29_Synthesizer_5;
    GameObject Obj_29_Synthesizer_6;
    GameObject Obj_29_Synthesizer_7;
    GameObject Obj_30_zoom23_2_1Pence;
    GameObject Obj_30_Drum_0;
    GameObject Obj_30_Drum_1;
    GameObject Obj_30_Drum_2;
    GameObject Obj_30_Drum_3;
    GameObject Obj_30_Drum_4;
    GameObject Obj_30_Drum_5;
    GameObject Obj_30_Drum_6;
    GameObject Obj_30_Drum_7;
    GameObject Obj_30_Drum_8;
    GameObject Obj_31_zoom24_2_PearNot;
    GameObject Obj_32_zoom25_2_RedWine1PenceNot;
    GameObject Obj_32_zoom25_2_WhiteWine1PenceNot;
    GameObject Obj_33_zoom26_2_CageL;
    GameObject Obj_33_zoom26_2_CageR;
    GameObject Obj_34_zoom27_2_CageL;
    GameObject Obj_34_zoom27_2_CageR;
    GameObject Obj_34_zoom27_2_CageRNot;
    GameObject Obj_34_zoom27_2_CageRNotClose;
    GameObject Obj_35_ArrowBoxL_Col;
    GameObject Obj_35_ArrowBoxR_Col;
    GameObject Obj_35_ArrowBoxS_Col;
    GameObject Obj_35_ArrowBoxT_Col;
    GameObject Obj_35_ArrowBoxB_Col;
    GameObject Obj_36_zoom29_2_RingCaseOpen;
    GameObject Obj_36_zoom29_2_RingCaseOpenNot;
    GameObject Obj_37_zoom30_2_6PencePut;
    GameObject Obj_38_zoom31_2;
    GameObject Obj_38_zoom31_3;
    /// <summary>
    /// The two SmartPhone collider objects sit in views 31 and 33; the second is declared apart
    /// from this list.
    /// </summary>
    GameObject Obj_38_zoom31_SmartPhone_Col;
    GameObject Obj_39_zoom32_2_6PencePut;
    GameObject Obj_39_zoom32_2_ScaleOpen;
    GameObject Obj_39_zoom32_2_ScaleOpenNot;
    GameObject Obj_40_zoom33_2;
    GameObject Obj_40_zoom33_3;
    GameObject Obj_41_zoom34_2_RopeLadder;


    GameObject Obj_40_zoom33_SmartPhone_Col;

    bool FlickFlag = false;

    const int MAX_LOGS = 30;
    List<string> logs = new List<string>();

    private Vector3 aTapPoint;

	private bool FirstItemGet_Flag = false;
    GameObject Odd_Colliderobj;

	/// <summary>
	/// Unity calls Awake once when the script instance loads, before Start. An instantiated copy is
	/// named after its prefab with "(Clone)" appended, so a manager created earlier is found here
	/// and not created a second time.
	/// </summary>
	void Awake()
	{
		if (GameObject.Find("AdMobManager(Clone)") == null)
		{
			// If no asset exists at that Resources path, Resources.Load returns null and
			// Instantiate throws.
			var prefab = (GameObject)Resources.Load("Prefabs/AdMobManager");
			var position = new Vector3(0f, 0f, 0f);

			Instantiate(prefab, position, Quaternion.identity);
		}
	}

    /// <summary>
    /// The keys are the field names written as strings, so any code that reads them must use
    /// exactly the same strings. PlayerPrefs stores only int, float and string values, which is why
    /// the bools go through Convert.ToInt32 (true → 1, false → 0).
    /// </summary>
    public void DateSave()
    {
        // VolumeSave_Flag is stored as 1 on every call, next to the BGM and SE volumes read from
        // SoundManager.Instance.
        PlayerPrefs.SetInt("VolumeSave_Flag", Convert.ToInt32(true));
        PlayerPrefs.SetFloat("volume_BGM", SoundManager.Instance.volume.BGM);
        PlayerPrefs.SetFloat("volume_SE", SoundManager.Instance.volume.SE);

        // Prog_Item_1Pence_Flag goes in as its raw int. The item bools after it become 0 or 1.
        PlayerPrefs.SetInt("Prog_Item_1Pence_Flag", Prog_Item_1Pence_Flag);  
        PlayerPrefs.SetInt("Prog_Item_Ring1_Flag", Convert.ToInt32(Prog_Item_Ring1_Flag));    
        PlayerPrefs.SetInt("Prog_Item_Ring2_Flag", Convert.ToInt32(Prog_Item_Ring2_Flag));   
        PlayerPrefs.SetInt("Prog_Item_6Pence1_Flag", Convert.ToInt32(Prog_Item_6Pence1_Flag));    
        PlayerPrefs.SetInt("Prog_Item_6Pence2_Flag", Convert.ToInt32(Prog_Item_6Pence2_Flag));    
        PlayerPrefs.SetInt("Prog_Item_Pear_Flag", Convert.ToInt32(Prog_Item_Pear_Flag));  
        PlayerPrefs.SetInt("Prog_Item_CakeKnife_Flag", Convert.ToInt32(Prog_Item_CakeKnife_Flag));   
        PlayerPrefs.SetInt("Prog_Item_Matches_Flag", Convert.ToInt32(Prog_Item_Matches_Flag));   
        PlayerPrefs.SetInt("Prog_Item_Drumstick_Flag", Convert.ToInt32(Prog_Item_Drumstick_Flag));                                   

        PlayerPrefs.SetInt("Prog_Gimmic_1Pence1_Flag", Convert.ToInt32(Prog_Gimmic_1Pence1_Flag));    
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence2_Flag", Convert.ToInt32(Prog_Gimmic_1Pence2_Flag));    
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence3_Flag", Convert.ToInt32(Prog_Gimmic_1Pence3_Flag));    
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence4_Flag", Convert.ToInt32(Prog_Gimmic_1Pence4_Flag));    
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence5_Flag", Convert.ToInt32(Prog_Gimmic_1Pence5_Flag));    
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence6_Flag", Convert.ToInt32(Prog_Gimmic_1Pence6_Flag)); 
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence7_Flag", Convert.ToInt32(Prog_Gimmic_1Pence7_Flag));     
        // Each array element gets its own key with the index inside the string. For example,
        // TrunkBtn[2] is stored under "TrunkBtn[2]".
        PlayerPrefs.SetInt("TrunkBtn[0]", TrunkBtn[0]);  
        PlayerPrefs.SetInt("TrunkBtn[1]", TrunkBtn[1]);  
        PlayerPrefs.SetInt("TrunkBtn[2]", TrunkBtn[2]);  
        PlayerPrefs.SetInt("TrunkBtn[3]", TrunkBtn[3]);  
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence8_Flag", Convert.ToInt32(Prog_Gimmic_1Pence8_Flag)); 

        PlayerPrefs.SetInt("RedBoxBtn[0]", RedBoxBtn[0]);  
        PlayerPrefs.SetInt("RedBoxBtn[1]", RedBoxBtn[1]);  
        PlayerPrefs.SetInt("RedBoxBtn[2]", RedBoxBtn[2]);  
        PlayerPrefs.SetInt("RedBoxBtn[3]", RedBoxBtn[3]);  

        // The candle, synthesizer and drum arrays, the correct-answer counters and the cage flags
        // are not among the values written here. Only their completion flags are saved.
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence9_Flag", Convert.ToInt32(Prog_Gimmic_1Pence9_Flag));

        PlayerPrefs.SetInt("Prog_Gimmic_Candle_Flag", Convert.ToInt32(Prog_Gimmic_Candle_Flag));
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence10_Flag", Convert.ToInt32(Prog_Gimmic_1Pence10_Flag)); 
        PlayerPrefs.SetInt("Prog_Gimmic_Synthesizer_Flag", Convert.ToInt32(Prog_Gimmic_Synthesizer_Flag));
        
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence11_Flag", Convert.ToInt32(Prog_Gimmic_1Pence11_Flag));

        PlayerPrefs.SetInt("Prog_Gimmic_Drum_Flag", Convert.ToInt32(Prog_Gimmic_Drum_Flag));
        PlayerPrefs.SetInt("Prog_Gimmic_1Pence12_Flag", Convert.ToInt32(Prog_Gimmic_1Pence12_Flag));
        // Written as a raw int, like Prog_Item_1Pence_Flag.
        PlayerPrefs.SetInt("Prog_Gimmic_1PencePut_Flag", Prog_Gimmic_1PencePut_Flag);
        PlayerPrefs.SetInt("Prog_Gimmic_6Pence1_Flag", Convert.ToInt32(Prog_Gimmic_6Pence1_Flag));  
        PlayerPrefs.SetInt("Prog_Gimmic_6Pence2_Flag", Convert.ToInt32(Prog_Gimmic_6Pence2_Flag));    
        PlayerPrefs.SetInt("Prog_Gimmic_6PenceHeeled_Flag", Convert.ToInt32(Prog_Gimmic_6PenceHeeled_Flag));   
        PlayerPrefs.SetInt("Prog_Gimmic_6PencePocket_Flag", Convert.ToInt32(Prog_Gimmic_6PencePocket_Flag));  
        
        PlayerPrefs.SetInt("Prog_Gimmic_Ring1_Flag", Convert.ToInt32(Prog_Gimmic_Ring1_Flag)); 
        PlayerPrefs.SetInt("Prog_Gimmic_Ring2_Flag", Convert.ToInt32(Prog_Gimmic_Ring2_Flag)); 

        PlayerPrefs.SetInt("Prog_Gimmic_DoorOpen_Flag", Convert.ToInt32(Prog_Gimmic_DoorOpen_Flag)); 
        PlayerPrefs.SetInt("Prog_Gimmic_HiddenRopeLadder_Flag", Convert.ToInt32(Prog_Gimmic_HiddenRopeLadder_Flag)); 

		// Logs to the Unity console after every SetInt and SetFloat call above has returned.
		Debug.Log("★データセーブ完了");
    }                                           

}
