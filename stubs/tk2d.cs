// Stand-in for 2D Toolkit (tk2d): the button that sends its message to a target object, and the
// camera's resolution override that back_btn sets. Taps come from Engine.Tap.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
}

public class tk2dCamera : MonoBehaviour
{
    public tk2dCameraResolutionOverride CurrentResolutionOverride { get; } = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode
    {
        None,
        StretchToFit
    }

    public AutoScaleMode autoScaleMode;
}
