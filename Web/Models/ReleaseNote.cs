/*
 * Holds one release-notes entry: a version string, a date kept as text, and a description split
 * into lists of new, improved, fixed and deleted items.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Web.Models
{
	[Serializable]
    public class _ReleaseNote {
        public string Ver { get; set; }
        public string Date { get; set; }
        public ReleaseNoteDescription Description { get; set; }
    }

    [Serializable]
    public class ReleaseNoteDescription {
        public List<string> New { get; set; }
        public List<string> Improved { get; set; }
        public List<string> Fixed { get; set; }
		public List<string> Deleted { get; set; }
	}
}
