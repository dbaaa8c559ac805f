/*
 * Menu for one subdivision on a given date, stored in the menus table. Its cards are reached
 * through MenuCard join rows, and it carries the same nullable audit fields as the other entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models
{
    [Table("menus")]
    public class Menu
    {
        [Key]
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Display(Name = "Дата создания")]
        [Required(ErrorMessage = "Введите дату создания меню")]
        [DataType(DataType.Date)]
        public DateTime Date { get; set; }

        [Display(Name = "Подразделение")]
        [Required(ErrorMessage = "Выберите подразделение")]
        public int SubdivisionId { get; set; }

        [Display(Name = "Подразделение")]
        public Subdivision Subdivision { get; set; }

        /// <summary>
        /// Required only rejects a missing collection. The cards themselves are linked through rows
        /// of menu_cards.
        /// </summary>
        [Display(Name = "Калькуляционные карты")]
        [Required(ErrorMessage = "Добавьте как минимум одну карту")]
        public IEnumerable<MenuCard> MenuCards { get; set; }

        /// <summary>
        /// The creator and editor references are nullable and pair with the User navigations by EF
        /// Core naming convention.
        /// </summary>
        [Display(Name = "Создано")]
        public int? CreatorId { get; set; }

        [Display(Name = "Создано")]
        public User Creator { get; set; }

        [Display(Name = "Дата создания")]
        public DateTime? CreateDate { get; set; }

        [Display(Name = "Изменено")]
        public int? EditorId { get; set; }

        [Display(Name = "Изменено")]
        public User Editor { get; set; }

        [Display(Name = "Дата изменения")]
        public DateTime? EditDate { get; set; }
    }
}
