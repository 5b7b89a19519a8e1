/*
 * Each time the object is enabled, copies the text and font size from _target, or shows
 * StaticVariables.levelFailDetails when no target is set.
 */
using UnityEngine;
  
 public class SetTheText : MonoBehaviour { 
  
     public GUIText _target;

    void OnEnable() {
         if (_target != null) {
             guiText.text = _target.text;
             guiText.fontSize = _target.fontSize;
         }
         else {
             guiText.text = StaticVariables.levelFailDetails; 
         }
    }
}
