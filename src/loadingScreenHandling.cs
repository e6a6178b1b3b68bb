/*
 * Ends a loading screen: hideLoading loads the scene named in nextLevel, which the level screen
 * sets, then hides the loading screen's parent one second later.
 */
using System.Collections;
using UnityEngine;

public class loadingScreenHandling : MonoBehaviour
{
    public string nextLevel;

    public void hideLoading()
    {
        Application.LoadLevel(nextLevel);
 
        StartCoroutine("start_co");
    }

    IEnumerator start_co()
    {
        yield return new WaitForSeconds(1f);
        transform.parent.gameObject.SetActive(false);
    }

    void false_me()
    {
        transform.parent.gameObject.SetActive(false);
    }
    public void SoundPlayOnLoading()
    {
        SoundManager.Static.LoadingPageSoundPlay();
    }
}
