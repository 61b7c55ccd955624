/*
 * Runs an enemy soldier's patrol, chase, retreat and death. Each frame, Update picks one movement:
 * backing away from targetplayer while atras is set, running at targetplayer while Alarma.halarma
 * is set, or otherwise walking toward the waypoint chosen by way. OnCollisionEnter runs as a
 * coroutine; it applies hits, advances way at way-tagged markers and punches the player. The flags
 * stop, atras, way and muriendo are shared between these methods and gate every movement.
 */
using UnityEngine;
using System.Collections;

public class seguir : MonoBehaviour {
	/// <summary>
	/// Hits left. Each balaPlayer collision takes 1, and at 0 Update starts the death coroutine.
	/// </summary>
	public float vida = 3;

	public bool muriendo;
	public bool stop = false;
	/// <summary>
	/// Current waypoint, 1 to 4. While the soldier idles at a marker, way is 0, which matches no
	/// walk branch, so it stands still.
	/// </summary>
	public float way = 1;
	public bool atras;
	public GameObject enemy;
	public Transform targetplayer;
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Rigidbody projectile;
	public int speed = 20;
	public GameObject vision;
	public bool ahorcado;
	public GameObject snake;
	
	public int moveSpeed =3;
	public int rotationSpeed =3;
	
	public Transform myTransform;
	public AudioClip punetazosound;
	public AudioClip diesound;

	
	void Awake()
	{
		way =1;
	  myTransform= transform;
	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// While stop is set, atras keeps its value; otherwise it mirrors
		// CameraRelativeControl.stop each frame.
		if(!stop)
		{
			if(CameraRelativeControl.stop)
			{
				atras = true;
			}
			else
			{
				atras = false;
			}
		} 		
		if(!CODEC.codecbutton)
		{
			if(vida<=0 && !muriendo)
			{
				// muriendo is set right after the coroutine starts, so the death runs once even
				// though vida stays at 0 on later frames.
				StartCoroutine(muriendofunction());
				muriendo = true;
			}
			
			if(atras && !stop && !muriendo)
			{
				enemy.animation.Play("atras", PlayMode.StopAll);
				
			    // y is zeroed so the soldier turns only about the vertical axis. Slerp by
			    // rotationSpeed*deltaTime turns part of the way each frame, and subtracting
			    // forward backs the soldier away at moveSpeed units per second.
			    var direction = targetplayer.position - myTransform.position;
        		direction.y = 0;
        		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
				myTransform.position = myTransform.position - myTransform.forward * moveSpeed * Time.deltaTime;
		    }
			
			
			
			
			// Chasing takes priority: while the alarm is on, the else holding the patrol branches
			// is skipped.
			if(Alarma.halarma && !atras && !stop && !muriendo)
			{
				enemy.animation.Play("run", PlayMode.StopAll);
				
				var direction = targetplayer.position - myTransform.position;
		        direction.y = 0;
		        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
				myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
			}
			
			
			else
			{
			
		
			if(way == 1 && !Alarma.halarma && !atras && !stop && !muriendo) {
				enemy.animation.Play("walk", PlayMode.StopAll);
				
				var direction1 = target.position - myTransform.position;
		        direction1.y = 0;
		        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction1), rotationSpeed * Time.deltaTime);
				myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
		    }
		    
			
			if(way == 2 && !Alarma.halarma && !atras && !stop && !muriendo) {
				enemy.animation.Play("walk", PlayMode.StopAll);
				
				var direction2 = target2.position - myTransform.position;
		        direction2.y = 0;
		        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction2), rotationSpeed * Time.deltaTime);
				myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
		    }
		    
			if(way == 3 && !Alarma.halarma && !atras && !stop && !muriendo) {
				enemy.animation.Play("walk", PlayMode.StopAll);
				
				var direction3 = target3.position - myTransform.position;
		        direction3.y = 0;
		        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction3), rotationSpeed * Time.deltaTime);
				myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
		    }
		    
			if(way == 4 && !Alarma.halarma && !atras && !stop && !muriendo) {
				enemy.animation.Play("walk", PlayMode.StopAll);
				
				var direction4 = target4.position - myTransform.position;
		        direction4.y = 0;
		        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction4), rotationSpeed * Time.deltaTime);
				myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
			}
			}
		}
	}
	
	/// <summary>
	/// Unity runs an IEnumerator collision handler as a coroutine, so the waits pause only this
	/// call. Several calls can overlap, each later resetting stop or way.
	/// </summary>
	IEnumerator OnCollisionEnter (Collision collision) 
	{				
		// vida >= 1 ignores hits once the soldier is dead. Example: with vida 3 the soldier takes
		// three hits, each freezing it for 2 seconds, before Update starts muriendofunction.
		if(collision.transform.tag == "balaPlayer" && vida >= 1)
		{
			AudioSource.PlayClipAtPoint(punetazosound, transform.position);
			
			enemy.animation.Play("die1", PlayMode.StopAll);
			stop = true;
			vida = vida -1;
			yield return new WaitForSeconds (2);
			stop = false;
		}
		
			
		if(collision.transform.tag == "way1")
		{	
			// The way1 marker sends the soldier on to waypoint 2 after 2 seconds of idling; way4
			// wraps back to 1.
			way = 0;
			enemy.animation.Play("idle", PlayMode.StopAll);
			yield return new WaitForSeconds (2);
			way = 2;
			
		}
		if(collision.transform.tag == "way2")
		{	
			way = 0;
			enemy.animation.Play("idle", PlayMode.StopAll);
			yield return new WaitForSeconds (2);
			way = 3;
			
		}
		if(collision.transform.tag == "way3")
		{	
			way = 0;
			enemy.animation.Play("idle", PlayMode.StopAll);
			yield return new WaitForSeconds (2);
			way = 4;
			
		}
		if(collision.transform.tag == "way4")
		{	
			way = 0;
			enemy.animation.Play("idle", PlayMode.StopAll);
			yield return new WaitForSeconds (2);
			way = 1;
			
		}
		// Player contact counts only while toques is not 0 and CameraRelativeControl.stop is off.
		// If the snake is mid-jump, the soldier plays die2 and freezes for 2 seconds without
		// losing vida; otherwise it punches.
		if(collision.transform.tag == "Player" && contadorvidas.toques != 0 && !CameraRelativeControl.stop)
		{		if(snake.animation.IsPlaying("jump"))
				{
					enemy.animation.Play("die2", PlayMode.StopAll);
					stop = true;
					yield return new WaitForSeconds (2);
					stop = false;

				}
				else
				{
					enemy.animation.Play("punch", PlayMode.StopAll);
					stop = true;
					
					// The projectile spawns at the enemy and is launched along the enemy's forward
					// axis at speed units per second.
					Rigidbody clone = (Rigidbody)Instantiate(projectile, enemy.transform.position, transform.rotation);
			        clone.velocity = enemy.transform.TransformDirection (Vector3.forward * speed);
			
					yield return new WaitForSeconds (1);
					stop = false;
					// After the 1-second punch the soldier backs off. atrasfunction clears atras 2
					// seconds later, and touching a pared collider clears it sooner.
					atras = true;
					StartCoroutine(atrasfunction ());
				}
		}
		
		if(collision.transform.tag == "pared" && atras)
		{
			atras = false;
		}
		
	}
	
	IEnumerator atrasfunction ()
	{            
		yield return new WaitForSeconds (2);
		atras = false;
	}
	
	IEnumerator muriendofunction ()
	{      
		
		// stop stays true from here until the object is destroyed, which halts every movement
		// branch.
		stop = true;
		
		AudioSource.PlayClipAtPoint(diesound, transform.position);
		
		
		// The rigidbody and the vision object are removed at once; the soldier itself is destroyed
		// only after the 3-second death animation.
		Destroy(rigidbody);
		Destroy(vision);
		
		Alarma.contando = true;
		
		if(ahorcado)
		{
		enemy.animation.Play("ahorcado", PlayMode.StopAll);
		}
		
		else
		{
		enemy.animation.Play("die2", PlayMode.StopAll);
		}
		
		
		yield return new WaitForSeconds (3);
		
		Destroy(gameObject);
	}
	
}
