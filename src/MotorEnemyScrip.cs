/*
 * Drives an AI rival rider that rides forward along z, steers sideways inside the race lane,
 * strikes the player's bike and dies from bullets, melee hits or contact with an "enemy" object.
 * Update does the sensing and deciding each frame: it sets the catch-up speed, casts rays for side
 * contact, obstacles and the player, and sets the shared flags move, left and leftMotorAI and the
 * position enemy_position. FixedUpdate turns those flags into Rigidbody velocity and tilt, then
 * clamps x to the BikeControler lane limits. After death, Update stops steering, pins the bike in
 * place and destroys it once a one-second timer runs out. Start must run first, because both
 * update methods read mainTarget.
 */
using System.Collections;
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class MotorEnemyScrip : MonoBehaviour {
	/// <summary>
	/// Base forward z speed. Update raises it to 65 when the bike falls behind mainTarget and
	/// lowers it to 40 once the bike is ahead.
	/// </summary>
	public float speed = 40;
	public float c_move_speed = 10;  //Toc do xe
	public Transform wheelN;//banh truoc
	public Transform wheelB;  //banh sau
	
	public Vector3 focus = new Vector3(0, -2, 0); //tam xe
	/// <summary>
	/// Stays 0 unless changed elsewhere, and the lane-edge check resets it to 0, so straight riding
	/// has no sideways speed.
	/// </summary>
	private float move_speed;						//toc do gan thong qua bien nay
	/// <summary>
	/// Sideways speed used by Left and Right, with the sign set by the direction.
	/// </summary>
	public float velocity_x = 20; //max toc do ngang
	/// <summary>
	/// The yaw (sloping_y) and roll (sloping_z) angles the bike leans toward while steering; Right
	/// uses (y, -z) and Left uses (-y, z).
	/// </summary>
	public float sloping_y = 9;	//suon y
	public float sloping_z = 35;	//suon z
	/// <summary>
	/// Chosen steering direction (true means -x). FixedUpdate reads it only while move is true.
	/// </summary>
	private bool left;
	/// <summary>
	/// Set by CheckFriction when a moto, police or motorAI object is within 1.5 units on that side;
	/// it blocks steering toward that side.
	/// </summary>
	private bool friction_left;
	private bool friction_right;
	
	public Transform head;
	public Transform body;
	public Transform tail;
	public Transform leftPosition;
	public Transform centerPosition;
	public Transform rightPosition;
	public GameObject explosion;
	//Autopilot
	private Vector3 enemy_position;
	/// <summary>
	/// Two samples of enemy_position.x that EvadeTaxiCross compares to see which way a crossing
	/// object moves; 0 means "not sampled yet", and View sets both back to 0 when all its rays
	/// miss.
	/// </summary>
	private float x_before;
	private float x_after;
	private float time_thinking;
	//system variable
	private bool isThinking;
	/// <summary>
	/// True while a sideways move is running. Update clears it after timeMove runs out, and
	/// CheckFriction and the lane limits also clear it.
	/// </summary>
	private bool move;
	private bool isSaw;
	private bool evadeTaxiCross;
	
	private bool isAttack;
	
	/// <summary>
	/// Stops a new WaitForCut from starting while one is still running; the coroutine clears it at
	/// its end.
	/// </summary>
	private bool cut;
	/// <summary>
	/// Side of the last hit from View or ViewToAttack: true when the hit was on -x.
	/// </summary>
	private bool leftMotorAI;
	
	public float motorAI_wight = 0.75f; //Chuong Ngai Vat
	
	/// <summary>
	/// bonusSpeed ramps from 0 to this value over time_acceleration seconds, e.g. 60 / 1.5 = 40
	/// units of speed added per second.
	/// </summary>
	public float speed_acceleration = 60; //Toc do xe
	public float time_acceleration = 1.5f;
	
	private float timeMove = 1;
	
	public GameObject gayL;
	public GameObject gayR;
	
	/// <summary>
	/// Melee hits subtract from this, and death comes only when it drops below 0: with bare-hand
	/// hits of 4, 10 goes to 6, 2, then -2, so the third hit kills.
	/// </summary>
	private int hp = 10;
	public GameObject nhanvat;
	// tu motorAI
	private Vector3 vitridatxe;
	private GameObject mainTarget;
	private bool isDead;
	private Vector3 positionDead;
	private float timeDead;
	/// <summary>
	/// Extra z speed added while the bike is behind mainTarget and not attacking; see FixedUpdate.
	/// </summary>
	private float bonusSpeed = 0;
	
	public GameObject warning;
    public GameObject hieuungno;
    public AudioClip sound_DeadByStick;
	
	/// <summary>
	/// Shows the right-hand stick, lowers the centre of mass, starts the sitting animation and
	/// finds the player's bike by the name "Motorcycle".
	/// </summary>
	void Start(){
		gayL.SetActive (false);
		gayR.SetActive (true);
		GetComponent<Rigidbody>().centerOfMass = focus;  //Tao tam xe
		
		nhanvat.GetComponent<Animation>().CrossFade("ngoi");
		
		// tu motorAI
		vitridatxe = transform.position;
		mainTarget=GameObject.Find("Motorcycle");
	}
	void Update () 
	{
		// Destroy takes effect at the end of the frame, so the rest of this Update still runs.
		if(transform.position.y < -2){
			Destroy(gameObject);
		}
		if (!isDead){
			// More than 5 units behind and no more than 2 units below the target: show the warning
			// and speed up. For example, z 10 against a target at z 16 gives 15 < 16.
			if (gameObject.transform.position.z + 5 < mainTarget.transform.position.z) {
                if (gameObject.transform.position.y + 2 > mainTarget.transform.position.y) {
                    warning.SetActive(true);
                    speed = 65;

                }
                else {
                    warning.SetActive(false);
                }
            }
            else{
                warning.SetActive(false);
			}
            
            // Between 5 units behind and 4 units ahead, speed keeps whichever value it had last.
            if (gameObject.transform.position.z - 4 > mainTarget.transform.position.z) {
                speed = 40;
            }
			wheelN.Rotate(GetComponent<Rigidbody>().velocity.z*20*Time.deltaTime, 0, 0); //xoay banh xe
			wheelB.Rotate(GetComponent<Rigidbody>().velocity.z*20*Time.deltaTime, 0, 0); //xoay banh xe
			
			// Runs before the decisions so the friction flags are current for FixedUpdate; it may
			// also cancel a move in progress.
			CheckFriction();
			
			// View also updates enemy_position and leftMotorAI, and resets the x samples when
			// nothing is beside the bike.
			evadeTaxiCross = View(1.5f,"enemy");
			
			// Think takes priority over evading a crossing object.
			CheckThink();
			if(isThinking){Think();}
			else if ( evadeTaxiCross) {EvadeTaxiCross();}
			
			// Overwrites enemy_position and leftMotorAI after Think has already used them this
			// frame.
			isAttack = ViewToAttack(10, "moto");
			if(isAttack && !evadeTaxiCross && !isThinking)
			{
				left = leftMotorAI;
				move = true; 	
				
				if(!cut)
				{
				// Strikes only when the player's bike is within 2 units sideways; cut blocks a
				// repeat for the coroutine's 2 seconds.
				if(View(2, "moto" ))
				{
					cut = true;
					StartCoroutine(WaitForCut());
				}
				}
	
			}
			
			// Each sideways move lasts about 1 second, then move clears and the timer refills.
			if(move && timeMove > 0)
			{
				timeMove -= Time.deltaTime; if (timeMove <= 0) {
					timeMove = 1; move = false;
				}
			}
		}
		else
		{
			// Only the last constraints assignment, FreezeRotation, stays in effect.
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			// Eases the bike toward lying on its side (yaw -60, roll 90).
			Quaternion target = Quaternion.Euler(transform.rotation.eulerAngles.x,-60, 90);
			transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5);
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			GetComponent<Collider>().enabled = false;
			// Pins the wreck at its death x/z, 2 units up, until the timer ends.
			transform.position = new Vector3(positionDead.x, 2, positionDead.z);
			if(timeDead > 0)
			{
				timeDead -= Time.deltaTime;
			}
			else
			{
				// Retagged before Destroy so that tag lookups later in the frame see it as dead.
				gameObject.tag = "motorAIDead";
				Destroy(gameObject);
			}
		}
	}
	/// <summary>
	/// Revives the bike at its spawn point moved by z along the z axis, e.g. z = 100 puts it 100
	/// units ahead of its spawn, upright with collisions on.
	/// </summary>
	void SetVitri(int z){
		isDead = false;
		transform.position=new Vector3(vitridatxe.x,vitridatxe.y,vitridatxe.z+z);
		gameObject.tag = "motorAI";
		GetComponent<Collider>().enabled = true;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		transform.rotation = Quaternion.identity;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
	}
	/// <summary>
	/// Collisions with barrier, police, moto and live motorAI objects turn off further contact
	/// between the two colliders; touching an "enemy" starts death.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag =="barrier")
		{
			Physics.IgnoreCollision(collision.gameObject.GetComponent<Collider>(), GetComponent<Collider>());	
		}
		if(collision.gameObject.tag =="police" && GetComponent<Collider>().enabled)
		{
			Physics.IgnoreCollision(collision.gameObject.GetComponent<Collider>(), GetComponent<Collider>());	
		}
		if(collision.gameObject.tag =="moto" && GetComponent<Collider>().enabled)
		{
			Physics.IgnoreCollision(collision.gameObject.GetComponent<Collider>(), GetComponent<Collider>());	
		}
		if(collision.gameObject.tag =="motorAI" && GetComponent<Collider>().enabled && collision.gameObject.GetComponent<Collider>().enabled)
		{
			Physics.IgnoreCollision(collision.gameObject.GetComponent<Collider>(), GetComponent<Collider>());
		}
		if(collision.gameObject.tag =="enemy" )
		{
			positionDead = transform.position;
			isDead = true;
			timeDead = 1;
		}
		if(collision.gameObject.tag =="barrier")
		{
			Physics.IgnoreCollision(collision.gameObject.GetComponent<Collider>(), GetComponent<Collider>());	
		}
	}
	/// <summary>
	/// Time.deltaTime here is the fixed step. At 0.02 s each step adds 60 * 0.02 / 1.5 = 0.8,
	/// reaching the cap after about 75 steps.
	/// </summary>
	void FixedUpdate ()
	{
		if(!isDead)
		{
			if(transform.position.z < mainTarget.transform.position.z && !isAttack)
			{
				if(bonusSpeed < speed_acceleration)
				{
					bonusSpeed += Time.deltaTime*speed_acceleration/time_acceleration;
				}
				else
				{
					// Clamps the overshoot from the last step.
					bonusSpeed = speed_acceleration;
				}
			}
			else
			{
				// Drops to 0 at once when the bike is ahead of the target or attacking.
				bonusSpeed = 0;
			}
			if (!move)
			{
				// Subtracting 1 from y each step adds extra downward pull; the rotation eases back
				// to straight and upright.
				GetComponent<Rigidbody>().velocity = new Vector3(move_speed, GetComponent<Rigidbody>().velocity.y - 1, speed+bonusSpeed); // toc do chay
				Quaternion target = Quaternion.Euler(transform.rotation.eulerAngles.x,0, 0);
				transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5);
			}
			else
			{			
				// If the chosen side is blocked, the bike rides straight instead of steering.
				if (left) 
				{ 
					if(!friction_left)
					{
						Left();
					}
					else
					{
						GetComponent<Rigidbody>().velocity = new Vector3(move_speed, GetComponent<Rigidbody>().velocity.y - 1, speed+bonusSpeed); // toc do chay
						Quaternion target = Quaternion.Euler(transform.rotation.eulerAngles.x,0, 0);
						transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5);
					}
				}
				else
				{ 
					if(!friction_right)
					{
						Right();
					}
					else
					{
						GetComponent<Rigidbody>().velocity = new Vector3(move_speed, GetComponent<Rigidbody>().velocity.y - 1, speed+bonusSpeed); // toc do chay
						Quaternion target = Quaternion.Euler(transform.rotation.eulerAngles.x,0, 0);
						transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5);
					}
				}
			}
			//chan bien
			if(transform.position.x >= BikeControler.race_right ||transform.position.x <= BikeControler.race_left ){
				// At or past a lane edge, any sideways move ends, and the lines below clamp x back
				// inside the edge.
				move_speed = 0; 
				move=false;
			}
			if(transform.position.x > BikeControler.race_right)
			{
				transform.position = new Vector3(BikeControler.race_right, transform.position.y,transform.position.z );
			}
			if(transform.position.x < BikeControler.race_left)
			{
				transform.position = new Vector3(BikeControler.race_left, transform.position.y,transform.position.z);
			}
		}
	}
	/// <summary>
	/// Steers toward +x; unlike straight riding, y velocity is kept without the extra downward
	/// pull.
	/// </summary>
	void Right()
	{
		Quaternion target = Quaternion.Euler(transform.rotation.eulerAngles.x, sloping_y , -sloping_z);
		transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5);
		GetComponent<Rigidbody>().velocity = new Vector3(velocity_x, GetComponent<Rigidbody>().velocity.y ,speed+bonusSpeed);
	}
	void Left()
	{
		Quaternion target = Quaternion.Euler(transform.rotation.eulerAngles.x, -sloping_y, sloping_z );
		transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5);
		GetComponent<Rigidbody>().velocity = new Vector3(-velocity_x, GetComponent<Rigidbody>().velocity.y ,speed+bonusSpeed);
	}
	/// <summary>
	/// Casts three 1.5-unit rays to +x (head, body, tail), then three to -x. The first ray that
	/// hits anything decides: if its tag doesn't match, the flag keeps its old value and the later
	/// rays are skipped. The flag clears only when all three rays miss.
	/// </summary>
	void CheckFriction ()
	{
		RaycastHit hit;
		if(Physics.Raycast (head.position, new Vector3(1, 0, 0), out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag == "moto" || hit.collider.gameObject.tag == "police" || hit.collider.gameObject.tag == "motorAI")
			{
				friction_right = true;
				move=false;
			}
		}
		else if(Physics.Raycast (body.position, new Vector3(1, 0, 0), out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag == "moto"  || hit.collider.gameObject.tag == "police" || hit.collider.gameObject.tag == "motorAI")
			{
				friction_right = true;
				move=false;
			}
		}
		else if(Physics.Raycast (tail.position, new Vector3(1, 0, 0), out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag == "moto"  || hit.collider.gameObject.tag == "police" || hit.collider.gameObject.tag == "motorAI")
			{
				friction_right = true;
				move=false;
			}
		}else{
			friction_right=false;
		}
		
		if(Physics.Raycast (head.position, new Vector3(-1, 0, 0), out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag == "moto"  || hit.collider.gameObject.tag == "police" || hit.collider.gameObject.tag == "motorAI")
			{
				friction_left = true;
				move=false;                             //them vao
			}
		}
		else if(Physics.Raycast (body.position, new Vector3(-1, 0, 0), out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag == "moto"  || hit.collider.gameObject.tag == "police" || hit.collider.gameObject.tag == "motorAI")
			{
				friction_left = true;
				move=false;
			}
		}
		else if(Physics.Raycast (tail.position, new Vector3(-1, 0, 0), out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag == "moto"  || hit.collider.gameObject.tag == "police" || hit.collider.gameObject.tag == "motorAI")
			{
				friction_left = true;
				move=false;
			}
		}else{
			friction_left=false;
		}
	}
	//Autopilot: phat hien vat o pham vi gan de luu vi tri vat
	void CheckThink ()
	{
		// Each enemy or moto hit restarts a 0.2 s timer, so thinking continues that long after the
		// rays stop finding one.
		RaycastHit hit;
		// Three forward rays of 10 units from the left, centre and right points. A ray that hits
		// some other tag falls through to the next ray, and the first match starts or extends
		// thinking.
		if(Physics.Raycast (leftPosition.position, transform.forward, out hit, 10) && (hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "moto"))
		{
			if(hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "moto")
			{
				isThinking = true;
				time_thinking = 0.2f;
				enemy_position = hit.collider.gameObject.transform.position;
			}
		}
		else if(Physics.Raycast (centerPosition.position, transform.forward, out hit, 10) && (hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "moto"))
		{
			if(hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "moto")
			{
				isThinking = true;
				time_thinking = 0.2f;
				enemy_position = hit.collider.gameObject.transform.position;
			}
		}
		else if(Physics.Raycast (rightPosition.position, transform.forward, out hit, 10) && (hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "moto"))
		{
			if(hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "moto")
			{
				isThinking = true;
				time_thinking = 0.2f;
				enemy_position = hit.collider.gameObject.transform.position;
			}
		}
		else if(time_thinking > 0){
			time_thinking -= Time.deltaTime;
		}
		else
		{
			isThinking = false;
		}
	}
	/// <summary>
	/// Body rays to the sides, +x first. If the +x ray hits an object that doesn't match name, the
	/// -x ray is not cast.
	/// </summary>
	bool ViewToAttack (float distance, string name)
	{
		RaycastHit hit;
				
		if(Physics.Raycast (body.position, new Vector3(1, 0, 0), out hit, distance))
		{
			if(hit.collider.gameObject.tag == name)
			{
				enemy_position = hit.collider.gameObject.transform.position;
				leftMotorAI = false;
				return true;
			}
		}
		else if(Physics.Raycast (body.position, new Vector3(-1, 0, 0), out hit, distance))
		{
			if(hit.collider.gameObject.tag == name)
			{
				enemy_position = hit.collider.gameObject.transform.position;
				leftMotorAI = true;
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Casts head +x, body +x, head -x, body -x in order and stops at the first ray that hits
	/// anything. A hit with another tag returns false but keeps the x samples; only when all four
	/// miss are they reset.
	/// </summary>
	bool View (float distance, string name)
	{
		RaycastHit hit;
				
		if(Physics.Raycast (head.position, new Vector3(1, 0, 0), out hit, distance))
		{
			if(hit.collider.gameObject.tag == name)
			{
				enemy_position = hit.collider.gameObject.transform.position;
				leftMotorAI = false;
				return true;
			}
		}
		else if(Physics.Raycast (body.position, new Vector3(1, 0, 0), out hit, distance))
		{
			if(hit.collider.gameObject.tag == name)
			{
				enemy_position = hit.collider.gameObject.transform.position;
				leftMotorAI = false;
				return true;
			}
		}
		else if(Physics.Raycast (head.position, new Vector3(-1, 0, 0), out hit, distance))
		{
			if(hit.collider.gameObject.tag == name)
			{
				enemy_position = hit.collider.gameObject.transform.position;
				leftMotorAI = true;
				return true;
			}
		}
		else if(Physics.Raycast (body.position, new Vector3(-1, 0, 0), out hit, distance))
		{
			if(hit.collider.gameObject.tag == name)
			{
				enemy_position = hit.collider.gameObject.transform.position;
				leftMotorAI = true;
				return true;
			}
		}
		else
		{
			x_after = 0;
			x_before = 0;
			return false;
		}
		return false;
	}
	/// <summary>
	/// Steers away from the obstacle's side of race_center, but reverses if the player's bike is
	/// within 4 units sideways. For example, with a centre of 0 and an obstacle at x = -2, left
	/// becomes false, then true if the player is beside.
	/// </summary>
	void Think ()
	{
		move = true;
		// This View call also overwrites enemy_position, but only after this frame's direction has
		// been chosen.
		isSaw = View(4, "moto");
		if(enemy_position.x < BikeControler.race_center)
		{
			left = false;		
		}
		else
		{
			left = true;
		}
		if(isSaw)
		{
			if(left)
			{
				left = false;
			}
			else
			{
				left = true;
			}
		}
	}
	/// <summary>
	/// The first call records x_before and the second records x_after. Later calls steer toward +x
	/// if x grew (e.g. 2 then 3) and toward -x if it shrank; equal samples leave left unchanged. An
	/// object at x = 0 looks unsampled.
	/// </summary>
	void EvadeTaxiCross ()
	{
		move = true;
		if(x_before == 0)
		{
			x_before = enemy_position.x;
		}
		else if (x_after == 0)
		{
			x_after = enemy_position.x;
		}
		else if(x_before != x_after)
		{
			if(x_after > x_before)
			{
				left = false;
			}
			else
			{
				left = true;
			}
		}
	}
	
	void OnTriggerEnter(Collider hit) {
		// The !isDead check stops a second bullet from counting another hit on a bike that is
		// already dying.
		if(hit.gameObject.tag == "bullet" && !isDead)
		{
			Destroy(hit.gameObject);
			if(MotoState.check_sound){
				GetComponent<AudioSource>().PlayOneShot(sound_DeadByStick);
			}
			//Hit
			GameObject.Find("CoinInfo").GetComponent<CoinInfo>().AddHit();
			Instantiate(explosion, transform.position, transform.rotation);
			positionDead = transform.position;
			isDead = true;
			timeDead = 1;
		}
	}
	// moi them dong nay
	void OnTriggerStay(Collider hit) {
		if(hit.gameObject.tag == "phamvitatancong" && VukhiControl.Attack && !isDead 
		   && mainTarget.GetComponent<BikeControler>().attackMotor)
		{
			positionDead = transform.position;
			// Clears the attack flag so that one swing damages only once.
			VukhiControl.Attack = false;
			GameObject go = Instantiate(hieuungno, transform.position, transform.rotation) 
				as GameObject;
			// Parented so the effect follows the bike.
			go.transform.parent = gameObject.transform;
			if(VukhiControl.state == VukhiControl.CAMTAY)
			{ 
				hp = hp - 4;
			}else{
				// The damage table is indexed from state_coldWeapon - 1, so state_coldWeapon
				// counts from 1.
				hp = hp - MotoState.damegay[MotoState.state_coldWeapon-1];
			}
			if(hp < 0)
			{
				if(MotoState.check_sound){
					GetComponent<AudioSource>().PlayOneShot(sound_DeadByStick);
				}
				mainTarget.GetComponent<BikeControler>().attackMotor = false;
				isDead = true;
				//Hit
				GameObject.Find("CoinInfo").GetComponent<CoinInfo>().AddHit();
				timeDead = 1;
			}
		}
	}
	
	/// <summary>
	/// Shows the stick on the player's side, plays the swing once and damages the player by 40
	/// right away. After 2 seconds it goes back to the sitting loop and allows another strike.
	/// </summary>
	IEnumerator WaitForCut ()
	{
		if(!leftMotorAI)
		{
			gayL.SetActive(false);
			gayR.SetActive(true);
			nhanvat.GetComponent<Animation>().wrapMode = WrapMode.Once;
			nhanvat.GetComponent<Animation>().CrossFade("danhgayphai");	
		}
		else
		{
			gayR.SetActive(false);
			gayL.SetActive(true);
			nhanvat.GetComponent<Animation>().wrapMode = WrapMode.Once;
			nhanvat.GetComponent<Animation>().CrossFade("danhgaytrai");
		}
		
		GameObject.Find("Motorcycle").GetComponent<BikeControler>().IsAttacked(40);
		yield return new WaitForSeconds(2);
		nhanvat.GetComponent<Animation>().wrapMode = WrapMode.Loop;
		nhanvat.GetComponent<Animation>().CrossFade("ngoi");	
		cut = false;
	}
	/// <summary>
	/// Removes the bike only if it is behind the player's bike in z; otherwise nothing happens.
	/// </summary>
	public void Reset()
	{
		if(transform.position.z < GameObject.Find("Motorcycle").transform.position.z)
		{
			Destroy(gameObject);
		}	
	}
}
