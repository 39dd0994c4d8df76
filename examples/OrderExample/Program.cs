/*
 * Assembles one delivery order from a single group with two lines, one of them carrying an add-on,
 * then adds a delivery charge and two payments. It prints each figure the Order type derives from
 * these, and finally the net total of a deep copy.
 */
using System;
using Data.Entities;

namespace OrderExample
{
    /// <summary>Builds a delivery order with the library's classes and prints what they work out.</summary>
    static class Program
    {
        static void Main()
        {
            // Assigned before anything else because GlobalEntities.Setting stays null until the
            // program sets it; a new Setting is enough for this example.
            GlobalEntities.Setting = new Setting();

            var order = new Order { OrderType = OrderTypeEnum.Delivery };
            var group = new OrderDetailGroup { Name = "Mains" };
            order.OrderDetailGroups.Add(group);

            var pizza = new OrderDetail { Product = new Product { Name = "Margherita" }, Quantity = 1, Price = 9.50 };
            pizza.OrderAddOns.Add(new OrderAddOn { Name = "Extra cheese", Quantity = 1, Price = 1.25 });
            // The wine is the only line with Discount and Vat set: two units at 6 each, while the
            // pizza leaves both at their defaults.
            var wine = new OrderDetail { Product = new Product { Name = "House wine" }, Quantity = 2, Price = 6, Discount = 10, Vat = 20 };
            group.OrderDetails.Add(pizza);
            group.OrderDetails.Add(wine);

            order.DeliveryCharges = 2.50;
            // Two payments by different types add up to 20 + 5 = 25, which feeds the paid, change
            // and due figures printed below.
            order.OrderPayments.Add(new OrderPayment { PaymentType = new PaymentType { Name = "Card" }, Amount = 20 });
            order.OrderPayments.Add(new OrderPayment { PaymentType = new PaymentType { Name = "Cash" }, Amount = 5 });

            Console.WriteLine("Order type:     " + order.OrderTypeString);
            Console.WriteLine("Total:          {0:0.00}", order.Total);
            Console.WriteLine("Add-on total:   {0:0.00}", order.AddOnTotal);
            Console.WriteLine("VAT total:      {0:0.00}", order.VatTotal);
            Console.WriteLine("Discount:       {0:0.00}", order.Discount);
            Console.WriteLine("Net total:      {0:0.00}", order.NetTotal);
            Console.WriteLine("Total paid:     {0:0.00}", order.TotalPaid);
            Console.WriteLine("Change:         {0:0.00}", order.Change);
            Console.WriteLine("Due amount:     {0:0.00}", order.DueAmount);
            Console.WriteLine("Payments:       " + order.PaymentsString);
            // Net total of a separate copy of the order, printed so it can be compared with the
            // net total above.
            Console.WriteLine("Copy net total: {0:0.00}", order.DeepCopy().NetTotal);
        }
    }
}
