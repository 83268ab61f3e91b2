/*
 * Runs a shop panel that keeps the two currency labels formatted with thousands separators and
 * shows the preview models for the selected tab. Tab 0 shows and spins the four melee models, tab
 * 1 the four guns, and tab 2 hides everything. The static flag lets other code hide every model
 * whatever tab is open, and Start sets it back to true.
 */
using UnityEngine;

public class ShopShowItem : MonoBehaviour {
	public GameObject axe;
	public GameObject gay;
	public GameObject kiem;
	public GameObject bua;
	public GameObject sung1;
	public GameObject sung2;
	public GameObject sung3;
	public GameObject sung4;
	public GameObject set;
	// Use this for initialization
    public static bool hien=true;	
	void Start () {
	   hien=true;
	}
	
	// Update is called once per frame
	void Update () {
	   // Labels are looked up by name every frame; if either object is missing, the GetComponent
	   // call throws.
	   GameObject.Find("Sovang").GetComponent<dfLabel>().Text=formatString(MotoState.gold);
	   GameObject.Find("Sotien").GetComponent<dfLabel>().Text=formatString(MotoState.dola);
	}
	void FixedUpdate()
	{
		// In FixedUpdate Time.deltaTime returns the fixed step, so models turn 60 degrees per
		// second; with hien false the first two branches fail and the last hides all.
		if(this.gameObject.GetComponent<dfTabstrip>().SelectedIndex==0 && hien==true)
		{
			axe.SetActive(true);
			axe.transform.Rotate(0,0,60*Time.deltaTime);
			gay.SetActive(true);
			gay.transform.Rotate(0,0,60*Time.deltaTime);
			kiem.SetActive(true);
			kiem.transform.Rotate(0,0,60*Time.deltaTime);
			bua.SetActive(true);
			bua.transform.Rotate(0,0,60*Time.deltaTime);
			sung1.SetActive(false);
			sung2.SetActive(false);
			sung3.SetActive(false);
			sung4.SetActive(false);
			set.SetActive(true);			
		}
		else if(this.gameObject.GetComponent<dfTabstrip>().SelectedIndex==1 && hien==true)
		{
			axe.SetActive(false);
			gay.SetActive(false);
			kiem.SetActive(false);
			bua.SetActive(false);
			sung1.SetActive(true);
			sung1.transform.Rotate(0,0,60*Time.deltaTime);
			sung2.SetActive(true);
			sung2.transform.Rotate(0,0,60*Time.deltaTime);
			sung3.SetActive(true);
			sung3.transform.Rotate(0,0,60*Time.deltaTime);
			sung4.SetActive(true);
			sung4.transform.Rotate(0,0,60*Time.deltaTime);
			set.SetActive(true);	
		}
		else
		if(this.gameObject.GetComponent<dfTabstrip>().SelectedIndex==2 || hien==false)
		{
			axe.SetActive(false);
			gay.SetActive(false);
			kiem.SetActive(false);
			bua.SetActive(false);
			sung1.SetActive(false);
			sung2.SetActive(false);
			sung3.SetActive(false);
			sung4.SetActive(false);
			set.SetActive(false);
		}
	}
	/// <summary>
	/// Walks the digits from the end, adding a comma after every third one unless it is the last
	/// digit, then reverses the text: 1234567 builds 765,432,1 and returns 1,234,567.
	/// </summary>
	public string formatString(int numb)
	{
		string name=string.Empty+numb;
		string re=string.Empty;
		int count=0;
		int i=0;
		for( i=name.Length-1;i>=0;i--)
		{
			count++;
			if(count%3==0 && count!=name.Length)
			{
				re=re+name[i]+",";
			}
			else
			{
				re+=name[i];
			}
		}
		string re1=string.Empty;
		for(i=re.Length-1;i>=0;i--)
		{
			re1+=re[i];
		}
		return re1;
	}
}
