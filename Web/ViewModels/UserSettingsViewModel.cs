/*
 * Form model for a user's settings, holding an optional default subdivision.
 */
using System.ComponentModel.DataAnnotations;

namespace Web.ViewModels
{
    public class UserSettingsViewModel
    {
        public int Id { get; set; }

        [Display(Name = "Подразделение по умолчанию")]
        public int? DefaultSubdivisionId { get; set; }
    }
}
