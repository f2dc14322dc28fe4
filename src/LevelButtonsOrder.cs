/*
 * Editor helper: ticking setOrder in the inspector lays out level tiles 1 through maxLevelIndex
 * along x in index order, then clears the flag so the layout runs once.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LevelButtonsOrder : MonoBehaviour
{
	public bool setOrder;

	private static float buttonWidth = 343.0f;
	private static float buttonDistance = 16.0f;

	private void Update()
	{
		if (setOrder)
		{
			setOrder = false;
			SetOrder();
		}
	}

	private void SetOrder()
	{
		for (int levelIndex = 1; levelIndex <= LevelsManager.maxLevelIndex; levelIndex++)
		{
			int levelNumber = LevelsManager.GetLevelNumberByIndex(levelIndex);
			Transform buttonTransofrm = GameObject.Find("LevelButton (" + levelNumber + ")").transform;
			Vector3 buttonLocalPosition = buttonTransofrm.localPosition;

			// The pitch is width plus gap, 359: index 1 gives 187.5 and index 2 gives 546.5.
			buttonLocalPosition.x = buttonDistance * levelIndex + buttonWidth * (levelIndex - 0.5f);
			buttonTransofrm.localPosition = buttonLocalPosition;
		}
	}
}
