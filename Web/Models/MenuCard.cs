/*
 * Join row in menu_cards that places one costing card in one menu, giving a many-to-many link
 * between menus and cards.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models
{
    [Table("menu_cards")]
    public class MenuCard
    {
        [Key]
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Display(Name = "Карта")]
        public int CardId { get; set; }

        [Display(Name = "Карта")]
        public Card Card { get; set; }

        [Display(Name = "Меню")]
        public int MenuId { get; set; }

        [Display(Name = "Меню")]
        public Menu Menu { get; set; }
    }
}
