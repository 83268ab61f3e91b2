using UnityEngine;


public class Vukhi : MonoBehaviour {
	public GameObject gay,bua,ruu,kiem;
	public GameObject sung1,sung2,sung3,sung4;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    
		// Only one melee weapon is active at a time; a value outside 1 to 4 leaves the last shown
		// set as it is.
		if(MotoState.state_coldWeapon==1)
		{
			gay.SetActive(true); // hiển thị cái vũ khí đó lên
			ruu.SetActive(false);
			bua.SetActive(false);
			kiem.SetActive(false);
		}
		
		if(MotoState.state_coldWeapon==2)
		{
			gay.SetActive(false);
			ruu.SetActive(true); // hiển thị cái vũ khí đó lên
			bua.SetActive(false);
			kiem.SetActive(false);
		}
		if(MotoState.state_coldWeapon==3)
		{
			gay.SetActive(false);
			ruu.SetActive(false);
			bua.SetActive(true); // hiển thị cái vũ khí đó lên
			kiem.SetActive(false);
		}
		if(MotoState.state_coldWeapon==4)
		{
			gay.SetActive(false);
			ruu.SetActive(false);
			bua.SetActive(false);
			kiem.SetActive(true);
		}
		// Guns follow the same rule from state_hotWeapon, checked separately so a melee and a gun
		// can show together.
		if(MotoState.state_hotWeapon==1)
		{
			sung1.SetActive(true);
			sung2.SetActive(false);
			sung3.SetActive(false);
			sung4.SetActive(false);
		}
		if(MotoState.state_hotWeapon==2)
		{
			sung1.SetActive(false);
			sung2.SetActive(true);
			sung3.SetActive(false);
			sung4.SetActive(false);
		}
		if(MotoState.state_hotWeapon==3)
		{
			sung1.SetActive(false);
			sung2.SetActive(false);
			sung3.SetActive(true);
			sung4.SetActive(false);
		}
		if(MotoState.state_hotWeapon==4)
		{
			sung1.SetActive(false);
			sung2.SetActive(false);
			sung3.SetActive(false);
			sung4.SetActive(true);
		}
	}
}
