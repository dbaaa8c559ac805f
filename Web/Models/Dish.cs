/*
 * Describes a dish with its category, its lists of ingredients and prices, and an amount in a unit
 * from QuantityTypes.
 */
using System;
using System.Collections.Generic;

namespace Web.Models
{
    public class Dish
    {
        public int Id { get; set; }
        public int DishCategoryId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Unlike the list in CategoryList, both lists here stay null until assigned.
        /// </summary>
        public List<Ingredient> DishCostList { get; set; }
        /// <summary>
        /// A whole number, read in the unit named by QuantityType.
        /// </summary>
        public int Quantity { get; set; }
        public QuantityTypes QuantityType { get; set; }
        public DateTime AddDate { get; set; }

        public virtual Category DishCategory { get; set; }
        public List<DishPrices> DishPricesList { get; set; }
    }
}
