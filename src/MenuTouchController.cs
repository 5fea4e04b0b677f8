/*
 * With exactly one touch, it sets bTouch and moves the object to a point 10 units along the camera
 * ray with z flattened to 0. With none, it parks the object at 1000 on each axis. Two or more
 * touches change nothing.
 */
using UnityEngine;

public class MenuTouchController : MonoBehaviour {

	public bool bTouch;


	public void FixedUpdate () {

		if (Input.touchCount == 1) {

			bTouch = true;
			Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);

			transform.position = ray.GetPoint (10);
			transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
		}

		if (Input.touchCount == 0) {
				
			bTouch = false;
			transform.position = new Vector3(1000, 1000, 1000);

		}

	}
}
