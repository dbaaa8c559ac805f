/*
 * Maps a row of "products": a named item in one subdivision with a stock price, a card price and a
 * WithOutSurcharge flag, plus creator and editor audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Web.Controllers;

namespace Web.Models {
	[Table ("products")]
	public class Product {
		[Key][Display (Name = "Идентификатор")]
		public int Id { get; set; }
		private string _name;
		[Display (Name = "Название продукта")][Required (ErrorMessage = "Введите название продукта")][StringLength (45, ErrorMessage = "Максимальная длина названия составляет 45 символов")]
		public string Name { 
			get { return _name; } 
			set { _name = value.Trim(); }
		}
		/// <summary>
		/// Both prices are nullable, so a blank input stays null and Required rejects it instead of
		/// binding 0. Range then allows any value from 0 up to float.MaxValue.
		/// </summary>
		[Display (Name = "Цена склада")][Required (ErrorMessage = "Введите цену склада")][Range (0, float.MaxValue, ErrorMessage = "Цена должна быть больше или равна 0")]
		public float? StockPrice { get; set; }
		[Display (Name = "Цена карты")][Required (ErrorMessage = "Введите цену карты")][Range (0, float.MaxValue, ErrorMessage = "Цена должна быть больше или равна 0")]
		public float? CardPrice { get; set; }
		[Display (Name = "Без надбавки")]
		public bool WithOutSurcharge { get; set; }
		[Display (Name = "Подразделение")][Required(ErrorMessage = "Выберите подразделение")]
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
