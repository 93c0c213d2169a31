/*
 * Sets the extra-task popup's text, then moves the popup and its children into view.
 */
using UnityEngine;
using UnityEngine.UI;

public class GP_animation : MonoBehaviour
{
	public GAui ExtraTaskComplete;
	public Text TxtExtraTask;

	public void ExtraTaskCompleteShow(string text)
	{
		TxtExtraTask.text = text;
		ExtraTaskComplete.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
}
