/*
 * Form model for editing a user's login, blocked flag and enterprise. The login is trimmed on
 * assignment and limited to 45 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Web.ViewModels
{
    public class UserEditViewModel
    {
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Required(ErrorMessage = "Введите логин")]
        [Display(Name = "Логин")]
        [StringLength(45, ErrorMessage = "Максимальная длина логина составляет 45 символов")]
        public string Login
        {
            get { return _login; }
            // The trimmed value is what gets validated, so "  admin " becomes "admin". A null
            // login cannot be assigned, because Trim is called on it.
            set { _login = value.Trim(); }
        }
        [Display(Name = "Заблокирован")]
        public bool Blocked { get; set; }

        [Required(ErrorMessage = "Выберите предприятие")]
        [Display(Name = "Предприятие")]
        public int EnterpriseId { get; set; }

        private string _login;
    }
}
