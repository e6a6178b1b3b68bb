using UnityEngine;


/// <summary>
/// Topping functionality class.
/// </summary>
public class toppingFunctionality : MonoBehaviour {

    public bool isDropped;
    public bool isCanDrag;
    public int pickUpLayer;

    Vector3 initial_position;
    Vector3 initial_scale;
    int initial_layer;

    bool isCollide;

    GameObject selected_obj;
    GameObject collided_obj;


    // Use this for initialization
    void Start()
    {
        initial_position = this.transform.position;
        initial_layer = this.transform.GetComponent<SpriteRenderer>().sortingOrder;
        initial_scale = this.transform.localScale;

    }


    /// <summary>
    /// This function is called every fixed framerate frame
    /// </summary>
    void FixedUpdate()
    {
        if (isCanDrag && isDropped)
        {
            if (this.transform.position != initial_position)
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, initial_position, Time.smoothDeltaTime * 15);
            }
            else
            {
                isDropped = false;
                this.transform.position = initial_position;
                this.transform.GetComponent<SpriteRenderer>().sortingOrder = initial_layer;
                if (this.name != "sauce" && this.GetComponent<SpriteRenderer>() != null)
                {
                    this.GetComponent<SpriteRenderer>().enabled = false;
                }
            }
        }

    }


    /// <summary>
    /// This function is called when the mouse is clicked over a collider or 
    /// on a GUIElement.
    /// </summary>
    void OnMouseDown()
    {
        if (isCanDrag)
        {
            SoundManager.Static.TableItemTapSoundPlay();
            this.transform.GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer;
        }
    }


    /// <summary>
    /// This function is called when the mouse is dragged over a collider or 
    /// on a GUIElement.
    /// </summary>
    void OnMouseDrag()
    {
        if (isCanDrag)
        {
            isDropped = false;

            Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y + 0.5f, 10));

            this.transform.position = pos;

            if (this.name != "sauce" && this.GetComponent<SpriteRenderer>() != null)
            {
                this.GetComponent<SpriteRenderer>().enabled = true;
            }
        }

    }

    /// <summary>
    /// This function is called when the mouse is released over a collider or 
    /// on a GUIElement.
    /// </summary>
    void OnMouseUp()
    {
        if (isCanDrag)
        {
            this.transform.localScale = initial_scale;

            if (!isCollide)
            {
                isDropped = true;
            }
            else {
                
                isDropped = false;

                if (selected_obj.name!="Dustbin")
                {
                    selected_obj.SetActive(true);

                    if (collided_obj.GetComponent<itemsHandling>()!=null)
                    {
                        collided_obj.GetComponent<itemsHandling>().changeBurgerSasImg_local();
                    }
                }

                if (this.name != "sauce")
                {
                    if (this.GetComponent<SpriteRenderer>() != null)
                    {
                        this.GetComponent<SpriteRenderer>().enabled = false;
                    }

                    Destroy(this.gameObject, 0.1f);
                
                }
                else
                {
                    isDropped = true;
                }
            }
            

        }


    }

    /// <summary>
    /// OnCollisionStay is called once per frame for every collider/rigidbody
    /// that is touching this rigidbody/collider.
    /// </summary>
    /// <param name="col">The Collision data associated with this collision.</param>
    void OnCollisionStay(Collision col)
    {

        if ((this.name == "tomato" || this.name == "lattuce") && col.transform.name.Contains("burger+tikki"))
        {
				if (col.transform.Find(this.name)!=null)
				{
					if (!col.transform.Find(this.name).gameObject.activeSelf)
			        {
			            selected_obj = col.transform.Find(this.name).gameObject;

			            if (this.name=="tomato" && collided_obj != col.gameObject)
			            {
			                SoundManager.Static.AddTomatoSoundPlay();

			            }else if (this.name=="lattuce" && collided_obj != col.gameObject)
			            {
			                SoundManager.Static.AddLattuceSoundPlay();
			            }

			            isCollide = true;
			            collided_obj = col.gameObject;
			        }

				}


        }
        else if (col.transform.Find(this.name) != null && this.name == "sauce" && col.transform.name.Contains("sausage+sas"))
        {
            if (!col.transform.Find(this.name).gameObject.activeSelf)
            {
                selected_obj = col.transform.Find(this.name).gameObject;

                if (collided_obj != col.gameObject)
                {
                    SoundManager.Static.AddSauseSoundPlay();
                }

                isCollide = true;
                collided_obj = col.gameObject;
            }

        }else if (col.gameObject.name=="Dustbin")
        {
            isCollide = true;
            selected_obj = col.gameObject;
        }

    }

    /// <summary>
    /// OnCollisionExit is called when this collider/rigidbody has
    /// stopped touching another rigidbody/collider.
    /// </summary>
    /// <param name="col">The Collision data associated with this collision.</param>
    void OnCollisionExit(Collision col)
    {
        isCollide = false;
    }





}
