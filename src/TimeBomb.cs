/*
 * Counts down a bomb timer on a TextMesh and lets the player defuse the bomb by looking at it from
 * close range. Update advances the countdown and raycasts from the weapon camera. Holding the gaze
 * starts an iTween that drives UpdateDefusingBomb's dash bar. When the tween completes,
 * EndDefusingBomb records progress, stops the timer and schedules EndBomb.
 */
using System;
using UnityEngine;

public class TimeBomb : MonoBehaviour
{
	public TextMesh TxtTimeBump;

	private float minutes;

	private float seconds;

	private float timer;

	private float timeLeft;

	private float countdownTime = 5f;

	public AudioSource AsBombDifuse;

	private bool IsBombDefused;

	private Camera mainCamera;

	public GameObject SparkEffect;

	public GameObject TxtDiffuse;

	public TextMesh Bar;

	public AudioSource aSource;

	private float playerDistance;

	private Transform Target;

	private float defusetime = 6f;

	public bl_MiniMapItem MMIcon;

	private bool IsStartDefusingBomb;

	private void Start()
	{
		this.timer = 0f;
		// Without a "Weapon Camera" object, mainCamera stays null, Update skips the raycast and
		// the bomb cannot be defused.
		if (GameObject.Find("Weapon Camera"))
		{
			this.mainCamera = GameObject.Find("Weapon Camera").GetComponent<Camera>();
			this.Target = this.mainCamera.transform;
		}
		// Until settime runs 0.05 s later, the countdown uses the 5 s default.
		base.Invoke("settime", 0.05f);
	}

	private void settime()
	{
		// The stored value is multiplied by 60, so a stored 2 becomes 120 seconds.
		this.countdownTime = 60 * PlayerPref.DefuseBombTime;
	}

	private void Update()
	{
		// Once the time has run out, the display stays at 00:00.
		if (this.timeLeft <= 0f)
		{
			this.TxtTimeBump.text = string.Format("{0:00}:{1:00}", 0, 0);
		}
		if (this.IsBombDefused)
		{
			return;
		}
		this.timer += Time.deltaTime;
		this.timeLeft = this.countdownTime - this.timer;
		// Example: timeLeft 125.4 gives minutes 2 and seconds 5.4, shown as 02:05.
		this.minutes = Mathf.Floor(this.timeLeft / 60f);
		this.seconds = this.timeLeft % 60f;
		if (this.timeLeft > 0f)
		{
			this.TxtTimeBump.text = string.Format("{0:00}:{1:00}", this.minutes, this.seconds);
		}
		RaycastHit hitInfo;
		if (this.mainCamera != null && Physics.Raycast(this.mainCamera.transform.position, this.mainCamera.transform.forward, out hitInfo, 5f))
		{
			this.playerDistance = Vector3.Distance(this.Target.position, base.transform.position);
			// The hit collider must be tagged timeBomb, and the camera must be within 6 units of
			// this bomb.
			if (hitInfo.collider.tag == "timeBomb" && this.playerDistance < 6f)
			{
				if (!this.IsStartDefusingBomb)
				{
					this.IsStartDefusingBomb = true;
					// Tweens defusetime down to 1 over half as many seconds. UpdateDefusingBomb
					// writes progress back into defusetime, so a restart resumes: if interrupted
					// at 4, the tween runs 4→1 over 2 s.
					iTween.ValueTo(base.gameObject, iTween.Hash("from", this.defusetime, "to", 1, "time", this.defusetime * 0.5f, "onupdate", "UpdateDefusingBomb", "oncomplete", "EndDefusingBomb"));
				}
			}
			else if (this.IsStartDefusingBomb)
			{
				// Hitting another collider or standing too far stops the tween but keeps the
				// reduced defusetime.
				iTween.Stop(base.gameObject);
				this.IsStartDefusingBomb = false;
			}
		}
	}

	private void StartDefusingBomb()
	{
		this.IsStartDefusingBomb = true;
	}

	private void EndDefusingBomb()
	{
		PlayerPref.ExtraTask_achivement++;
		if (GameObject.Find("GP_Manager").GetComponent<GP_animation>())
		{
			GameObject.Find("GP_Manager").GetComponent<GP_animation>().ExtraTaskCompleteShow(string.Concat(new object[]
			{
				"分散的炸弹  ",
				PlayerPref.ExtraTask_achivement,
				"/",
				PlayerPref.TotalExtraTask
			}));
		}
		if (GameObject.Find("GP_Manager").GetComponent<GP_manager>())
		{
			GameObject.Find("GP_Manager").GetComponent<GP_manager>().CheckMissionCompleteCondition();
		}
		if (this.AsBombDifuse)
		{
			this.AsBombDifuse.Play();
		}
		base.gameObject.GetComponent<AudioSource>().enabled = false;
		// This makes Update return early, which freezes the countdown.
		this.IsBombDefused = true;
		this.TxtTimeBump.text = "STOP";
		this.Bar.text = string.Empty;
		this.SparkEffect.SetActive(true);
		if (PlayerPref.is_apply_chang)
		{
			this.MMIcon.HideItem();
			this.MMIcon.DestroyItem(true);
			UnityEngine.Object.Destroy(this.MMIcon.gameObject, 1f);
		}
		base.Invoke("EndBomb", 2f);
	}

	private void EndBomb()
	{
		this.TxtDiffuse.SetActive(true);
		this.SparkEffect.SetActive(false);
		this.TxtTimeBump.text = string.Empty;
	}

	private void UpdateDefusingBomb(float t)
	{
		this.defusetime = t;
		// The cast truncates, so t = 3.7 shows three dashes.
		switch ((int)t)
		{
		case 6:
			this.Bar.text = "------";
			break;
		case 5:
			this.Bar.text = "-----";
			break;
		case 4:
			this.Bar.text = "----";
			break;
		case 3:
			this.Bar.text = "---";
			break;
		case 2:
			this.Bar.text = "--";
			break;
		case 1:
			this.Bar.text = "-";
			break;
		case 0:
			this.Bar.text = string.Empty;
			break;
		}
	}
}
