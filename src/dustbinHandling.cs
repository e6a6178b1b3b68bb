/*
 * Plays the bin's animation and sound when it has an Animation, then shows its first child until
 * changeSprite hides it 0.21 seconds later.
 */
using UnityEngine;

public class dustbinHandling : MonoBehaviour 
{
    public Sprite dusbinClose;

    public void checkForDustbin()
    {
        if (GetComponent<Animation>() != null)
        {
            GetComponent<Animation>().Play("dustbin_anim");
            SoundManager.Static.DustbinSoundPlay();
        }
        transform.GetChild(0).gameObject.SetActive(true);
        Invoke("changeSprite", 0.21f);
    }

    void changeSprite()
    {
        Debug.Log("d closess");
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
