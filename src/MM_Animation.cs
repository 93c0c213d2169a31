/*
 * Runs main-menu navigation by sliding UI panels in and out with the GUI animation system, and
 * tracks which panel is open in the status string. Each MenuToX method moves the main menu out,
 * moves a target panel in and records that panel. The matching XToMenu method reverses this and
 * resets status to "Menu". Update maps the Escape key to the reverse transition for the current
 * status, or shows the exit window when already on the menu. Some forward transitions also call a
 * Move method on the current Android activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class MM_Animation : MonoBehaviour {
	public Canvas m_Canvas;
	public GAui MainMenu, Store, Shop, Quest, LevelSelection, Score, Setting,QuestMedal, ShopMedal,ShopCash;
    public GameObject Fire;
    public GameObject Exit_window;
    string status = "Menu";


    // Use this for initialization
    void Awake () {
		// Automatic animation is turned off only when this component is enabled at Awake, so
		// panels then move only through the explicit MoveIn and MoveOut calls below.
		if (this.enabled) {
			GUIAnimSystem.Instance.m_AutoAnimation = false;
		} 
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Cases must match the strings the transition methods set, including the lowercase
            // "setting"; any other value makes Escape do nothing.
            switch (status)
            {
                case "Menu":
                    Exit_window.SetActive(true);
                    break;
                case "Levelselection":
                    LevelSelectionToMenu();
                    break;
                case "Shop":
                    // The Shop case first calls ShoptoMenu on an MM_manager component, which must
                    // sit on this same GameObject, and only then animates back.
                    this.gameObject.GetComponent<MM_manager>().ShoptoMenu();
                    ShopToMenu();
                    break;
                case "Score":
                    ScoreToMenu();
                    // Fire is re-activated when leaving Score, Store, Quest and Setting, but not
                    // when leaving Shop or level selection.
                    Fire.SetActive(true);
                    break;
                case "Store":
                    StoreToMenu();
                    Fire.SetActive(true);
                    break;
                case "Quest":
                    QuestToMenu();
                    Fire.SetActive(true);
                    break;
                case "setting":
                    SettingToMenu();
                    Fire.SetActive(true);
                    break;
            }
        }
    }

    void Start () {
			// Shows the main menu and turns on raycasting for the canvas so its buttons can take
			// input.
			MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
			GUIAnimSystem.Instance.SetGraphicRaycasterEnable (m_Canvas, true);
    }

	#region -Animation
	public void MenuToLevelSelection(){
        Debug.Log("开始");
        status = "Levelselection";
        MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		LevelSelection.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);

        // Gets the current activity through the UnityPlayer class and calls its Move method; the
        // using blocks dispose both Java references when the call returns.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject _jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            _jo.Call("Move");
        }
    }

	public void LevelSelectionToMenu(){
        status = "Menu";
        MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		LevelSelection.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void MenuToShop(){
        Debug.Log("商店");
        status = "Shop";
        MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject _jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            _jo.Call("Move");
        }

    }

	public void MenuToScore(){
        Debug.Log("排行榜");
        status = "Score";
        MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Score.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject _jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            _jo.Call("Move");
        }
    }

	public void MenuToStore(){
        status = "Store";
        MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Store.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

	public void MenuToQuest(){
        status = "Quest";
        MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Quest.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void MenuToSetting()
    {
        Debug.Log("设置");
        status = "setting";
        MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Setting.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject _jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            _jo.Call("Move");
        }
    }

    public void ShopToMenu(){
        status = "Menu";
        MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

	public void StoreToMenu(){
        status = "Menu";
        MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Store.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

	/// <summary>
	/// Goes from shop to store without passing the main menu, so a later Escape returns to the menu
	/// through StoreToMenu.
	/// </summary>
	public void ShopToStore()
	{
        status = "Store";
        Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void QuestToMenu(){
        status = "Menu";
        MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Quest.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void ScoreToMenu()
    {
        status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Score.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);

    }

    public void SettingToMenu()
    {
        status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Setting.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    #endregion

    #region -current in the game Animation
    /// <summary>
    /// These animate only the element itself (Self, not its children) and leave status unchanged,
    /// so Escape handling is unaffected.
    /// </summary>
    public void QuestMedalA(){
		QuestMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}

	public void ShopCashA(){
		ShopCash.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}

	public void ShopMedalA(){
		ShopMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}
	#endregion
}
