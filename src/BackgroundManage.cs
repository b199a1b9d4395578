// The background's scroll: the widest city (4 land permits x 9).
using UnityEngine;

public class BackgroundManage : MonoBehaviour {

	public static float maxScroll = 36;
}
