/*
 * Carries one public flag, play_anim, for other components to set and read.
 */
using UnityEngine;

public class WeaponController : MonoBehaviour {
	public bool play_anim;
}
