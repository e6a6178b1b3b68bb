using UnityEngine;
using Xunit;

/// <summary>Starting a level past the tutorial, and the kitchen moves a player types.</summary>
public static class Play
{
	public const string Over = "UI Root/levelOver_panel/prompt_offline/";

	/// <summary>Loads a level on a save past the tutorial; the prefs given as key, value pairs are saved first.</summary>
	public static Commands Level (int level, bool start, params object[] prefs)
	{
		Commands player = Harness.Fresh ();
		Runtime.Run (2.1f);
		PlayerPrefsX.SetBool ("isTuotialActive", false);
		Harness.Save (prefs);
		levelScreen_first.selectedLevel = level;
		Application.LoadLevel ("PlayMode");
		player.Type ("wait 0.04");
		if (start)
			player.Type ("click UI Root/target_panel/prompt/play_btn");
		return player;
	}

	public static DataEntry Data { get { return GameObject.Find ("PlayMode").GetComponent<DataEntry> (); } }

	public static CustomerGenration Generation { get { return GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration> (); } }

	/// <summary>The coming customers each order one item, in this order (DataEntry.allOrders indexes).</summary>
	public static void Orders (params int[] items)
	{
		Data.customerOrderNoList.Clear ();
		Data.customerItemsList.Clear ();
		foreach (int item in items) {
			Data.customerOrderNoList.Add (1);
			Data.customerItemsList.Add (item);
		}
	}

	/// <summary>The path of the customer at a place (1 or 2).</summary>
	public static string Customer (int place)
	{
		return "CustomerGeneration/" + Generation.generatedCustomer [place - 1].name;
	}

	/// <summary>Level 1 started; its customers order these items; cook runs; then both customers stand waiting.</summary>
	public static Commands Waiting (System.Action<Commands> cook, params int[] items)
	{
		Commands player = Level (1, true);
		Orders (items);
		cook (player);
		Customers (player);
		return player;
	}

	/// <summary>Waits until both places have their customer standing with an order.</summary>
	public static void Customers (Commands player)
	{
		for (int i = 0; i < 800 && (!Standing (1) || !Standing (2)); i++)
			player.Type ("wait 0.02");
	}

	static bool Standing (int place)
	{
		GameObject c = Generation.generatedCustomer [place - 1];
		return c != null && c.activeInHierarchy && c.transform.position == c.GetComponent<CustomerHandling> ().final_pos && c.transform.Find ("Order").gameObject.activeSelf;
	}

	public static string Label (string path)
	{
		return Harness.Find (path).GetComponent<UILabel> ().text;
	}

	public static void Burger (Commands player)
	{
		player.Type ("tap Kitchen/burger_bun", "tap Kitchen/raw_tikki", "wait 10.1", "drag runTimeData/tikki onto runTimeData/burger");
		Assert.NotNull (Harness.Find ("runTimeData/burger+tikki"));
	}

	public static void HotDog (Commands player)
	{
		player.Type ("tap Kitchen/hotDog_bun", "tap Kitchen/raw_sas", "wait 10.1", "drag runTimeData/sas onto runTimeData/sausage");
		Assert.NotNull (Harness.Find ("runTimeData/sausage+sas"));
	}
}
