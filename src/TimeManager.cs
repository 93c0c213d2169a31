/*
 * Slows game time to slowdownFactor and shrinks the physics step by the same factor.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
	public float slowdownFactor = 0.05f;

	public float slowdownLength = 2f;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void DoSlowmotion()
	{
		Time.timeScale = this.slowdownFactor;
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
	}
}
