/*
 * Maps a row of "workers": a person named by full name and assigned to one subdivision, with
 * nullable creator and editor ids and timestamps.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table ("workers")]
	public class Worker {
		[Key] [Display (Name = "Идентификатор")]
		public int Id { get; set; }
		private string _name;
		[Display (Name = "ФИО")][Required (ErrorMessage = "Введите ФИО сотрудника")][StringLength (45, ErrorMessage = "Максимальная длина поля составляет 45 символов")]
		public string Name { 
			get { return _name; } 
			set { _name = value.Trim (); }
		}
		[Display (Name = "Подразделение")][Required (ErrorMessage = "Выберите подразделение")]
		public int SubdivisionId { get; set; }
		[Display (Name = "Подразделение")]
		public Subdivision Subdivision { get; set; }
		[Display (Name = "Создано")]
		public int? CreatorId { get; set; }
		[Display (Name = "Создано")]
		public User Creator { get; set; }
		[Display (Name = "Дата создания")]
		public System.DateTime? CreateDate { get; set; }
		[Display (Name = "Изменено")]
		public int? EditorId { get; set; }
		[Display (Name = "Изменено")]
		public User Editor { get; set; }
		[Display (Name = "Дата изменения")]
		public System.DateTime? EditDate { get; set; }
	}
}
