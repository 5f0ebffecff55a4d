using UnityEngine;

// The behaviour on the main camera that the start and cabinet windows switch off.
public class mouse_orbit : MonoBehaviour
{
}
