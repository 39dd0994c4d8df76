/*
 * Holds a dated recipe for a Product together with its RecipeDetail lines, kept in an observable
 * collection that a bound view can track. Setters notify only on an actual change. Equality and
 * hashing use Id once both sides have a nonzero Id and use the base class's versions otherwise,
 * and DeepCopy clones the instance through a shared helper.
 */
using static Common.JsonSerializeClass;
using Common.MVVM;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class Recipe : BindableModel, IEquatable<Recipe>
    {
        public Recipe()
        {
            // Starts with an empty collection so RecipeDetails is non-null on a new Recipe. Adding
            // or removing lines raises the collection's own events; the RecipeDetails notification
            // fires only when the collection object itself is replaced.
            RecipeDetails = new ObservableCollection<RecipeDetail>();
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

        DateTime _RecipeDate;
        public DateTime RecipeDate
        {
            get => _RecipeDate;
            set
            {
                if (_RecipeDate != value)
                {
                    _RecipeDate = value;
                    OnPropertyChanged(nameof(RecipeDate));
                }
            }
        }

        ObservableCollection<RecipeDetail> _RecipeDetails;
        public ObservableCollection<RecipeDetail> RecipeDetails
        {
            get => _RecipeDetails;
            set
            {
                if (_RecipeDetails != value)
                {
                    _RecipeDetails = value;
                    OnPropertyChanged(nameof(RecipeDetails));
                }
            }
        }

        public override string ToString()
        {
            // DateTime.ToString uses the current culture, so the text differs by locale.
            return RecipeDate.ToString();
        }
        public bool Equals(Recipe other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            // If either Id is 0, the comparison is left to the base class's Equals.
            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            Recipe recipe = obj as Recipe;
            if (recipe is null)
                return false;

            return recipe.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }
        public Recipe DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
