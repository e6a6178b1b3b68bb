/*
 * Shows a refill price as digit sprites when enabled. On tap, it buys ten cupcakes of the flavour
 * picked by the object's name if Total_Cash covers refilAmount, and otherwise shows a
 * not-enough-coins popup.
 */
using UnityEngine;

public class refil_cupcake : MonoBehaviour {
    public int refilAmount = 0;
    public GameObject Panel_Dialog;
    public GameObject TextFlyZone;

    public SoundManager soundManager;

    public Sprite[] NumberImage;
    public GameObject[] NumberObject;

    string[] NumberArray;

    // Use this for initialization
    void OnEnable()
    {
        Coin_Value(refilAmount);
    }

    /// <summary>
    /// Joins the digits with a trailing comma, so Split yields one extra empty entry, which the
    /// last loop skips. Example: 250 gives "2,5,0," and four entries, lighting NumberObject 0 to 2
    /// with NumberImage[2], [5] and [0]. A negative amount leaves the digit objects unchanged, and
    /// NumberObject needs one entry per digit.
    /// </summary>
    void Coin_Value(int amount)
    {
        if (amount >= 0)
        {

            string digits = amount.ToString();
            string digitList = string.Empty;

            for (int i = 0; i < digits.Length; i++)
            {
                digitList += digits[i] + ",";
            }

            NumberArray = digitList.Split(',');
            Debug.Log("NumberArray " + NumberArray.Length);

            // All digit objects are hidden first so a shorter number leaves no old digits showing.
            for (int i = 0; i < NumberObject.Length; i++)
            {
                NumberObject[i].SetActive(false);
            }

            for (int i = 0; i < NumberArray.Length - 1; i++)
            {
                NumberObject[i].SetActive(true);
                NumberObject[i].GetComponent<SpriteRenderer>().sprite = NumberImage[int.Parse(NumberArray[i])];
            }

        }
    }

    void OnMouseDown()
    {
        if (name == "refill_btn_1")
        {
			// A price equal to the balance is allowed and leaves zero cash; the added stock is
			// what readyToServeHandling's Update reacts to.
			if (refilAmount <= PlayerPrefs.GetInt("Total_Cash"))
			{
				SoundManager.Static.ButtonSoundPlay ();
				PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - refilAmount);
				
				PlayerPrefs.SetInt("cupcake1_count", PlayerPrefs.GetInt("cupcake1_count") + 10);

				SoundManager.Static.PuddingRefillSoundPlay ();
			}
			else
			{
				Debug.Log ("not enough coins");
				// The popup is parented under Panel_Dialog and its scale is then reset to one,
				// since setting the parent keeps world scale.
				GameObject NFPanel = Instantiate(TextFlyZone, new Vector3(0, -1250, 0), Quaternion.identity) as GameObject;
				NFPanel.transform.parent = Panel_Dialog.transform;
				NFPanel.transform.localScale = Vector3.one;
				NFPanel.GetComponent<PopupAchievement>().ShowPopup("Not enough coins.", 0.5f, 0.5f);
				SoundManager.Static.PromptPopUpSoundPlay ();
			}
        }

        if (name == "refill_btn_2")
        {
			if (refilAmount <= PlayerPrefs.GetInt("Total_Cash"))
			{
				SoundManager.Static.ButtonSoundPlay ();
				PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - refilAmount);
				
				PlayerPrefs.SetInt("cupcake2_count", PlayerPrefs.GetInt("cupcake2_count") + 10);

				SoundManager.Static.PuddingRefillSoundPlay ();
			}
			else
			{
				Debug.Log ("not enough coins");
				GameObject NFPanel = Instantiate(TextFlyZone, new Vector3(0, -1250, 0), Quaternion.identity) as GameObject;
				NFPanel.transform.parent = Panel_Dialog.transform;
				NFPanel.transform.localScale = Vector3.one;
				NFPanel.GetComponent<PopupAchievement>().ShowPopup("Not enough coins.", 0.5f, 0.5f);
				SoundManager.Static.PromptPopUpSoundPlay ();

			}
        }
    }
}
