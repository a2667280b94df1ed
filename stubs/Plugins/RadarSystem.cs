// Plain stand-in for the radar HUD plug-in (outside code, not rebuilt): a behaviour that would draw
// the radar while enabled; it draws nothing here.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
