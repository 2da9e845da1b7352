using UnityEngine;
using System.Collections;

public class HeliInstantiate : MonoBehaviour {
		// The three level-3 helicopters, counted down by PlayerRotation as each is shot down.
		public static int shoot3=3;
		public static bool isNextBox=false;
}
