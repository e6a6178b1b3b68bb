/*
 * The persistent root of the boot scene. It carries the loading screen that the level screen and
 * the level-over panel show before a scene change, and keeps its GameObject, with the sound
 * manager and the store manager beside it, across scene loads.
 */
using UnityEngine;

public class Engine : MonoBehaviour
{
	public GameObject loadingScr;

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}
}
