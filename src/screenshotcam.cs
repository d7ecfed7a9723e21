/*
 * Drives a free-flying camera from mouse and keys, and takes screenshots. A screenshot counter
 * persists in PlayerPrefs under picnumber; Start seeds it at 1 and each C press advances it.
 */
using UnityEngine;

public class screenshotcam : MonoBehaviour {

	public static int counter=0;
	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("picnumber"))
		{
			PlayerPrefs.SetInt("picnumber",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
			if(Input.GetKeyDown(KeyCode.C))
			{
				// The second argument is a supersize factor of 1, so the capture stays at screen
				// resolution.
				Application.CaptureScreenshot("C:\\Users\\Fenvolor\\Desktop\\Screenshoots\\"+PlayerPrefs.GetInt("picnumber")+".png",1);
				PlayerPrefs.SetInt("picnumber",PlayerPrefs.GetInt("picnumber")+1);
			}
			if ( Input.GetKeyDown(KeyCode.P) )
	        {
	            // P toggles timeScale between 0 and 1 and switches this camera on or off. It gets
	            // depth 1000 when on, so it renders over the other cameras.
	            Time.timeScale = Time.timeScale == 0 ? 1 : 0;
	            GetComponent<Camera>().enabled = !GetComponent<Camera>().enabled;
	            GetComponent<Camera>().depth = GetComponent<Camera>().enabled ? 1000 : -1000;
	        }


	        rotationX += Input.GetAxisRaw("Mouse X") * cameraSensitivity * 0.1f;
	        rotationY += Input.GetAxisRaw("Mouse Y") * cameraSensitivity * 0.1f;
	        // Pitch is clamped to ±90 degrees so the view cannot flip over; yaw is unbounded.
	        rotationY = Mathf.Clamp(rotationY, -90, 90);

	        // Yaw about up is applied before pitch about the local left axis, which keeps the
	        // horizon level.
	        transform.localRotation = Quaternion.AngleAxis(rotationX, Vector3.up);
	        transform.localRotation *= Quaternion.AngleAxis(rotationY, Vector3.left);

	        if ( Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) )
	        {
	            // Shift multiplies speed by fastMoveFactor; with the defaults, full Vertical input
	            // moves 10*3*0.1 = 3 units per frame, with no deltaTime scaling.
	            transform.position += transform.forward * (normalMoveSpeed * fastMoveFactor) * Input.GetAxisRaw("Vertical") * 0.1f;
	            transform.position += transform.right * (normalMoveSpeed * fastMoveFactor) * Input.GetAxisRaw("Horizontal") * 0.1f;
	        }
	        else if ( Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt) )
	        {
	            transform.position += transform.forward * (normalMoveSpeed * slowMoveFactor) * Input.GetAxisRaw("Vertical") * 0.1f;
	            transform.position += transform.right * (normalMoveSpeed * slowMoveFactor) * Input.GetAxisRaw("Horizontal") * 0.1f;
	        }
	        else
	        {
	            transform.position += transform.forward * normalMoveSpeed * Input.GetAxisRaw("Vertical") * 0.1f;
	            transform.position += transform.right * normalMoveSpeed * Input.GetAxisRaw("Horizontal") * 0.1f;
	        }

	        if ( Input.GetKey(KeyCode.Q) ) {
	            // With the default climbSpeed, Q rises 0.8 units per frame while E falls 0.4.
	            transform.position += transform.up * climbSpeed * 0.2f;
	        }
	        if ( Input.GetKey(KeyCode.E) ) {
	            transform.position -= transform.up * climbSpeed * 0.1f;
	        }
	        if ( Input.GetKeyDown(KeyCode.Home) ) 
	        {
	           

	        }
	}
	
	public float cameraSensitivity = 90;
	public float climbSpeed = 4;
	public float normalMoveSpeed = 10;
	public float slowMoveFactor = 0.25f;
	public float fastMoveFactor = 3;
	
	private float rotationX = 0.0f;
	private float rotationY = 0.0f;
}
