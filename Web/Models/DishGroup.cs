/*
 * Dish collection owned by an enterprise, stored in dish_groups, with the same nullable creator
 * and editor audit fields as cards and menus. Cards refer to a collection through their
 * DishGroupId column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models
{
    [Table("dish_groups")]
    public class DishGroup
    {
        [Key]
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Display(Name = "Название сборника")]
        [Required(ErrorMessage = "Введите название сборника")]
        [StringLength(45, ErrorMessage = "Максимальная длина названия составляет 45 символов")]
        public string Name
        {
            get { return _name; }
            // Trimmed on assignment, so the 45-character limit applies to the trimmed name. A null
            // value cannot be assigned, since Trim is called on it.
            set { _name = value.Trim(); }
        }

        [Display(Name = "Предприятие")]
        [Required(ErrorMessage = "Выберите предприятие")]
        public int EnterpriseId { get; set; }

        [Display(Name = "Предприятие")]
        public Enterprise Enterprise { get; set; }

        /// <summary>
        /// CreatorId and EditorId are nullable foreign keys to users, paired with Creator and
        /// Editor by EF Core naming convention.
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

        private string _name;
    }
}
