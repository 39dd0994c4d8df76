/*
 * Checks how orders price their lines, groups, charges and payments, how they build their display
 * strings, and how a deep copy keeps its totals. Most tests share one order from NewOrder, and
 * each worked total below is traced from it. Totals are compared to nine decimal places because
 * they are doubles. Tests that use GlobalEntities.Setting put it back to null afterwards.
 */
using System;
using Data.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)] // GlobalEntities.Setting and Setting's events are static

namespace Data.Tests
{
    public class OrderTests
    {
        static OrderPayment Payment(string name, double amount)
        {
            return new OrderPayment { PaymentType = new PaymentType { Name = name }, Amount = amount };
        }

        // A pizza at 10 with a 2.00 add-on and 20% VAT, and two drinks at 1.50 with a 10% line discount.
        static Order NewOrder(out OrderDetailGroup group, out OrderDetail drinks)
        {
            var order = new Order();
            group = new OrderDetailGroup();
            order.OrderDetailGroups.Add(group);
            var pizza = new OrderDetail { Quantity = 1, Price = 10, Vat = 20 };
            pizza.OrderAddOns.Add(new OrderAddOn { Quantity = 1, Price = 2 });
            drinks = new OrderDetail { Quantity = 2, Price = 1.5, Discount = 10 };
            group.OrderDetails.Add(pizza);
            group.OrderDetails.Add(drinks);
            return order;
        }

        [Fact]
        public void OrderLinePricesItselfWithAddOnsDiscountAndVat()
        {
            var line = new OrderDetail { Quantity = 2, Price = 5 };
            var cheese = new OrderAddOn { Quantity = 2, Price = 0.5 };
            var ham = new OrderAddOn { Quantity = 1, Price = 1 };
            line.OrderAddOns.Add(cheese);
            line.OrderAddOns.Add(ham);
            // 2 × 5 = 10, plus add-ons 2 × 0.5 and 1 × 1, gives 12.
            Assert.Equal(12, line.NetTotal, 9);
            line.Discount = 10;
            line.Vat = 20;

            Assert.Equal(1, cheese.Total);
            Assert.Equal(10, line.Total);
            Assert.Equal(2, line.AddOnTotal);
            // The 10% discount is taken from the total including add-ons: 12 × 0.1 = 1.2.
            Assert.Equal(1.2, line.DiscountTotal, 9);
            // VAT is the part of the discounted 10.8 that 20% makes up: 10.8 × 20 / 120 = 1.8.
            Assert.Equal(1.8, line.VatTotal, 9);
            Assert.Equal(10.8, line.NetTotal, 9);

            line.OrderAddOns.Remove(ham);

            Assert.Equal(1, line.AddOnTotal);
            // Removing ham recounts everything: 11 total, 1.1 discount, 9.9 net, 9.9 / 6 = 1.65
            // VAT.
            Assert.Equal(1.1, line.DiscountTotal, 9);
            Assert.Equal(1.65, line.VatTotal, 9);
            Assert.Equal(9.9, line.NetTotal, 9);

            line.OrderAddOns = new Common.TrulyObservableCollection<OrderAddOn> { new OrderAddOn { Quantity = 1, Price = 3 } };
            Assert.Equal(3, line.AddOnTotal);
        }

        [Fact]
        public void OrderTotalsItsGroupsAndCharges()
        {
            var order = NewOrder(out var group, out var drinks);
            order.OrderDiscount = 1;
            order.DeliveryCharges = 2.5;
            order.ServiceCharges = 1;
            order.Tip = 0.5;

            // Order Total includes add-ons: pizza 10 + add-on 2 + drinks 3 = 15.
            Assert.Equal(15, order.Total, 9);
            Assert.Equal(2, order.AddOnTotal, 9);
            Assert.Equal(2, order.VatTotal, 9);
            Assert.Equal(0.3, order.LineDiscount, 9);
            Assert.Equal(1.3, order.Discount, 9);
            // 15 − (0.3 line discount + 1 order discount) + 2.5 delivery + 1 service + 0.5 tip =
            // 17.7.
            Assert.Equal(17.7, order.NetTotal, 9);

            group.OrderDetails.Remove(drinks);

            Assert.Equal(12, order.Total, 9);
            Assert.Equal(0, order.LineDiscount, 9);
            Assert.Equal(1, order.Discount, 9);
            // Without the drinks: 12 − 1 + 4 = 15.
            Assert.Equal(15, order.NetTotal, 9);

            // Replacing the lines must leave the group following the new collection; afterwards,
            // setting null and clearing the old collection must not throw.
            var oldLines = group.OrderDetails;
            group.OrderDetails = new Common.TrulyObservableCollection<OrderDetail> { drinks };
            Assert.Equal(3, group.Total, 9);
            group.OrderDetails = null;
            oldLines.Clear();

            // Same check one level up: an empty group totals 0, and a null collection is allowed.
            order.OrderDetailGroups = new Common.TrulyObservableCollection<OrderDetailGroup> { new OrderDetailGroup() };
            Assert.Equal(0, order.Total, 9);
            order.OrderDetailGroups = null;
            group.Name = "Mains";
        }

        [Fact]
        public void PaymentsGiveTotalPaidChangeAndDueAmount()
        {
            // 15 − 0.3 line discount = 14.70, with no charges.
            var order = NewOrder(out _, out _); // NetTotal 14.70
            var card = Payment("Card", 10);
            order.OrderPayments.Add(Payment("Cash", 5));
            order.OrderPayments.Add(card);

            Assert.Equal(15, order.TotalPaid, 9);
            Assert.Equal(0.3, order.Change, 9);
            // Paying 15 against 14.70 gives 0.3 change and a negative due amount.
            Assert.Equal(-0.3, order.DueAmount, 9);
            Assert.Equal("Cash | Card", order.PaymentsString);

            card.Amount = 5;

            Assert.Equal(10, order.TotalPaid, 9);
            Assert.Equal(4.7, order.DueAmount, 9);
            // Change stays 0 rather than going negative when the order is underpaid.
            Assert.Equal(0, order.Change);
        }

        [Fact]
        public void OrderDisplayStrings()
        {
            var order = new Order { OrderType = OrderTypeEnum.Delivery, OrderStatus = OrderStatusEnum.PendingDelivery };
            GlobalEntities.Setting = null;
            // With no setting, the type reads as its name in capitals.
            Assert.Equal("DELIVERY", order.OrderTypeString);
            var changed = new System.Collections.Generic.List<string>();
            order.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            order.OrderType = OrderTypeEnum.EatIn;
            // Changing OrderType also raises OrderTypeString, so bound labels refresh.
            Assert.Contains("OrderTypeString", changed);
            order.OrderType = OrderTypeEnum.Delivery;
            try
            {
                GlobalEntities.Setting = new Setting { DeliveryLabel = "Home Delivery" };
                Assert.Equal("Home Delivery", order.OrderTypeString);
                order.CollectionType = CollectionTypeEnum.TakeAway;
                // The setting's label replaces the type name, and a collection type adds a second
                // line.
                Assert.Equal("Home Delivery" + Environment.NewLine + "TAKE-AWAY", order.OrderTypeString);
            }
            finally
            {
                GlobalEntities.Setting = null;
            }

            Assert.Equal("Pending Delivery", order.OrderStatusString);
            order.IsCanceled = true;
            // A cancelled order shows Cancelled whatever its status is.
            Assert.Equal("Cancelled", order.OrderStatusString);

            var terrace = new Location { Name = "Terrace" };
            order.OrderTables.Add(new OrderTable { Table = new Table { Name = "T1", Location = terrace } });
            order.OrderTables.Add(new OrderTable { Table = new Table { Name = "T2", Location = terrace } });
            Assert.Equal("Terrace: T1/T2", order.TableNumberString);

            Assert.Equal("", order.PagerNumberString);
            order.PagerNumber = "12";
            Assert.Equal("P-12", order.PagerNumberString);
        }

        [Fact]
        public void DeliveryTimeIsToldFromNow()
        {
            var order = new Order();
            Assert.Equal("", order.DeliveryOnString);
            Assert.False(order.IsLate);

            order.DeliverOn = DateTime.Now.AddMinutes(25);
            // The rounding in TimeFromNow absorbs the milliseconds that pass between setting and
            // reading, so 24.99 minutes still reads 25.
            Assert.Equal("in 25 mins", order.DeliveryOnString);
            Assert.False(order.IsLate);

            order.DeliverOn = DateTime.Now.AddMinutes(-10);
            Assert.Equal("10 mins ago", order.DeliveryOnString);
            Assert.True(order.IsLate);

            order.DeliverOn = DateTime.Now.AddHours(2);
            Assert.Equal("in 2 hours", order.DeliveryOnString);
            order.DeliverOn = DateTime.Now.AddDays(-1);
            // 1440 minutes reaches the day unit, so this reads 1 day.
            Assert.Equal("1 day ago", order.DeliveryOnString);

            order.DeliverOn = DateTime.Now.AddHours(26).AddSeconds(30);
            // Hours run past 24 here instead of rolling into days.
            Assert.StartsWith("26:0:", order.DeliveryIn);
            order.DeliverOn = DateTime.Now.AddMinutes(-90);
            // A time in the past shows as a positive 1:30.
            Assert.StartsWith("1:30:", order.DeliveryIn);

            order.CreationDate = DateTime.Now.AddMinutes(-5);
            Assert.True(order.TimeFromCreation > TimeSpan.FromMinutes(4));
        }

        [Fact]
        public void DeepCopyKeepsTotalsAndStaysLive()
        {
            var order = NewOrder(out _, out _);
            order.DeliveryCharges = 2;
            order.OrderPayments.Add(Payment("Cash", 20));

            var copy = order.DeepCopy();

            Assert.NotSame(order, copy);
            Assert.Equal(order.Total, copy.Total, 9);
            Assert.Equal(order.AddOnTotal, copy.AddOnTotal, 9);
            Assert.Equal(order.LineDiscount, copy.LineDiscount, 9);
            Assert.Equal(order.NetTotal, copy.NetTotal, 9);
            Assert.Equal(order.Change, copy.Change, 9);
            Assert.Equal("Cash", copy.PaymentsString);

            var copiedDrinks = copy.OrderDetailGroups[0].OrderDetails[1];
            copiedDrinks.Quantity = 4;
            // The copy's drinks now cost 4 × 1.5 = 6, giving 10 + 2 + 6 = 18, while the original
            // keeps 15.
            Assert.Equal(18, copy.Total, 9);
            Assert.Equal(15, order.Total, 9);

            var json = JObject.Parse(order.SerializedObject());
            Assert.Equal(order.NetTotal, (double)json["NetTotal"], 9);
            // The JSON carries computed totals as well as nested add-on prices.
            Assert.Equal(2, (double)json["OrderDetailGroups"][0]["OrderDetails"][0]["OrderAddOns"][0]["Price"]);
        }
    }
}
