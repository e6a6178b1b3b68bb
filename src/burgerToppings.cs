/*
 * Handles clicks on the lettuce, tomato and sauce toppings. If the topping's purchase flag in
 * PlayerPrefs is 1, it finds the first of three serving slots that shows the matching base but not
 * yet this topping. It turns the topping on there, renames that item and plays its plate
 * animation. Lettuce and tomato use the slots on "burger_bun", and any other name uses the slots
 * on "hotDog_bun".
 */
using UnityEngine;

public class burgerToppings : MonoBehaviour 
{
	private GameObject[] allPlace;

    private raw_data RD;

	// Use this for initialization
	void Start () 
    {
        if (name == "lattuce" || name == "tomato")
        {
            RD = GameObject.Find("burger_bun").GetComponent<raw_data>();
            allPlace = new GameObject[] { RD.burger1, RD.burger2, RD.burger3 };
        }
        else
        {
            RD = GameObject.Find("hotDog_bun").GetComponent<raw_data>();
            allPlace = new GameObject[] { RD.sausage1, RD.sausage2, RD.sausage3 };
        }        
	}

    void OnMouseDown()
    {       
        // Any other name, or a flag other than 1, makes the click do nothing.
        if (name == "lattuce" && PlayerPrefs.GetInt("isLattuceBought") == 1)
        {
            findRightPlace();           
        }
        else if(name == "tomato" && PlayerPrefs.GetInt("isTomatoBought") == 1)
        {
            findRightPlace();          
        }
        else if(name == "sauce" && PlayerPrefs.GetInt("isSauceBought") == 1)
        {
            findRightPlace();          
        }
    }

	void findRightPlace()
	{
        bool isFound = false;

        // The slots are read again on each click, so an item placed in a slot after Start is
        // found; null slots are skipped.
        if (name == "lattuce" || name == "tomato")
        {
            RD = GameObject.Find("burger_bun").GetComponent<raw_data>();
            allPlace = new GameObject[] { RD.burger1, RD.burger2, RD.burger3 };
        }
        else
        {
            RD = GameObject.Find("hotDog_bun").GetComponent<raw_data>();
            allPlace = new GameObject[] { RD.sausage1, RD.sausage2, RD.sausage3 };
        } 

        foreach (GameObject current in allPlace)
        {
            if (current != null)
            {
                if (current.transform.Find(name) != null)
                {
                    if (!current.transform.Find(name).gameObject.activeSelf)
                    {
                        // A topping goes only onto a slot whose base is showing: "tikki" for
                        // lettuce and tomato, "sas" for sauce. A slot that already shows the
                        // topping is passed over.
                        if (((name == "lattuce" || name == "tomato") && current.transform.Find("tikki").gameObject.activeSelf) || (name == "sauce" && current.transform.Find("sas").gameObject.activeSelf))
                        {
                            Debug.Log("find the place....");

                            current.transform.Find(name).gameObject.SetActive(true);

                            if (current.GetComponent<itemsHandling>() != null)
                            {
                                // Rebuilds the item's name from its visible parts so it can match
                                // an order, e.g. "burger+tikki+lattuce".
                                current.GetComponent<itemsHandling>().changeBurgerSasImg_local();
                            }
                            isFound = true;

                            if (current.GetComponent<Animation>() != null)
                            {
                                current.GetComponent<Animation>().Play("plateAnim");
                            }

                            // Returning at the first match means one click fills at most one slot,
                            // checked in the order slot 1, 2, 3.
                            return;
                        }
                    }
                }              
            }
        }

        if (!isFound)
        {
            Debug.Log("not found place");
        }

        return;       
	}
}
