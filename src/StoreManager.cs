using UnityEngine;

/// <summary>
/// The store page: shows one gun at a time (NEXT, PRE), buys a gun with coins (BUY n) and goes home.
/// A bought gun is saved in the "UnlockedGuns" string that GunSelection reads.
/// </summary>
public class StoreManager : MonoBehaviour
{
	public static StoreManager _storeManager;
	public GameObject[] _guns; // one page a gun, with its BUY button
	public int[] _guncosts = new int[5];
	public GUIText _scoreText;
	int _current;

	void OnEnable()
	{
		if(_storeManager == null)
			_storeManager = this;
	}

	void OnDisable()
	{
		if(_storeManager == this)
			_storeManager = null;
	}

	void Start()
	{
		ShowGun();
		_scoreText.text = PlayerPrefs.GetInt(GameEnums.Coins).ToString();
	}

	public void ONStoreHomeClick()
	{
		Application.LoadLevel("MenuPage");
	}

	public void OnStoreNext()
	{
		if(_current < _guns.Length - 1)
		{
			_current++;
			ShowGun();
		}
	}

	public void OnStorePre()
	{
		if(_current > 0)
		{
			_current--;
			ShowGun();
		}
	}

	void ShowGun()
	{
		for(int i = 0; i < _guns.Length; i++)
			_guns[i].SetActive(i == _current);
	}

	/// <summary>
	/// Buys a locked gun when the coins cover its price; otherwise nothing changes.
	/// </summary>
	public void OnStoreBuy(int _gun)
	{
		int coins = PlayerPrefs.GetInt(GameEnums.Coins);
		string[] _saved = PlayerPrefs.GetString("UnlockedGuns").Split('_');
		if(_saved[_gun] == "1" || coins < _guncosts[_gun])
		{
			print("gun not buying");
			return;
		}
		coins -= _guncosts[_gun];
		PlayerPrefs.SetInt(GameEnums.Coins, coins);
		_saved[_gun] = "1";
		string UnlockedGuns = string.Empty;
		for(int i = 0; i < 5; i++)
			UnlockedGuns = UnlockedGuns + _saved[i] + "_";
		StaticVariables._unlockedGuns = UnlockedGuns;
		PlayerPrefs.SetString("UnlockedGuns", StaticVariables._unlockedGuns);
		_scoreText.text = coins.ToString();
	}
}
