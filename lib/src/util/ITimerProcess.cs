/*
 * Contract pairing a parameterless run method with an integer interval getter.
 */
namespace lib.util
{
	public interface ITimerProcess
	{
		//--------------------------------------------------------
		void run();

		//--------------------------------------------------------
		int getInterval();

	}
}
