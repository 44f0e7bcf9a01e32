/*
 * Keeps this object at the offset from goFollow captured in Start, and eases its rotation toward
 * the target's by speed times deltaTime each frame.
 */
using UnityEngine;

public class latarka : MonoBehaviour {

	Vector3 v3Offset;
	public GameObject goFollow;
	public float speed = 3.0f;
	void Start () {
		v3Offset = transform.position - goFollow.transform.position;
	}
	void Update () {
		transform.position = goFollow.transform.position + v3Offset;
		
		 transform.rotation = Quaternion.Slerp(transform.rotation, goFollow.transform.rotation, (speed * Time.deltaTime)); 
	}
}
