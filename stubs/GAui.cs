// Stand-in for GUI Animator's GAui and GUIAnimSystem: MoveIn shows the element and MoveOut hides it, with no motion.
using UnityEngine;

public class GAui : MonoBehaviour
{
	public void MoveIn(GUIAnimSystem.eGUIMove move) { gameObject.SetActive(true); }

	public void MoveOut(GUIAnimSystem.eGUIMove move) { gameObject.SetActive(false); }
}

public class GUIAnimSystem
{
	public enum eGUIMove { Self, SelfAndChildren }

	public static readonly GUIAnimSystem Instance = new GUIAnimSystem();
	public bool m_AutoAnimation = true;

	public void SetGraphicRaycasterEnable(Canvas canvas, bool enable) { canvas.enabled = enable; }
}
