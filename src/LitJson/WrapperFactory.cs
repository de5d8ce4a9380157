/*
 * A delegate that takes no arguments and returns a new IJsonWrapper.
 */
namespace LitJson
{
	public delegate IJsonWrapper WrapperFactory ();
}
