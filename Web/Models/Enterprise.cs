/*
 * Organisation record stored in the enterprises table, identified by a registration number and a
 * name. Dish groups and edited users refer to it by id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models
{
    [Table("enterprises")]
    public class Enterprise
    {
        [Key]
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Display(Name = "УНП (УНН)")]
        [Required(ErrorMessage = "Введите УНП (УНН)")]
        [StringLength(9, ErrorMessage = "Номер состоит из 9 символов", MinimumLength = 9)]
        public string Number { get; set; }

        [Display(Name = "Название организации")]
        [Required(ErrorMessage = "Введите название организации")]
        [StringLength(150, ErrorMessage = "Максимальная длина названия составляет 150 символов")]
        public string Name
        {
            get { return _name; }
            // The name is stored trimmed and must not be null when set.
            set { _name = value.Trim(); }
        }

        private string _name;
    }
}
