/*
 * Form model for setting a user's new password. The repeat field must equal the new one, and the
 * new password must be 4 to 64 characters long.
 */
using System.ComponentModel.DataAnnotations;

namespace Web.ViewModels
{
    public class UserPasswordViewModel
    {
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        public string Login { get; set; }

        [Required(ErrorMessage = "Введите пароль")]
        [Display(Name = "Пароль")]
        [DataType(DataType.Password)]
        [StringLength(64, ErrorMessage = "Минимальная длина пароля составляет 4 символа", MinimumLength = 4)]
        public string NewPassword { get; set; }

        [Display(Name = "Повторите пароль")]
        [DataType(DataType.Password)]
        [Compare("NewPassword", ErrorMessage = "Пароли не совпадают")]
        public string RepeatPassword { get; set; }
    }
}
