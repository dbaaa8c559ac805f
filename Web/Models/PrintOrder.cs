/*
 * Plain row of a name, a count, a card price and a stock price, all prices and the count as
 * floats.
 */
namespace Web.Models
{
	public class PrintOrder {
		public string Name { get; set; }
		public float Count { get; set; }
		public float CardPrice { get; set; }
		public float StockPrice { get; set; }
	}
}
