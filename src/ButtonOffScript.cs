using UnityEngine;

public class ButtonOffScript : MonoBehaviour
{
    public GameObject[] buttons;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void DisableButtons()
    {
        // Hides exactly indices 0 to 4. The array needs at least five entries, and later entries
        // are left as they are.
        for(int j=0;j<=4;j++)
        {
            buttons[j].SetActive(false);

        }
    }
}
