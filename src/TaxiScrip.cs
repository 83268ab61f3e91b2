/*
 * Drives an enemy taxi at constant forward z speed while it sweeps sideways between x_gioihan_trai
 * and x_gioihan_phai. Update runs a light and timing cycle on time, batden and move. FixedUpdate
 * reads move to either drive straight with X frozen or call MoveHorizontal, which clears move
 * again when a limit is reached. CheckSlope flips the sweep when a forward ray sees a slope.
 * Falling or dying spawns the explosion, calls oto_no on the Motorcycle's BikeControler and
 * destroys the taxi.
 */
using UnityEngine;

public class TaxiScrip : MonoBehaviour
{
    /// <summary>
    /// Seconds CheckSlope waits before clearing checkSlope so that a later slope can flip the
    /// direction again; it counts down only while none of the three forward rays hits anything.
    /// </summary>
    private const float CHECK_TIME = 0.2f;

    public Transform wheelBL;        // Wheels
    public Transform wheelBR;        
    public Transform wheelNL;        
    public Transform wheelNR;        

    public float speed = 30;         //speed taxi
    public float velocity_x = 20;       //speed of taxi move left and right
    public GameObject explosion;     // get prefab explosion

    public Vector3 center;        //center of scene
    public float x_gioihan_trai;    // define position zero of left move
    public float x_gioihan_phai;    // define position zero of right move

    /// <summary>
    /// True sends the taxi toward x_gioihan_phai with positive x velocity, and false toward
    /// x_gioihan_trai; it also picks which light blinks.
    /// </summary>
    private bool left; // check move left or right
	private bool move; // check taxi can move or stop
	private float time; // time for taxi stop and move
    
    public Transform centerCheck; //to check slope
    public Transform leftCheck;
    public Transform rightCheck;

    public GameObject denphai; //lights - red and blue
    public GameObject dentrai;
    private bool batden;
	private float thoigiantatbatden = 0.1f;	//time to blink
    private bool checkSlope;
    private float timeToThink;

    private Vector3 vitridatxe; //start position
    private bool dennhapnhay;
    public int hp = 50;    // hp of taxi, taxi will die when hp = 0.
    public GameObject hieuungno; //// boom

    void Start()
    {
        denphai.SetActive(false);
        dentrai.SetActive(false);

        vitridatxe = transform.position;

        move = true;
        if (transform.position.x < BikeControler.race_center) 
        {    // check the position of the taxi for control left move;				
            left = true;                                     // if taxi in left of race then taxi move only to right								
        }                                                    //    
        else                                                 // if taxi on the right of race then taxi move only to left								
        {                                                    //                             
            left = false;                                     //
        }
    }


	/// <summary>
	/// Moves the taxi to its spawn position shifted z units forward and tags it enemy; vitridatxe
	/// is set in Start.
	/// </summary>
	private void SetVitri(int z)     //position of taxi
	{
        transform.position = new Vector3(vitridatxe.x, vitridatxe.y, vitridatxe.z + z);
        tag = "enemy";   //tag of object
	}

	void Update()
    {                                                         // light
		// While batden is set, dennhapnhay flips every 0.5 s. In its on phase only one light is
		// lit: denphai when left is true, dentrai otherwise. In its off phase, or when batden is
		// clear, both lights are dark.
		if (batden) 
        {
            thoigiantatbatden -= Time.deltaTime;
			if (thoigiantatbatden <= 0) 
            {
				thoigiantatbatden = 0.5f;
				if (dennhapnhay == false) 
                {
					dennhapnhay = true;
				}
				else 
                {
					dennhapnhay = false;

				}
			}
			if(dennhapnhay)
            {
				if(left)
                {
					dentrai.SetActive(false);
					denphai.SetActive(true);
				}
				else
                {
					dentrai.SetActive(true);
					denphai.SetActive(false);
				}
			}
			else
            {
				dentrai.SetActive(false);
				denphai.SetActive(false);
			}			
		}
		else
        {
			dentrai.SetActive(false);
			denphai.SetActive(false);
		}


		// time grows every frame whatever move is, so the cycle is fixed at 6 s. Each wrap sets
		// move true, so a stop lasts only until the next wrap; stopping at 2 s leaves 4 s of
		// straight driving.
		time += Time.deltaTime;       
		if (time >= 4.5) 
		{
			batden = true;             // near the moment taxi move, the light will be blink
		}
		if (time >= 6.0f)
        {
			time = 0.0f;
			move = true;
		}
		// While stopped the lights stay dark until the 4.5 s mark; while moving they always blink.
		if (move == false) 
        {
			if (time < 4.5f) 
            {
				batden = false;
			}
		}
		if (move == true) 
		{
			batden = true;
		}
	}

	void FixedUpdate ()    // update speed, control
	{

        // A y below -3 counts as falling off the road; unlike a bullet kill, this path reports no
        // hit to CoinInfo.
        if (transform.position.y < -3)      //taxi has fallen off the road
        {
            Vector3 p = transform.position;
            Instantiate(explosion, p, transform.rotation);
            GameObject.Find("Motorcycle").GetComponent<BikeControler>().oto_no();
            Destroy(gameObject);
        }

        wheelBL.Rotate(rigidbody.velocity.z * 1000 * Time.deltaTime, 0, 0);      // move wheel
        wheelBR.Rotate(rigidbody.velocity.z * 1000 * Time.deltaTime, 0, 0);
        wheelNL.Rotate(rigidbody.velocity.z * 1000 * Time.deltaTime, 0, 0);
        wheelNR.Rotate(rigidbody.velocity.z * 1000 * Time.deltaTime, 0, 0);

        //to calc slope
        CheckSlope();

        //move
		if (move == false) 
		{
           
			// In the stopped state x velocity is zeroed, z is reset to speed and y is left to
			// gravity, while the body and front wheels ease back to straight.
			rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, speed);
			Quaternion Rotate_to = Quaternion.identity;   // move straight
			transform.rotation = Quaternion.Slerp (transform.rotation, Rotate_to, Time.deltaTime * 5.0f);
			wheelNL.rotation = Quaternion.Slerp (transform.rotation, Rotate_to, Time.deltaTime * 5.0f);
			wheelNR.rotation = Quaternion.Slerp (transform.rotation, Rotate_to, Time.deltaTime * 5.0f);
		} 
		else 
		{
			MoveHorizontal ();
		}

		// Freezing X position while stopped keeps physics from moving the taxi sideways between
		// sweeps; moving frees X again.
		if (move == false) 
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX;
		} 
		else 
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
		}	

	}
    	
	private void MoveHorizontal()
    {   //check position of the taxi in race (if x > x_gioihan_phai or < x_gioihan_trai)
		// Overshooting a limit snaps x back onto it, reverses the direction and stops the sweep,
		// so each pass ends exactly at the boundary.
		if (transform.position.x > x_gioihan_phai) 
        {
			left = false;
			move = false;
			transform.position = new Vector3(x_gioihan_phai, transform.position.y, transform.position.z);
		}
		if (transform.position.x < x_gioihan_trai) 
        {
			left = true;
			move = false;
			transform.position = new Vector3(x_gioihan_trai, transform.position.y, transform.position.z);			
		}

		if (left == true) 
		{ 
			// When turning toward +x, the body eases to a 5 degree yaw, the front wheels ease
			// toward -20 starting from the body rotation, and the rigidbody gets velocity_x
			// sideways.
			if(transform.position.x < x_gioihan_phai)        //update position
			{
				Quaternion Rotate_to = Quaternion.Euler (0, 5, 0);
				transform.rotation = Quaternion.Slerp (transform.rotation, Rotate_to, Time.deltaTime * 5.0f);        
				Quaternion Rotate_to_Nguoc = Quaternion.Euler (0, -20, 0);
				wheelNL.rotation = Quaternion.Slerp (transform.rotation, Rotate_to_Nguoc, Time.deltaTime * 5.0f); 
				wheelNR.rotation = Quaternion.Slerp (transform.rotation, Rotate_to_Nguoc, Time.deltaTime * 5.0f);  
				
				rigidbody.velocity = new Vector3 (velocity_x, rigidbody.velocity.y, speed);			
			}
			else
			{
                // At the limit with no slope detected the sweep ends there; with checkSlope set,
                // the taxi keeps its sideways velocity and straightens instead of stopping.
                if(checkSlope == false)        // check slope
                {
					left = false;
					move = false;		
					transform.position = new Vector3 (x_gioihan_phai, transform.position.y, transform.position.z);
				}
				else
				{
					rigidbody.velocity = new Vector3 (velocity_x, rigidbody.velocity.y, speed);
					Quaternion Rotate_to_1 = Quaternion.identity;                       //move straight
					transform.rotation = Quaternion.Slerp (transform.rotation, Rotate_to_1, Time.deltaTime * 5.0f);
				}			
			}
			
		} 
		
		else if (transform.position.x > x_gioihan_trai)
        {  
			Quaternion Rotate_to = Quaternion.Euler (0, -5, 0);
			transform.rotation = Quaternion.Slerp (transform.rotation, Rotate_to, Time.deltaTime * 5.0f);
			Quaternion Rotate_to_Nguoc = Quaternion.Euler (0, 20, 0);
			wheelNL.rotation = Quaternion.Slerp (transform.rotation, Rotate_to_Nguoc, Time.deltaTime * 5.0f); 
			wheelNR.rotation = Quaternion.Slerp (transform.rotation, Rotate_to_Nguoc, Time.deltaTime * 5.0f); 
			rigidbody.velocity = new Vector3 (-velocity_x, rigidbody.velocity.y, speed);
		}
		else
		{
			if(checkSlope == false)
			{
				left = true;
				move = false;
				transform.position = new Vector3 (x_gioihan_trai, transform.position.y, transform.position.z);
			}
			else				
			{
				rigidbody.velocity = new Vector3 (velocity_x, rigidbody.velocity.y, speed);
				Quaternion Rotate_to_1 = Quaternion.identity; 
				transform.rotation = Quaternion.Slerp (transform.rotation, Rotate_to_1, Time.deltaTime * 5.0f);
			}			
		}


	}

	/// <summary>
	/// Each bullet is destroyed and costs damesung[state_hotWeapon - 1] hp. If hp were 120 with the
	/// first hot weapon (50), hits leave 70, then 20, then -30, and the third hit destroys the
	/// taxi. Surviving hits spawn hieuungno parented to the taxi so the effect follows it.
	/// </summary>
	void OnTriggerEnter(Collider hit)        // update hit(when taxi is attacked)
	{
		if (hit.gameObject.tag == "bullet")
        {                                                                                                  //update hit of taxi and the attack of player
            Vector3 p = transform.position;     // to calc hp of taxi with efficient of weapon
            Destroy(hit.gameObject);
            hp = hp - MotoState.damesung[MotoState.state_hotWeapon - 1];
            if (hp > 0)
            {
                GameObject tungthuong = Instantiate(hieuungno, p, transform.rotation) as GameObject;
                tungthuong.transform.parent = this.gameObject.transform;
            }
            else
            {    // destroy taxi				
                Instantiate(explosion, p, transform.rotation);
                GameObject.Find("Motorcycle").GetComponent<BikeControler>().oto_no();
                GameObject.Find("CoinInfo").GetComponent<CoinInfo>().AddHit();
                Destroy(gameObject);
            }
		}
		
	}




    /// <summary>
    /// Casts rays forward up to 100 units from leftCheck, then centerCheck, then rightCheck. Only
    /// the first ray that hits anything is examined, so a non-slope hit on the left ray hides a
    /// slope seen by the others. A slope hit forces move true and, if checkSlope was clear, flips
    /// left once and starts the timer.
    /// </summary>
    void CheckSlope()     //checkSlope
    {
        RaycastHit hit;

        if (Physics.Raycast(leftCheck.position, transform.forward, out hit, 100.0f))
        {
            if (hit.collider.gameObject.tag == "slope")
            {
                move = true;
                if (checkSlope == false)
                {
                    timeToThink = CHECK_TIME;
                    if (left == true)
                    {
                        left = false;
                    }
                    else
                    {
                        left = true;
                    }
                    checkSlope = true;
                }
            }
        }
        else if (Physics.Raycast(centerCheck.position, transform.forward, out hit, 100.0f))
        {
            if (hit.collider.gameObject.tag == "slope")
            {
                move = true;
                if (checkSlope == false)
                {
                    timeToThink = CHECK_TIME;
                    if (left == true)
                    {
                        left = false;
                    }
                    else
                    {
                        left = true;
                    }
                    checkSlope = true;
                }
            }
        }
        else if (Physics.Raycast(rightCheck.position, transform.forward, out hit, 100.0f))
        {
            if (hit.collider.gameObject.tag == "slope")
            {
                move = true;
                if (checkSlope == false)
                {
                    timeToThink = CHECK_TIME;
                    if (left == true)
                    {
                        left = false;
                    }
                    else
                    {
                        left = true;
                    }
                    checkSlope = true;
                }
            }
        }
        else
        {
            // When no ray hits, timeToThink counts down and clears checkSlope at zero; at the
            // default 0.02 s physics step, 0.2 s takes 10 steps.
            if (timeToThink > 0.0f)
            {
                timeToThink -= Time.deltaTime;
                if (timeToThink <= 0.0f)
                {
                    timeToThink = 0.0f;
                    checkSlope = false;
                }
            }
        }
    }

    /// <summary>
    /// A slope collider is ignored after first contact, so the taxi passes through it while the
    /// rays still detect it.
    /// </summary>
    void OnCollisionEnter(Collision collision)       //collise with slope
    {
        if (collision.gameObject.tag == "slope")
        {
            Physics.IgnoreCollision(collision.gameObject.collider, collider);
        }
    }


    /// <summary>
    /// Destroys the taxi when it is less than 50 units ahead of the Motorcycle in z. With the taxi
    /// at 120 and the bike at 80, 70 &lt; 80, so the taxi is destroyed; a taxi at 200 stays.
    /// </summary>
    public void Reset()     //position of taxi
    {
        if (transform.position.z - 50 < GameObject.Find("Motorcycle").transform.position.z)
        {
            Destroy(gameObject);
        }
    }
}
