/*
 * Callback that asks a table-of-contents host to go to a page.
 */
namespace Reader
{
		public interface ITocNavCallBack
		{
			void GotoPage( int pageNo);


		}

}
