// Plain stand-in for the game's Unity Ads wrapper component (the ad service is not rebuilt): the game only holds a field of this type.
using UnityEngine;

public class UnityAdsScript : MonoBehaviour
{
}
