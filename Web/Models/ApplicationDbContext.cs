/*
 * Entity Framework Core context that exposes one set per entity type, each mapped to the table
 * named in that entity's Table attribute. Startup registers it with the MySQL provider and the
 * "DefaultConnection" string, and it is injected per request.
 */
using Microsoft.EntityFrameworkCore;

namespace Web.Models
{
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions options) : base(options)
        {
        }

        /// <summary>
        /// Users is the set the last-seen middleware reads and updates on every request.
        /// </summary>
        public DbSet<User> Users { get; set; }
        public DbSet<PriceCategory> PriceCategories { get; set; }
        public DbSet<Subdivision> Subdivisions { get; set; }
        public DbSet<Enterprise> Enterprises { get; set; }
        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<DishGroup> DishGroups { get; set; }
        public DbSet<Card> Cards { get; set; }
        public DbSet<CardProduct> CardProducts { get; set; }
        public DbSet<Worker> Workers { get; set; }
        public DbSet<Order> Orders { get; set; }
        public DbSet<OrderCard> OrderCards { get; set; }
        public DbSet<Menu> Menus { get; set; }
        public DbSet<MenuCard> MenuCards { get; set; }
    }
}
