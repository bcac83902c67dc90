/*
 * Contract that returns the next decimal key for a given string key.
 */
namespace lib.service
{
	public interface ISeqGenerator
	{
		//--------------------------------------------------------
		decimal getNextKey(string a_key);
	}
}
