// Stand-in for the car-physics asset's vehicle controller: the scripts switch it on and off;
// there is no driving here.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour { }
