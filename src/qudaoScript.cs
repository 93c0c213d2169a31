/*
 * Connects UI actions to the current Android activity. Each call fetches
 * UnityPlayer.currentActivity through JNI and invokes a Java method of the same or a related name
 * on it. QudaoReward hides some of three UI objects depending on a code string.
 */
using UnityEngine;

public class QudaoScript : MonoBehaviour
{
	public GameObject lxkf;

	public GameObject gdjc;

	public GameObject ysxy;

	public void Awake()
	{
		// Qudao runs in Awake, so the Java side is called once when this object loads.
		this.Qudao();
	}

	public void Qudao()
	{
		// The using blocks dispose both JNI references after each call.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				androidJavaObject.Call("Qudao");
			}
		}
	}

	public void QudaoReward(string name)
	{
		// Code "1" hides only gdjc and code "2" hides all three objects. Any other string changes
		// nothing.
		if (name == "1")
		{
			this.gdjc.SetActive(false);
		}
		else if (name == "2")
		{
			this.lxkf.SetActive(false);
			this.gdjc.SetActive(false);
			this.ysxy.SetActive(false);
		}
	}

	public void Kefu()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				androidJavaObject.Call("Kefu");
			}
		}
	}

	public void Yinsi()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				androidJavaObject.Call("Yinsi");
			}
		}
	}

	public void Game()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// Game invokes the Java method Gengduo rather than one named Game.
				androidJavaObject.Call("Gengduo");
			}
		}
	}

	public void Quit()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				androidJavaObject.Call("Quit");
			}
		}
	}
}
