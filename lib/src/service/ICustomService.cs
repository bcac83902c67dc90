/*
 * Single-method contract that turns a CustomRequest into a CustomReply.
 */
using lib.info;

namespace lib.service
{
	public interface ICustomService
	{
		//--------------------------------------------------------
		CustomReply sendRequest(CustomRequest a_req);
	}
}
