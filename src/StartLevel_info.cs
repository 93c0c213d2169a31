/*
 * When the scene starts, it logs the mission number and menu flag from PlayerPref, checks them and
 * the flying camera reference, and then clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartLevel_info : MonoBehaviour
{
    public GameObject Level_One_info, other_level_info ,FlyingCamera;
    void Start()
    {
        Debug.Log("mission no = " + PlayerPref.MissionNo + "  come from menu " + PlayerPref.IsComeFromMenu);
            if (PlayerPref.IsComeFromMenu == true)
            {
                if (PlayerPref.MissionNo == 1 || PlayerPref.MissionNo == 2)
                {
                }
            }
            else
            {
                if (FlyingCamera)
                {
                }
            }
        // Cleared after the checks, so later Start calls read false unless the flag is set again.
        PlayerPref.IsComeFromMenu = false;
    }

    void leveloneinfo()
    {
    }

}
