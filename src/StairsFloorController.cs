/*
 * Declares a MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;

public class StairsFloorController : MonoBehaviour {
}
