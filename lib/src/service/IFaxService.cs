using System.Collections;

using lib.info;
using lib.data;
using lib.service;

namespace lib.service
{
	/// <summary>Summary description for IFaxService.</summary>
	public interface IFaxService
	{
		//--------------------------------------------------------
		void send(Fax a_doc);

		//--------------------------------------------------------
		void sendFaxes(IList a_list);
	}
}
