using UnityEngine;

public class ButtonBehaviour : MonoBehaviour
{
    public GameObject poofPrefab; // Assign via Inspector
    private Animator buttonAnimator;

    void Start()
    {
        buttonAnimator = GetComponent<Animator>();
    }

    void Update()
    {
        
    }

    public void PlayPoof()
    {
        // False keeps the prefab's local position relative to the button.
        GameObject screenShakeParent = (GameObject)Instantiate(poofPrefab, transform, false);
        // Each call's instance is removed after two seconds.
        Destroy(screenShakeParent, 2f);
    }

    public void PlayGrow()
    {
        buttonAnimator.SetTrigger("Grow");
    }
}
