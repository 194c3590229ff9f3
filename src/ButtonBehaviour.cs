/*
 * Spawns a short-lived copy of an assigned prefab under this object and fires the Animator's
 * "Grow" trigger when its public methods are called.
 */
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
        // Passing false places the copy relative to this object rather than keeping its world
        // position.
        GameObject poof = Instantiate(poofPrefab, transform, false);
        // Each copy is destroyed two seconds after it is spawned.
        Destroy(poof, 2f);
    }

    public void PlayGrow()
    {
        buttonAnimator.SetTrigger("Grow");
    }
}
