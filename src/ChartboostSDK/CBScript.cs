/*
 * Declares three enums in the ChartboostSDK namespace, each with explicit integer values:
 * status-bar handling, click error kinds and level categories.
 */
using UnityEngine;


using ChartboostSDK;

namespace ChartboostSDK {
	public enum CBStatusBarBehavior
	{
		Ignore = 0,
		RespectButtons = 1,
		Respect = 2,
	};
	public enum CBClickError
	{
		UriInvalid = 0,
		UriUnrecognized = 1,
		AgeGateFailure = 2,
		Internal = 3,
	}
	
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no named member.
    /// </summary>
    public enum CBLevelType {
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5
    }
}
