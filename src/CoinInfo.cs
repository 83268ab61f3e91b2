/*
 * Counts coins and kills for the HUD. AddCoin raises the MotoState totals at once, but the local
 * coin count rises only when the flying CoinObject reaches state 2. AddHit pops the kill icon and
 * hit number. On game over or catch, saveme is shown once.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoinInfo : MonoBehaviour {
	public Font font;
	private GUIStyle guiStyle;
	private float fontSize = 18;
	private List<CoinObject> listCoin = new List<CoinObject>();
	public int coin = 0;
	private int state = 0;
	public Texture2D kill,coinFly;
	private float scale;
	public int hit = 0;
	private int stateScale = 0;
	private float countTime = 0;
	private dfLabel lbCoin;
	public GameObject saveme;
	public bool checkSave = false;
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
     		new Vector3(Screen.width / 480.0f, Screen.height / 800.0f, 1.0f));

		// Centred on (160,250) and sized by scale, so it is invisible while scale is 0.
		GUI.DrawTexture(new Rect(160-kill.width/2*scale, 250-kill.height/2*scale, kill.width*scale, kill.height*scale), kill);
		guiStyle.normal.textColor = Color.red;
		guiStyle.normal.background = null;
		guiStyle.fontSize = (int)(55*scale);
		// Skips the label while scale is below about 1/55, when the cast font size would be 0.
		if (guiStyle.fontSize != 0)
		GUI.Label(new Rect(295-25*scale, 245-15*scale, 50*scale,30*scale), "" + hit, guiStyle);


		for (int i = 0; i < listCoin.Count; i++)
		{
			GUI.DrawTexture(new Rect(listCoin[i].x-coinFly.width/2*listCoin[i].scale, 
			                         listCoin[i].y-coinFly.height/2*listCoin[i].scale, 
			                         coinFly.width*listCoin[i].scale, 
			                         coinFly.height*listCoin[i].scale), coinFly);
		}
	}
	
	void Start () {
		lbCoin = GameObject.Find ("coinlabel").GetComponent<dfLabel>();
		guiStyle = new GUIStyle();
		guiStyle.font = font;
		guiStyle.alignment = TextAnchor.MiddleCenter;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GameOverScrip.state == GameOverScrip.GAME_OVER || GameOverScrip.state == GameOverScrip.GAME_CATCH) {
			if(!checkSave){
				checkSave = true;
				saveme.SetActive(true);
			}
		}
		lbCoin.Text = ""+coin;
		lbCoin.Font.FontSize = (int)fontSize;
		// Pulses the label: it grows at 100 per second to 40, then shrinks back to 20, about 0.2 s
		// each way.
		if (state == 1)
		{
			if (fontSize < 40)
			{
				fontSize += Time.deltaTime*100;
			}
			else 
			{
				fontSize = 40;
				state = 2;
			}
		} 
		if (state == 2)
		{
			if (fontSize > 20)
			{
				fontSize -= Time.deltaTime*100;
			}
			else 
			{
				fontSize = 20;
				state = 0;
			}
		} 
		if (stateScale == 1)
		{
			if (scale < 1)
				scale += Time.deltaTime*5;
			else
			{
				scale = 1;
				countTime += Time.deltaTime;
				// The icon holds full size for half a second, then resets to hidden.
				if (countTime >= 0.5)
				{
					countTime = 0;
					scale = 0;
					stateScale = 0;
				}
			}
		}

		
		for (int i = 0; i < listCoin.Count; i++)
		{
			listCoin[i].Update(Time.deltaTime);
			// A coin in state 2 has finished flying; only then is it added to coin and the label
			// pulse started.
			if (listCoin[i].GetState() == 2)
			{
				listCoin.Remove(listCoin[i]);
				coin ++;
				state = 1;
			}
		}
	}
	
	public void AddCoin()
	{
		CoinObject coin = new CoinObject();
		listCoin.Add(coin);
		MotoState.gold++;
		MotoState.coin++;
	}
	
	public void AddHit()
	{
		hit++;
		MotoState.kill++; 
		countTime = 0;
		scale = 0;
		stateScale = 1;
	}
}
