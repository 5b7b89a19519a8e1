/*
 * Runs a four-step in-game tutorial over the buttonHelp hints. Start scales and hides each hint
 * and finds the scene object each step animates; unless PlayerPrefs records the help as shown, it
 * schedules SetNextHelp. SetNextHelp advances index, hides the previous hint, then shows and
 * animates the next one, and it moves step 0 on by itself after two seconds. Update waits for each
 * later step's trigger: touching the slider bar, centring the view on an Enemy, then clicking
 * shoot, which ends the tutorial and saves it as shown. GameManager._manager.indexForHelp is
 * raised together with index.
 */
using UnityEngine;

public class NewInGameHelp : MonoBehaviour {
    
    public Transform[] buttonHelp;
    [HideInInspector]
    public int index = -1;
    /// <summary>
    /// Slot i holds the object that step i animates; only the first four steps get an object.
    /// </summary>
    GameObject[] animationGameObj = new GameObject[4];
    int ShownGameHelp;
    private void OnGUI()
    {
    }
    // Use this for initialization
    void Start()
    {
         // A missing key reads as 0, so the help runs on first play.
         ShownGameHelp = PlayerPrefs.GetInt(GameEnums.ShownGameHelp);
         for (int i = 0; i < buttonHelp.Length; i++)
         {
            
             SetToScaleController(buttonHelp[i].guiTexture);
             buttonHelp[i].guiTexture.enabled = false;
             if (i == 0)
             {
                animationGameObj[0] = GameObject.Find("TRAGET");
             }
             if (i == 1)
             {
                 animationGameObj[1] = GameObject.Find("SliderBar");
             }
             if (i == 2)
             {
                 animationGameObj[2] = GameObject.Find("Slider");
             }
             if (i == 3)
             {
                 animationGameObj[3] = GameObject.Find("SHOOT");
             }
         }
         if (ShownGameHelp == 1) return;     
         Invoke("SetNextHelp", 0.2f);
    }

    // Update is called once per frame
    void Update()
    {
        if (ShownGameHelp == 1 || GameEnums.CanShowGameHelp == "false")
        {
            index = -1;
            return;
        }
        
        if(index == 1)
        {
            float x = 0;
            Rect rect = animationGameObj[index].guiTexture.GetScreenRect();
            if ( Input.touchCount > 0 && rect.Contains ( Input.GetTouch ( 0 ).position ) )
            {
               if ( Input.GetTouch ( 0 ).phase == TouchPhase.Began )
               {
                   SetTimeScaleOne ();
                   SetNextHelp ();
               }
             }
             // Each frame this puts the hint at x 0, 30 pixels below the slider bar's inset, so
             // the hint follows the bar.
             x = animationGameObj[index].guiTexture.pixelInset.y - 30;
             buttonHelp[index].guiTexture.pixelInset = new Rect(0,
                                                                         x,
                                                                 buttonHelp[index].guiTexture.pixelInset.width,
                                                                 buttonHelp[index].guiTexture.pixelInset.height);
        }
        else if (index == 2)
        {
            // Aiming is checked only while time is running.
            if(Time.timeScale > 0)
            {
                int middleX = Screen.width / 2;
                int middleY = Screen.height / 2;

                RaycastHit hit = new RaycastHit();
                // The ray starts at the screen centre, so the step fires when the view centre
                // rests on any part of an object whose root is tagged Enemy.
                Ray ray = Camera.main.ScreenPointToRay(new Vector2(middleX, middleY));
                if (Physics.Raycast(ray, out hit, 1000))
                {
                    if (hit.collider.transform.root.CompareTag("Enemy"))
                    {
                        SetTimeScaleZero();
                        SetNextHelp();
                    }
                }
            }
        }
        else if (index == 3)
        {
            if ( Input.GetMouseButtonDown ( 0 ) )
            {
                if(animationGameObj[index].guiTexture.GetScreenRect().Contains(Input.mousePosition))
                {
                    // Moving to 4 shows no new hint; TurnOffPrevious hides hint 3, and Update has
                    // no branch for index 4.
                    index++;
                    GameManager._manager.indexForHelp++;
                    TurnOffPrevious ();
                    PlayerPrefs.SetInt ( GameEnums.ShownGameHelp, 1 );
                }
            }
        }
    }
    
    void SetNextHelp()
    {
        // While the help is off, Update holds index at -1, so no step is shown or scheduled.
        if (GameEnums.CanShowGameHelp == "false") return;
        index++;
        GameManager._manager.indexForHelp++;
        if(index > 0){
            TurnOffPrevious();
        }
        
        buttonHelp[index].guiTexture.enabled = true;
        // Step 2 starts no animation on its object.
        if(index != 2){
            animationGameObj[index].animation.Play();
        }
        
        if (index == 0)
        {
            Invoke("SetNextHelp", 2.0f);
        }else
        {
            Invoke("SetTimeScaleZero", 0.3f);
        }
        
    }
    
    void TurnOffPrevious()
    {
        // This guard skips objects that have no Animation component; index must be at least 1
        // here.
        if(animationGameObj[index-1].animation)
            animationGameObj[index - 1].animation.Stop ();
        buttonHelp[index-1].guiTexture.enabled = false;
    }
    void SetTimeScaleZero()
    {
    }
    void SetTimeScaleOne()
    {
    }
    void SetToScaleController(GUITexture guiObject)
    {
        // Moves the inset to the origin, keeps its width and height, and passes them through
        // ScaleController.scaledRect.
        guiObject.pixelInset = ScaleController.scaledRect ( 0, 0,
    guiObject.gameObject.guiTexture.pixelInset.width,
    guiObject.gameObject.guiTexture.pixelInset.height );
    }
}
