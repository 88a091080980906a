/*
 * Whenever enabled, marks the tagged WeaponController as animating, then either crossfades a start
 * animation or eases local Euler angles from start_angle to target_euler_angle, clearing the flag
 * once done.
 */
using UnityEngine;

public class play_animation : MonoBehaviour {

	bool play_anim;

	WeaponController weapon_controller;

	public Vector3 start_angle = Vector3.zero;

	public Vector3 target_euler_angle;

	public Animation anim;

	void OnEnable()
	{
		play_anim = true;

		weapon_controller = GameObject.FindGameObjectWithTag("weapon_controller").GetComponent<WeaponController>();

		weapon_controller.play_anim = true;
		if (anim != null)
			anim.CrossFade("start_anim", 0.01f);
		else
			transform.localEulerAngles = start_angle;
	}

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

		if(play_anim)
		{
			if (anim == null)
			{
				float angle = Vector3.Distance(transform.localEulerAngles, target_euler_angle);
				// Within 5 units it snaps to the target instead, ending the ease; at 100 units per
				// second, 85 units takes about 0.85 s.
				if(transform.localEulerAngles != target_euler_angle&&angle>5f)
					transform.localEulerAngles = Vector3.MoveTowards(transform.localEulerAngles, target_euler_angle, 100f * Time.deltaTime);
				else
				{
					transform.localEulerAngles = target_euler_angle;
					play_anim = false;
					weapon_controller.play_anim = false;
				}
			}
			else if (!anim.IsPlaying("start_anim"))
			{
				play_anim = false;
				weapon_controller.play_anim = false;
			}
		}
	}
}
