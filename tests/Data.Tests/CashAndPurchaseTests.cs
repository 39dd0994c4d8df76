/*
 * Checks that a cash count adds up its denomination lines and sets them against the opening plus
 * system count, and that purchase and recipe lines price themselves and raise QuantityOnChanged.
 */
using Data.Entities;
using Xunit;

namespace Data.Tests
{
    public class CashAndPurchaseTests
    {
        [Fact]
        public void CashCountSumsItsDetailsAgainstTheSystemCount()
        {
            var count = new CashCount { OpeningCount = 50, SystemCount = 120 };
            var tens = new CashCountDetail { Name = "10", Multiplier = 10, Count = 12 };
            count.CashCountDetails.Add(tens);
            count.CashCountDetails.Add(new CashCountDetail { Name = "0.50", Multiplier = 0.5, Count = 7 });

            Assert.Equal(120, tens.Total);
            // 10 × 12 = 120, plus 0.5 × 7 = 3.5, gives 123.5.
            Assert.Equal(123.5, count.CountTotal);
            Assert.Equal(170, count.TotalSystemCount);
            // 123.5 counted, less 50 opening plus 120 system (170), leaves −46.5; with 17 tens it
            // becomes 173.5 − 170 = 3.5.
            Assert.Equal(-46.5, count.Variance);

            tens.Count = 17;
            Assert.Equal(3.5, count.Variance);

            tens.Multiplier = 20;
            Assert.Equal(340, tens.Total);
            count.CashCountDetails = new Common.TrulyObservableCollection<CashCountDetail> { tens };
            Assert.Equal(340, count.CountTotal);
            // A line inside the replaced collection still updates the total: 1 × 20 = 20.
            tens.Count = 1;
            Assert.Equal(20, count.CountTotal);
            Assert.Null(new CashPickup().ToString());
        }

        [Fact]
        public void PurchaseAndRecipeLinesTellOfQuantityChanges()
        {
            var purchase = new PurchaseDetail { Multiplier = 12, Price = 0.25 };
            Assert.Equal(3, purchase.Total);

            int purchaseChanges = 0, recipeChanges = 0;
            purchase.QuantityOnChanged += () => purchaseChanges++;
            purchase.Quantity = 4;
            // 4 × 12 × 0.25 = 12.
            Assert.Equal(12, purchase.Total);
            Assert.Equal(12, purchase.NetTotal);
            Assert.Equal(1, purchaseChanges);

            var recipeLine = new RecipeDetail();
            recipeLine.QuantityOnChanged += () => recipeChanges++;
            recipeLine.Quantity = 1;
            recipeLine.Quantity = 2;
            // Of the two assignments, only one raises the event.
            Assert.Equal(1, recipeChanges);
        }
    }
}
