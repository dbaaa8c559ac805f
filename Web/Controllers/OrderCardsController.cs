/*
 * Serves AJAX requests from signed-in users to list and delete the cards attached to an order.
 * Both actions start from _orderCards, which gives admins every order card and other users only
 * those whose order's subdivision belongs to their enterprise. The current user is looked up from
 * the "Id" claim each time it is read.
 */
using Microsoft.AspNetCore.Mvc;
using Web.Models;
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace Web.Controllers
{
    [Authorize]
    public class OrderCardsController : Controller
    {
        private readonly ApplicationDbContext _context;

        public OrderCardsController(ApplicationDbContext context)
        {
            _context = context;
        }
        
        /// <summary>
        /// Eager-loads each card's products with their product, the card's subdivision and the
        /// order, so the JSON carries the whole graph.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> AJAX_GetOrderCards(int orderId) => 
            Json(await _orderCards.Where(c => c.OrderId == orderId)
                .Include(c => c.Card)
                    .ThenInclude(c => c.Products)
                    .ThenInclude(p => p.Product)
                .Include(oc => oc.Card)
                .ThenInclude(c => c.Subdivision)
                .Include(oc => oc.Order).ToListAsync());

        [HttpDelete]
        public async Task<IActionResult> AJAX_DeleteOrderCard(int id)
        {
            // Searching the scoped set means another enterprise's card id gives NotFound.
            var orderCard = _orderCards.FirstOrDefault(x => x.Id == id);
            if (orderCard == null)
                return NotFound(orderCard);

            _context.OrderCards.Remove(orderCard);
            await _context.SaveChangesAsync();
            return Ok(orderCard);
        }

        User CurrentUser
        {
            get
            {
                var id = User.Claims.FirstOrDefault(c => c.Type == "Id").Value;
                // The claim value is text, so ids are compared as strings.
                return _context.Users.Include(c => c.Enterprise).FirstOrDefault(u => u.Id.ToString() == id);
            }
        }

        IQueryable<OrderCard> _orderCards
        {
            get
            {
                // Each read of CurrentUser here runs its own user query.
                return CurrentUser.AdminRole ? _context.OrderCards : _context.OrderCards.Where(s => s.Order.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
            }
        }
    }
}
