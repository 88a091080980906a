/*
 * xUnit checks of the game scripts cover singleton lookup and coroutine chaining, music switching,
 * and enemy and pickup turning after one frame. They also cover the rate-us counters and screens,
 * and the weapon flag during the gun's intro and its replayed animation.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class Tests {
	[Fact]
	public void Singletons() {
		Assert.Same(SingletonManager.gameObject, Singleton<GameController>.Instance.gameObject);
		var newer = new GameObject("b").AddComponent<GameController>();
		Assert.Same(newer, Singleton<GameController>.Instance);
		var steps = "";
		IEnumerator Steps() { steps += 1; yield return null; steps += 2; }
		newer.ExecuteAfterCoroutine(Steps(), () => steps += 3);
		// Steps runs to its end before the action does, so its 1 and 2 come before the action's 3.
		Assert.Equal("123", steps);
	}

	[Fact]
	public void Music() {
		var music = new GameObject("music").AddComponent<ingame_music>();
		var source = music.gameObject.AddComponent<AudioSource>();
		music.clip2 = new AudioClip();
		Engine.Frame(1);
		Assert.True(source.isPlaying);
		music.change_music(2);
		Assert.Same(music.clip2, source.clip);
		music.change_music(1);
		Assert.Same(music.clip1, source.clip);
	}

	[Fact]
	public void EnemyAndPickup() {
		new GameObject("player") { tag = "Player" }.transform.position = new Vector3(10, 0, 0);
		var enemy = new GameObject("enemy").AddComponent<look_at_player>();
		var pickup = new GameObject("pickup").AddComponent<rotate>();
		Engine.Frame(1);
		Assert.Equal(0.0785, enemy.transform.rotation.y, 4); // sin 4.5°: a tenth of 90°
		Assert.Equal(10, pickup.transform.localEulerAngles.y);
	}

	[Fact]
	public void RateUs() {
		var menu = new GameObject("menu");
		var rate = new GameObject("rate").AddComponent<RateUsScreen>();
		var ui = new GameObject("ui").AddComponent<UIScreensHandler>();
		ui.screens = new[] { menu, rate.gameObject };
		rate.NoPressed();
		Assert.Equal(-1, GameController.Instance.rateUsLimitCount);
		Assert.True(menu.activeSelf && !rate.gameObject.activeSelf);
		// Reactivating the rate screen runs its OnEnable, the only hook SetActive calls, and that
		// moves the count from -1 to 0.
		ui.setScreen(1);
		Assert.Equal(0, GameController.Instance.rateUsLimitCount);
		rate.RateUsPressed();
		rate.RateUsPressed();
		// Both presses count, so ratedCount in PlayerPrefs goes from nothing to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("ratedCount", 0));
	}

	[Fact]
	public void WeaponIntro() {
		var weapon = new GameObject("w") { tag = "weapon_controller" }.AddComponent<WeaponController>();
		var gun = new GameObject("gun").AddComponent<play_animation>();
		gun.target_euler_angle = new Vector3(0, 24, 0);
		Engine.Frame(0.2f);
		Assert.True(weapon.play_anim);
		Assert.Equal(20, gun.transform.localEulerAngles.y, 3);
		Engine.Frame(0.01f);
		Assert.False(weapon.play_anim);
		var o = gun.gameObject;
		gun.anim = o.AddComponent<Animation>();
		// Turning the gun off and on calls OnEnable again, this time with an Animation attached.
		o.SetActive(false);
		o.SetActive(true);
		// Animation here counts a clip as playing for one second after CrossFade, and the 0.5 s
		// and 0.6 s frames fall either side of that mark.
		Engine.Frame(0.5f);
		Assert.True(weapon.play_anim);
		Engine.Frame(0.6f);
		Assert.False(weapon.play_anim);
	}
}
