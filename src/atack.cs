/*
 * Drives an enemy that finds the object tagged "Player", chases it with a NavMeshAgent inside
 * seeDistance and strikes it on a cooldown inside attackDistance. Outside that range it walks to
 * Point when check is set and plays the eat state on reaching it, or simply idles. Update picks
 * the state each frame and sets speed, attack, eat, hits and trup. It then calls FixedUpdate
 * directly so the Animator gets the flags in the same frame. Dead stops navigation, sets trup and
 * doh, and removes the capsule collider after one second.
 */
using UnityEngine;

public class atack : MonoBehaviour {

	private NavMeshAgent nav;
	public Transform target;

	public GameObject Point;
	
	public float seeDistance = 30.5f;
	public float attackDistance = 5.0f;
	public float hp = 100.0f;
	public float damage = 3.5f;
	public float delay = 1f;
	public AudioClip Attack;
	public AudioClip Walk;
	public GameObject dead;

	private float time;
	private Animator anim;
	private bool attack;
	public bool doh;
	public bool eat;
	public bool check;
	public bool hits;
	public bool trup;
	private float speed;

	private GameObject go;
	private Transform myTransform;
	public float lastHp, navSpeed;
	private CapsuleCollider cap;

	private void Awake()
	{
		myTransform = transform;
	}

	void Start () {
		audio.Play ();
		nav = GetComponent<NavMeshAgent> ();
		navSpeed = nav.speed;
		go = GameObject.FindWithTag ("Player");
		target = go.transform;
		// lastHp trails hp; any drop flinches for one frame, halting the agent until navSpeed
		// returns.
		lastHp = hp;
		target = go.transform;
		anim = transform.GetComponent <Animator> ();
		cap = GetComponent <CapsuleCollider> ();

	}
	void Damage(float damage)
	{
		// A hit is ignored once hp is negative, while hp of exactly 0 still takes hits; for
		// example, hp 2 minus damage 3.5 gives -1.5, which calls Dead.
		if (hp >= 0) {
			hp -= damage;
			if(hp < 0 && doh == false)
			{	
				Dead();
			}
		}
	}

	void Update()
	{
		if (hp >= 0 && doh == false) {

			if (lastHp > hp) {
					hits = true;
					nav.speed = 0;
					FixedUpdate ();
					lastHp = hp;
			} else {
				hits=false;
				nav.speed = navSpeed;
			}
			
			if (Vector3.Distance(transform.position, target.transform.position) < seeDistance) {

				// With the defaults, a player 10 units away is chased and one 4 units away is
				// attacked.
				if (Vector3.Distance(transform.position, target.transform.position) > attackDistance) {
					speed = 1;
					eat = false;
					attack = false;
					FixedUpdate ();
					nav.enabled = true;
					nav.SetDestination (target.position);
				} else {
					attack = true;
					eat = false;
					speed = 0;
					FixedUpdate ();
					// time holds the earliest next strike, so with delay 1 an attack at 3.2s
					// blocks another until after 4.2s.
					if (Time.time > time) {
						audio.Stop ();
						audio.PlayOneShot (Attack);
						nav.enabled = false;
						target.SendMessage ("Damage", damage, SendMessageOptions.DontRequireReceiver);
						time = Time.time + delay;
					}
				}
			} else if (check == true) {
				if (eat == false) {
					nav.SetDestination (Point.transform.position);
					speed = 1;
				}
				
				// Arrival compares only the x coordinate, so any z offset is ignored.
				if (System.Math.Abs(Point.transform.position.x - transform.position.x) < 1) {
					eat = true;
					speed = 0;
					FixedUpdate ();
					nav.enabled = false;
				}
			} else {
				eat = true;
				speed = 0;
				FixedUpdate ();
				nav.enabled = false;
			}
		} else {
			// doh stays true after death, so this branch runs on every later frame.
			Dead();
		}
	}
	void FixedUpdate ()
	{
		anim.SetFloat ("speed", speed);
		anim.SetBool ("attack", attack);
		anim.SetBool ("eat", eat);
		anim.SetBool ("hit", hits);
		anim.SetBool ("trup", trup);
	}
	void Dead()
	{
		nav.enabled = false;
		trup = true;
		speed = 0;
		FixedUpdate ();
		doh = true;
		Destroy (cap, 1.0f);

	}
}
