/*
 * Maps a row of "product_groups": a named group belonging to one enterprise. Its creator and
 * editor ids and timestamps are nullable, so a row may lack them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table ("product_groups")]
	public class ProductGroup {
		[Key][Display (Name = "Идентификатор")]
		public int Id { get; set; }
		private string _name;
		[Display (Name = "Название группы")][Required (ErrorMessage = "Введите название группы")][StringLength (45, ErrorMessage = "Максимальная длина названия составляет 45 символов")]
		public string Name { 
			get { return _name; } 
			set { _name = value.Trim(); }
		}
		[Display (Name = "Предприятие")][Required (ErrorMessage = "Выберите предприятие")]
		public int EnterpriseId { get; set; }
		[Display (Name = "Предприятие")]
		public Enterprise Enterprise { get; set; }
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
