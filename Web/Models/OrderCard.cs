/*
 * Maps a row of "order_cards", which links one order to one card with a quantity. Count is a
 * double, so fractional amounts such as 2.5 are allowed.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table ("order_cards")]
	public class OrderCard {
		[Key][Display (Name = "Идентификатор")]
		public int Id { get; set; }
		[Display (Name = "Количество")][Required (ErrorMessage = "Введите количество")]
		public double Count { get; set; }
		[Display (Name = "Карта")]
		public int CardId { get; set; }
		[Display (Name = "Карта")]
		public Card Card { get; set; }
		[Display (Name = "Заказ")]
		public int OrderId { get; set; }
		[Display (Name = "Заказ")]
		public Order Order { get; set; }
	}
}
