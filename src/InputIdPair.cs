/**
 * 	This class is used by the MixFilter to define the input ids of the individual input.
 *	
 *	For example, if you want to mix the left stick axes of the xbox360 controller, you would use a new
 *	InputIdPair("XBOX_360_LEFT_STICK_X", "XBOX_360_LEFT_STICK_Y").
 *
 *	@see MixFilter
 */
public class InputIdPair {

	public string horizontalInputId;
	public string verticalInputId;

	/**
	 * 	Constructor for the InputIdPair.
	 *	@param horizontalInputIdIn	The id of the horizontal axis input.
	 *	@param verticalInputIdIn	The id of the vertical axis input.
	 */
	public InputIdPair(string horizontalInputIdIn, string verticalInputIdIn) {
		// Argument order matters: the first id is the horizontal axis, the second the vertical
		// one.
		horizontalInputId = horizontalInputIdIn;
		verticalInputId = verticalInputIdIn;
	}
}
