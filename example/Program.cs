/*
 * Builds a small scene of menu and rate-us screens under a screen switcher, music, a tagged
 * player, an enemy, a pickup, a tagged weapon and a gun, then runs 120 frames of 1/60 s, two
 * seconds in all. It then switches to the second clip and the rate-us screen and presses both
 * rate-us buttons. Next it chains a printed action after a three-step coroutine, and finally
 * prints the resulting audio, rotation, weapon and rating state.
 */
using System;
using System.Collections;
using UnityEngine;

var menu = new GameObject("menu");
var rateUs = new GameObject("rate us").AddComponent<RateUsScreen>();
var ui = new GameObject("ui").AddComponent<UIScreensHandler>();
ui.screens = new[] { menu, rateUs.gameObject };
ui.setScreen(0);
var music = new GameObject("music").AddComponent<ingame_music>();
var source = music.gameObject.AddComponent<AudioSource>();
music.clip1 = new AudioClip();
music.clip2 = new AudioClip();
new GameObject("player") { tag = "Player" }.transform.position = new Vector3(10, 0, 0);
var enemy = new GameObject("enemy").AddComponent<look_at_player>();
var pickup = new GameObject("pickup").AddComponent<rotate>();
var weapon = new GameObject("weapon") { tag = "weapon_controller" }.AddComponent<WeaponController>();
new GameObject("gun").AddComponent<play_animation>().target_euler_angle = new Vector3(0, 90, 0);
for (int i = 0; i < 120; i++)
	Engine.Frame(1 / 60f);
music.change_music(2);
ui.setScreen(1);
rateUs.RateUsPressed();
rateUs.NoPressed();
int steps = 0;
IEnumerator Steps() { for (; steps < 3; steps++) yield return null; }
GameController.Instance.ExecuteAfterCoroutine(Steps(), () => Console.WriteLine($"{steps} steps, then the action"));
// A unit quaternion turns by 2·acos(w) radians, so acos(w)·360/π gives the enemy's turn in
// degrees, and w = 1 gives 0°.
Console.WriteLine($"""
	clip{(source.clip == music.clip1 ? 1 : 2)} playing: {source.isPlaying}
	enemy turned {Math.Acos(enemy.transform.rotation.w) * 360 / Math.PI:F0}°, pickup {pickup.transform.localEulerAngles.y}°
	weapon busy: {weapon.play_anim}
	ratedCount {PlayerPrefs.GetInt("ratedCount", 0)}, rateUsLimitCount {GameController.Instance.rateUsLimitCount}, menu shown: {menu.activeSelf}
	""");
