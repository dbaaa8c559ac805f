/*
 * Maps a row of the "orders" table: an order with a date and a shift number, tied to a
 * subdivision, a worker and its order-card lines, plus who created and last edited it and when.
 * The Display names and the Required and Range messages supply form labels and model validation.
 * Each foreign-key id sits beside its navigation property. The creator and editor ids and dates
 * are nullable, so a row may lack them.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table("orders")]
	public class Order {
		[Key][Display (Name = "Номер")]
		public int Id { get; set; }
		[Display (Name = "Дата создания")][DataType (DataType.Date)][Required (ErrorMessage = "Введите дату создания наряд-заказа")]
		public DateTime Date { get; set; }
		/// <summary>
		/// Range(1, 3) accepts only shifts 1, 2 or 3, so 0 or 4 fails validation.
		/// </summary>
		[Display (Name = "Смена")][Required (ErrorMessage = "Выберите смену")][Range (1, 3, ErrorMessage = "Всего 3 смены")]
		public int Shift { get; set; }
		[Display (Name = "Подразделение")][Required (ErrorMessage = "Выберите подразделение")]
		public int SubdivisionId { get; set; }
		[Display (Name = "Подразделение")]
		public Subdivision Subdivision { get; set; }
		[Display (Name = "Мастер смены")][Required (ErrorMessage = "Выберите мастера смены")]
		public int WorkerId { get; set; }
		[Display (Name = "Мастер смены")]
		public Worker Worker { get; set; }
		[Display (Name = "Калькуляционные карты")][Required (ErrorMessage = "Добавьте как минимум одну карту")]
		public IEnumerable<OrderCard> OrderCards { get; set; }
		[Display (Name = "Создано")]
		public int? CreatorId { get; set; }
		[Display (Name = "Создано")]
		public User Creator { get; set; }
		[Display (Name = "Дата создания")]
		public DateTime? CreateDate { get; set; }
		[Display (Name = "Изменено")]
		public int? EditorId { get; set; }
		[Display (Name = "Изменено")]
		public User Editor { get; set; }
		[Display(Name = "Дата изменения")]
		public DateTime? EditDate {get;set;}
	}
}
