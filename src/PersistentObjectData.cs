/*
 * Holds the player's saved settings and progress as one serializable object: ad permission, intro
 * skipping, purchases, volumes, analytics user type, camera toggle, score and per-level values.
 * The constructor sets defaults and builds a grid of zeros, maxPacks lists of maxLevels entries
 * each. resetProgress rebuilds only that grid and leaves every other field as it was.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

[Serializable]
public class PersistentObjectData
{
    /// <summary>
    /// Grid size: 3 packs times 12 levels gives 36 zero entries, read as activeLevels[pack][level].
    /// </summary>
    public const int maxPacks = 3;
    public const int maxLevels = 12;

    public const string USER_FREE = "Free";
    public const string USER_PAID = "Paid";

    public PersistentObjectData()
    {
        allowAds = true;
        skipIntro = false;
        totalScore = 0;

        // Only the first car starts bought, while boughtPacks starts with five true entries, a
        // count set apart from maxPacks.
        boughtCars = new List<bool>(){true};
        boughtPacks = new List<bool>(){true, true, true, true, true};

        musicVolume = 1f;
        soundVolume = 1f;
        // Starts as USER_FREE, and USER_PAID is the other value defined here.
        analyticsUserType = USER_FREE;

        cameraType = true;

        // generate the lists
        activeLevels = new List<List<int>>();
        for(int i=0; i<maxPacks; i++){
            activeLevels.Add(new List<int>());

            for(int j=0; j<maxLevels; j++){
                activeLevels[i].Add(0);
            }
        }

    }

    public void initialize()
    {

    }

    /// <summary>
    /// Assigns fresh lists instead of clearing the old ones, so any code still holding the previous
    /// activeLevels keeps the old values.
    /// </summary>
    public void resetProgress()
    {
        // generate the lists
        activeLevels = new List<List<int>>();
        for(int i=0; i<maxPacks; i++){
            activeLevels.Add(new List<int>());
            
            for(int j=0; j<maxLevels; j++){
                activeLevels[i].Add(0);
            }
        }
    }

    public bool allowAds
    {
        get;
        set;
    }

    public bool skipIntro
    {
        get;
        set;
    }

    public List<bool> boughtCars
    {
        get;
        set;
    }

    public List<bool> boughtPacks
    {
        get;
        set;
    }

    /// <summary>
    /// The outer index is the pack and the inner index is the level, and every value starts at 0.
    /// </summary>
    public List<List<int>> activeLevels
    {
        get;
        set;
    }

    public float musicVolume
    {
        get;
        set;
    }

    public float soundVolume
    {
        get;
        set;
    }

    public string analyticsUserType
    {
        get;
        set;
    }

    public bool cameraType
    {
        get;
        set;
    }

    public int totalScore
    {
        get;
        set;
    }
}
