/*
 * Sits on one enemy body part: a bullet entering its trigger hides the bullet's visuals and
 * reports the hit, with this part's rigidbody, to the parent EnemyScript.
 */
using UnityEngine;

public class EnemyChild : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void BulletHit(bool HeadShot)
	{
		_enemy =transform.GetComponentInParent<EnemyScript>();
		_enemy.walk = false;
		// A head shot also freezes the parent animator.
		if(	_enemy._parentAnimator != null   && HeadShot)
		{
			_enemy._parentAnimator.speed = 0;
		}
	}
	
	EnemyScript _enemy;
	
	void OnTriggerEnter(Collider _obj)
	{
		if(_obj.transform.tag == "Bullet")
		{
			_obj.transform.GetChild(0).renderer.enabled = false;
			_obj.GetComponentInChildren<TrailRenderer>().enabled = false;
			transform.GetComponentInParent<EnemyScript>().OnBulletHit(_obj.transform,rigidbody);
		}
	}
}
