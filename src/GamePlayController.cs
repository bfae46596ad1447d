using UnityEngine;

/// <summary>
/// The run in progress. UIManager reads the run's distance and coins from these statics.
/// </summary>
public class GamePlayController : MonoBehaviour {
	public static int distanceTravelled;
	public static int collectedCoinsCounts;
}
