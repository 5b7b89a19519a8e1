using UnityEngine;

/// <summary>
/// A GUI element that slides in from _outX (a viewport x) to where it stands and shows (CallStart), or
/// slides back out and hides (Reverse), through iTween. A hidden element can't be tapped.
/// </summary>
public class MoveUIBase : MonoBehaviour
{
	public float _outX = 1.5f;
	public float _time = 0.5f;
	private Vector3 _home;
	private bool _homeSet;

	public void CallStart()
	{
		CancelInvoke("Hide");
		SetHome();
		// A slide-out still running is dropped, so the slide-in ends where the element stands.
		Destroy(GetComponent<iTween>());
		transform.position = _home;
		gameObject.SetActive(true);
		iTween.MoveFrom(gameObject, iTween.Hash("x", _outX, "time", _time, "easetype", iTween.EaseType.linear));
	}

	public void Reverse()
	{
		if(!gameObject.activeSelf)
			return;
		SetHome();
		iTween.MoveTo(gameObject, iTween.Hash("x", _outX, "time", _time, "easetype", iTween.EaseType.linear));
		Invoke("Hide", _time);
	}

	void SetHome()
	{
		if(!_homeSet)
		{
			_home = transform.position;
			_homeSet = true;
		}
	}

	void Hide()
	{
		gameObject.SetActive(false);
		transform.position = _home;
	}
}
