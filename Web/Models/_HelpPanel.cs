/*
 * Describes a panel with a header, a body and a list of items, each with a link and a text.
 */
using System.Collections.Generic;

namespace Web.Models {
	public class _HelpPanel {
		public string Header { get; set; }
		public string Body { get; set; }
		public List<_HelpPanelItem> Items { get; set; }
	}

	public class _HelpPanelItem {
		public string Link { get; set; }
		public string Text { get; set; }
	}
}
