// Stand-in for the Camera Filter Pack asset's vintage TV filter: nothing is drawn; it is only
// enabled or disabled.
using UnityEngine;

public class CameraFilterPack_TV_Vintage : MonoBehaviour
{
}
