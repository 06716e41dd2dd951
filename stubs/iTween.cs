// Stand-in for the iTween animation plug-in: with no frames to run in, MoveTo puts the object where its tween ends.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash.Add (args[i], args[i + 1]);
		return hash;
	}

	// An axis not given stays where it is; time, delay and easetype are left out.
	public static void MoveTo (GameObject target, Hashtable args) {
		Vector3 position = target.transform.position;
		if (args.Contains ("x"))
			position.x = (float)args["x"];
		if (args.Contains ("y"))
			position.y = (float)args["y"];
		if (args.Contains ("z"))
			position.z = (float)args["z"];
		target.transform.position = position;
	}
}
