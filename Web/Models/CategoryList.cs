/*
 * Holds the categories in a list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace Web.Models
{
    public class CategoryList
    {
        public virtual List<Category> MainCategoriesList { get; set; } = new List<Category>();
    }
}
