/*
 * ShoptoMenu moves both shop popups out through the MM_Animation on the same object, and
 * LevelSelectionObjects groups the loading sliders.
 */
using UnityEngine;
using UnityEngine.UI;

public class MM_manager : MonoBehaviour
{
	public LevelSelectionObjects OBLevelselection = new LevelSelectionObjects();

	public void ShoptoMenu()
	{
		MM_Animation animation = GetComponent<MM_Animation>();
		animation.ShopCash.MoveOut(GUIAnimSystem.eGUIMove.Self);
		animation.ShopMedal.MoveOut(GUIAnimSystem.eGUIMove.Self);
	}
}

[System.Serializable]
public class LevelSelectionObjects
{
	public Slider[] LoadingSlder;
}
