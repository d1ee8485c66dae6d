/*
 * Spawns game_splash at the first contact point when the object named Main_Fighter hits this one;
 * neither object is destroyed here.
 */
using UnityEngine;


public class Main_fighter_destroyer : MonoBehaviour {
	public GameObject game_splash;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnCollisionEnter(Collision collisions_are) {
		if(collisions_are.gameObject.name == "Main_Fighter") {
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(game_splash,
				pos,
				transform.rotation);	
		}
	}
}
