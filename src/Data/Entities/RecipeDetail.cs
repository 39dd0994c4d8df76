/*
 * Holds one ingredient line of a recipe, a Product reference and a Quantity, with change
 * notifications for binding. Unlike a purchase line, it keeps no price or total. A Quantity change
 * raises PropertyChanged and then the parameterless QuantityOnChanged event. Equality, hashing and
 * DeepCopy follow the same Id-based rules as the other entities.
 */
using static Common.JsonSerializeClass;
using Common.MVVM;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace Data.Entities
{
    public class RecipeDetail : BindableModel, IEquatable<RecipeDetail>
    {
        public RecipeDetail()
        {
            // The field's default of 0 differs from 1, so the setter runs and raises its
            // notifications, though no handler can be attached yet.
            Quantity = 1;
        }

        int _Id;
        public int Id
        {
            get => _Id;
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        [ForeignKey(nameof(Product))]
        public int? ProductId { get; set; }
        Product _Product;
        public Product Product
        {
            get => _Product;
            set
            {
                if (_Product != value)
                {
                    _Product = value;
                    OnPropertyChanged(nameof(Product));
                }
            }
        }

        double _Quantity;
        public double Quantity
        {
            get => _Quantity;
            set
            {
                if (_Quantity != value)
                {
                    _Quantity = value;
                    OnPropertyChanged(nameof(Quantity));
                    // Fires only when Quantity actually changes; assigning the same value triggers
                    // nothing.
                    QuantityOn_Changed();
                }
            }
        }
        public event GlobalEntities.MyEventHandler QuantityOnChanged;
        void QuantityOn_Changed()
        {
            if (QuantityOnChanged != null)
                QuantityOnChanged.Invoke();
        }

        public override string ToString()
        {
            return Product?.Name;
        }
        public bool Equals(RecipeDetail other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            // With either Id at 0 the base class's Equals decides; otherwise the Ids are compared
            // directly, so two separate instances that both have Id 5 are equal.
            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            RecipeDetail recipeDetail = obj as RecipeDetail;
            if (recipeDetail is null)
                return false;

            return recipeDetail.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }
        public RecipeDetail DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
