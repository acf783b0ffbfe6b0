/*
 * Host-facing reader contract: view-added notice, book setup with user and SCO data, controller
 * access.
 */
using System;

namespace Reader
{
	public interface IReaderViewController
	{

		void ViewAdded ();

		void SetBookPath (string path,string bookId,string userId,string cmiData,string scoInstanceId);

		Object GetController ();



	}
}
