// The Unity player's part: builds the room scene in code, runs its frames and hands it
// the phone app's messages (UnitySendMessage), one line of standard input at a time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Room {
	public readonly HomeSwitch home;
	/// <summary>
	/// Kept so State() can read the first cube's rotation and the renderer switches of the asteroid
	/// and spark; the second cube is made but never reported.
	/// </summary>
	readonly GameObject cube, aster, spark;

	public Room() {
		// Clears the static scene first, so FindGameObjectsWithTag sees only this Room's objects
		// and not cameras left by an earlier Room.
		Player.NewScene();
		Screen.height = 800;
		home = new GameObject("HomeSwitch").AddComponent<HomeSwitch>();
		// Every public Texture field of HomeSwitch gets a blank texture named after the field with
		// "texture" removed (a field greentexture would give green), and every GameObject field
		// gets an object named after the field.
		foreach (FieldInfo f in typeof(HomeSwitch).GetFields()) {
			if (f.FieldType == typeof(Texture)) {
				f.SetValue(home, new Texture { name = f.Name.Replace("texture", "") });
			} else if (f.FieldType == typeof(GameObject)) {
				GameObject g = new GameObject(f.Name);
				// Only Camera1 starts active, so the camera list first shows just Camera1. Names
				// with a lowercase "camera", such as accamera1, get no tag or Renderer. Any other
				// name gets a tag built from it (wall gives WallTag) and the Renderer that State()
				// reads.
				if (f.Name.StartsWith("Camera")) {
					g.tag = "CameraTag";
					g.active = f.Name == "Camera1";
				} else if (!f.Name.Contains("camera")) {
					g.tag = char.ToUpper(f.Name[0]) + f.Name.Substring(1) + "Tag";
					g.AddComponent<Renderer>();
				}
				f.SetValue(home, g);
			}
		}
		// Must follow the loop, which is what creates accamera1; touchCoord is a TextMesh, which
		// the loop does not fill.
		home.accamera1.AddComponent<Accel>();
		home.touchCoord = new GameObject("touchCoord").AddComponent<TextMesh>();
		cube = TaggedObject("cube1", "CubeTag");
		cube.AddComponent<Rotate>();
		TaggedObject("cube2", "CubeTag").AddComponent<Rotate>();
		aster = TaggedObject("asteroid", "AsterTag");
		aster.AddComponent<Renderer>();
		spark = TaggedObject("spark", "SparkTag");
		spark.AddComponent<Renderer>();
	}

	static GameObject TaggedObject(string name, string tag) {
		return new GameObject(name) { tag = tag };
	}

	public void Line(string line) {
		// Splits at the first space only: "tilt 0.5 -0.2 0" gives "tilt" and "0.5 -0.2 0". A word
		// with no space gets an empty argument.
		string[] w = line.Split(' ', 2);
		string arg = w.Length > 1 ? w[1] : "";
		if (w[0] == "key") {
			// The press lasts just this one 1/60 s frame, since Frame clears pressed keys after
			// LateUpdate.
			Input.PressKey(Enum.Parse<KeyCode>(arg));
			Player.Frame(1 / 60f);
		} else if (w[0] == "tilt") {
			// The invariant culture reads "0.5" as one half under any locale. The tilt acts only
			// in later frames.
			float[] t = arg.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			Input.acceleration = new Vector3(t[0], t[1], t[2]);
		} else if (w[0] == "frames") {
			for (int i = int.Parse(arg); i > 0; i--) Player.Frame(1 / 60f);
		} else {
			// Any other word is the name of a method called on each component of the HomeSwitch
			// object, with the rest of the line as its single argument.
			home.gameObject.SendMessage(w[0], arg);
		}
	}

	public string State() {
		string cameras = string.Join(",", GameObject.FindGameObjectsWithTag("CameraTag").Select(g => g.name));
		// Each entry is object=texture name, or none while its material has no texture.
		string textures = string.Join(" ", new[] { home.wall, home.floor, home.bed, home.chair, home.door, home.right, home.left }
			.Select(g => g.name + "=" + (g.renderer.material.mainTexture == null ? "none" : g.renderer.material.mainTexture.name)));
		// x is formatted in the current culture, so it reads 0,20 under a comma locale.
		return "camera=" + cameras + " x=" + home.transform.position.x.ToString("0.00") + " cube=" + cube.transform.eulerAngles
			+ " accel=" + home.accamera1.transform.eulerAngles + " " + textures
			+ " aster=" + (aster.renderer.enabled ? "on" : "off") + " spark=" + (spark.renderer.enabled ? "on" : "off")
			+ " touch=" + home.touchCoord.text;
	}

	static void Main() {
		Room room = new Room();
		for (string line; (line = Console.ReadLine()) != null;) {
			// A failing line prints its innermost message and the loop goes on; the state line is
			// printed after every line either way.
			try {
				room.Line(line);
			} catch (Exception e) {
				// the player logs a script's exception and goes on
				Console.WriteLine(e.GetBaseException().Message);
			}
			Console.WriteLine(room.State());
		}
	}
}
