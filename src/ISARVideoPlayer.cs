/*
 * A behaviour with no members of its own, so frames call nothing on it.
 */
using UnityEngine;

public class ISARVideoPlayer : MonoBehaviour
{
}
