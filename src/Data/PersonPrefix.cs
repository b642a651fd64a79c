/*
 * The salutation kept in Person.Prefix; None, value 0, is what a new person has.
 */
namespace KeyManager
{
	public enum PersonPrefix
	{
		None,
		Mr,
		Ms,
		Miss,
		Mrs
	}
}
