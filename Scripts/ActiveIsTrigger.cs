/*
 * Makes this object's collider a trigger once it hits anything tagged Dead or Enemy.
 */
using UnityEngine;


public class ActiveIsTrigger : MonoBehaviour {

	public  void OnCollisionEnter2D(Collision2D coll){
		
		if (coll.gameObject.tag == "Dead" || coll.gameObject.tag == "Enemy") {
		
			transform.GetComponent<Collider2D> ().isTrigger = true;
		}
	}
}
