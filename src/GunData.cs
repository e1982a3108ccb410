/*
 * An empty MonoBehaviour; only its type sets it apart.
 */
using UnityEngine;

public class GunData : MonoBehaviour {
}
