using UnityEngine;

/// <summary>
/// The level order, the furthest open level (saved) and the level being played.
/// </summary>
public class LevelsManager : MonoBehaviour
{
	public static LevelsManager instance;

	/// <summary>
	/// Level number by index - 1: the order in which the level select shows the levels.
	/// </summary>
	private static readonly int[] levelNumbers =
	{
		1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24,
		25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47
	};

	public static readonly int maxLevelIndex = levelNumbers.Length;

	/// <summary>
	/// 0 until a level is picked.
	/// </summary>
	private int currentLevelIndex;

	private void Awake()
	{
		instance = this;
	}

	public static int GetLevelNumberByIndex(int levelIndex)
	{
		return levelNumbers[levelIndex - 1];
	}

	public static int GetLevelIndexByNumber(int levelNumber)
	{
		return System.Array.IndexOf(levelNumbers, levelNumber) + 1;
	}

	public static int GetOpenLevelIndex()
	{
		return PrefsManager.LoadOpenLevelIndex();
	}

	public static int GetCurrentLevelIndex()
	{
		return instance.currentLevelIndex;
	}

	public static void SetCurrentLevelIndex(int levelIndex)
	{
		instance.currentLevelIndex = levelIndex;
	}

	public static bool IsMaxLevelPassed()
	{
		return PrefsManager.LoadMaxLevelPassed();
	}

	/// <summary>
	/// Passing the open level opens the next one, or past the last marks the game passed; play
	/// moves on to the next level.
	/// </summary>
	public static void PassCurrentLevel()
	{
		int levelIndex = GetCurrentLevelIndex();
		if (levelIndex == GetOpenLevelIndex())
		{
			if (levelIndex < maxLevelIndex)
			{
				PrefsManager.SaveOpenLevelIndex(levelIndex + 1);
			}
			else
			{
				PrefsManager.SaveMaxLevelPassed(true);
			}
		}

		if (levelIndex < maxLevelIndex)
		{
			SetCurrentLevelIndex(levelIndex + 1);
		}
	}
}
