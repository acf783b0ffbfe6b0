/*
 * Base callbacks for a view having been added and for progress updates.
 */
namespace Reader
{
	public interface IResponder
	{
		void ViewAdded ();

		void UpdateProgress ();



	}
}
