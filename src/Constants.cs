/*
 * Static values shared across scenes: PlayerPrefs key names, per-level tuning numbers and
 * game-state flags. Because they are static they outlive scene loads, and the mission map writes
 * LevelCount and TimeForWave here.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{

	public static string GAME_PACKAGE_NAME = "com.example.air.combat.shooting";

	//PREFERANCES
	public static string PLAYER_PREF_LEVELS_UNLOCKED = "levels_unlocked";
	public static string PLAYER_PREF_APP_REVIEW = "app_review";
	public static string PLAYER_PREF_CURRENT_LEVEL_VALUE = "current_level";
	public static string GAME_SOUNDS = "game_sound";
	public static string GAME_MUSIC = "game_music";
	public static string BEST_SCORE = "best_score";
	public static string RATE = "rate";

	public static int selectedLevel = 1;

	/// <summary>
	/// Starting value only; the mission map overwrites it from LevelCount, for example 300 for
	/// level 1.
	/// </summary>
	public static float TimeForWave = 10.0f;



	//EACH LEVEL TARGET OBJECTS
	public static int Level1Objects = 1;
	public static int Level2Objects = 3;
	public static int Level3Objects = 5;
	public static int Level4Objects = 9;
	public static int Level5Objects = 12;

	//LEVEL COUNTS
	public static int Level1Count = 1;
	public static int Level2Count = 2;
	public static int Level3Count = 3;
	public static int Level4Count = 4;
	public static int Level5Count = 5;

	public static float TurretMissileHitPlayerHealthFactor = 10.0f;

	public static float MineHitPlayerHealthFactor = 100.0f;

	public static float playerTotalHealth = 100;

	public static float Score;

	private static int taregetNoOfLevelObjects = 0;

	private static int noOfObjectsDestroyed = 0;

	public static bool isGameOver;

	public static bool IsLevelCompleted;

	public static bool isGamePaused;

	public static bool isGameSlow;

	public static bool isGameZoom;

	public static bool isHeliStop;

	public static bool isappreviewed;

	public static bool ishelpon;

	/// <summary>
	/// Selected level number, 1-based; the mission map uses LevelCount - 1 as an image index and
	/// maps the number to a gameplay scene.
	/// </summary>
	public static int LevelCount;

	public static float playerHealth;
}
