/*
 * Each frame, finds one enemy bolt clone by name and destroys it once its z drops below 0.
 */
using UnityEngine;


public class Destroy_Enemy_Bullet : MonoBehaviour {
	public GameObject bulletfire;
			
	public void Start () {
	}
			
	public void Update () {
		bulletfire = GameObject.Find("Done_Bolt-Enemy(Clone)");
		if( bulletfire != null && bulletfire.transform.position.z<0)
		{
			Destroy(bulletfire.gameObject);
		}
	}
}
