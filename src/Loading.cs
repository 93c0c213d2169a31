using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a mission scene asynchronously and publishes its progress to the chosen slider each frame.
/// </summary>
public class Loading : MonoBehaviour {

	private AsyncOperation async;                                        //异步对象

	bool is_open_scene;

    public AllMissionInfo info;

	// Use this for initialization
	void Start () {
		is_open_scene = false;
	}

	
	// Update is called once per frame
	void Update () {
		// async is only assigned once LoadLevel runs, so the flag guards against reading it before
		// then.
		if(is_open_scene)
		{
			PlayerPref.Menu_Loading.value = async.progress;
		}
	}

	IEnumerator LoadScene(int levelNo)
	{
		async = Application.LoadLevelAsync (levelNo);                    //异步加载场景
		yield return async; 
	}
	
	public void LoadLevel(int levelNo)
	{
        PlayerPref.LevelNo = levelNo;
        PlayerPref.MissionNo = levelNo;
		// levelNo is one-based: mission 1 uses slider and info entries at index 0, so 0 or a
		// value past the arrays throws.
		PlayerPref.Menu_Loading = this.gameObject.GetComponent<MM_manager> ().OBLevelselection.LoadingSlder [levelNo - 1];
		PlayerPref.MissionTask = info.MissionTask [levelNo - 1];
        PlayerPref.MissionName = info.MissionName[levelNo - 1];
        PlayerPref.TotalEnemy = info.TotalKillInMission[levelNo - 1];
		is_open_scene = true;
		// The same number picks the build index of the scene, so missions must sit at build
		// indices 1 and up.
		StartCoroutine (LoadScene (levelNo));

        PlayerPref.IsComeFromMenu = true;

        Debug.Log("选择关卡");
	}

}
