/*
 * The values start at 65536, one past the largest UTF-16 char value, so none of them equals a char
 * code.
 */
namespace LitJson
{
	internal enum ParserToken
	{
		None = 65536,

		Number,
		True,
		False,
		Null,
		CharSeq,
		Char,

		Text,
		Object,
		ObjectPrime,
		Pair,
		PairRest,
		Array,
		ArrayPrime,
		Value,
		ValueRest,
		String,

		End,

		Epsilon
	}
}
