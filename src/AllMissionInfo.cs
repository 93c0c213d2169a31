/*
 * Parallel arrays that describe each mission, all read at the same index.
 */
using UnityEngine;

public class AllMissionInfo : MonoBehaviour
{
	public string[] MissionTask;
	public string[] MissionName;
	public int[] TotalKillInMission;
}
