/*
 * Gives the Singleton base a concrete controller carrying one shared int, rateUsLimitCount.
 */
using UnityEngine;

public class GameController : Singleton<GameController> {
	public int rateUsLimitCount;
}
