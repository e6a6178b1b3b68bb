/*
 * Slides an object from one transform's position to another's. When it arrives, it checks whether
 * the level can end or whether every customer has paid, then switches itself off.
 */
using UnityEngine;

public class anim_transfer : MonoBehaviour {

    public Transform initial_pos;
    public Transform final_pos;

	// Use this for initialization
	void OnEnable ()
    {       
        // Each enable restarts the slide from the start point, because arriving deactivates the
        // object.
        transform.position = initial_pos.position;
    }
	
	// Update is called once per frame
	void Update () 
	{
        if (transform.position != final_pos.position)
        {
            // Moves at most 15 units per second. MoveTowards lands exactly on the target, so the
            // else branch runs on the next frame.
            transform.position = Vector3.MoveTowards(transform.position, final_pos.position, Time.deltaTime * 15f);
        }
        else
        {           
            // If the level time is up, level-over is checked only when no customer is on screen
            // and play isn't stopped. Otherwise an empty screen triggers the all-cash-completed
            // step.
            if(DataEntry.level_time <= 0)
            {
                Debug.Log("only check when level time finish on bill click");
                if (!GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().isCustomerOnScreen() && !GameUIHandling.isStopEverything)
                     GameObject.Find("UI Root").GetComponent<GameUIHandling>().checkForLevelOver(0);
            }
            else
            {
                Debug.Log("only check when level time not finish on bill click");
                if (!GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().isCustomerOnScreen())
                    GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().allCustomerCashCompleted();
            }     
            gameObject.SetActive(false);          
        }
	}
}
