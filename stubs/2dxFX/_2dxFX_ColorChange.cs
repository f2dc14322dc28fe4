// Stand-in for the 2dxFX asset's colour change effect: nothing is drawn; it keeps its saturation.
using UnityEngine;

public class _2dxFX_ColorChange : MonoBehaviour
{
    public float _Saturation = 1;
}
