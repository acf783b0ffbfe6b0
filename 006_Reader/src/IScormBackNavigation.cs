/*
 * Host callbacks for popping the parent controller, updating CMI data, bulk submission and serving
 * exams.
 */
using System;

namespace Reader
{
	public interface IScormBackNavigation
	{
		void PopParentViewController ();

		void UpdateCMIDATA (String cmiData, bool clearExam = false);

		void BulkSubmitDataUpdate (String submitData, int examId, String navigation);

		void ServeExam (string examId, string examflag);
	}
}
