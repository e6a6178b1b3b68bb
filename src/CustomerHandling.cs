/*
 * Runs one customer: it walks from initial_pos to final_pos, shows its order, blinks, and loses
 * patience (currentHealth) every 0.25 seconds. When every order is served, or patience reaches
 * zero, it walks back to initial_pos and is destroyed. Orders are taken from DataEntry's queues,
 * where customerOrderNoList gives a count and customerItemsList gives item indices, or are fixed
 * items in the tutorial. On leaving, checkAmount prices the served items and either shows the
 * slot's bill or frees the slot and asks CustomerGenration for the next customer. checkLayer
 * shifts sprite sorting orders, +10 on arrival and -10 on leaving, around an initial -20.
 */
using UnityEngine;
using System.Collections;

public class CustomerHandling : MonoBehaviour {

	public int cust_no;
	/// <summary>
	/// This holds the shared counter's value at spawn time and is later passed to
	/// resetCustomerLabel.
	/// </summary>
	public int current_customerNo;

	public Vector3 initial_pos;
	public Vector3 final_pos;
	
	bool isComing;
	bool isGoing;
	bool isTimeOut;
	
	DataEntry DE;

	public GameObject OrderPrompt;
	public GameObject bar;
	public GameObject bill_obj;
	public Transform[] order_place;
	
	/// <summary>
	/// Patience runs from 0 to 100, and the bar's y scale is currentHealth/100.
	/// </summary>
	public float currentHealth;
	
	int noOfOrders;
	int billAmount;

	public GameObject expression;
	public Sprite openEye;
	public Sprite closeEye;

	public int CustomerIndex;

	GameUIHandling GUIH;
	bool isImpatientSound;
	bool isAngrySound;
	int orderItem;

	void Start () {

		isComing = true;
		isGoing = false;
		isTimeOut = false;
		noOfOrders = 0;
		billAmount = 0;
		currentHealth = 100;
		
		DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();
		GUIH = GameObject.Find("UI Root").GetComponent<GameUIHandling>();
		
		OrderPrompt.SetActive(false);

		checkLayer(-20);        

		// A customer that spawns after everything has stopped removes itself almost at once.
		if(GameUIHandling.isStopEverything){
			Destroy(gameObject,0.01f);
		}

	}
	
	void FixedUpdate () {
				
		// Customers tagged "enemy" skip all movement and arrival logic.
		if(tag != "enemy"){
			if(isComing){
				if(transform.position != final_pos)
				{
					// MoveTowards never overshoots, so the position ends up equal to final_pos at
					// 5 units per second, and the else branch then runs once.
					transform.position = Vector3.MoveTowards (transform.position, final_pos, Time.deltaTime * 5f);
				}
				else
				{
					isComing = false;
					transform.position = final_pos;
					
					GUIH.resetCustomerLabel(current_customerNo);
						SoundManager.Static.CustomerComeSoundPlay(CustomerIndex);
					checkLayer(10);
					transform.Find("Order").gameObject.SetActive(true);
					checkForOrderItem();

					currentHealth = 100;
					StartCoroutine("blinkEye");
										
					// Outside the tutorial, one point is lost per tick, so a full bar empties in
					// 100 ticks, which is 25 seconds after a 0.5-second delay.
					InvokeRepeating("health_bar_fn",0.5f,0.25f);
					
				}
			}
			
			// Both a served customer and a timed-out one walk back, and reaching the start
			// destroys the object.
			if(isGoing || isTimeOut)
			{
				if(transform.position != initial_pos)
				{
					if(tag != "enemy"){
						transform.position = Vector3.MoveTowards (transform.position, initial_pos, Time.deltaTime * 5f);
					}
				}
				else
				{
					isGoing = false;
					isTimeOut = false;
					Destroy(gameObject, 0.1f);
				}
			}
		}
	}

	IEnumerator blinkEye()
	{
		// The wait is 1 to 7 whole seconds, and the coroutine restarts itself by name so that
		// StopCoroutine("blinkEye") in checkAmount can end the loop.
		int blinkWait = Random.Range(1,8);
		yield return new WaitForSeconds(blinkWait);
		transform.Find("customer/eye1").GetComponent<SpriteRenderer>().sprite = closeEye;
		transform.Find("customer/eye2").GetComponent<SpriteRenderer>().sprite = closeEye;
		yield return new WaitForSeconds(0.2f);
		transform.Find("customer/eye1").GetComponent<SpriteRenderer>().sprite = openEye;
		transform.Find("customer/eye2").GetComponent<SpriteRenderer>().sprite = openEye;

		StartCoroutine("blinkEye");
	}
	
	void health_bar_fn(){

		if(currentHealth > 0){
			if(!PlayerPrefsX.GetBool("isTuotialActive")){
				currentHealth--;
			}
			
			bar.transform.localScale = new Vector3(1,(currentHealth/100),1);
			
			// The face bands are above 70, then 41 to 70, then 40 or below, and each of the
			// impatient and angry sounds plays at most once per customer.
			if(currentHealth > 70){
				expression.transform.Find("exp1").gameObject.SetActive(true);
				expression.transform.Find("exp2").gameObject.SetActive(false);
				expression.transform.Find("exp3").gameObject.SetActive(false);
				OrderPrompt.transform.Find("smile1").gameObject.SetActive(true);
				OrderPrompt.transform.Find("smile2").gameObject.SetActive(false);
				OrderPrompt.transform.Find("smile3").gameObject.SetActive(false);
				
			}
			else if(currentHealth > 40 && currentHealth <= 70){
				
				expression.transform.Find("exp1").gameObject.SetActive(false);
				expression.transform.Find("exp2").gameObject.SetActive(true);
				expression.transform.Find("exp3").gameObject.SetActive(false);
				OrderPrompt.transform.Find("smile1").gameObject.SetActive(false);
				OrderPrompt.transform.Find("smile2").gameObject.SetActive(true);
				OrderPrompt.transform.Find("smile3").gameObject.SetActive(false);
				if(!isImpatientSound){
					isImpatientSound = true;
						SoundManager.Static.CustomerImpatientSoundPlay(CustomerIndex);
				}
			}
			else if(currentHealth <= 40){
				
				expression.transform.Find("exp1").gameObject.SetActive(false);
				expression.transform.Find("exp2").gameObject.SetActive(false);
				expression.transform.Find("exp3").gameObject.SetActive(true);
				OrderPrompt.transform.Find("smile1").gameObject.SetActive(false);
				OrderPrompt.transform.Find("smile2").gameObject.SetActive(false);
				OrderPrompt.transform.Find("smile3").gameObject.SetActive(true);
				if(!isAngrySound){
					isAngrySound = true;
						SoundManager.Static.CustomerAngrySoundPlay(CustomerIndex);
				}
			}
			
		}else{
			// Patience has run out, so ticking stops and checkAmount bills any items already
			// served before the customer walks off.
			currentHealth = 0;
			bar.transform.localScale = new Vector3(1,(currentHealth/100),1);
			CancelInvoke("health_bar_fn");
				SoundManager.Static.CustomerLeaveSoundPlay(CustomerIndex);
			isTimeOut = true;
			checkAmount();
			Debug.Log("time out and m going,,, bill amount :"+billAmount);
			
			// Once level time is over and nothing was billed, the level ends with
			// checkForLevelOver(0) only if no other customer remains.
			if(DataEntry.level_time <= 0 && billAmount <= 0){
				Debug.Log("only check when level time finish on customer handling");
				if(!GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().isCustomerOnScreen()){
					GameObject.Find("UI Root").GetComponent<GameUIHandling>().checkForLevelOver(0);
				}
			}
			
		}
	}

	void checkForOrderItem()
	{
		OrderPrompt.SetActive(true);
		// The tutorial always gives one order, chosen by the shared counter: the first customer
		// gets allOrders[0] and the second gets allOrders[6].
		if(PlayerPrefsX.GetBool("isTuotialActive")){
			noOfOrders = 1;
			if(CustomerGenration.current_customerNo == 1){
				GameObject order1 = Instantiate(DE.allOrders[0]) as GameObject;
				order1.transform.parent = OrderPrompt.transform;
				order1.transform.localPosition = order_place[1].transform.localPosition;
				order1.transform.localScale = new Vector3(0.8f,0.8f,1);
				// Removing "(Clone)" leaves the prefab's name, which checkAmount passes to
				// DE.itemPricetoPay.
				order1.name = order1.name.Replace ("(Clone)", string.Empty);

				if(PlayerPrefsX.GetBool("isTuotialActive")){	
					GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut8").gameObject.SetActive(true);
					checkLayer(200);
					
					// The order sprite is raised by 200 and its child sprites by 202, together
					// with checkLayer(200) on the customer.
					order1.GetComponent<SpriteRenderer>().sortingOrder = order1.GetComponent<SpriteRenderer>().sortingOrder + 200;
					foreach (Transform child in order1.transform) {
						if(child.GetComponent<SpriteRenderer>() != null)
						{
							child.GetComponent<SpriteRenderer>().sortingOrder = child.GetComponent<SpriteRenderer>().sortingOrder + 202;
						}
					}
				}
				
			}
			else if(CustomerGenration.current_customerNo == 2){
				GameObject order1 = Instantiate(DE.allOrders[6]) as GameObject;
				order1.transform.parent = OrderPrompt.transform;
				order1.transform.localPosition = order_place[1].transform.localPosition;
				order1.transform.localScale = new Vector3(0.8f,0.8f,1);
				order1.name = order1.name.Replace ("(Clone)", string.Empty);

				if(PlayerPrefsX.GetBool("isTuotialActive")){	
					GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut11").gameObject.SetActive(true);
					checkLayer(200);
					
					
					order1.GetComponent<SpriteRenderer>().sortingOrder = order1.GetComponent<SpriteRenderer>().sortingOrder + 200;
					foreach (Transform child in order1.transform) {
						if(child.GetComponent<SpriteRenderer>() != null)
						{
							child.GetComponent<SpriteRenderer>().sortingOrder = child.GetComponent<SpriteRenderer>().sortingOrder + 202;
						}
					}
				}
				
			}
		}else{
			// The count is taken from the front of the queue; if the queue is empty, noOfOrders
			// keeps its value of 0 from Start.
			if(DE.customerOrderNoList.Count > 0){
				noOfOrders = DE.customerOrderNoList[0];
				DE.customerOrderNoList.RemoveAt(0);
			}
			
			// With items [3,5,...], two orders put allOrders[3] at order_place[0] and allOrders[5]
			// at order_place[1].
			for(int i=1; i<=noOfOrders; i++)
			{
				if(DE.customerItemsList.Count > 0){
					orderItem = DE.customerItemsList[0];
					DE.customerItemsList.RemoveAt(0);
				
					GameObject order1 = Instantiate(DE.allOrders[orderItem], Vector3.zero, Quaternion.identity) as GameObject;
					order1.transform.parent = OrderPrompt.transform;
					order1.transform.localPosition = order_place[i-1].transform.localPosition;
					order1.transform.localScale = new Vector3(0.8f,0.8f,1);
					order1.name = order1.name.Replace ("(Clone)", string.Empty);
				}
				
			}	
		}		
	}
	
	public void checkServedItem()
	{
				
		// Each call adds 20 patience, capped at 100 (85 becomes 100), and then counts the
		// OrderPrompt children tagged "served".
		int servedCount = 0;
		if(currentHealth < 100){
			currentHealth = currentHealth+20;
			if(currentHealth > 100){
				currentHealth = 100;
			}
		}
		for(int i=0; i<OrderPrompt.transform.childCount; i++)
		{
			if(OrderPrompt.transform.GetChild(i).tag == "served")
			{
				servedCount++;
			}
		}
		Debug.Log(servedCount+" "+noOfOrders);
		if(servedCount == noOfOrders)
		{
			DataEntry.serverdCustomer++;
			checkAmount();
			transform.Find("Order").gameObject.SetActive(false);
			Debug.Log("all item served m going back...and bill is :"+billAmount);
			isGoing = true;
		}
	}
	
	void checkAmount()
	{
		// The bill is the total price of the served items only, so a timed-out customer pays for
		// partial service.
		billAmount = 0;
		foreach(Transform order in OrderPrompt.transform)
		{
			if(order.tag == "served"){

				billAmount = billAmount + DE.itemPricetoPay(order.name);
			}
		}
		
		transform.Find("Order").gameObject.SetActive(false);
		
		// The tip is 4 at a patience of 70 or more and 2 from 40 to 69, with none below; at
		// exactly 70 the face shows exp2 but the tip is still 4.
		if(currentHealth >= 70){
			DataEntry.leveltip = DataEntry.leveltip+4;
		}
		else if(currentHealth >= 40 && currentHealth < 70){
			DataEntry.leveltip = DataEntry.leveltip+2;
		}
		
		// With nothing to pay, the slot is cleared and refilled at once; otherwise the bill object
		// gets the amount and the slot number.
		if(billAmount > 0){
			bill_obj.SetActive(true);
			bill_obj.GetComponent<onBillClick>().payAmount = billAmount;
			bill_obj.GetComponent<onBillClick>().custNo = cust_no;
		}else{
			GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[cust_no-1] = null;
			GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(cust_no);
		}
		StopCoroutine("blinkEye");
		transform.Find("customer/eye1").GetComponent<SpriteRenderer>().sprite = openEye;
		transform.Find("customer/eye2").GetComponent<SpriteRenderer>().sprite = openEye;
		checkLayer(-10);
	}

	/// <summary>
	/// layerAdd is added to the sorting order of the customer's child sprites, skipping the last
	/// child. It is also added to the children of the currently active expression only, and, in the
	/// tutorial, to the order prompt and its smile sprites.
	/// </summary>
	void checkLayer(int layerAdd){
		GameObject customer = transform.Find("customer").gameObject;

		for(int i=0; i<customer.transform.childCount-1; i++)
		{
			if(customer.transform.GetChild(i).GetComponent<SpriteRenderer>() != null)
			{
				customer.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = customer.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
			}
		}
		for(int i=0; i<expression.transform.childCount; i++)
		{
			if(expression.transform.GetChild(i).gameObject.activeSelf){
				foreach (Transform child in expression.transform.GetChild(i)) {
					child.GetComponent<SpriteRenderer>().sortingOrder = child.GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
				}	
			}		
		}
		if(PlayerPrefsX.GetBool("isTuotialActive")){
			OrderPrompt.GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.GetComponent<SpriteRenderer>().sortingOrder + layerAdd;

			OrderPrompt.transform.Find("smile1").GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.transform.Find("smile1").GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
			OrderPrompt.transform.Find("smile1/bg").GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.transform.Find("smile1/bg").GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
			OrderPrompt.transform.Find("smile2").GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.transform.Find("smile2").GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
			OrderPrompt.transform.Find("smile2/bg").GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.transform.Find("smile2/bg").GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
			OrderPrompt.transform.Find("smile3").GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.transform.Find("smile3").GetComponent<SpriteRenderer>().sortingOrder + layerAdd;
			OrderPrompt.transform.Find("smile3/bg").GetComponent<SpriteRenderer>().sortingOrder = OrderPrompt.transform.Find("smile3/bg").GetComponent<SpriteRenderer>().sortingOrder + layerAdd;

		}
	}
}
