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

    void Coin_Value(int ST)
    {
        if (ST >= 0)
        {

            string n = ST.ToString();
            string n1 = string.Empty;

            for (int z2 = 0; z2 < n.Length; z2++)
            {
                n1 += n[z2] + ",";
            }

            NumberArray = n1.Split(","[0]);
            Debug.Log("NumberArray " + NumberArray.Length);

            for (int z3 = 0; z3 < NumberObject.Length; z3++)
            {
                NumberObject[z3].SetActive(false);
            }

            for (int z4 = 0; z4 < NumberArray.Length - 1; z4++)
            {
                NumberObject[z4].SetActive(true);
                NumberObject[z4].GetComponent<SpriteRenderer>().sprite = NumberImage[int.Parse(NumberArray[z4])];
            }

        }
    }

    void OnMouseDown()
    {
        if (name == "refill_btn_1")
        {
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
