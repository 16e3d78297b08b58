/*
 * Holds the game's shared state in one lazily created object reached through GameManager.Instance.
 * It is a plain C# class, not a MonoBehaviour, so it belongs to no scene, and its field values
 * last across scene loads for as long as the program runs. The drag and collision scripts read and
 * write its flags and counters directly to pass progress from one step to the next, and nothing
 * here resets them.
 */
using UnityEngine;


public class GameManager
{
    private static GameManager instance=null;

    #region Bool type
    public bool							b_FirstTimeGame;
	public bool 						b_IsFirstTime;
    public bool                         b_ratingDialogShown;


    //carWash

    public bool                         b_OneDirtDone;

	public bool 						b_TwoDirtDone;
	public bool 						b_ThreeDirtDone;
    public bool b_FourDirtDone;
    public bool b_FiveDirtDone;
    public bool b_SixDirtDone;
    public bool b_DirstCompleted;


	public bool 						b_SecondTyreDone;
	public bool 						b_ThirdTyreDone;
    public bool b_FirstTyreDone;
    public bool b_AllTyreDone;

	public bool 						b_SoapFirstPos;
	public bool 						b_SoapCompleted;
    public bool                         b_SoapUpdateStopper;

	public bool 						b_WaterShowerDone;
	public bool 						b_WaterShowerFirst;
	public bool 						b_WaterCompleted;

	public bool 						b_TowelDone;
	public bool 						b_TowelCompleted;

	public bool 						b_ShinerDone;
    public bool                         b_ShinerCompleted;


    //Repair

    public bool							b_CrackFirstDone;
	public bool 						b_CrackSecondDone;
	public bool 						b_AllCrackDone;

    
    //Customize

    public bool                         b_ExitDialogEnable;
    public bool                         b_BtnEnabled;
    #endregion

    #region Int type
   
    public int i_SelectedSticker;
    public int i_SelectedAddon;
    public int i_SelectedLight;
    public int i_SelectedSmiley;
    public int i_SelectedBg;
    #endregion

    #region Float type
    
	public float						f_StickerX;
	public float						f_StickerY;
	public float 						f_SmileyX;
    public float 						f_SmileyY;
    public float 						f_AddonX;
    public float 						f_AddonY;


	public float 						f_SoapDummyValue;
	public float 						f_ShowerDummyValue;

	#endregion

	#region Other variables

	public Vector3   					v_LastPosition = Vector3.zero;
	public Vector3  					v_CurrentPosition = Vector3.zero;
    public bool                        isCarrotEnabled;

	public int 							i_TruckNo = 1;
	public int 							i_TruckColorNo = 3;

	public int 							i_SelectedCar = 1;	
	public int 							i_SelectedColor = 1;
	public int 							i_SelectedTyre = 1;

	#endregion
	
	public string						s_DialogObjectName = string.Empty;
	
    /// <summary>
    /// s_truck chooses which truck's arrows and pump positions the repair scripts use. They handle
    /// the values 1 to 5, and this field starts at 5.
    /// </summary>
    public int s_truck = 5;

    public GameObject HandObject;
    
    public int counter_ForBtn;
    public int counter;
    public bool flag_ForWaterGun;
    public bool flag_ForBrush;

    
    public int  counter_For_mr;

    #region Repair

    public int counter_For_RepairBtn;
    public bool flag_ForWelder;
    public int counter_For_SpriteRim1;
    public int counter_For_SpriteRim2;
    public int counter_For_SpriteRim3;
    public int counter_For_SpriteRim4;
    public int counter_For_SpriteRim5;
    public bool flag_Pump;
    public int counter_handleBtnTab;
 
    #endregion
    

    #region EngineRepair

    public int counter_ForEngine;
    public int counter_ForEngineBtn;
    /// <summary>
    /// Each of flag_ForEObjects, flag_ForOilBottle, flag_ForWaterBottle and flag_ForTerminals gates
    /// one EngineRepairDrag drop step. EngineRepairDrag only ever sets them to false, so they must
    /// be true before the matching tool reaches its target.
    /// </summary>
    public bool flag_ForEObjects;
    public bool flag_ForOilBottle;
    public bool flag_ForWaterBottle;
    public bool flag_ForTerminals;
    /// <summary>
    /// EngineRepairDrag reads this to choose between the two wire steps, for the values 0 and 1.
    /// </summary>
    public int counter_ForWires;
    
    
	#endregion
    
    #region Singleton
    /// <summary>
    /// The constructor is private, so Instance is the only way to get the object.
    /// </summary>
    GameManager()
    {
    }


    public static GameManager Instance
    {
        get 
        {
            // The object is created on first access, and every later read returns that same
            // object.
            if (instance == null)
            {
                instance = new GameManager();
                
            }
            return instance;
        }
    }
    #endregion

    #region general data
    public int number;
    #endregion

}
