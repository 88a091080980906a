using UnityEngine;

public class look_at_player : MonoBehaviour {
	
	Transform player;
	
	// Use this for initialization
	void Start () {
		// Needs an object tagged "Player" in the scene when this starts, or this line throws.
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {

		Quaternion targetRotation = Quaternion.LookRotation(player.position - transform.position);
		// Blends 10% of the remaining turn each frame, so turning speed depends on frame rate.
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 0.1f);

	}
}
