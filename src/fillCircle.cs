/*
 * Restarts a radial fill from empty on each enable and grows it by 1.5 per second, so it is full
 * after about two thirds of a second. It also lifts RawData's sprite by 100 sorting places, and
 * drops PreviousRawData's by 100 when it is above 100.
 */
using UnityEngine;

public class fillCircle : MonoBehaviour 
{
    public GameObject RawData;
    public GameObject PreviousRawData;

	// Use this for initialization
	void OnEnable () 
	{
        GetComponent<UI2DSprite>().fillAmount = 0;      

        if (RawData != null)
        {
            SpriteRenderer Rs = RawData.GetComponent<SpriteRenderer>();
            Rs.sortingOrder = Rs.sortingOrder + 100;
        }
        if(PreviousRawData != null && PreviousRawData.GetComponent<SpriteRenderer>().sortingOrder > 100)
        {
            SpriteRenderer Pr = PreviousRawData.GetComponent<SpriteRenderer>();
            Pr.sortingOrder = Pr.sortingOrder - 100;
        }
	}

    void Update()
    {
        if (GetComponent<UI2DSprite>().fillAmount <= 1)
        {
            GetComponent<UI2DSprite>().fillAmount += Time.deltaTime * 1.5f;
        }       
    }
}
