/*
 * Per-gun stats, serializable so inspector arrays can hold and edit them.
 */
using UnityEngine;

[System.Serializable]
public class Gunproperties 
{
	public int _bulletsCount;
	public int _totalBullets;
	public float _reloadTIme;
	public float _maxScopeVal;
	public float _statbility;
	public float _range;
}
