using UnityEngine;

namespace ChartboostSDK
{
	// Represents the level types for Advertising reporting
	public enum CBLevelType
	{
		// Represents the highest level that the user has reached in a progression-style game
		HIGHEST_LEVEL_REACHED = 1,
		// Represents the current level that the user is on inside a game
		CURRENT_AREA = 2,
		// Represents the current character level that the user is on inside a game
		CHARACTER_LEVEL = 3,
		// Indacates that a user is progressing through a game, but not via characters or levels
		OTHER_SEQUENTIAL = 4,
		// Indacates that a user is progressing through a game, but not via characters or levels
		OTHER_NONSEQUENTIAL = 5
	}

	// Represents the ways that Chartboost may handle the status bar when a View is opened
	public enum CBStatusBarBehavior
	{
		// Chartboost ignores the status bar
		Ignore = 0, 
		// Chartboost will show or hide the status bartemporarily when showing or dismissing a view
		RespectButtons,
		// Chartboost will try and preserve the presence of the Status Bar. Only works if your application allows status bar visibility
		Respect	
	}

	// Represents the error for an Advertising click event
	public enum CBClickError
	{
		// Intent URI passed to click delegate was invalid
		UriInvalid = 0,
		
		// Intent URI passed to click delegate was unrecognized
		UriUnrecognized = 1,
		
		// User did not pass age gate to continue through to the link
		AgeGateFailure = 2,
		
		// An internal error occured in the SDK while attempting to navigate the user
		Internal = 3
	}
}
