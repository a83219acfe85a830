/*
 * Fires bullets while the RAIN AI working memory item isAtt is true and AttackToggle has set
 * isAttack. attackTimer counts down from 3 and resets on reaching 0. Only while it is between 3
 * and 2 does creater drop each frame. A bullet and a muzzle prefab are then spawned facing the
 * Player whenever creater is a multiple of 8.
 */
using UnityEngine;
 

public class Attacking : MonoBehaviour {
 
		RAIN.Core.AIRig agent;
		public bool isAttack;
		GameObject muzzle;
		GameObject Soldier;
		GameObject bullet;
		public bool isBullet;
		public float attackTimer;
		public float creater;
		public AudioClip Shoot;
		// Use this for initialization
		void Start() {

				 
				attackTimer = 3.0f;
				creater = 60f;

				
 			agent =gameObject.transform.root.GetComponentInChildren<RAIN.Core.AIRig>();
 
               
		isAttack = false;
				isBullet = false;
		bullet =(GameObject) Resources.Load ("_prefabs/bullet", typeof(GameObject));
		muzzle =(GameObject) Resources.Load ("_prefabs/Muzzle", typeof(GameObject));
					    
		}
		
		// Update is called once per frame
		void Update() { 
		if (Time.timeScale !=0 && agent.AI.WorkingMemory.GetItem<bool>("isAtt")) {

						if (attackTimer <= 0) {
								attackTimer = 3;
						}
 
						if (isAttack) {

								attackTimer -= Time.deltaTime;

								if (attackTimer <= 3 && attackTimer >= 2) {
										 
										// creater starts at 60 and is never reset, so it keeps
										// falling across cycles. Negative multiples of 8 also give
										// remainder 0, so shots continue at one every 8 frames of
										// each window.
										creater--;
										if (creater%8==0 && !GameObject.Find ("GUI").GetComponent<PauseG> ().isPaused && !end.isover) {
												transform.LookAt (GameObject.Find ("Player").transform.position);

											if(PlayerPrefs.GetInt("Sound") != 1) {																
											audio.PlayOneShot(Shoot);}
												Object.Instantiate (bullet, transform.position, transform.rotation);
				
												Object.Instantiate (muzzle, transform.position, transform.rotation); }
								}

						}
				}
		}
		
		public void AttackToggle () {
				isAttack = true;
		}
	
}
