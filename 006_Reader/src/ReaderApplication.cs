/*
 * Holds static references to one IPdfReaderViewController and one IReaderViewController so any
 * code can reach them. Each setter returns the value it stored, and each getter returns null until
 * its matching setter has run.
 */
namespace Reader
{
	public class ReaderApplication
	{


		static IPdfReaderViewController Application;

		static IReaderViewController ReaderInstance;

		public static IPdfReaderViewController GetInstance ()
		{



			return ReaderApplication.Application;
		}

		public static IPdfReaderViewController SetInstance (IPdfReaderViewController application)
		{
			return Application = application;
		}

		public static IReaderViewController GetReaderInstance ()
		{
			return ReaderInstance;
		}

		public static IReaderViewController SetReaderInstance (IReaderViewController readerInstance)
		{
			return ReaderInstance = readerInstance;
		}

	

    

	}
}
