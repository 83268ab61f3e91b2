using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	private AsyncOperation async;       // to load new sence
	public GameObject tipObject;
	
	private string[] tip;

	/// <summary>
	/// Shows an optional random tip, then loads MotoState.NameScreen asynchronously.
	/// </summary>
	void Start () 
	{
		if (MotoState.NameScreen == "gameplay") 
		{			
			// Falls back to the nearest lower bike that is owned. buyMoto[0] starts true, so the
			// loop normally stops at bike 1.
			while(MotoState.buyMoto[MotoState.state_moto-1] == false)
			{
				MotoState.state_moto--;
			}
		}
		if(MotoState.check_hien_tip == false)
		{
			tipObject.SetActive(false);
		}
		else
		{
			tip = new string[] {
			"Let down enemys with hight distance, you can't kill them",
			"Use nitro to speed",
			"Upgrade engine in order to travel longer",
			"WWhen you hear police alarm, you will be caught a few seconds later",
			"Weapons are part of game, buy the strongest weapon to complete mission",
			"When you are flying over a steep, nitrogen is increasing much faster",
			"Attack opponents in the road will help you move easier",
			"You need to strike multiple times with low-damage weapon to defeat enemy",
			"Gun is the most powerful weapon of the game, buy it and enjoy the feeling of ultimate power on the track"};
			// The int overload excludes the upper bound, so a is 0..tip.Length-1.
			int a = Random.Range(0, tip.Length);
			GameObject.Find("Tip").GetComponent<dfLabel>().Text = "Tip: " + tip[a];    // make a random tip (a)	
		}								
		StartCoroutine(Load());	                        // load screen(load to -> perform)	
	}




	IEnumerator Load()
	{
		async = Application.LoadLevelAsync(MotoState.NameScreen);   // async load a sence(sence need to load after Loading sence)
		// Waits until the async load finishes before hiding the banner.
		yield return async;       // use to fix freezing-state of game
		StartAppBanner.hideBanner();             // hide ads banner
	}


	void Update()
	{
		// Spins the loading indicator at 100 degrees per second.
		transform.Rotate(0,0,-100*Time.deltaTime);
	}
}
