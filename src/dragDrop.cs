/*
 * Lets a sprite follow the pointer while isCanDrag is set, drawn at pickUpLayer while held. Once
 * isDropped is true, it glides back to its start point and its original sorting order is restored.
 */
using UnityEngine;

public class dragDrop : MonoBehaviour 
{
	public bool isDropped;
	public bool isCanDrag;
	public int pickUpLayer;

	private Vector3 initial_position;
	private int initial_layer;

	// Use this for initialization
	void Start () 
	{
		initial_position = transform.position;	
		initial_layer = transform.GetComponent<SpriteRenderer>().sortingOrder;
	}

	void FixedUpdate()
	{
		if(isCanDrag && isDropped)
		{
			if(transform.position != initial_position)
			{
				// Moves at 15 units per second; isDropped clears only on exact arrival at the
				// start point.
				transform.position = Vector3.MoveTowards(transform.position, initial_position,Time.smoothDeltaTime*15f);
			}
			else
			{
				isDropped = false;
				transform.position = initial_position;
                transform.GetComponent<SpriteRenderer>().sortingOrder = initial_layer;
			}
		}
	}

	void OnMouseDown()
	{
		if (isCanDrag)
		{
			transform.GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer;
		}
		
	}

	void OnMouseDrag()
	{
		if (isCanDrag)
		{
			isDropped = false;
			// The pointer is projected 10 units in front of the main camera, with y raised by half
			// a pixel.
			Vector3 position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y + 0.5f, 10.0f));
			transform.position = position;
		}	
	}
}
