/*
 * Checks two view components in level 1, started without clicking play. The viewport camera is
 * enabled only while the in-app panel is open and fits its rect to its markers. The bill sprite on
 * place1 gets its sorting order once the object starts.
 */
using UnityEngine;
using Xunit;

public class ViewTests
{
	[Fact]
	public void TheViewportCameraFollowsItsMarkersWhileTheyShow ()
	{
		Commands player = Play.Level (1, false);
		Camera camera = Harness.Find ("ViewportCamera").GetComponent<Camera> ();
		Assert.False (camera.enabled);
		player.Type ("click UI Root/HUD/inapp_btn");
		Assert.True (camera.enabled);
		// markers at (-4, 3) and (4, -3) seen by an orthographic camera of size 5 on a 1280x720 screen
		Assert.Equal (0.275f, camera.rect.x, 3);
		Assert.Equal (0.2f, camera.rect.y, 3);
		Assert.Equal (0.45f, camera.rect.width, 3);
		Assert.Equal (0.6f, camera.rect.height, 3);
		Assert.Equal (0.6f, camera.orthographicSize, 3);
		player.Type ("click UI Root/InAppPanel/store/close_btn");
		Assert.False (camera.enabled);
	}

	[Fact]
	public void TextLayerSetsItsSortingOrderOnStart ()
	{
		Commands player = Play.Level (1, false);
		GameObject bill = Harness.Find ("CustomerGeneration/place1/bill_amount");
		Assert.Equal (0, bill.GetComponent<SpriteRenderer> ().sortingOrder);
		// The order stays 0 while the object is inactive. Activating it and waiting one step lets
		// its start run, which sets 60.
		bill.SetActive (true);
		player.Type ("wait 0.02");
		Assert.Equal (60, bill.GetComponent<SpriteRenderer> ().sortingOrder);
	}
}
