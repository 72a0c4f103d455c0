/*
 * Declares three zoom demo modes: bubbling, shimmering and marching.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ELREFEN { 
    public enum ZoomDemoMode {
        Bubbling,
        Shimmering,
        Marching
    }
}
