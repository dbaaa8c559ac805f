/*
 * Names the units a dish's Quantity can be given in.
 */
namespace Web.Models
{
    public enum QuantityTypes
    {
        /// <summary>
        /// Value 0, so a new Dish defaults to this unit.
        /// </summary>
        порции,
        кг
    }
}
