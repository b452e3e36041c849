/*
 * A component whose constructor, Start, Update and OnDestroy bodies are empty; OnDestroy only
 * holds an empty try with a catch-all.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms.Impl;

public class HomeBanner : MonoBehaviour
{
    
    public HomeBanner()
    {
    }
    void Start()
    {        
       
    }

    void Update()
    {
        
    }
    void OnDestroy()
    {
        try
        {
        }
        catch (System.Exception)
        {
        }

    }
}
