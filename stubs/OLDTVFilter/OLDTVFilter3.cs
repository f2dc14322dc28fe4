// Stand-in for the Old TV Filter asset's camera filter: nothing is drawn; it is only enabled or
// disabled.
using UnityEngine;

public class OLDTVFilter3 : MonoBehaviour
{
}
