// The camera's range: the width one land permit adds.
using UnityEngine;

public class CameraControl : MonoBehaviour {

	public static float rangeX = 9;
}
