// Stand-in for the FXAA anti-aliasing image effect: an empty behaviour that can be switched off.
using UnityEngine;

public class FXAA : MonoBehaviour { }
