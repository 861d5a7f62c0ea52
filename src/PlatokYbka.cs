/*
 * Declares an empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlatokYbka : MonoBehaviour
{
    void Start()
    {
        

    }
    void Update()
    {
        
    }
}
