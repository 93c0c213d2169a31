/*
 * Shows the mission-complete object once the achieved extra tasks reach or pass the total
 * required.
 */
using UnityEngine;

public class GP_manager : MonoBehaviour
{
	public GameObject MissionComplete;

	public void CheckMissionCompleteCondition()
	{
		if (PlayerPref.ExtraTask_achivement >= PlayerPref.TotalExtraTask)
		{
			MissionComplete.SetActive(true);
		}
	}
}
