using UnityEngine;

/// <summary>
/// The headshot camera. SetTheValues makes it follow GameManager's current bullet from behind;
/// SetBackValues puts it back where it was and switches it off.
/// </summary>
public class BulletCamera : MonoBehaviour
{
	public Vector3 _offset = new Vector3(0, 0.3f, -2); // from the bullet, in the bullet's own axes
	private Vector3 _startPos;
	private Quaternion _startRot;
	private Transform _bullet;

	void SetTheValues()
	{
		_startPos = transform.position;
		_startRot = transform.rotation;
		_bullet = GameManager._manager._currentBullet.transform;
		Follow();
	}

	void Update()
	{
		if(_bullet != null)
			Follow();
	}

	void Follow()
	{
		transform.position = _bullet.position + _bullet.rotation * _offset;
		transform.LookAt(_bullet.position);
	}

	void SetBackValues()
	{
		_bullet = null;
		transform.position = _startPos;
		transform.rotation = _startRot;
		gameObject.SetActive(false);
	}
}
