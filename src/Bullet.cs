using UnityEngine;

/// <summary>
/// Flies from where it was created to the target point at the speed given, facing it, so that it enters
/// the collider that was hit. The frame after it arrives the shot ends: a headshot (callAfter false)
/// first closes the bullet camera through BulletCameraOff, which reloads an empty magazine; then the gun
/// goes back to idle through GameManager.After unless a reload has begun.
/// </summary>
public class Bullet : MonoBehaviour
{
	public Vector3 target;
	private float speed;
	private bool callAfter;
	private bool flying;
	private bool arrived;

	public void Shoot(Vector3 _point, float _speed, bool _callAfter)
	{
		target = _point;
		speed = _speed;
		callAfter = _callAfter;
		transform.LookAt(target);
		flying = true;
	}

	void Update()
	{
		if(arrived)
		{
			flying = arrived = false;
			if(!callAfter)
				GameManager._manager.BulletCameraOff();
			if(GameManager._manager._state != GunStateProp.reloading)
				GameManager._manager.After();
			Destroy(gameObject);
		}
		else if(flying)
		{
			transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
			arrived = transform.position == target;
		}
	}
}
