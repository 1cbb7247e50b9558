/*
 * On start, passes the active state manager's current target name back into its setter.
 */
using UnityEngine;

public class GUILabelTarget : MonoBehaviour {
    // Use this for initialization
    void Start() {
        StateManager.ActiveStateManager.SetTargetName(StateManager.ActiveStateManager.TargetName);
    }



}
