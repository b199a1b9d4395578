/*
 * Spins the object about z by _speed degrees every frame.
 */
using UnityEngine;

public class kinciranim : MonoBehaviour {

	public float _speed = 0.1f;

	void Start () {
		
	}

	void Update () {
		transform.Rotate (0, 0, _speed);
	}
}
