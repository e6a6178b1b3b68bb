/*
 * Handles a click on a customer's bill. It shows the sibling "anim" object and adds payAmount to
 * the level's earnings, and in offline mode also to the stored Total_Cash. It then refreshes the
 * target label, moves the tutorial on or replaces the customer, and hides the bill. OnEnable hides
 * "anim", so each bill shown starts without it.
 */
using UnityEngine;

public class onBillClick : MonoBehaviour 
{
    public int payAmount;

    public int custNo;

	void Start () 
    {	
	
	}

    void OnEnable()
    {
        if (transform.parent.Find("anim") != null)
        {
            transform.parent.Find("anim").gameObject.SetActive(false);
        }
    }
	
    void OnMouseDown()
    {
        transform.parent.Find("anim").gameObject.SetActive(true);
       
        DataEntry.levelcurrent_earning += payAmount;
        SoundManager.Static.CoinCollectSoundPlay();
        GameObject.Find("UI Root").GetComponent<GameUIHandling>().resetCurrentTargetLabel();

        if (GamePlayHandling.isOfflineMode)
        {
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + payAmount);
            Debug.Log("Total_Cash :" + PlayerPrefs.GetInt("Total_Cash"));
        }
        // Cleared so the same amount is not credited again the next time the bill is enabled,
        // unless payAmount is set anew.
        payAmount = 0;

        if (PlayerPrefsX.GetBool("isTuotialActive"))
        {
            // In the tutorial, a customer is replaced only while tut17 is showing. Otherwise tut8
            // and tut9 are closed and tut10 opened, and the customer stays in place.
            if (GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut17").gameObject.activeSelf)
            {
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut17").gameObject.SetActive(false);
                GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[custNo - 1] = null;
                GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(custNo);
             }
            else
            {
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut8").gameObject.SetActive(false);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut9").gameObject.SetActive(false);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut10").gameObject.SetActive(true);
             }
        }
        else
        {
            // custNo counts from 1, so customer 1 clears slot 0 before generate_Customer is called
            // with the same number.
            GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[custNo - 1] = null;
            GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(custNo);
        }
       
        gameObject.SetActive(false);        
    }

}
