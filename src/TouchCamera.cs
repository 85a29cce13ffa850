/*
 * Pans, rotates and zooms an orthographic camera from touches, comparing each frame's touches with
 * positions kept from the last frame; lifting all fingers clears them so the next touch starts
 * fresh.
 */
using UnityEngine;

/// <summary>
/// Touch camera.
/// </summary>
public class TouchCamera : MonoBehaviour
{
	Vector2? [] oldTouchPositions = {
		null,
		null
	};
	Vector2 oldTouchVector;
	float oldTouchDistance;
    Camera camera;
	
	// Use this for initialization
	void Start ()
	{
        camera = gameObject.GetComponent<Camera>();
		
	}
	
	// Update is called once per frame
	void Update ()

        {
            if (((Input.touchCount == 0))){
		oldTouchPositions[0] = null;
		oldTouchPositions[1] = null;
	} else if (((Input.touchCount == 1))){
		// A stored second position means two fingers were down last frame, so the single finger is
		// re-anchored instead of moved, avoiding a jump.
		if (((oldTouchPositions[0] == null)) 
			|| ((oldTouchPositions[1] != null))) {
			oldTouchPositions[0] = Input.GetTouch(0).position;
			oldTouchPositions[1] = null;
		} else {
			Vector2 screen = Input.GetTouch(0).position;
			#region ======= 移動 =======
			// Pixel delta times orthographicSize over pixelHeight, times 2, gives world units:
			// with size 5 and 1000 pixels, a 100-pixel drag moves 1 unit.
			transform.position += transform.TransformDirection(((((Vector2)(oldTouchPositions[0] - screen)) 
						* camera.orthographicSize) 
						/ camera.pixelHeight) 
						* 2);
			#endregion
			
			oldTouchPositions[0] = screen;
		}
		
	} else {
		if ((oldTouchPositions[1] == null)) {
			oldTouchPositions[0] = Input.GetTouch(0).position;
			oldTouchPositions[1] = Input.GetTouch(1).position;
			oldTouchVector = (Vector2)(oldTouchPositions[0] - oldTouchPositions[1]);
			oldTouchDistance = oldTouchVector.magnitude;
		} else {
			Vector2 screen = new Vector2(this.camera.pixelWidth, this.camera.pixelHeight);
			Vector2[] touchPositions = {
				Input.GetTouch(0).position,
				Input.GetTouch(1).position
			};
			Vector2 newTouchVector = touchPositions[0] - touchPositions[1];
			float newTouchDistance = newTouchVector.magnitude;
			#region ======= 移動 =======
			transform.position += transform.TransformDirection((Vector2)((((oldTouchPositions[0] + oldTouchPositions[1]) 
						- screen) 
						* camera.orthographicSize) 
						/ screen.y));
			#endregion
			
			#region ======= 回転 =======
        // Cross product over both lengths is the sine of the turn between old and new finger
        // vectors; its arcsine, divided by the degree-to-radian factor, is degrees.
        transform.localRotation *= Quaternion.Euler(new Vector3(0,0,(Mathf.Asin(Mathf.Clamp(((((oldTouchVector.y * newTouchVector.x) - (oldTouchVector.x * newTouchVector.y)) 
									/ oldTouchDistance) 
									/ newTouchDistance),-1,1)) 
								/ 0.0174532924f)));
			#endregion
			
			#region ======= ズーム =======
			// Spreading fingers from 200 to 400 pixels apart halves the size, zooming in.
			camera.orthographicSize *= oldTouchDistance / newTouchDistance;
			#endregion
			
			#region ======= 位置補正 =======
            // Removing the new midpoint's offset after adding the old one keeps the point under
            // the fingers fixed.
            transform.position -= transform.TransformDirection(((touchPositions[0] + touchPositions[1]) 
						- screen) 
						* camera.orthographicSize 
						/ screen.y);
			#endregion
			
			oldTouchPositions[0] = touchPositions[0];
			oldTouchPositions[1] = touchPositions[1];
			oldTouchVector = newTouchVector;
			oldTouchDistance = newTouchDistance;
		}
		
	}
        }
}
