/*
 * Randomizes a character's look on Start. It picks a random body texture and, unless dontRandomize
 * is set, may add a cap and a coat with a random coat texture. It then shows or hides the
 * accessory objects and can set the Animator's NoGun flag.
 */
using UnityEngine; 
  
 public class RandomizeCharacter : MonoBehaviour { 
  
     public Texture[] _textures; 
     public Texture[] _coatTextures; 
     public bool cap1; 
     public bool cap2; 
     public bool coat; 
     public bool dontRandomize; 
     public bool nogun; 
     public SkinnedMeshRenderer _mat; 
     public MeshRenderer _coat; 
     public GameObject cap1Obj; 
     public GameObject coatObj; 
     public GameObject cap2Obj; 
     // Use this for initialization 
     void Start() { 
         _mat.material.mainTexture = _textures[Random.Range(0, _textures.Length)]; 
         if (!dontRandomize) { 
             // Integer Range excludes its upper bound, giving 1 to 9: values 5 to 9 (five of nine)
             // add the cap, and 7 to 9 (three of nine) also add the coat, so a randomized coat
             // always comes with a cap.
             int randNum = Random.Range(1, 10); 
             if (randNum > 4) { 
                 cap1 = true; 
             } 
             if (randNum > 6) { 
                 coat = true; 
             } 
             if (coat) { 
                 // Picks index 0 or 1, so _coatTextures needs at least two entries.
                 _coat.material.mainTexture = _coatTextures[Random.Range(0,2)]; 
             } 
         } 
         // The null check on cap1Obj gates all three accessory objects; cap2 is always hidden.
         if (cap1Obj != null) { 
            cap1Obj.gameObject.SetActive(cap1);  
            cap2Obj.gameObject.SetActive(false); 
            coatObj.gameObject.SetActive(coat); 
         } 
  
          if (nogun) { 
             GetComponent<Animator>().SetBool("NoGun", true); 
         } 
      } 
  
     // Update is called once per frame 
     void Update() { 
         // Pressing D stops the Animator, which freezes the current pose.
         if (Input.GetKeyDown(KeyCode.D)) { 
             GetComponent<Animator>().enabled = false; 
         } 
     } 
  
     void SetIdleNumber() { 
         // Picks 0 to 9 and passes it to the Animator's IdleNumber parameter.
         int randomNumber = Random.Range(0, 10); 
         GetComponent<Animator>().SetInteger("IdleNumber",randomNumber); 
     } 
 } 
