/*
 * Slides this popup to local y 0, holds it for waitDuration, slides it to y 650 and destroys it,
 * using LeanTween estimated time so it moves while timeScale is 0.
 */
using UnityEngine;

public class PopupAchievement : MonoBehaviour
{

	UILabel title;
	UILabel detail;

	void Awake ()
	{
		title = transform.Find ("Title").GetComponent<UILabel> ();
	}

	void Update ()
	{
	}

	public void ShowPopup (string s_title,float duration,float waitDuration)
	{title.text = s_title;
		
		
		LeanTween.moveLocalY (this.gameObject, 0, duration).setEase (LeanTweenType.easeOutCubic).setUseEstimatedTime (true).setOnComplete (() => {
			LeanTween.moveLocalY (gameObject, 650, duration).setOnComplete (() => {
				Destroy (gameObject);
			}).setEase (LeanTweenType.easeInCubic).setUseEstimatedTime (true).setDelay(waitDuration);
		});
	}
}
