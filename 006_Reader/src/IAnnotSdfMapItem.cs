/*
 * Pairs a database annotation ID with an SDF object number per book.
 */
namespace Reader
{
	public interface IAnnotSdfMapItem
	{

		string BookID {
			get;
			set;
		}

		long DbAnnotId {
			get;
			set;
		}

		long SDFObjNum {
			get;
			set;
		}





	}
}
