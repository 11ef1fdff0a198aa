using UnityEngine;
using System.Collections;


public class LoadManager : MonoBehaviour {
	public string levelName;
	AsyncOperation async; //asynchrounus ,loads a ned scene later so it information is stored in async
	/// <summary>
	/// Set in Awake, so it points to the newest LoadManager.
	/// </summary>
	public static LoadManager me; //me is one of the types of LoadManager, means doesn't no longer persist between scenes, saves peformance by destroying itself. one game object holds one script so if player changes scene and the scene has the same script, two scripts would be running which would cause problems
	
	void Awake() { //similar to start as it is the first thing the loadmanager does when it is loaded
		me = this; //this is a keywork to tell the script that we are is the loaded script
	}
	
	

    /// <summary>
    /// lvl must be a scene name that LoadLevelAsync can find.
    /// </summary>
    public void StartLoading(string lvl)//lvl is the parameter which is going to e given as Next_level in the the level control script
    {
        levelName = lvl;
        // Shows the loading canvas before the coroutine starts. A Loading_Canvas object must be
        // present and active.
        GameObject.Find("Loading_Canvas").GetComponent<Canvas>().enabled = true;
        StartCoroutine("load");//calls upon the load function which is going to be a coroutine which proceeds to load
    }

    IEnumerator load()
    { 
        //begins asyncronus loading
        async = Application.LoadLevelAsync(levelName); //these two vars describe values
        // With activation allowed, the new scene replaces this one as soon as loading finishes.
        async.allowSceneActivation = true;
        yield return new WaitForSeconds(.01f);
        // Cleared right after the load begins, so the static does not keep this manager once its
        // scene unloads.
        me = null;//when next scene loads nullify this script
        yield return async; //async loads the next scene
    }
}
