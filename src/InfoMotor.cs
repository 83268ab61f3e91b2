/*
 * Fills a bike shop panel for one bike. Start passes MotoState.state_moto to GetInfo. GetInfo maps
 * that index to speed, hp and nitro levels, reads ownership and both prices from the MotoState
 * arrays, shows or hides the buy buttons and lock, and sets three named child sprites to the
 * levels. formatString adds thousands commas to the prices.
 */
using UnityEngine;

public class InfoMotor : MonoBehaviour {

	public bool buy; //check buy or no buy
	public GameObject btBuy1;
	public GameObject btBuy2;
	public GameObject lbCoin;
	public GameObject lbMoney;
	public GameObject Lock;

	private int speed = 1;
	private int hp = 1;	
	private int nitro = 1;

	// Use this for initialization
	void Start () 
	{
		GetInfo (MotoState.state_moto);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// index is 1-based and must lie in 1..6, since it is used minus one into six-entry arrays; a
	/// value the switch does not match keeps the previous levels.
	/// </summary>
	public void GetInfo(int index)
	{
		switch(index)
		{
		case 1:
			speed = 2;
			hp = 1;
			nitro = 1;
			break;
		case 2:
			speed = 3;
			hp = 2;
			nitro = 2;
			break;
		case 3:
			speed = 4;
			hp = 2;
			nitro = 3;
			break;
		case 4:
			speed = 4;
			hp = 4;
			nitro = 3;
			break;
		case 5:
			speed = 4;
			hp = 5;
			nitro = 4;
			break;
		case 6:
			speed = 5;
			hp = 5;
			nitro = 5;
			break;
		}

		buy = MotoState.buyMoto [index - 1];
		lbCoin.GetComponent <dfLabel>().Text = formatString(MotoState.costCoinMoto[index-1]);
		lbMoney.GetComponent <dfLabel>().Text = formatString(MotoState.costMoneyMoto[index-1]);

		if (buy == true)
		{
			btBuy1.SetActive (false);
			btBuy2.SetActive (false);
			Lock.SetActive (false);
		} 
		else 
		{
			btBuy1.SetActive (true);
			btBuy2.SetActive (true);
			Lock.SetActive (true);
		}


		// Each level is shown as a sprite whose name is the level's digits, and the sprite is then
		// resized to its own native pixel size.
		foreach(Transform child in this.transform)
		{
			if(child.name == "InfoHp")
			{
				child.GetComponent<dfSprite>().SpriteName = ""+hp;
				child.GetComponent<dfSprite>().Size = child.GetComponent<dfSprite>().SpriteInfo.sizeInPixels;
			}
			if(child.name == "InfoNitro")
			{
				child.GetComponent<dfSprite>().SpriteName = ""+nitro;
				child.GetComponent<dfSprite>().Size = child.GetComponent<dfSprite>().SpriteInfo.sizeInPixels;
			}
			if(child.name == "InfoSpeed")
			{
				child.GetComponent<dfSprite>().SpriteName = ""+speed;
				child.GetComponent<dfSprite>().Size = child.GetComponent<dfSprite>().SpriteInfo.sizeInPixels;
			}
		}
	}

	/// <summary>
	/// Walks the digits from the right, adding a comma after every third digit unless it is the
	/// last one, then reverses the result: 55000 becomes "000,55" and then "55,000", while 100 gets
	/// no leading comma.
	/// </summary>
	public string formatString(int numb)
	{
		string str = "" + numb;
		string t1 = "";
		int k = 0;
		for(int i=(str.Length-1);i>=0;i--)
		{
			k++;
			if(k%3==0 && k != str.Length)
			{
				t1 = t1 + str[i] + ",";
			}
			else
			{
				t1 = t1 + str[i];
			}
		}
		string t2 = "";
		for(int j=(t1.Length-1);j>=0;j--)
		{
			t2 = t2 + t1[j];
		}
		return t2;
	}



}
