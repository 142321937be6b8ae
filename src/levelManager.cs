/*
 * Holds a level object that stays as it was laid out until StartLevel switches it on.
 */
using UnityEngine;

public class levelManager : MonoBehaviour
{
    public GameObject level;

    public void StartLevel()
    {
        level.SetActive(true);
    }
}
