/*
 * Holds one shared coin count as a static field, and nothing else.
 */
using UnityEngine;

public class FacebookGUI : MonoBehaviour {

	public static int coin = 0;
}
