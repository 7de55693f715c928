/*
 * Exposes a static three-element version array, here 2, 5, 0.
 */
using UnityEngine;

public class UnitySerializerVersion : MonoBehaviour {
	public static int[] version = new int[]{2, 5, 0};
}
