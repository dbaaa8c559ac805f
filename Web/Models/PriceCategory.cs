/*
 * Maps a row of "price_categories": a named surcharge percentage owned by one enterprise, with
 * nullable creator and editor audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table ("price_categories")]
	public class PriceCategory {
		[Key][Display (Name = "Идентификатор")] public int Id { get; set; }
		private string _name;
		/// <summary>
		/// The setter trims surrounding spaces, so " Retail " is stored as "Retail" and the
		/// 45-character limit applies to the trimmed text. Trim is called on the incoming value, so
		/// a non-null string is expected.
		/// </summary>
		[Display (Name = "Название")][Required (ErrorMessage = "Введите название")][StringLength (45, ErrorMessage = "Максимальная длина названия составляет 45 символов")] public string Name { 
			get { return _name; } 
			set { _name = value.Trim (); }
		}
		/// <summary>
		/// Percent is nullable, so an empty field stays null and Required rejects it. Range keeps
		/// it between 0 and 100.
		/// </summary>
		[Display (Name = "Надбавка (%)")][Range(0, 100, ErrorMessage = "Надбавка должна быть в пределах от 0% до 100%")][Required (ErrorMessage = "Введите надбавку")] public float? Percent { get; set; }
		[Display (Name = "Предприятие")]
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
