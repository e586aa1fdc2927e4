/*
 * Holds game-wide progress and selection values in one lazily created object that is not a
 * component, so its fields outlive scene loads and are shared by every script that reads
 * GameManager.Instance. Counters and selections start at 1, flags at false and positions at zero;
 * TsAdsManager reads b_ExitDialogEnable to block its store links.
 */
using UnityEngine;


public class GameManager
{
	/// <summary>
	/// The single shared instance, created on the first access to Instance.
	/// </summary>
	private static GameManager instance;
	
	public int Guns=1;

	public int Pistols=1;

	public int MoldCo=1;

	public int MoldBoxCount=1;
	public int CollingSceneRep=1;
	public int GunAssembleCount =1;

	public bool b_FirstTimeGame;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;

	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	
	public bool b_DirstCompleted;



	//	======================== tyre games ==========
	
	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;
	

	//	======================== soap  games ==========
	
	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;
	public float f_SoapDummyValue;

	//	======================== shower games ==========
	
	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;
	public float f_ShowerDummyValue;

	//	======================== towel ==========
	
	public bool b_TowelDone;
	public bool b_TowelCompleted;
	public bool b_ShinerDone;
	public bool b_ShinerCompleted;
	
	//	======================== car crack ==========
	
	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	public Vector3 v_LastPosition=Vector3.zero;
	public Vector3 v_CurrentPosition=Vector3.zero;
	



	public int i_TruckNo=1; 
	public int i_TruckColorNo=3;
	public int i_SelectedCar=1;
	public int i_SelectedColor=1;
	public int i_SelectedTyre=1;

	public string  s_DialogObjectName=string.Empty;


	// 	======================== sticker games ==========
	
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;


	public int i_SelectedSticker=1;
	public int i_SelectedAddon=1;
	public int i_SelectedLight=1;
	public int i_SelectedSmiley=1;
	public int i_SelectedBg=1;

	public float f_StickerX;
	public float f_StickerY;

	public float f_SmileyX;
	public float f_SmileyY;

	public float f_AddonX;
	public float f_AddonY;

	public bool Spoon1;
	public bool Spoon2;
	public bool BaltiAll;
	public bool Balti1;
	public bool Balti2;
	public bool Balti3;
	public bool Balti4;

	public GameObject HandObject;

	public bool isCarrotEnabled;

	

	/// <summary>
	/// A private constructor forces all access through Instance.
	/// </summary>
	private GameManager(){}
	
	public static GameManager Instance
	{
		get
		{
			// Created on the first read and reused afterwards; nothing here ever clears it, so its
			// values persist until the app exits.
			if(instance == null)
			{
				instance = new GameManager();	
			}
			return instance;
		}
		
	}
	
}
