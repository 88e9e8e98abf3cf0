/*
 * When a Player-tagged collider enters this trigger, shows one level button chosen by the
 * LevelNumber stored in PlayerPrefs and sets btn. Levels 1, 2, 3, 11, 12 and 18 use levelButton1;
 * levels 4 and 13 use levelButton2; levels 6 and 15 use levelButton3; levels 7 and 16 use
 * levelButton4. Any other level number shows nothing.
 */
using UnityEngine;

public class buttononoff : MonoBehaviour
{
   
    public GameObject levelButton1,levelButton2,levelButton3,levelButton4,levelButton5,levelButton6;
    /// <summary>
    /// btn is set true on a matching enter and is never reset in this class.
    /// </summary>
    public bool btn;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
         // PlayerPrefs.GetInt returns 0 when the key is absent, which matches no branch, so
         // nothing is shown before a level number has been stored.
         if(PlayerPrefs.GetInt("LevelNumber") == 1)
         {
             // The tag check sits inside each level check; at level 13, for example, a Player
             // entering shows levelButton2, while any other tag does nothing.
             if(other.gameObject.tag == "Player")
            {
                levelButton1.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 2)
         {
             if(other.gameObject.tag == "Player")
            {
                levelButton1.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 3)
         {
             if(other.gameObject.tag == "Player")
            {
                levelButton1.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 4)
         {
             if(other.gameObject.tag == "Player")
            {
                levelButton2.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 6)
         {
            if(other.gameObject.tag == "Player")
            {
                levelButton3.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 7)
         {
            if(other.gameObject.tag == "Player")
            {
                levelButton4.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 11)
         {
             if(other.gameObject.tag == "Player")
            {
                levelButton1.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 12)
         {
             if(other.gameObject.tag == "Player")
            {
                levelButton1.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 13)
         {
             if(other.gameObject.tag == "Player")
            {
                levelButton2.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 15)
         {
            if(other.gameObject.tag == "Player")
            {
                levelButton3.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 16)
         {
            if(other.gameObject.tag == "Player")
            {
                levelButton4.SetActive(true);
                btn = true;
                
            }
         }
         if(PlayerPrefs.GetInt("LevelNumber") == 18)
         {
            if(other.gameObject.tag == "Player")
            {
                levelButton1.SetActive(true);
                btn = true;
                
            }
         }
    }
     /// <summary>
     /// Leaving the trigger does nothing, so a button that has been shown stays active.
     /// </summary>
     void OnTriggerExit(Collider other)
    {
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
