/*
 * Lists the array, object, property and value positions the LitJson code tells apart.
 */
namespace LitJson
{
	internal enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
