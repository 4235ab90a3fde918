/*
 * Drives a room scene from key presses and string commands. Update maps nine keys to camera
 * choices, and public methods taking a string switch which camera object is active, show or hide
 * tagged objects, start or stop Rotate components, and swap textures on the wall, floor, bed,
 * chair, door and side objects. Camera sliding takes two steps: SetCamOffset or
 * SetSimulateCamOffset only store camOffsetFactor, and LateUpdate reads it every frame to ease
 * this object's x position toward a target. Each texture or camera change runs only when at least
 * one object carries the matching tag.
 */
using System.Globalization;
using UnityEngine;

public class HomeSwitch : MonoBehaviour
{
/// <summary>
/// Target position rebuilt in every LateUpdate and used only within that same frame.
/// </summary>
private Vector3 newPosition;
	/// <summary>
	/// Optional display for SendTouchXY; if it is left unset, touch coordinates are still parsed
	/// but not shown.
	/// </summary>
	public TextMesh touchCoord;
	public GameObject accamera1;
	public GameObject animcamera;
	public GameObject Camera2;
	public GameObject Camera1;
	public GameObject Camera3;
	public GameObject Camera4;
	public GameObject Camera5;
	public GameObject Camera6;
	public GameObject Camera7;
	public GameObject Camera8;
	public GameObject Camera9;
	public GameObject wall;
	public GameObject bed;
	public GameObject floor;
	public GameObject chair;
	public GameObject door;
	public GameObject right;
	public GameObject left;
	public Texture pic1texture;
	public Texture pic2texture;
	public Texture pic3texture;
	public Texture pic4texture;
	public Texture pic5texture;
	public Texture pic6texture;
	public Texture pic7texture;
	public Texture pic8texture;
	public Texture pic9texture;
	public Texture pic10texture;
	public Texture bluetexture;
	public Texture greytexture;
	public Texture redtexture;
	public Texture greentexture;
	public Texture bed1texture;
	public Texture bed2texture;
	public Texture bed3texture;
	public Texture woodtexture;
	public Texture check1texture;
	public Texture check2texture;
	public Texture chair1texture;
	public Texture chair2texture;
	public Texture door1texture;
	public Texture door2texture;
	
	void Update()
	{
		// Keys Q, W, E, R, T, A, S, D and F pick Cam1 to Cam9. Every key is checked, so if several
		// go down in one frame the last in this order decides the active camera, since each call
		// resets all nine.
		if(Input.GetKeyDown(KeyCode.Q)){
					ChangeCameraColor("Cam1");
		}
		if(Input.GetKeyDown(KeyCode.W)){
					ChangeCameraColor("Cam2");
		}
		if(Input.GetKeyDown(KeyCode.E)){
					ChangeCameraColor("Cam3");
		}
		if(Input.GetKeyDown(KeyCode.R)){
					ChangeCameraColor("Cam4");
		}
		if(Input.GetKeyDown(KeyCode.T)){
					ChangeCameraColor("Cam5");
		}
		if(Input.GetKeyDown(KeyCode.A)){
					ChangeCameraColor("Cam6");
		}
		if(Input.GetKeyDown(KeyCode.S)){
					ChangeCameraColor("Cam7");
		}
		if(Input.GetKeyDown(KeyCode.D)){
					ChangeCameraColor("Cam8");
		}
		if(Input.GetKeyDown(KeyCode.F)){
					ChangeCameraColor("Cam9");
		}
	}



	/// <summary>
	/// Width of the slide: with 4, offsets 0, 0.5 and 1 give target x values of -2, 0 and 2.
	/// </summary>
	public float scaleFactor = 4.0f;
    /// <summary>
    /// Fraction meant to run from 0 to 1, changed only through SetCamOffset; 0.5 is the centered
    /// start.
    /// </summary>
    private float camOffsetFactor = .5f;
    /// <summary>
    /// Lerp fraction per frame: 0.1 closes a tenth of the remaining gap each frame, so the target
    /// is approached gradually and the pace follows the frame rate.
    /// </summary>
    public float camSpeed = .1f;

    void LateUpdate()
    {
		// Only x changes; y and z are copied from the current position. Example: an offset of 0.75
		// with scaleFactor 4 gives x = (0.75 - 0.5) * 4 = 1.
		newPosition = new Vector3((camOffsetFactor - .5f) * scaleFactor, transform.position.y, transform.position.z);
		
		this.transform.position= Vector3.Lerp(this.transform.position, newPosition, camSpeed);
    }

    // NOTE: camOffsetFactor should be between 0 and 1 for scene to accept input
    public void SetCamOffset(string offset)
    {
        // Invariant culture makes "0.5" parse the same under every device locale. A string that
        // does not parse makes TryParse write 0, so the camera then heads to the offset-0 end (x
        // of -2 with the default scale).
        float.TryParse(offset, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out camOffsetFactor);
    }

    public void SetSimulateCamOffset(string swipe)
    {
        // Steps between the three stops 0, 0.5 and 1, one position per call: RIGHT goes 0.5 to 0
        // and 1 to 0.5, and LEFT goes 0.5 to 1 and anything from 0 to 0.49 to 0.5. The narrow band
        // around 0.5 absorbs float error, and any other swipe string or an offset outside 0 to 1
        // leaves the value alone.
        if (swipe == "RIGHT")
        {
            // The centered check comes first, so a value it has just set (0.0 or 1.0) falls
            // outside the next range and is not stepped twice in one call. Swapping the two checks
            // in the LEFT branch would move 0 straight to 1.
            if (camOffsetFactor > .49f && camOffsetFactor < .51f)
            {
                SetCamOffset("0.0");
            }
            if (camOffsetFactor >= .51f && camOffsetFactor <= 1.0f)
            {
                SetCamOffset("0.5");
            }
        }
        else if (swipe == "LEFT")
        {
            if (camOffsetFactor > .49f && camOffsetFactor < .51f)
            {
                SetCamOffset("1.0");
            }
            if (camOffsetFactor >= 0.0f && camOffsetFactor <= .49f)
            {
                SetCamOffset("0.5");
            }
        }
    }
	
	public void SetRotation(string opt)
	{
		bool rotation;

		// Only the exact string "yes" starts rotation; anything else, null included, stops it.
		if(opt == "yes")
		{
			rotation = true;

		}
		else
		{
			rotation = false;

		}
		// Every CubeTag object must carry a Rotate component. Otherwise GetComponent returns null
		// and the call throws, which skips the remaining objects.
		foreach(GameObject x in GameObject.FindGameObjectsWithTag("CubeTag")) 			
		{
			x.GetComponent<Rotate>().SetRotation(rotation);
		}
	}

	public void SetAccel(string opt)
	{
		// Only "yes" turns the Accel component off; any other string turns it on.
		if(opt == "yes")
		{
			accamera1.GetComponent<Accel>().enabled=false;
		}
		else
		{
			accamera1.GetComponent<Accel>().enabled=true;
		}

	}
	/// <summary>
	/// Activates exactly one of the nine camera objects and deactivates the rest; strings other
	/// than Cam1 to Cam9 change nothing. The assignments sit inside a loop over CameraTag objects,
	/// so they run only if at least one such object exists, and they repeat identically for each
	/// one.
	/// </summary>
	public void ChangeCameraColor(string opt)
	{
		if(opt == "Cam1")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera2.active=true;
				Camera1.active=false;
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam2")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera1.active=true;
				Camera2.active=false;
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam3")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=true;
				Camera2.active=false;
				Camera1.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam4")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=false;
				Camera4.active=true;
				Camera2.active=false;
				Camera1.active=false;
				Camera5.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam5")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=true;
				Camera2.active=false;
				Camera1.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam6")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera2.active=false;
				Camera1.active=false;
				Camera6.active=true;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam7")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera2.active=false;
				Camera1.active=false;
				Camera6.active=false;
				Camera7.active=true;
				Camera8.active=false;
				Camera9.active=false;
			}
		}
		if(opt == "Cam8")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera2.active=false;
				Camera1.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=true;
				Camera9.active=false;
			}
		}
		if(opt == "Cam9")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("CameraTag")) 			
			{
				Camera3.active=false;
				Camera4.active=false;
				Camera5.active=false;
				Camera2.active=false;
				Camera1.active=false;
				Camera6.active=false;
				Camera7.active=false;
				Camera8.active=false;
				Camera9.active=true;
			}
		}
	}
	
	
	public void SetAster(string opt)
	{
		bool aster;
		// Only "yes" shows the objects and anything else hides them. Hiding switches off their
		// renderers only, so the objects stay in the scene.
		if(opt == "yes")
		{
			aster = true;
			
		}
		else
		{
			aster = false;
			
		}
		foreach(GameObject x in GameObject.FindGameObjectsWithTag("AsterTag")) 			
		{
			x.renderer.enabled=aster;
		}
	}

	
	public void SetSpark(string opt)
	{
		bool spark;
		// Same rule as SetAster, applied to SparkTag objects.
		if(opt == "yes")
		{
			spark = true;
			
		}
		else
		{
			spark = false;
			
		}
		foreach(GameObject x in GameObject.FindGameObjectsWithTag("SparkTag")) 			
		{
			x.renderer.enabled=spark;
		}
	}
	
	/// <summary>
	/// Sets the texture on the single right object for Pic1 to Pic5; other strings change nothing.
	/// The assignment runs only when at least one RightTag object exists. Reading renderer.material
	/// gives that renderer its own material copy, so other objects sharing the original material
	/// keep their texture.
	/// </summary>
	public void ChangeRightColor(string opt)
	{
		if(opt == "Pic1")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("RightTag")) 			
				
			{
				right.renderer.material.mainTexture = pic1texture;
			}
		}
		if(opt == "Pic2")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("RightTag")) 			
				
			{
				right.renderer.material.mainTexture = pic2texture;
			}
		}
		if(opt == "Pic3")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("RightTag")) 			
				
			{
				right.renderer.material.mainTexture = pic3texture;
			}
		}
		if(opt == "Pic4")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("RightTag")) 			
				
			{
				right.renderer.material.mainTexture = pic4texture;
			}
		}
		if(opt == "Pic5")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("RightTag")) 			
				
			{
				right.renderer.material.mainTexture = pic5texture;
			}
		}
	}
	
	/// <summary>
	/// Counterpart of ChangeRightColor for the left object, using Pic6 to Pic10 and the LeftTag
	/// gate.
	/// </summary>
	public void ChangeLeftColor(string opt)
	{
		if(opt == "Pic6")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("LeftTag")) 			
				
			{
				left.renderer.material.mainTexture = pic6texture;
			}
		}
		if(opt == "Pic7")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("LeftTag")) 			
				
			{
				left.renderer.material.mainTexture = pic7texture;
			}
		}
		if(opt == "Pic8")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("LeftTag")) 			
				
			{
				left.renderer.material.mainTexture = pic8texture;
			}
		}
		if(opt == "Pic9")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("LeftTag")) 			
				
			{
				left.renderer.material.mainTexture = pic9texture;
			}
		}
		if(opt == "Pic10")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("LeftTag")) 			
				
			{
				left.renderer.material.mainTexture = pic10texture;
			}
		}
	}
	
	
	/// <summary>
	/// The wall takes one of four textures, and the option names are case-sensitive.
	/// </summary>
	public void ChangeWallColor(string opt)
	{
		if(opt == "Blue")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("WallTag")) 			
				
			{
				wall.renderer.material.mainTexture = bluetexture;
			}
		}
		if(opt == "Grey")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("WallTag")) 			
				
			{
				wall.renderer.material.mainTexture = greytexture;
			}
		}
		if(opt == "Red")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("WallTag")) 			
				
			{
				wall.renderer.material.mainTexture = redtexture;
			}
		}
		if(opt == "Green")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("WallTag")) 			
				
			{
				wall.renderer.material.mainTexture = greentexture;
			}
		}
	}
	
	/// <summary>
	/// The floor options work only while some object is tagged FloorTag.
	/// </summary>
	public void ChangeFloorColor(string opt)
	{
		if(opt == "Wood")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("FloorTag")) 			
				
			{
				floor.renderer.material.mainTexture = woodtexture;
			}
		}
		if(opt == "Check1")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("FloorTag")) 			
				
			{
				floor.renderer.material.mainTexture = check1texture;
			}
		}
		if(opt == "Check2")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("FloorTag")) 			
				
			{
				floor.renderer.material.mainTexture = check2texture;
			}
		}
	}
	
	/// <summary>
	/// Same pattern for the bed, gated on a BedTag object being present.
	/// </summary>
	public void ChangeBedColor(string opt)
	{
		if(opt == "Bed1")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("BedTag")) 			
				
			{
				bed.renderer.material.mainTexture = bed1texture;
			}
		}
		if(opt == "Bed2")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("BedTag")) 			
				
			{
				bed.renderer.material.mainTexture = bed2texture;
			}
		}
		if(opt == "Bed3")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("BedTag")) 			
				
			{
				bed.renderer.material.mainTexture = bed3texture;
			}
		}
	}
	
	/// <summary>
	/// Chair textures, gated on a ChairTag object being present.
	/// </summary>
	public void ChangeChairColor(string opt)
	{
		if(opt == "Chair1")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("ChairTag")) 			
				
			{
				chair.renderer.material.mainTexture = chair1texture;
			}
		}
		if(opt == "Chair2")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("ChairTag")) 			
				
			{
				chair.renderer.material.mainTexture = chair2texture;
			}
		}
	}
	
	/// <summary>
	/// Door textures, gated on a DoorTag object being present.
	/// </summary>
	public void ChangeDoorColor(string opt)
	{
		if(opt == "Door1")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("DoorTag")) 			
				
			{
				door.renderer.material.mainTexture = door1texture;
			}
		}
		if(opt == "Door2")
		{
			foreach(GameObject x in GameObject.FindGameObjectsWithTag("DoorTag")) 			
				
			{
				door.renderer.material.mainTexture = door2texture;
			}
		}
	}

	
	// This coordinate system is with on top left (not like in photoshop)
	private void SendTouchXY(string xy)
	{
		// Expects "x,y" in screen pixels with a period as the decimal mark. Fewer than two parts
		// or a non-number throws, and any parts past the second are ignored.
		string[] parts = xy.Split(',');
		// The y value is flipped against Screen.height into Unity's bottom-left screen space:
		// "100,40" on a screen 800 pixels high gives (100,760).
		Vector3 vec = new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(parts[1], CultureInfo.InvariantCulture), 0);
		if (touchCoord != null) {
			touchCoord.text = "(" + vec.x + "," + vec.y + ")";
		}
	}
	
}
