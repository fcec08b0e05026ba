/*
 * Numbered tags, 1 to 7, that name the kinds of JSON node: array, class and several value types.
 */
namespace com.adjust.sdk {
	public enum JSONBinaryTag {
		Array = 1,
		Class = 2,
		Value = 3,
		IntValue = 4,
		DoubleValue = 5,
		BoolValue = 6,
		FloatValue = 7,
	};
}
