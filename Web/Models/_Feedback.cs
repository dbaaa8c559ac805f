/*
 * Holds a feedback message. Title and Body are required for validation, while User, Date and Check
 * carry no rules and are plain values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Web.Controllers;

namespace Web.Models {
	public class _Feedback {
        [Display (Name = "Заголовок")]
		[Required (ErrorMessage = "Введите заголовок")]
		public string Title { get; set; }
		[Display (Name = "Содержание")]
		[Required (ErrorMessage = "Введите содержание")]
		public string Body { get; set; }
		public string User { get; set; }
		public DateTime Date { get; set; }
		public bool Check { get; set; }
	}
}
