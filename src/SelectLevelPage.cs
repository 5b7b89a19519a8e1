using UnityEngine;

/// <summary>
/// The level page: level buttons named level1 to level30; an unlocked one is chosen and leads to gun
/// selection, a locked one does nothing.
/// </summary>
public class SelectLevelPage : MonoBehaviour
{
	void Start()
	{
		StaticVariables._unlockedLevels = PlayerPrefs.GetInt(GameEnums.missionsUnlocked);
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			int level;
			if(Physics.Raycast(ray, out hit, 10000) && hit.collider.gameObject.name.StartsWith("level")
				&& int.TryParse(hit.collider.gameObject.name.Substring(5), out level) && level <= StaticVariables._unlockedLevels)
			{
				StaticVariables._levelNumber = level;
				Application.LoadLevel("GunSelection");
			}
		}
	}
}
