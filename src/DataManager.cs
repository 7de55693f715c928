/*
 * Keeps one save record in PlayerPrefs as a JSON string. It loads the record lazily on the first
 * read of persistentObject and writes it back through saveProgress. It also tracks the selected
 * pack, level and car, and works out which packs and levels are open from the places stored in
 * activeLevels.
 */
using System.Collections.Generic;
using System.IO;
using Serialization;
using UnityEngine;

public class DataManager : CustomSingleton<DataManager> 
{
	private const string PERSISTENT_DATA_TAG 				= "persistantDataTag";
	
	private PersistentObjectData _persistentObject;
	
	public int currentPack;
	public int currentLevel;
	public int currentCar;
	
	public List<object> sceneParams = new List<object>();
	
	public void deleteProgress()
	{
		PlayerPrefs.DeleteKey(PERSISTENT_DATA_TAG);
	}
	
	public Stream generateStreamFromString(string s)
	{
		MemoryStream stream = new MemoryStream();
		StreamWriter writer = new StreamWriter(stream);
		writer.Write(s);
		writer.Flush();
		// Rewinds so the deserializer reads from the start; the writer is left undisposed because
		// disposing it would close the stream.
		stream.Position = 0;
		return stream;
	}
	
	public PersistentObjectData persistentObject
	{
		get
		{
			if(_persistentObject == null)
			{
				string data = PlayerPrefs.GetString(PERSISTENT_DATA_TAG);
				
				// A missing key makes GetString return an empty string, so a first run starts with
				// a new record.
				if(!string.IsNullOrEmpty(data))
					using(Stream s = generateStreamFromString(data))
						_persistentObject = (PersistentObjectData)UnitySerializer.JSONDeserialize(s);
				else
					_persistentObject = new PersistentObjectData();
			}
			
			return _persistentObject;
		}
	}
	
	public int currentLevelNormal
	{
		// Flattens the position to one index, e.g. pack 1, level 3 gives maxLevels + 3.
		get{return currentPack*PersistentObjectData.maxLevels + currentLevel;}
	}
	
	public void saveProgress(bool hasToSave = true)
	{
		// If persistentObject was never read, nothing is loaded and nothing is written.
		if(_persistentObject != null)
		{
			string data = UnitySerializer.JSONSerialize(_persistentObject);
			
			PlayerPrefs.SetString(PERSISTENT_DATA_TAG, data);
			
			if(hasToSave)
			{
				PlayerPrefs.Save();
			}
		}
	}
	
	public void initialize()
	{
		persistentObject.initialize();
		
		saveProgress();
	}
	
	public void resetProgress()
	{
		persistentObject.resetProgress();
		
		saveProgress();
	}
	
	public void levelComplete(int place)
	{
		// Keeps the higher of the new and stored place, so replaying a level never lowers it.
		persistentObject.activeLevels[currentPack][currentLevel] = Mathf.Max(place, persistentObject.activeLevels[currentPack][currentLevel]);
		
		saveProgress();
		
		AnalyticsManager.sendEventHit("LevelComplete", "Pack"+currentPack, "Level"+currentLevel, place);
	}
	
	public void setNextLevel()
	{
		// On the last level of pack 2 the position stays unchanged.
		if(currentPack < 2 && currentLevel == 11)
		{
			currentPack ++;
			currentLevel = 0;
		}
		else if(currentLevel < 11)
		{
			currentLevel ++;
		}
	}
	
	public bool isPackActive(int pack)
	{
		// A pack opens once level 11 of the previous pack has a place above zero.
		return pack == 0 || persistentObject.activeLevels[pack-1][11] > 0;
	}
	
	public bool isLevelActive(int pack, int level)
	{
		return isPackActive(pack) &&
			(level == 0 ||
			persistentObject.activeLevels[pack][level-1] > 0 ||
			persistentObject.activeLevels[pack][level] > 0);
	}
	
	public void buyNewCar(int index)
	{
		// Pads with false so the index below is in range.
		for (int x = persistentObject.boughtCars.Count; x <= index; x++)
		{
			persistentObject.boughtCars.Add(false);
		}
		persistentObject.boughtCars[index] = true;
		
		saveProgress();
	}
	
	public void setLastLevel()
	{
		// Pack 0, level 0 is always open, so this always selects a level.
		for(int p = 2; p >=0; p--)
		{
			if(isPackActive(p))
			{
				for(int l = 11; l >= 0; l --)
				{
					if(isLevelActive(p, l))
					{
						currentPack = p;
						currentLevel = l;
						return;
					}
				}
			}
		}
	}

	public void onPurchase() 
	{
		// The new user type is not saved here.
		if(persistentObject.analyticsUserType == PersistentObjectData.USER_FREE)
		{
		persistentObject.analyticsUserType = PersistentObjectData.USER_PAID;
		AnalyticsManager.sendEventHit("UserType", "UserPaid");
		}
	}
}
