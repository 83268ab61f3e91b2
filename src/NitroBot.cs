/*
 * Drives the HUD nitro gauge for the bike picked by MotoState.state_moto, copying that bike's
 * nitroPercent into the gauge fill every frame. AddNitro starts a pickup sequence. State 3 draws
 * an overlay texture for 0.1 s and then grants 30 nitro, or 20 if the flag passed in was false.
 * State 4 holds the shown value, which kiemtratang freezes, until timeNitro reaches 0.2 s. It then
 * raises perView by 100 per second up to the new percent and returns to idle state 0.
 */
using UnityEngine;

public class NitroBot : MonoBehaviour {

	public Texture2D nitrotrang;
	private bool kiemtratang;
	private float perView;
	private float percent=100;
	private float scale;
	private GameObject moto;
	public GameObject moto1,moto2,moto3,moto4,moto5,moto6;
	private float x,y;
	private bool dungnitrodo;
	private float startX,startY;
	private Vector2 velocity;
	private float timeNitro;
	private int stateNitro;
	private dfSprite nitro;
	private int statetest;
	void OnGUI(){
		GUI.matrix=Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(Screen.width/480f,Screen.height/800f,1f));
		if(stateNitro==3){
			GUI.DrawTexture(new Rect(428, 58, 52, 120), nitrotrang);
		}
	}
	// Use this for initialization
	void Start () {
		nitro=GameObject.Find("nitro").GetComponent<dfSprite>();
		if(MotoState.state_moto==1){
			moto=moto1;
		}
		if(MotoState.state_moto==2){
			moto=moto2;
		}if(MotoState.state_moto==3){
			moto=moto3;
		}if(MotoState.state_moto==4){
			moto=moto4;
		}if(MotoState.state_moto==5){
			moto=moto5;
		}if(MotoState.state_moto==6){
			moto=moto6;
		}
	}
	
	// Update is called once per frame
	void Update () {
		percent=moto.GetComponent<BikeControler>().nitroPercent;
		if(!kiemtratang){
			perView=percent;
		}	
		// The full gauge is scaled to 80%; for example, perView 50 with c_nitroPercent 100 gives a
		// FillAmount of 0.4.
		nitro.FillAmount=perView/moto.GetComponent<BikeControler>().c_nitroPercent*0.8f;

		if(stateNitro==1){
			if(scale<1){
				scale+=Time.deltaTime*5;
			}else{
				scale=1;
				stateNitro=2;
				velocity = new Vector2(445 - startX,130 - startY);
			}
		}
		if(stateNitro==2){
			if(x<445){
				x +=  velocity.x * Time.deltaTime;
				y +=  velocity.y * Time.deltaTime;
				scale-=Time.deltaTime*0.7f;
			}else{
				stateNitro=3;
				scale=0;
			}
		}if(stateNitro==3){
			if(timeNitro<0.1f){
				timeNitro+=Time.deltaTime;
			}else{
				if(dungnitrodo){
					moto.GetComponent<BikeControler>().AddNitro(30);
				}else{
					moto.GetComponent<BikeControler>().AddNitro(20);
				}
				stateNitro=4;
				kiemtratang=true;
			}
		}
		if(stateNitro==4){
			if(timeNitro<0.2f){
				timeNitro+=Time.deltaTime;
			}else if(perView<percent){
				perView+=Time.deltaTime*100;
			}
			else {
				perView=percent;
				stateNitro=0;
				kiemtratang=false;
				timeNitro=0;
			}
		}
	}

	public void AddNitro(bool check){
		stateNitro=3;
		statetest=3;
		MotoState.nitro++;
		dungnitrodo=check;
	}
}
