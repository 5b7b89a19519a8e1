using UnityEngine;

/// <summary>
/// A group of sliding elements: each call goes to every MoveUIBase under it, hidden ones included.
/// </summary>
public class ButtonAnims : MonoBehaviour
{
	public void CallAllAnims()
	{
		foreach(MoveUIBase _element in GetComponentsInChildren<MoveUIBase>(true))
			_element.CallStart();
	}

	public void ReverseAll()
	{
		foreach(MoveUIBase _element in GetComponentsInChildren<MoveUIBase>(true))
			_element.Reverse();
	}
}
