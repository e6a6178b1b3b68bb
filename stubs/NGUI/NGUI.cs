/*
 * Stand-in for the NGUI widgets the scripts read and write: a label's text and a 2D sprite's
 * sprite and fill. Nothing is drawn; the player's show command prints label texts.
 */
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
	public float fillAmount = 1f;
}
