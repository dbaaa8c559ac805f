/*
 * Costing card for a dish, stored in the cards table. It ties a product group, a dish group and a
 * subdivision to its product lines, pricing percentages and audit fields. Data annotations supply
 * the display labels and the validation rules checked on model binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models
{
    [Table("cards")]
    public class Card
    {
        [Key]
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Display(Name = "Дата создания")]
        [Required(ErrorMessage = "Введите дату создания карты")]
        [DataType(DataType.Date)]
        public DateTime Date { get; set; }

        /// <summary>
        /// Mapped to the column product_groupId instead of the conventional ProductGroupId column
        /// name.
        /// </summary>
        [Display(Name = "Группа блюд")]
        [Required(ErrorMessage = "Выберите группу блюд")]
        [Column("product_groupId")]
        public int ProductGroupId { get; set; }

        [Display(Name = "Группа блюд")]
        public ProductGroup ProductGroup { get; set; }

        [Display(Name = "Название карты")]
        [Required(ErrorMessage = "Введите название карты")]
        [StringLength(45, ErrorMessage = "Максимальная длина названия составляет 45 символов")]
        public string Name
        {
            get { return _name; }
            // Whitespace is trimmed on assignment, so " Soup " is stored as "Soup" and the
            // 45-character limit applies to the trimmed text. The assigned value must not be null,
            // because Trim is called on it.
            set { _name = value.Trim(); }
        }

        [Display(Name = "Сборник блюд")]
        [Required(ErrorMessage = "Выберите сборник блюд")]
        [Column("dish_groupId")]
        public int DishGroupId { get; set; }

        [Display(Name = "Сборник блюд")]
        public DishGroup DishGroup { get; set; }

        [Display(Name = "Номер рецептуры")]
        [Range(1, int.MaxValue, ErrorMessage = "Номер должен быть больше 0")]
        [Required(ErrorMessage = "Введите номер рецептуры")]
        public int RecipeNumber { get; set; }

        [Display(Name = "Выход")]
        [Required(ErrorMessage = "Введите выход")]
        [RegularExpression(@"(\d+\/?)+", ErrorMessage = "Поле должно содержать числа, разделенные знаком '/'")]
        public string Out { get; set; }

        [Display(Name = "Скидка (%)")]
        [Required(ErrorMessage = "Введите скидку")]
        [Range(0, 100, ErrorMessage = "Скидка должна быть в пределах от 0% до 100%")]
        public float Discount { get; set; }

        [Display(Name = "Надбавка (%)")]
        [Required(ErrorMessage = "Введите надбавку")]
        [Range(0, int.MaxValue, ErrorMessage = "Надбавка не может быть менее 0%")]
        public float Surcharge { get; set; }

        [Display(Name = "Налог (%)")]
        [Required(ErrorMessage = "Введите налог")]
        [Range(0, int.MaxValue, ErrorMessage = "Налог не может быть менее 0%")]
        public float Tax { get; set; }

        [Display(Name = "Расчет на")]
        [Required(ErrorMessage = "Введите количество для расчета")]
        [Range(0.01, float.MaxValue, ErrorMessage = "Количество для расчета должно быть больше 0")]
        public float Quantity { get; set; }

        [Display(Name = "Единицы")]
        public QuantityTypes QuantityIsWeight { get; set; }

        [Display(Name = "Подразделение")]
        [Required(ErrorMessage = "Выберите подразделение")]
        public int SubdivisionId { get; set; }

        [Display(Name = "Подразделение")]
        public Subdivision Subdivision { get; set; }

        /// <summary>
        /// Product lines are rows of the card_products table that point back to this card through
        /// CardId.
        /// </summary>
        [Display(Name = "Продукты")]
        [Required(ErrorMessage = "Добавьте как минимум один продукт")]
        public IEnumerable<CardProduct> Products { get; set; }

        /// <summary>
        /// Audit fields: EF Core pairs CreatorId with Creator and EditorId with Editor by naming
        /// convention. All four audit values are nullable, so a card can exist without them.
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
