/*
 * Controls a food item that the player drags onto a customer's order or the dustbin. Start records
 * the item's home position, scale and sorting order. In offline mode a drink first fills over time
 * and only then becomes draggable, while burger and sausage names are rebuilt from their visible
 * parts. Collision callbacks store the matching target in isCollide, selected_obj and
 * selectedCustomer, and OnMouseUp reads them on release. With no target the item glides home in
 * FixedUpdate; otherwise the order is served or the bin reacts, and the item is hidden and
 * destroyed.
 */
using UnityEngine;
using System.Collections;

public class itemsHandling : MonoBehaviour 
{
	/// <summary>
	/// Set by a release with no target; FixedUpdate then brings the item home and clears the flag
	/// on arrival.
	/// </summary>
	public bool isDropped;
	/// <summary>
	/// Gates every pointer handler; for an offline drink, startDrinkMaking sets it when filling
	/// finishes.
	/// </summary>
	public bool isCanDrag;
	public int pickUpLayer;

	private Vector3 initial_position;
	private Vector3 initial_scale;
	private int initial_layer;
    /// <summary>
    /// PlayerPrefs key whose value startDrinkMaking counts down in one-second steps.
    /// </summary>
    private string makingKey;
    /// <summary>
    /// Seconds already counted by startDrinkMaking; reset to 0 once the drink is ready.
    /// </summary>
    private int count;
    public Sprite readyImg;
    public Sprite pickUpImg;

    private DataEntry DE;
    /// <summary>
    /// Written by the collision callbacks and read by OnMouseUp; OnCollisionExit from any collider
    /// clears it.
    /// </summary>
    private bool isCollide;
    private GameObject selected_obj;
    private GameObject selectedCustomer;

	void Start () 
	{
        DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();
        count = 0;
		
		initial_position = transform.position;	
		initial_layer = transform.GetComponent<SpriteRenderer>().sortingOrder;
		initial_scale = transform.localScale;

        // Two offline drink checks share this condition. The first starts the fill timer; the
        // second shows fill_anim with a looping fill sound that plays only when music_on is 1.
        if (GamePlayHandling.isOfflineMode && name == "drink")
        {
            makingKey = "DrinkMakingTime_first";
            StartCoroutine("startDrinkMaking");          
        }

        if (GamePlayHandling.isOfflineMode && name == "drink")
        {
            transform.Find("fill_anim").gameObject.SetActive(true); transform.Find("fill_anim").GetComponent<AudioSource>().clip = SoundManager.Static.CoffeeFillSound;
            transform.Find("fill_anim").GetComponent<AudioSource>().loop = true;
            if (PlayerPrefs.GetInt("music_on", 1) == 1)
            {
                    transform.Find("fill_anim").GetComponent<AudioSource>().Play();
            }
            else
            {
                    transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
            }
        }

        if (GamePlayHandling.isOfflineMode)
        {
            // A burger or sausage that starts with parts already showing gets its matching name
            // before first use.
            if (name == "burger" || name == "sausage")
            {
                changeBurgerSasImg_local();
            }
        }      
	}

    /// <summary>
    /// Each pass waits one second, so the drink is ready after the stored time minus one seconds.
    /// For example, with 5 stored, count goes 0, 1, 2, 3 over four passes, and the fourth pass
    /// finds 3 not below 3. A stored value of 2 or less gives one second.
    /// </summary>
    IEnumerator startDrinkMaking()
    {
        yield return new WaitForSeconds(1);
        if (count < PlayerPrefs.GetInt(makingKey) - 2)
        {
            count++;
            StartCoroutine("startDrinkMaking");
        }
        else
        {
            // Ready: the drink becomes draggable, the fill animation is hidden and the ready
            // sprite is shown.
            isCanDrag = true;
            count = 0;
            transform.Find("fill_anim").gameObject.SetActive(false);            
            GetComponent<SpriteRenderer>().sprite = readyImg;
            StopCoroutine("startDrinkMaking");
        }        
    }

    void Update()
    {
        // Keeps the looping fill sound in step with the pause flag and the music setting while
        // fill_anim is visible. It starts when music is on and play isn't paused, and stops in
        // every other case.
        if (name == "drink")
        {
            if (!SoundManager.Static.PauseSound)
            {
                if (PlayerPrefs.GetInt("music_on", 1) == 1)
                {
                    if (transform.Find("fill_anim").gameObject.activeSelf && !transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying)
                    {
                        transform.Find("fill_anim").GetComponent<AudioSource>().Play();
                    }
                }
                else
                {
                    if (transform.Find("fill_anim").gameObject.activeSelf && transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying)
                    {
                        transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
                    }
                }
            }
            else
            {
                if (transform.Find("fill_anim").gameObject.activeSelf && transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying)
                {
                    transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
                }
            }
        }
    }

	void FixedUpdate()
	{
		if(isCanDrag && isDropped)
		{
			// Glides home at 15 units per second; the else branch runs once the item sits exactly
			// on its start point.
			if(transform.position != initial_position)
			{
				transform.position = Vector3.MoveTowards(transform.position, initial_position,Time.smoothDeltaTime*15f);
			}
			else
			{
				isDropped = false;
			    transform.position = initial_position;

                // In the tutorial, an item below order 100 is lifted by 200, e.g. 5 becomes 205.
                // Each child with a SpriteRenderer then sits at the item's order plus its index
                // plus one (206, 207 and so on). An item already at 100 or more keeps its order.
                if (PlayerPrefsX.GetBool("isTuotialActive"))
                {
                    if (transform.GetComponent<SpriteRenderer>().sortingOrder < 100)
                    {
                        SpriteRenderer SR = transform.GetComponent<SpriteRenderer>();
                        SR.sortingOrder = SR.sortingOrder + 200;
                    }
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                        {
                            transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = transform.GetComponent<SpriteRenderer>().sortingOrder + i + 1;
                        }
                    }
                }
                else
                {
                    // Outside the tutorial, the item returns to its starting order. Each child
                    // with a SpriteRenderer gets that order plus its index plus one, e.g. 5 gives
                    // 6, 7 and so on.
                    transform.GetComponent<SpriteRenderer>().sortingOrder = initial_layer;

                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                        {
                            transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = initial_layer + i + 1;
                        }
                    }
                }
                if (name == "drink")
                {
                    // The drink's fill sprite is kept one place above the cup.
                    transform.Find("fill").GetComponent<SpriteRenderer>().sortingOrder = transform.GetComponent<SpriteRenderer>().sortingOrder + 1;
                }
			}
		}
	}

	void OnMouseDown()
	{
		if (isCanDrag)
		{
            // The tutorial lift here matches the one in FixedUpdate, so picking up and returning
            // leave the same order.
            if (PlayerPrefsX.GetBool("isTuotialActive"))
            {
                if (transform.GetComponent<SpriteRenderer>().sortingOrder < 100)
                {
                    SpriteRenderer SR = transform.GetComponent<SpriteRenderer>();
                    SR.sortingOrder = SR.sortingOrder + 200;
                }

                for (int i = 0; i < transform.childCount; i++)
                {
                    if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                    {
                        transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = transform.GetComponent<SpriteRenderer>().sortingOrder + i + 1;
                    }
                }
            }
            else
            {
                // Outside the tutorial only the item itself jumps to pickUpLayer here; burger and
                // sausage children are restacked below.
                transform.GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer;
            }
				
			if(name == "drink")
			{
				transform.Find("fill").GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder +1;
                GetComponent<SpriteRenderer>().sprite = pickUpImg;				
			}	
			else if(name.Contains("burger"))
			{
				// The name is rebuilt from the visible parts in a fixed order. For example, tikki
				// and lattuce shown with tomato hidden gives "burger+tikki+lattuce".
				// OnCollisionStay compares this exact string with order names.
				string tempName = "burger";
				if(transform.Find("tikki").gameObject.activeSelf)
				{
					tempName = tempName + "+tikki";
				}
				if(transform.Find("tomato").gameObject.activeSelf)
				{
					tempName = tempName + "+tomato";
				}
				if(transform.Find("lattuce").gameObject.activeSelf)
				{
					tempName = tempName + "+lattuce";
				}
				name = tempName;

                if (!PlayerPrefsX.GetBool("isTuotialActive"))
                {
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                        {
                            transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer + i + 1;
                        }
                    }
                }                
			}
			else if(name.Contains("sausage"))
			{
				// Sausage works the same way: "sausage", then "+sas" and "+sauce" for each visible
				// part.
				string tempName = "sausage";
				if(transform.Find("sas").gameObject.activeSelf)
				{
					tempName = tempName + "+sas";
				}
				if(transform.Find("sauce").gameObject.activeSelf)
				{
					tempName = tempName + "+sauce";
				}				
				name = tempName;

                if (!PlayerPrefsX.GetBool("isTuotialActive"))
                {
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                        {
                            transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer + i + 1;
                        }
                    }
                }                
			}			
		}	
	}

	void OnMouseDrag()
	{
		if (isCanDrag)
		{
			isDropped = false;
			Vector3 position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y + 0.5f, 10.0f));
			transform.position = position;
		}	
	}

	void OnMouseUp()
	{
		if (isCanDrag)
		{
            // Every release restores the scale recorded in Start.
            transform.localScale = initial_scale;

            // With no target under the item, it is sent home; otherwise it is used up.
            if (!isCollide)
            {
                isDropped = true;                
            }
            else
            {              
                isDropped = false;

                // A customer order is tagged "served" and hidden before checkServedItem is called,
                // so the customer sees the order already changed.
                if (selected_obj.name != "Dustbin")
                {
                    selected_obj.tag = "served";
                    selected_obj.SetActive(false);
                }

                else
                {
                    // For the bin, its first child is hidden here, and checkForDustbin then shows
                    // it again briefly with the animation.
                    selected_obj.transform.GetChild(0).gameObject.SetActive(false);
                    Debug.Log(" d close");
                    if (selected_obj.GetComponent<dustbinHandling>() != null)
                    {
                        selected_obj.GetComponent<dustbinHandling>().checkForDustbin();
                    }
                }
                if (selectedCustomer != null) selectedCustomer.GetComponent<CustomerHandling>().checkServedItem();

                // In the tutorial, a burger dropped on a target moves from tut8 to tut9, and a
                // sausage from tut16 to tut17.
                if (PlayerPrefsX.GetBool("isTuotialActive") && name.Contains("burger"))
                {
                    Debug.Log("moe nexttt");
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut8").gameObject.SetActive(false);
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut9").gameObject.SetActive(true);
                }

                if (PlayerPrefsX.GetBool("isTuotialActive") && name.Contains("sausage"))
                {
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut16").gameObject.SetActive(false);
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut17").gameObject.SetActive(true);
                }


                // The sprite is hidden at once because the object is destroyed only 0.02 seconds
                // later.
                if (GetComponent<SpriteRenderer>() != null)
                {
                    GetComponent<SpriteRenderer>().enabled = false;
                }

                if (transform.name == "drink")
                {
                    transform.Find("fill").gameObject.SetActive(false);
                }
                // Each cupcake used lowers its stored count by one.
                if (transform.name == "cupcake1")
                {
                    PlayerPrefs.SetInt("cupcake1_count", PlayerPrefs.GetInt("cupcake1_count") - 1);
                }
                if (transform.name == "cupcake2")
                {
                    PlayerPrefs.SetInt("cupcake2_count", PlayerPrefs.GetInt("cupcake2_count") - 1);
                }

                Destroy(gameObject, 0.02f);
            }           
		}
	}    

    void OnCollisionStay(Collision col)
    {
        // Only an active order child whose name equals the item's current name counts. If several
        // match, the last one found in the loop is kept.
        if (col.transform.name.Contains("customer"))
        {
            foreach (Transform orders in col.transform.Find("Order").transform)
            {
                if ((name == orders.name) && orders.gameObject.activeSelf)
                {
                    selected_obj = orders.gameObject;
                    selectedCustomer = col.gameObject;
                    isCollide = true;
                }
            }
        }
        else if (col.gameObject.name == "Dustbin")
        {
            // Touching the bin marks it as the target and shows its first child while the item
            // stays over it.
            isCollide = true;
            selected_obj = col.gameObject;
            Debug.Log(" d open");
            col.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    void OnCollisionExit(Collision col)
    {
        // Leaving any collider clears the target flag, not only the collider that set it.
        isCollide = false;
        if (col.gameObject.name == "Dustbin")
        {
            Debug.Log(" d close");
            col.transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Public so that other components can call it after changing the item's parts. It renames a
    /// burger or sausage the same way OnMouseDown does, and in the tutorial lifts the sorting order
    /// and restacks the children as FixedUpdate does.
    /// </summary>
    public void changeBurgerSasImg_local()
    {       
        if (name.Contains("burger"))
        {
            string tempName = "burger";
            if (transform.Find("tikki").gameObject.activeSelf)
            {
                tempName = tempName + "+tikki";
            }
            if (transform.Find("tomato").gameObject.activeSelf)
            {
                tempName = tempName + "+tomato";
            }
            if (transform.Find("lattuce").gameObject.activeSelf)
            {
                tempName = tempName + "+lattuce";
            }
            name = tempName;

            if (PlayerPrefsX.GetBool("isTuotialActive"))
            {
                if (transform.GetComponent<SpriteRenderer>().sortingOrder < 100)
                {
                    SpriteRenderer SR = transform.GetComponent<SpriteRenderer>();
                    SR.sortingOrder = SR.sortingOrder + 200;
                }

                for (int i = 0; i < transform.childCount; i++)
                {
                    if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                    {
                        transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = transform.GetComponent<SpriteRenderer>().sortingOrder + i + 1;
                    }
                }
            }            
        }
        else if (name.Contains("sausage"))
        {
            string tempName = "sausage";
            if (transform.Find("sas").gameObject.activeSelf)
            {
                tempName = tempName + "+sas";
            }
            if (transform.Find("sauce").gameObject.activeSelf)
            {
                tempName = tempName + "+sauce";
            }
            name = tempName;

            if (PlayerPrefsX.GetBool("isTuotialActive"))
            {
                if (transform.GetComponent<SpriteRenderer>().sortingOrder < 100)
                {
                    SpriteRenderer SR = transform.GetComponent<SpriteRenderer>();
                    SR.sortingOrder = SR.sortingOrder + 200;
                }

                for (int i = 0; i < transform.childCount; i++)
                {
                    if (transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
                    {
                        transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = transform.GetComponent<SpriteRenderer>().sortingOrder + i + 1;
                    }
                }
            }
        }

        // Covers every item name: an offline tutorial item still below order 100 is lifted by 200.
        // Burgers and sausages were already lifted above, so they are not lifted twice.
        if (GamePlayHandling.isOfflineMode && PlayerPrefsX.GetBool("isTuotialActive") && GetComponent<SpriteRenderer>().sortingOrder < 100)
        {
            SpriteRenderer SR = GetComponent<SpriteRenderer>();
            SR.sortingOrder = SR.sortingOrder + 200;

        }
    }
}
