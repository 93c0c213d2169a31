/*
 * Static fields carry the chosen mission and its progress across scene loads, because they belong
 * to no scene object.
 */
using UnityEngine.UI;

public static class PlayerPref
{
	public static int LevelNo;
	public static int MissionNo;
	public static string MissionTask;
	public static string MissionName;
	public static int TotalEnemy;
	public static Slider Menu_Loading;
	public static bool IsComeFromMenu;
	public static int DefuseBombTime = 1;
	public static int ExtraTask_achivement;
	public static int TotalExtraTask = 1;
	public static bool is_apply_chang;
}
