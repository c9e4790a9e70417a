/*
 * Declares an empty abstract MonoBehaviour for menu controllers to derive from.
 */
using UnityEngine;

public abstract class IMenuController : MonoBehaviour {
}
