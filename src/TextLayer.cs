/*
 * On start, sets this object's Renderer sortingOrder to SortLayer, if a Renderer exists.
 */
using UnityEngine;


public class TextLayer : MonoBehaviour
{

	public int SortLayer;

	void Start ()
	{
		Renderer rend = gameObject.GetComponent<Renderer> ();
		if (rend != null) {
			rend.sortingOrder = SortLayer;
		}
	}
	
	void Update ()
	{
	
	}
}
