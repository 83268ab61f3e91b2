/*
 * Holds game-wide state in static fields that other scripts read and write directly: the selected
 * bike and weapons, per-bike ownership and prices, weapon stats, setting flags and run counters.
 */
using UnityEngine;

public class MotoState : MonoBehaviour {
	/*
	 * Define state of the moto/color 
	 * 
	 */
    
	public static bool checkFirstPlay = true;
	/// <summary>
	/// Selections are 1-based and readers subtract one, so state_moto 6 reads entry 5 of the bike
	/// arrays.
	/// </summary>
	public static int state_moto = 1;
	public static int state_coldWeapon = 1;
	public static int state_hotWeapon = 1;
	public static int check_achievement_view = 0;
    public static bool check_ads = true;

	public static string NameScreen = "ShowR";


	/// <summary>
	/// The three bike arrays run in parallel by index, with the first bike owned and free.
	/// </summary>
	public static bool[] buyMoto = {true,false,false,false,false,false};
	public static int[] costCoinMoto = {0,1000,7000,15000,25000,55000};
	public static int[] costMoneyMoto = {0,20,40,90,150,200};
	public static int[] soluongdan = { 5, 6, 7, 8 };
	public static int[] soluonggay = { 4, 6, 6, 7 };
	public static int[] damegay = {5, 6, 10, 11};
    /// <summary>
    /// Each bullet hit takes damesung[state_hotWeapon - 1] from a taxi's hp.
    /// </summary>
    public static int[] damesung = { 50, 75, 100, 150 };


	public static int soluongkhien = 2;
	public static bool check_hien_tip = true;
	public static bool check_sound = true;
	public static bool check_vibrate = true;    
	public static bool itemNitro = false;
	public static bool itemBlood = false;


	public static int gold = 200;
	public static int dola = 0;
	public static float distance = 0;
	public static int kill = 0;
	public static int nitro = 0;
	public static int coin = 0;
    public static int highScore = 0;
	public static bool[] buyColdWeapon = {true,false,false,false};
	public static bool[] buyHotWeapon = {true,false,false,false};



	public static int[] stateDistance = new int[7];

	void Start () {  
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
