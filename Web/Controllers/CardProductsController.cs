/*
 * Answers JSON requests that list and delete the card–product rows of a card for signed-in users.
 * Both actions read through _cardProducts. It finds the current user by the "Id" claim. For an
 * admin it returns all rows; for anyone else it returns only rows whose card's subdivision is in
 * the user's enterprise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Web.Models;

namespace Web.Controllers {
	[Authorize]
	public class CardProductsController : Controller {
		private readonly ApplicationDbContext _context;

		public CardProductsController(ApplicationDbContext context) {
			_context = context;
		}

		[HttpPost]
		public async Task<JsonResult> AJAX_GetCardProducts(int cardId) {
			// Include loads the linked card and product, so the JSON carries their fields and not
			// only the ids.
			List<CardProduct> cardProducts = await _cardProducts
				.Where(cp => cp.CardId == cardId)
				.Include(cp => cp.Card)
				.Include(cp => cp.Product)
				.ToListAsync();
			return Json(cardProducts);
		}

		[HttpDelete]
		public async Task<IActionResult> AJAX_DeleteCardProduct(int id) {
			// The lookup goes through the scoped query, so a row from another enterprise returns
			// 404 just as a missing row does.
			var cardProduct = _cardProducts.FirstOrDefault(x => x.Id == id);
			if (cardProduct == null)
				return NotFound();
			_context.CardProducts.Remove(cardProduct);
			await _context.SaveChangesAsync();
			return Ok(cardProduct);
		}

		private Models.User CurrentUser {
			get {
				string id = User.Claims.FirstOrDefault(c => c.Type == "Id").Value;
				return _context.Users.Include(c => c.Enterprise).FirstOrDefault(u => u.Id.ToString() == id);
			}
		}
		private IQueryable<CardProduct> _cardProducts => CurrentUser.AdminRole
			? _context.CardProducts
			: _context.CardProducts.Where(s => s.Card.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
	}
}
