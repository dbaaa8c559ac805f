/*
 * Declares an empty model class that has no members yet.
 */
namespace Web.Models
{
    public class Ingredient
    {
    }
}
