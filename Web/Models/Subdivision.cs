/*
 * Maps a row of "subdivisions": a named unit of an enterprise that points to one price category.
 * It carries its pricing percentages (markup, tax, transportation costs, discount and surcharge)
 * and a RoundingDown flag. Each percentage is a float that must be at least 0 and no more than
 * int.MaxValue.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table ("subdivisions")]
	public class Subdivision {
		[Key][Display (Name = "Идентификатор")]
		public int Id { get; set; }
		/// <summary>
		/// Column maps this property to the "price_categoryId" column, whose name differs from the
		/// property's.
		/// </summary>
		[Display (Name = "Наценочная категория")][Column ("price_categoryId")][Required (ErrorMessage = "Выберите наценочную категорию")]
		public int PriceCategoryId { get; set; }
		[Display (Name = "Наценочная категория")]
		public PriceCategory PriceCategory { get; set; }
		private string _name;
		[Display (Name = "Название")][Required (ErrorMessage = "Введите название структурного подразделения")][StringLength (45, ErrorMessage = "Максимальная длина названия составляет 45 символов")]
		public string Name { 
			get { return _name; } 
			// The setter trims whitespace. Trim is called on the value, so null is not expected.
			set { _name = value.Trim(); }
		}
		/// <summary>
		/// Range rejects negatives such as -5 and accepts any value from 0 to int.MaxValue; the
		/// same rule holds for the four percentages below.
		/// </summary>
		[Display (Name = "Наценка на сырье (%)")][Required (ErrorMessage = "Введите наценку на сырье")][Range (0, int.MaxValue, ErrorMessage = "Наценка должна быть больше или равна 0")]
		public float Markup { get; set; }
		[Display (Name = "Налог (%)")][Required (ErrorMessage = "Введите налог")][Range (0, int.MaxValue, ErrorMessage = "Налог должен быть больше или равен 0")]
		public float Tax { get; set; }
		[Display (Name = "Транспортные расходы (%)")][Required (ErrorMessage = "Введите транспортные расходы")][Range (0, int.MaxValue, ErrorMessage = "Расходы должны быть больше или равны 0")]
		public float transportationCosts { get; set; }
		[Display (Name = "Скидка (%)")][Required (ErrorMessage = "Введите скидку")][Range (0, int.MaxValue, ErrorMessage = "Скидка должна быть больше или равна 0")]
		public float Discount { get; set; }
		[Display (Name = "Надбавка на готовое изделие (%)")][Required (ErrorMessage = "Введите надбавку")][Range (0, int.MaxValue, ErrorMessage = "Надбавка должна быть больше или равна 0")]
		public float Surcharge { get; set; }
		[Display (Name = "Округление цен в меньшую сторону")]
		public bool RoundingDown { get; set; }
		[Display(Name="Предприятие")]
		public int EnterpriseId { get; set; }
		[Display(Name = "Предприятие")]
		public Enterprise Enterprise { get; set; }
	}
}
