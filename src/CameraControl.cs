using UnityEngine;

/// <summary>
/// The camera's range: the width one land permit adds.
/// </summary>
public class CameraControl : MonoBehaviour {

	public static float rangeX = 9;
}
