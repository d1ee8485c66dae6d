/*
 * Each frame, finds one player bolt clone by name and destroys it once its z passes 1800.
 */
using UnityEngine;


public class Destroy_bullet : MonoBehaviour {
	public GameObject bulletfire;
			
	public void Start () {
	}
			
	public void Update () {
		bulletfire = GameObject.Find("Done_Bolt(Clone)");
		if( bulletfire != null && bulletfire.transform.position.z>1800)
		{
			Destroy(bulletfire.gameObject);
		}
	}
}
