/*
 * Handles collisions with enemies, stones and coins. An enemy ship or airplane first spawns its
 * own effect, enemy_e1 or enemy_e2, at the first contact point. Every listed name then plays the
 * main camera's sound, is destroyed and leaves a game_splash. An enemy ship hit therefore produces
 * two effects.
 */
using UnityEngine;


public class Collides_destroyer : MonoBehaviour {
	public GameObject game_splash;
	public GameObject enemy_e1;
	public GameObject enemy_e2;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnCollisionEnter(Collision collisions_are) {
		if(collisions_are.gameObject.name == "Done_Enemy_Ship(Clone)") {
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(enemy_e1,
				pos,
				transform.rotation);	
			}
		if(collisions_are.gameObject.name == "airplane_a(Clone)") {
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(enemy_e2,
				pos,
				transform.rotation);	
			}
		// The two enemy checks above do not destroy, so this block removes them too. The main
		// camera must carry an AudioSource, because the GetComponent result is used without a null
		// check.
		if(collisions_are.gameObject.name == "airplane_a(Clone)" || 
		   collisions_are.gameObject.name == "Done_Enemy_Ship(Clone)" ||
		   collisions_are.gameObject.name == "stone(Clone)" ||
		   collisions_are.gameObject.name == "stone 1(Clone)" ||
		   collisions_are.gameObject.name == "stone 2(Clone)" ||
		   collisions_are.gameObject.name == "stone 3(Clone)" ||
		   collisions_are.gameObject.name == "stone 4(Clone)" ||
		   collisions_are.gameObject.name == "stone 5(Clone)" ||
		   collisions_are.gameObject.name == "coin_a(Clone)" ||
		   collisions_are.gameObject.name == "coin_b(Clone)" ||
		   collisions_are.gameObject.name == "coin_c(Clone)" ) {
			((AudioSource)Camera.main.GetComponent(typeof(AudioSource))).Play();
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Destroy(collisions_are.gameObject);
			Instantiate(game_splash,
				pos,
				transform.rotation);	
		}
	}
}
