using UnityEngine;

public class rotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 10 degrees per frame about local Y, so speed scales with frame rate.
		transform.Rotate(0, 10, 0);
	}
}
