/*
 * Serves AJAX endpoints that list the menu cards of one menu, either flat or grouped by product
 * group, and delete a single menu card. Every query goes through `_menuCards`. It first loads the
 * signed-in user from the "Id" claim, then narrows menu cards to that user's enterprise unless the
 * user is an admin.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Web.Models;

namespace Web.Controllers
{
    [Authorize]
    public class MenuCardsController : Controller
    {
        private readonly ApplicationDbContext _context;

        public MenuCardsController(ApplicationDbContext context)
        {      
            _context = context;
        }

        [HttpPost]
        public async Task<JsonResult> AJAX_GetMenuCards(int menuId) => 
            Json(
                await _menuCards
                    .Where(mc => mc.MenuId == menuId)
                    .Include(mc => mc.Card).ThenInclude(c => c.Products).ThenInclude(p => p.Product)
                    .Include(mc => mc.Card).ThenInclude(c => c.Subdivision)
                    .Include(mc => mc.Card).ThenInclude(c => c.ProductGroup)
                    .ToListAsync());

        [HttpPost]
        public async Task<JsonResult> AJAX_GetMenuCardsByGroup(int menuId)
        {
            // Loads each card together with its products, subdivision and product group, so the
            // grouping below can read `Card.ProductGroup` without further queries.
            var items = await _menuCards
                    .Where(mc => mc.MenuId == menuId)
                    .Include(mc => mc.Card).ThenInclude(c => c.Products).ThenInclude(p => p.Product)
                    .Include(mc => mc.Card).ThenInclude(c => c.Subdivision)
                    .Include(mc => mc.Card).ThenInclude(c => c.ProductGroup)
                    .ToListAsync();

            // Grouping runs in memory on the loaded list and is keyed on the ProductGroup object
            // itself.
            return Json(items.GroupBy(g => g.Card.ProductGroup));
        }

        [HttpDelete]
        public async Task<IActionResult> AJAX_DeleteMenuCard(int id)
        {
            // Searching the scoped query means a non-admin asking for another enterprise's card
            // gets NotFound, just as for a missing id.
            var mCard = _menuCards.FirstOrDefault(x => x.Id == id);
            if (mCard == null)
            {
                return NotFound(mCard);
            }

            _context.MenuCards.Remove(mCard);
            await _context.SaveChangesAsync();

            // Returns the removed entity as it was loaded.
            return Ok(mCard);
        }

        #region HELPERS

        private User CurrentUser
        {
            get
            {
                // Expects the principal to carry an "Id" claim, which is compared as text against
                // the user's Id.
                var id = this.User.Claims.FirstOrDefault(c => c.Type == "Id").Value;
                return _context.Users.Include(c => c.Enterprise).FirstOrDefault(u => u.Id.ToString() == id);
            }
        }

        private IQueryable<MenuCard> _menuCards
        {
            get
            {
                // Admins see every menu card; everyone else sees only cards whose subdivision
                // belongs to their enterprise.
                if (CurrentUser.AdminRole)
                {
                    return _context.MenuCards;
                }
                return _context.MenuCards.Where(s => s.Card.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
            }
        }

        #endregion
    }
}
