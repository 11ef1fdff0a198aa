using UnityEngine;

/// <summary>
/// One static state shared by the whole game. Each GameState object sets it to playing when it
/// starts.
/// </summary>
public class GameState : MonoBehaviour
{
    /// <summary>
    /// Before any Start runs, state holds the enum's default, init.
    /// </summary>
    public static Val state;//state is the type of Val meaning we can no just used from initializing the ints above but must call Val



    void Start(){
		Play(); //sets it to the start code
		}


	public static void Play()
	{
		state = Val.playing;
		
	}
	public static void Pause()
	{
		state = Val.paused;
	}
	public static void Over()
	{
		state = Val.over;
	}
	public static bool isPlaying()
	{
		if (state == Val.playing)
			return true;
		else
			return false;
	}
    public static void Init()
	{
		state = Val.init;
	}
	public static bool isInit()
	{
		if (state == Val.init)
			return true;
		else
			return false;
	}
	
	public static bool isPaused()
	{
		if (state == Val.paused)
			return true;
		else
			return false;
	}
    public static bool isOver()
	{
		if (state == Val.over) 
			return true;
		else
			return false;
	}//c# enums are just collections/arrays of updated numbers;
    /// <summary>
    /// Values follow declaration order: init 0, playing 1, paused 2, over 3. Reordering them
    /// changes any stored number.
    /// </summary>
    public enum Val{//enum is a shortcut called when we dont want to just use ints but numbers attached to strings, the numbers attached to these strings are ascending
		init,
		playing,
		paused,
		over,
	
	}
}//gamestates are used to just swtich between the 4 main states of anything we do. alot of people always use a if before they incorporate gamestates when in reallity we dont need this in the first place because all possibiliteis are covered in here
