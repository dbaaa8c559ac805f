/*
 * Plain holder of a Text string and a More flag, with no validation rules.
 */
using System.ComponentModel.DataAnnotations;

namespace Web.Models {
	public class CreateFormButtonsViewModel {
		public string Text { get; set; }
		public bool More { get; set; }
	}
}
