using UnityEngine;

// The behaviour on the box that the start and cabinet windows switch off.
public class drag_object : MonoBehaviour
{
}
