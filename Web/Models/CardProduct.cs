/*
 * Line of a costing card, stored in card_products. It links one product to one card and carries a
 * nullable norm and a nullable value kept in the hum_fat column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Web.Models
{
    [Table("card_products")]
    public class CardProduct
    {
        [Key]
        [Display(Name = "Идентификатор")]
        public int Id { get; set; }

        [Display(Name = "Продукт")]
        public int ProductId { get; set; }

        [Display(Name = "Продукт")]
        public Product Product { get; set; }

        [Display(Name = "Норма")]
        public float? Norm { get; set; }

        [Display(Name = "Владность/Жирность")]
        [Column("hum_fat")]
        public float? HumFat { get; set; }

        [Display(Name = "Карта")]
        public int CardId { get; set; }

        [Display(Name = "Карта")]
        public Card Card { get; set; }
    }
}
