/*
 * Settings entry with id, title, boolean status and a nested list of SettingsItem options, forming
 * a tree.
 */
using System.Collections.Generic;

namespace Reader
{
	public class SettingsItem
	{
		public SettingsItem ()
		{
		}

		public int Id {
			get;
			set;
		}

		public string Title {
			get;
			set;
		}

		public bool Status {
			get;
			set;
		}

		public List<SettingsItem> Options {
			get;
			set;
		}
	}
}
