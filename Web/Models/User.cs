/*
 * Maps a row of "users": an account with a login, a password, blocked and admin flags, an
 * enterprise, a last-activity time and an optional default subdivision.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models {
	[Table("users")]
    public class User
    {
		[Key][Display(Name = "Идентификатор")]
		public int Id { get; set; }

		private string _login;
		[Display(Name = "Логин")][Required (ErrorMessage = "Введите логин")][StringLength(45, ErrorMessage = "Максимальная длина логина составляет 45 символов")]
        public string Login { 
			get { return _login; } 
			// The login is trimmed on set, so " admin " and "admin" are stored the same way. The
			// value must be non-null.
			set { _login = value.Trim(); }
		}

		/// <summary>
		/// StringLength allows 4 to 64 characters. DataType.Password marks the field to be rendered
		/// as a password input.
		/// </summary>
		[Display(Name = "Пароль")][DataType(DataType.Password)][StringLength(64, ErrorMessage = "Минимальная длина пароля составляет 4 символа", MinimumLength = 4)][Required (ErrorMessage = "Введите пароль")]
        public string Password { get; set; }

		[Display(Name = "Заблокирован")]
		public bool Blocked { get; set; }

		/// <summary>
		/// When this is true, CardProductsController skips the enterprise filter and sees every
		/// enterprise's rows.
		/// </summary>
		[Display(Name = "Администратор")]
		public bool AdminRole { get; set; }

		[Display(Name="Предприятие")][Required (ErrorMessage = "Выберите предприятие")]
		public int EnterpriseId { get; set; }
		[Display(Name = "Предприятие")]
		public Enterprise Enterprise { get; set; }

		[Display(Name = "Последнее действие")]
		public DateTime? LastSeen { get; set; }

		[Display(Name = "Подразделение по умолчанию")]
		public int? DefaultSubdivisionId { get; set; }
		[Display(Name = "Подразделение по умолчанию")]
		public Subdivision DefaultSubdivision { get; set; }
    }
}
