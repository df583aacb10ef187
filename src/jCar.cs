using UnityEngine;

/// <summary>
/// The car script; the gear button sets its reverse-gear flag.
/// </summary>
public class jCar : MonoBehaviour {
	public static bool geri;
}
