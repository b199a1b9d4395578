using UnityEngine;

/// <summary>
/// The background's scroll: the widest city (4 land permits x 9).
/// </summary>
public class BackgroundManage : MonoBehaviour {

	public static float maxScroll = 36;
}
