/*
 * Checks rules the entities keep across the model. Saved entities compare equal by Id, which lets
 * collections and hash sets find them by a fresh object carrying the same Id. Unsaved ones equal
 * only themselves. Every ForeignKey attribute names a bindable navigation property. Payment totals
 * follow replaced, cleared and swapped collections. A status with no description shows its name.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Data.Entities;
using Xunit;

namespace Data.Tests
{
    public class RuleTests
    {
        [Fact]
        public void SavedEntitiesAreEqualByIdAndNewOnesOnlyToThemselves()
        {
            Assert.Equal(new Order { Id = 5 }, new Order { Id = 5 });
            Assert.NotEqual(new Order { Id = 5 }, new Order { Id = 6 });
            // Two unsaved orders with the same default Id must not be equal.
            Assert.NotEqual(new Order(), new Order());
            Assert.NotEqual(new OrderDetail { Id = 5 }, new OrderDetail());
            Assert.Equal(new BarcodePaymentImage { Id = 3 }, new BarcodePaymentImage { Id = 3 });
            Assert.Equal(new AddOnImage { Id = 3 }, new AddOnImage { Id = 3 });
            // Equal Ids give equal hashes too, so a set keeps only one of them.
            Assert.Single(new HashSet<OrderDetail> { new OrderDetail { Id = 5 }, new OrderDetail { Id = 5 } });
            Assert.Single(new HashSet<PurchaseDetail> { new PurchaseDetail { Id = 5 }, new PurchaseDetail { Id = 5 } });

            var group = new OrderDetailGroup();
            var saved = new OrderDetail { Id = 7, Quantity = 1, Price = 4 };
            var first = new OrderDetail { Quantity = 1, Price = 1 };
            var second = new OrderDetail { Quantity = 1, Price = 1 };
            group.OrderDetails.Add(saved);
            group.OrderDetails.Add(first);
            group.OrderDetails.Add(second);

            group.OrderDetails.Remove(second);
            // Remove finds the saved line through a fresh object with Id 7, while second is
            // removed by reference and first stays, even though their values match.
            group.OrderDetails.Remove(new OrderDetail { Id = 7 });

            Assert.Same(first, Assert.Single(group.OrderDetails));
            Assert.Equal(1, group.Total);
        }

        [Fact]
        public void ForeignKeysNameTheirNavigation()
        {
            var keys = typeof(Order).Assembly.GetTypes().SelectMany(t => t.GetProperties())
                .Where(p => p.GetCustomAttribute<ForeignKeyAttribute>() != null).ToList();
            // The count of 18 makes adding or removing a foreign key show up here.
            Assert.Equal(18, keys.Count);
            foreach (var key in keys)
            {
                var navigation = key.DeclaringType.GetProperty(key.GetCustomAttribute<ForeignKeyAttribute>().Name);
                // The failure message names the offending Type.Property.
                Assert.True(navigation != null && navigation.PropertyType.IsSubclassOf(typeof(Common.MVVM.BindableModel)), key.DeclaringType.Name + "." + key.Name);
            }
        }

        [Fact]
        public void ReplacedAndClearedPaymentsAreRecounted()
        {
            var order = new Order();
            order.OrderPayments.Add(new OrderPayment { Amount = 4 });
            var replacement = new OrderPayment { Amount = 6 };
            // Replacing an item by index must recount: 6, not 4 + 6.
            order.OrderPayments[0] = replacement;
            Assert.Equal(6, order.TotalPaid);

            replacement.Amount = 7;
            Assert.Equal(7, order.TotalPaid);

            order.OrderPayments.Clear();
            Assert.Equal(0, order.TotalPaid);

            var replacing = new Common.TrulyObservableCollection<OrderPayment> { new OrderPayment { Amount = 3 } };
            order.OrderPayments = replacing;
            Assert.Equal(3, order.TotalPaid);
            // After the collection is set to null, adding to the old one must not throw.
            order.OrderPayments = null;
            replacing.Add(new OrderPayment { Amount = 9 });
        }

        [Fact]
        public void StatusWithoutADescriptionShowsItsName()
        {
            // 42 matches no enum member, so GetField finds nothing and GetDescription falls back
            // to ToString, giving "42".
            Assert.Equal("42", new Order { OrderStatus = (OrderStatusEnum)42 }.OrderStatusString);
        }
    }
}
