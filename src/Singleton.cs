/*
 * Each Awake overwrites Instance, so the last awakened component of that type wins.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Singleton<T> {
	public static T Instance { get; private set; }

	protected void Awake () {
		Instance = (T)this;
	}
}
