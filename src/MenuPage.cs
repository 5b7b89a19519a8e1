/*
 * Runs the main menu. Start asks PromiseAdsManager for the menu ad and staggers iTween intros for
 * the background, title, character and buttons. Update casts a ray from the main camera on each
 * left click, then loads a page or opens more games according to the name of the object it hit.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour
{
    public GameObject _menuBg;
    public GameObject _charactor;
    public GameObject _title;
    public GameObject _playBtn;
    public GameObject _settingBtn;
    public GameObject _storeBtn;
	public GameObject _moregames;

	// Use this for initialization
	void Start ()
    {
		PromiseAdsManager.Instance.ShowAd(GameState.MENU);
        // FadeFrom and ScaleFrom animate from the given value back to the object's current one, so
        // each element starts hidden or collapsed and settles into its placed state.
        iTween.FadeFrom(_menuBg.gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", .1f));
        iTween.ScaleFrom(_title.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 1, "delay", .5f));
        iTween.FadeFrom(_charactor.gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", .5f));
        // The character shrinks from ten times its scale while it fades in, starting together with
        // the title at 0.5 s.
        iTween.ScaleFrom(_charactor.gameObject, iTween.Hash("x", 10, "y", 10, "z", 10, "time", 1, "delay", .5f));
        // The buttons widen from zero along x only, each starting 0.2 s after the previous one,
        // beginning at 1 s.
        iTween.ScaleFrom(_settingBtn.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 1));
        iTween.ScaleFrom(_storeBtn.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 1.2f));
        iTween.ScaleFrom(_playBtn.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 1.4f));
		iTween.ScaleFrom(_moregames.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 1.6f));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only objects with colliders within 10000 units can be hit.
            if (Physics.Raycast(ray, out hit, 10000))
            {
                // Matching uses the exact GameObject name, so renaming a button in the scene
                // silently removes its action.
                if (hit.collider.gameObject.name == "playbtn")
                {
                    Application.LoadLevel("SelectLevelPage");
                }
                if (hit.collider.gameObject.name == "settingbtn")
                {
                    Application.LoadLevel("SettingPage");
                }
                if (hit.collider.gameObject.name == "storebtn")
                {
                    Application.LoadLevel("StorePage");
                }
				if (hit.collider.gameObject.name == "moregames")
                {
					print("more games............");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
                }
            }
        }
    }
}
