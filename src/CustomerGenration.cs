/*
 * Spawns customers into a fixed set of slots (two by default, one in the tutorial) until
 * total_customer have been created, cycling through the allCustomers prefabs from a random start.
 * Each slot's object is kept in generatedCustomer, and a slot is refilled only when its entry is
 * null, which CustomerHandling sets when a customer leaves without a bill. Once the quota is
 * reached, offline mode asks GameUIHandling to check for level over when no bill is showing, while
 * online mode resets the count and reloads level data. current_customerNo is static and shared
 * with CustomerHandling.
 */
using UnityEngine;
using System.Collections;

public class CustomerGenration : MonoBehaviour {

	public GameObject[] allCustomers;
	int onScreenCustomers;
	public GameObject[] customer_place;
	public GameObject[] generatedCustomer;
	public static int current_customerNo;

	/// <summary>
	/// Both entries are 12, so the random pick below always gives a spawn x of 12.
	/// </summary>
	int[] initial_xPos = new int[] {12,12}; 

	int nextCustomerIndex;
	int total_customer;

	// Use this for initialization
	IEnumerator Start () {

		onScreenCustomers = 2;
		current_customerNo = 0;
		total_customer = DataEntry.levelTotal_customer;
		generatedCustomer = new GameObject[onScreenCustomers];
		// Random.Range with int bounds excludes the maximum, so this is a valid index from 0 to
		// allCustomers.Length-1.
		nextCustomerIndex = Random.Range(0,allCustomers.Length);

		// Spawning starts here only in offline non-tutorial play; online and tutorial play start
		// through the two public methods below.
		yield return new WaitForSeconds(5);

		if(GamePlayHandling.isOfflineMode && !PlayerPrefsX.GetBool("isTuotialActive")){
			for(int i=1; i<=onScreenCustomers; i++)
			{
				generate_Customer(i);
			}
		}
	}

	public void startGenerationFor_online(){
		total_customer = DataEntry.levelTotal_customer;
		for(int i=1; i<=onScreenCustomers; i++)
		{
			generate_Customer(i);
		}		
	}

	public void startGenerationFor_tut(){
		// The tutorial uses one slot and a quota of two customers.
		onScreenCustomers = 1;
		total_customer = 2;
		current_customerNo = 0;

		for(int i=1; i<=onScreenCustomers; i++)
		{
			generate_Customer(i);
		}
	}


	/// <summary>
	/// custNo is a 1-based slot number, so it indexes generatedCustomer and customer_place at
	/// custNo-1.
	/// </summary>
	public void generate_Customer(int custNo)
	{
		Debug.Log("in customer generation..");
		if(!GameUIHandling.isTimeOver && !GameUIHandling.isStopEverything){
			if(current_customerNo >= total_customer){
				if(GamePlayHandling.isOfflineMode)
				{
					Debug.Log("is cash on screen "+isCashOnScreen());
					if(!isCashOnScreen())
					{
						Debug.Log("all customer done nd let check the level over condition");
						GameObject.Find("UI Root").GetComponent<GameUIHandling>().checkForLevelOver(1);
					}
				}
				else
				{
					// The counter restarts and DataEntry reloads the selected level, so online
					// play keeps producing customers.
					current_customerNo = 0;
					GameObject.Find("PlayMode").GetComponent<DataEntry>().levelDataEntry(levelScreen_first.selectedLevel);
				}
				
			}else{
				StartCoroutine(generate_Customer_enum(custNo));
			}
		}
	}
	
	public IEnumerator generate_Customer_enum(int custNo)
	{
		// The slot is filled before the random wait, so a second call for the same slot during
		// that wait finds it occupied and spawns nothing.
		if((current_customerNo < total_customer) && (generatedCustomer[custNo-1] == null)){
			generatedCustomer [custNo - 1] = Instantiate (allCustomers [nextCustomerIndex]) as GameObject;
			nextCustomerIndex++;
			current_customerNo++;
			// With three prefabs, the index goes 2, then 3, then wraps to 0.
			if (nextCustomerIndex >= allCustomers.Length) {
				nextCustomerIndex = 0;
			}

			int xPosIndex = Random.Range(0,initial_xPos.Length);
			generatedCustomer[custNo-1].GetComponent<CustomerHandling>().initial_pos = new Vector3(initial_xPos[xPosIndex], customer_place[custNo-1].transform.position.y, 0);
			generatedCustomer[custNo-1].GetComponent<CustomerHandling>().final_pos = customer_place[custNo-1].transform.position;
			generatedCustomer[custNo-1].GetComponent<CustomerHandling>().bill_obj = customer_place[custNo-1].transform.Find("bill_amount").gameObject;
			generatedCustomer[custNo-1].GetComponent<CustomerHandling>().cust_no = custNo;
			generatedCustomer[custNo-1].GetComponent<CustomerHandling>().current_customerNo = current_customerNo;
			generatedCustomer [custNo - 1].transform.parent = transform;
			// The customer stays hidden for 0 to 4 whole seconds, or for none in the tutorial.
			generatedCustomer [custNo - 1].SetActive(false);
			
			int waitTime = Random.Range(0,5);

			if(PlayerPrefsX.GetBool("isTuotialActive")){
				waitTime = 0;
			}
			yield return new WaitForSeconds(waitTime);
			if(!GameUIHandling.isTimeOver && !GameUIHandling.isStopEverything){
				generatedCustomer [custNo - 1].SetActive(true);
			}
		}

		if(PlayerPrefsX.GetBool("isTuotialActive")){	
			GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut7").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Any filled slot counts while time is not over; after time is over, only active objects
	/// count.
	/// </summary>
	public bool isCustomerOnScreen()
	{
		for(int i=0; i<generatedCustomer.Length; i++){
			if(generatedCustomer[i] != null && (generatedCustomer[i].activeSelf || !GameUIHandling.isTimeOver)){
				return true;
			}
		}
		return false;
	}

	public bool isCashOnScreen()
	{
		for(int i=0; i<customer_place.Length; i++){
			if(customer_place[i] != null && customer_place[i].transform.Find("bill_amount").gameObject.activeSelf){
				Debug.Log("true...");
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// This is the same offline level-over check as in generate_Customer, but without the time-over
	/// guard or an online branch.
	/// </summary>
	public void allCustomerCashCompleted()
	{
		if(current_customerNo >= total_customer && !GameUIHandling.isStopEverything)
		{
			if(GamePlayHandling.isOfflineMode)
			{
				if(!isCashOnScreen())
				{
					Debug.Log("all customer done nd let check the level over condition from bill click");

					GameObject.Find("UI Root").GetComponent<GameUIHandling>().checkForLevelOver(1);
				}
			}
		}
	}
}
