using UnityEngine;
using System.Collections.Generic;
using CJSON;

/// <summary>
/// Singleton that survives scene loads. It keeps each level's stats and saves them to PlayerPrefs
/// as one JSON array under "LevelInfo".
/// </summary>
public class LevelHandler : MonoBehaviour {
	#region VARIABLES

	static LevelHandler mInstance;

	[SerializeField]
	public List<LevelStats> _LevelStats;

	public int _CurrentLevelNo;
	
	public bool isJustLootTransactionRestored = false;
	#endregion

	public AudioClip V2HNW;
	public AudioClip H2VNW;
	public AudioClip LW;
	public AudioClip plate;
	public AudioClip cross;
	public AudioClip bridge;
	public AudioClip hole;
	public AudioClip split;
	public AudioClip joining;
	public AudioClip boundry;


	public AudioClip menu_bg;
	public AudioClip menu_click;
	public AudioClip gameplay_bg;
	#region PROPERTIES

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>
	/// The instance.
	/// </value>
	public static LevelHandler Instance{
		get{
			return mInstance;
		}
	}
	#endregion

	// Awake is called when the script instance is being loaded.
	void Awake () {
		// A later copy, such as one from a reloaded scene, destroys itself, so Instance always
		// stays the first one created.
		if(mInstance != null){
			DestroyImmediate(gameObject);
			return;
		}
		
		mInstance = this;
		DontDestroyOnLoad(gameObject);

		// Saved entries are applied by index, so their order must match _LevelStats. When nothing
		// is saved, the inspector values stay as they are.
		if(PlayerPrefs.GetString("LevelInfo") != string.Empty){
			List<JSONObject> levelUnLockedPrefInfo = new JSONObject(PlayerPrefs.GetString("LevelInfo")).list;
			for( int i = 0; i < levelUnLockedPrefInfo.Count; i ++){
				// The unlock flag is stored as 1 or 0, not as a bool.
				_LevelStats[i].IsLevelUnclocked = int.Parse(levelUnLockedPrefInfo[i].GetField("IsUnlocked").ToString()) == 1 ? true : false;
				// This goes through UpdateBestSteps, so the smaller of the inspector and saved
				// values is kept, with 0 meaning no best yet. It also saves once for every entry
				// read.
				_LevelStats[i].UpdateBestSteps(int.Parse(levelUnLockedPrefInfo[i].GetField("BestSteps").ToString()));
				// Each star's claim flag is stored as 1 or 0 under "IsRewarded" and its index; data
				// saved before the flags were kept has none, and the inspector values stay.
				for( int j = 0; j < _LevelStats[i]._LevelStars.Count; j ++){
					if(levelUnLockedPrefInfo[i].GetField("IsRewarded" + j) != null){
						_LevelStats[i]._LevelStars[j].IsRewarded = int.Parse(levelUnLockedPrefInfo[i].GetField("IsRewarded" + j).ToString()) == 1;
					}
				}
			}
		}
	}

	/// <summary>
	/// Saves the data.
	/// </summary>
	public void SaveData(){
		JSONObject levelPrefInfo = new JSONObject();
		JSONObject subLevelPrefInfo = new JSONObject();
		// Every level is written in list order, one object each, to match the index-based read in
		// Awake.
		for(int i = 0; i < _LevelStats.Count; i ++){
			subLevelPrefInfo = new JSONObject();
			subLevelPrefInfo.AddField("IsUnlocked", _LevelStats[i].IsLevelUnclocked ? 1 : 0);
			subLevelPrefInfo.AddField("BestSteps", _LevelStats[i].BestSteps);
			for(int j = 0; j < _LevelStats[i]._LevelStars.Count; j ++){
				subLevelPrefInfo.AddField("IsRewarded" + j, _LevelStats[i]._LevelStars[j].IsRewarded ? 1 : 0);
			}
			levelPrefInfo.Add(subLevelPrefInfo);
		}
		PlayerPrefs.SetString("LevelInfo", levelPrefInfo.print());
	}
}

/// <summary>
/// Level stats.
/// </summary>
[System.Serializable]
public class LevelStats {

	#region VARIABLES

	[SerializeField]
	string _LevelName;

	[SerializeField]
	int _DisplayLevelNo;

	[SerializeField]
	int _ActualLevelNo;

	[SerializeField]
	bool _IsLevelUnclocked;

	[SerializeField]
	int _BestSteps;

	[SerializeField]
	StarType _CurrentSessionStar;

	/// <summary>
	/// The level stars.
	/// </summary>
	public List<LevelStar> _LevelStars;

	#endregion

	#region PROPERTIES
	
	public StarType CurrentSessionStar
	{
		get{
			return _CurrentSessionStar;
		}
	}

	public int DisplayLevelNo{
		get{
			return _DisplayLevelNo;
		}
	}

	public int ActualLevelNo{
		get{
			return _ActualLevelNo;
		}
	}
	public bool IsLevelUnclocked{
		get{
			return _IsLevelUnclocked;
		}
		// Every assignment rewrites the data for all levels.
		set{
			_IsLevelUnclocked = value;
			LevelHandler.Instance.SaveData();
		}
	}
	public int BestSteps{
		get{
			return _BestSteps;
		}
	}
	#endregion
	#region METHODS

	public int GetActualLevelNo(){
		
		return _ActualLevelNo;
	}

	/// <summary>
	/// Updates the best steps.
	/// </summary>
	/// <returns>The best steps.</returns>
	/// <param name="pCurrentMoves">P current moves.</param>
	public int UpdateBestSteps(int pCurrentMoves){
		// A best of 0 means none yet, so the first finish is always kept; after that only fewer
		// moves replace it. With a best of 12, a run of 15 keeps 12 and a run of 9 stores 9.
		if(_BestSteps == 0 || _BestSteps > pCurrentMoves){
			_BestSteps = pCurrentMoves;
		}
		// This saves even when the best is unchanged.
		LevelHandler.Instance.SaveData();
		return _BestSteps;
	}

	/// <summary>
	/// Checks the star on completion.
	/// </summary>
	/// <returns>The star on completion.</returns>
	/// <param name="pSteps">P steps.</param>
	public StarType CheckStarOnlevelCompletion(int pSteps){
		// The result defaults to One. Stars are checked in list order and a later match overwrites
		// an earlier one. Three needs steps <= its MinSteps, Two needs Min..Max, One needs >=
		// MinSteps. With Three 10, Two 11..15 and One 16: 9 gives Three, 13 gives Two, 20 gives
		// One.
		StarType MyStarType = StarType.One;
		foreach(LevelStar star in _LevelStars){

			switch(star.StartType){
			case StarType.One:
				// If the steps is greater than or equals to Star One
				if(pSteps >= star.MinSteps){
					MyStarType = star.StartType;
				}
				break;

			case StarType.Two:
				// If the steps is greater than or equals to Star Two
				if(pSteps <= star.MaxSteps && pSteps >= star.MinSteps){
					MyStarType = star.StartType;
				}
				break;

			case StarType.Three:
				// If the steps is greater than or equals to Star Three
				if(pSteps <= star.MinSteps){
					MyStarType = star.StartType;
				}
				break;
			default:
				break;
			}
		}

		// This is kept as CurrentSessionStar for later reads.
		_CurrentSessionStar = MyStarType;

		return _CurrentSessionStar;
	}

	/// <summary>
	/// Gets the reward.
	/// </summary>
	/// <returns>The reward.</returns>
	public int GetReward(StarType pStarType){
		// Unclaimed rewards are summed up to the given star: One gives One's points only, Two
		// gives One plus Two, Three gives all. With rewards 5, 10 and 20, One already claimed and
		// Two achieved, the result is 10.
		int retValue = 0;
		foreach(LevelStar star in _LevelStars){
			if(!star.IsRewarded){
				if(pStarType == StarType.One && star.StartType == pStarType){
					retValue = star.GetReward;
				}else if(pStarType == StarType.Two){
					if(star.StartType != StarType.Three){
						retValue += star.GetReward;
					}
				}else if(pStarType == StarType.Three){
					retValue += star.GetReward;
				}
			}
		}
		return retValue;
	}

	public int GetSelectedReward(int pStarType){
		int retValue = 0;
		foreach(LevelStar star in _LevelStars){
			
			// This compares the StarType's int value with the argument. The first match wins, and
			// the result is 0 if none match.
			if((int)star.StartType == pStarType){
				retValue = star.GetReward;
				break;
			}
		}
		return retValue;
	}

	public bool IsRewarded(StarType pStarType){
		// The result is false when the level has no entry for that star.
		bool retValue = false;
		foreach(LevelStar star in _LevelStars){
			
			if(star.StartType.Equals(pStarType)){
				retValue = star.IsRewarded;
				break;
			}
		}
		return retValue;
	}
	#endregion
}

/// <summary>
/// Level star.
/// </summary>
[System.Serializable]
public class LevelStar {

	#region VARIABLES
	
	[SerializeField]
	StarType _Star;

	[SerializeField]
	int _MinSteps;
	[SerializeField]
	int _MaxSteps;
	
	[SerializeField]
	int _RewardPoints;

	[SerializeField]
	bool _IsRewarded;
	#endregion

	#region PROPERTIES

	public int MinSteps{
		get{
			return _MinSteps;
		}
	}
	public int MaxSteps{
		get{
			return _MaxSteps;
		}
	}
	public bool IsRewarded{
		get{
			return _IsRewarded;
		}
		// Setting a claim flag rewrites the saved data for all levels.
		set{
			_IsRewarded = value;
			LevelHandler.Instance.SaveData();
		}
	}
	public int GetReward{
		get{
			return _RewardPoints;
		}
	}
	public StarType StartType{
		get{
			return _Star;
		}
	}
	#endregion
}
